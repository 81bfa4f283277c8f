/*
 * Two radio buttons switch between a date picker and a combo of date fields. Both sit at the same
 * place and only the chosen one is visible. A date is stored as invariant MM/dd/yyyy with type
 * "Value", and a field as its FieldName with type "Field". SetResponse restores that pair, and
 * Initialize limits the combo to the document's date-typed fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Value control for a date condition: either a fixed date (type "Value") or another date
    /// field of the same document (type "Field"), chosen from the document's date fields.
    /// </summary>
    public class CtrlConditionDate : Velreto.Client.Common.CustomUserControl, iConditionValueControl
    {
        private RadioButton rbDate;
        private RadioButton rbField;
        private DateTimePicker dtpValue;
        private ComboBox cmbField;

        public CtrlConditionDate()
        {
            this.rbDate = new RadioButton();
            this.rbField = new RadioButton();
            this.dtpValue = new DateTimePicker();
            this.cmbField = new ComboBox();
            this.rbDate.Text = "Date";
            this.rbDate.Checked = true;
            this.rbDate.SetBounds(0, 0, 50, 21);
            this.rbField.Text = "Field";
            // The bounds here set only the sizes; LayoutChoice then places both buttons side by
            // side.
            this.rbField.SetBounds(0, 0, 50, 21);
            this.dtpValue.Format = DateTimePickerFormat.Short;
            this.cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only rbDate is watched. Radio buttons in the same container clear each other, so
            // this one event also covers a switch to Field.
            this.rbDate.CheckedChanged += delegate { ShowChoice(); };
            this.Controls.AddRange(new Control[] { this.rbDate, this.rbField, this.dtpValue, this.cmbField });
            this.Size = new Size(260, 21);
            this.Resize += delegate { LayoutChoice(); };
            LayoutChoice();
            ShowChoice();
        }

        /// <summary>The document's fields (FieldName, FieldDisplay, DataType); its date fields can be compared with.</summary>
        public void Initialize(DataTable dtFields)
        {
            if (dtFields == null)
            {
                // With no field table the combo stays empty, so choosing Field fails IsValid.
                return;
            }
            this.cmbField.ValueMember = "FieldName";
            this.cmbField.DisplayMember = "FieldDisplay";
            // The view keeps only Date, DateTime and SYSTEMDateTime fields, sorted by their
            // display name.
            this.cmbField.DataSource = new DataView(dtFields, "DataType IN ('Date','DateTime','SYSTEMDateTime')", "FieldDisplay", DataViewRowState.CurrentRows);
        }

        private void LayoutChoice()
        {
            this.rbDate.Location = new Point(0, 0);
            this.rbField.Location = new Point(50, 0);
            // The picker and the combo start after the radio buttons. For example, a width of 260
            // gives 158, and anything at or below 162 gives the 60-pixel minimum.
            int width = Math.Max(60, this.Width - 102);
            this.dtpValue.SetBounds(102, 0, width, 21);
            this.cmbField.SetBounds(102, 0, width, 21);
        }

        private void ShowChoice()
        {
            this.dtpValue.Visible = this.rbDate.Checked;
            this.cmbField.Visible = !this.rbDate.Checked;
        }

        public string GetResponseDisplay()
        {
            // The display uses the current culture's short date, while the stored value below
            // always uses one fixed format.
            return this.rbDate.Checked ? this.dtpValue.Value.ToShortDateString() : this.cmbField.Text;
        }

        public string GetReponseValue()
        {
            if (this.rbDate.Checked)
            {
                // Month/day/year with slashes whatever the culture, so SetResponse can parse it
                // back the same way.
                return this.dtpValue.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            }
            // With no field chosen the value is "", which IsValid reports in Field mode.
            return this.cmbField.SelectedValue == null ? "" : this.cmbField.SelectedValue.ToString();
        }

        public string GetResponseType()
        {
            return this.rbDate.Checked ? "Value" : "Field";
        }

        public void SetResponse(string Display, string Value, string Type)
        {
            if (Type == "Field")
            {
                this.rbField.Checked = true;
                // Any error from this assignment is ignored, so restoring a field leaves the combo
                // without raising an exception.
                try { this.cmbField.SelectedValue = Value; }
                catch { }
            }
            else
            {
                this.rbDate.Checked = true;
                DateTime date;
                // A value that does not parse still switches to Date mode but leaves the picker's
                // current date.
                if (DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    this.dtpValue.Value = date;
                }
            }
        }

        public string IsValid()
        {
            // Date mode always passes, because the picker always holds a date.
            if (this.rbField.Checked && this.cmbField.SelectedValue == null)
            {
                return "Condition Field required\r\n";
            }
            return "";
        }
    }
}
