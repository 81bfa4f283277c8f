/*
 * A label naming the lookup kind beside a free-text box. Value and display are both the trimmed
 * text, the response type is the kind's enum name, and IsValid only asks that the text is not
 * blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Value control for a location condition: the unit, room or bed name the field is compared
    /// with, typed as it is shown on the resident's record.
    /// </summary>
    public class CtrlConditionLocation : Velreto.Client.Common.CustomUserControl, iConditionValueControl
    {
        public enum LookupType
        {
            Unit = 0,
            Room = 1,
            Bed = 2
        }

        private LookupType lookup;
        private Label lblType;
        private TextBox txtValue;

        public CtrlConditionLocation(LookupType lookup)
        {
            this.lookup = lookup;
            this.lblType = new Label();
            // The label reads, for example, "Room:".
            this.lblType.Text = lookup.ToString() + ":";
            this.lblType.Dock = DockStyle.Left;
            this.lblType.Width = 40;
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            this.txtValue = new TextBox();
            this.txtValue.Dock = DockStyle.Fill;
            // The text box is added first and the label last. The control added last is docked
            // first, so the label takes the left 40 pixels and the text box fills what remains.
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblType);
            this.Size = new Size(200, 21);
        }

        /// <summary>
        /// The number maps straight onto the enum: 0 is Unit, 1 is Room and 2 is Bed.
        /// </summary>
        public CtrlConditionLocation(int lookup) : this((LookupType)lookup)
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
            // Gives "Unit", "Room" or "Bed" for the three defined kinds.
            return this.lookup.ToString();
        }

        public void SetResponse(string Display, string Value, string Type)
        {
            // Only Value is restored; Display and Type are not used. The text is trimmed when it
            // is read back.
            this.txtValue.Text = Value;
        }

        public string IsValid()
        {
            // Text made only of spaces counts as empty.
            if (this.txtValue.Text.Trim().Length == 0)
            {
                return "Condition Value required\r\n";
            }
            return "";
        }
    }
}
