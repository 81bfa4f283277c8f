// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column of buttons; a click raises RadGridView.CommandCellClick.</summary>
    public partial class GridViewCommandColumn : GridViewDataColumn
    {
        public bool UseDefaultText { get; set; }
        public string DefaultText { get; set; }
        public System.Drawing.ContentAlignment TextAlignment { get; set; }

        internal override DataGridViewColumn CreateShown()
        {
            DataGridViewButtonColumn shown = new DataGridViewButtonColumn();
            Apply(shown);
            shown.UseColumnTextForButtonValue = UseDefaultText;
            shown.Text = DefaultText;
            shown.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)TextAlignment;
            return shown;
        }
    }

    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);
}
