// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>The grid's table area (RadGridView.TableElement).</summary>
    public partial class GridTableElement
    {
        private readonly RadGridView owner;

        internal GridTableElement(RadGridView owner)
        {
            this.owner = owner;
        }

        public int BorderWidth { get; set; }

        /// <summary>Redraws the grid.</summary>
        public void Update(GridUINotifyAction action)
        {
            owner.Invalidate();
        }
    }

    public enum GridUINotifyAction
    {
        Reset = 0
    }
}
