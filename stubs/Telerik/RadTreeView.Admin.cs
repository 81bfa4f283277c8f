// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeView): the members the administration part calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class RadTreeView
    {
        /// <summary>Shows or hides the plus/minus glyphs.</summary>
        public bool ShowExpandCollapse
        {
            get { return ShowPlusMinus; }
            set { ShowPlusMinus = value; }
        }

        /// <summary>Kept only: check boxes toggle on a single click as in a Windows Forms tree.</summary>
        public ToggleMode ToggleMode { get; set; }

        /// <summary>
        /// Declared for the callers that style node elements; the plain tree draws its nodes
        /// itself and has no node elements to hand out, so it is not raised.
        /// </summary>
        public event TreeNodeFormattingEventHandler NodeFormatting;
    }
}
