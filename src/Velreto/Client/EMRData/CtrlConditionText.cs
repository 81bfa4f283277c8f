/*
 * A single text box whose value type is fixed at construction and decides only which check IsValid
 * runs. Value and display are the trimmed text, and the response type is always "Value". Blank
 * text fails for every type.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Value control that is a text box. The value type decides what IsValid accepts: any text,
    /// a whole number, a decimal number or a time of day (for example 14:30 or 2:30 PM).
    /// </summary>
    public class CtrlConditionText : Velreto.Client.Common.CustomUserControl, iConditionValueControl
    {
        public enum TextValueType
        {
            AllText = 0,
            Integer = 1,
            Decimal = 2,
            Time = 3
        }

        private TextValueType valueType;
        private TextBox txtValue;

        public CtrlConditionText(TextValueType valueType)
        {
            this.valueType = valueType;
            this.txtValue = new TextBox();
            this.txtValue.Dock = DockStyle.Fill;
            this.Controls.Add(this.txtValue);
            this.Size = new Size(200, 21);
        }

        /// <summary>
        /// The number maps onto the enum: 0 is any text, 1 whole number, 2 decimal and 3 time.
        /// </summary>
        public CtrlConditionText(int valueType) : this((TextValueType)valueType)
        {
        }

        public string GetResponseDisplay()
        {
            return this.txtValue.Text.Trim();
        }

        public string GetReponseValue()
        {
            return this.txtValue.Text.Trim();
        }

        public string GetResponseType()
        {
            return "Value";
        }

        public void SetResponse(string Display, string Value, string Type)
        {
            // Only Value is restored; Display and Type are not used.
            this.txtValue.Text = Value;
        }

        public string IsValid()
        {
            string value = this.txtValue.Text.Trim();
            if (value.Length == 0)
            {
                return "Condition Value required\r\n";
            }
            // AllText has no case here, so any text that is not blank passes.
            switch (this.valueType)
            {
                case TextValueType.Integer:
                    int i;
                    // Integer style allows a sign and surrounding spaces but no group separators,
                    // so "-12" passes and "1,000" fails.
                    if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out i))
                        return "Condition Value must be a whole number\r\n";
                    break;
                case TextValueType.Decimal:
                    decimal d;
                    // Number style allows group separators and a decimal point in the current
                    // culture; for example, with US settings "1,234.5" passes.
                    if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                        return "Condition Value must be a number\r\n";
                    break;
                case TextValueType.Time:
                    DateTime t;
                    // A fixed date is put in front so that only text a time of day can complete
                    // will parse. "14:30" and "2:30 PM" pass, while "25:00" and "noon" fail.
                    if (!DateTime.TryParse("1/1/2000 " + value, CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
                        return "Condition Value must be a time\r\n";
                    break;
            }
            return "";
        }
    }
}
