// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewDataColumn
    {
        private ConditionalFormattingObjectCollection conditions;

        public bool EnableExpressionEditor { get; set; }

        /// <summary>Conditions on the column's value that colour its cell or row.</summary>
        public ConditionalFormattingObjectCollection ConditionalFormattingObjectList
        {
            get { return conditions ?? (conditions = new ConditionalFormattingObjectCollection()); }
        }

        /// <summary>The grid column that shows this one, with what it was given before it was added.</summary>
        internal virtual DataGridViewColumn CreateShown()
        {
            DataGridViewColumn shown = new DataGridViewTextBoxColumn();
            Apply(shown);
            return shown;
        }

        protected void Apply(DataGridViewColumn shown)
        {
            shown.ReadOnly = ReadOnly;
            if (MinWidth > 0) shown.MinimumWidth = MinWidth;
        }
    }
}
