// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class GridViewCheckBoxColumn
    {
        private ToggleState isChecked;

        public EditMode EditMode { get; set; }
        public bool EnableHeaderCheckBox { get; set; }

        /// <summary>The header check box: On or Off ticks or clears the column in every row (1/0 for an Int32 column).</summary>
        public ToggleState Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (value == ToggleState.Indeterminate || Shown == null || Shown.DataGridView == null) return;
                foreach (DataGridViewRow row in Shown.DataGridView.Rows)
                    row.Cells[Shown.Index].Value = DataType == typeof(int) ? (object)(value == ToggleState.On ? 1 : 0) : value == ToggleState.On;
            }
        }

        /// <summary>A check box cell over an Int32 value (1 ticked, 0 not): formats it as bool and a click's bool back to 1 / 0
        /// (Mono's cell still draws only a bool value as ticked, so 1 shows unticked until clicked).</summary>
        private class IntCheckBoxCell : DataGridViewCheckBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                if (value is int) return (int)value == 1;
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                if (formattedValue is bool) return (bool)formattedValue ? 1 : 0;
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
