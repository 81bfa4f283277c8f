// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        public bool ShowGroupPanelScrollbars { get; set; }

        /// <summary>A click on a button of a GridViewCommandColumn.</summary>
        public event CommandCellClickEventHandler CommandCellClick;

        /// <summary>A cell's value was changed by the user (raised once the edit is committed).</summary>
        public event System.EventHandler ValueChanged;

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (ValueChanged != null && e.RowIndex >= 0)
            {
                ValueChanged(this, System.EventArgs.Empty);
            }
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (CommandCellClick != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && base.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                CommandCellClick(this, new GridViewCellEventArgs { ColumnIndex = e.ColumnIndex, RowIndex = e.RowIndex, Row = RowInfo(base.Rows[e.RowIndex]) });
            }
        }
    }
}
