/*
 * Holds one analyte-function condition as three parts: a display string in a read-only text box, a
 * stored raw value and a type tag. Callers fill these with SetResponse and read them back through
 * the getters. The button opens a modal function dialog seeded with the current value; on OK it
 * replaces the value and rebuilds the display summary from it. IsValid always returns an empty
 * string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.CarePlan;

namespace Velreto.Client.EMRData
{
    public partial class CtrlConditionAnalyte : Velreto.Client.Common.CustomUserControl, iConditionValueControl
    {
        #region Private Variable
        /// <summary>
        /// GetResponseType returns this default until SetResponse passes a non-empty type.
        /// </summary>
        private string Type="analytefx";
        private string Value="";
        #endregion
        #region Constructor
        public CtrlConditionAnalyte()
        {
            InitializeComponent();            
        }
        #endregion
        #region Public Function
        public void Initialize()
        {
            // The summary can then change only through SetResponse or the function dialog.
            txtAnalyte.ReadOnly = true;
        }
        public string GetResponseDisplay()
        {
            return this.txtAnalyte.Text;
        }
        public string GetResponseType()
        {
            return this.Type;
        }
        public string GetReponseValue()
        {
            return this.Value;
        }
        public void SetResponse(string Display,string Value,string Type)
        {
            this.txtAnalyte.Text = Display;
            // An empty type keeps the current one, which starts as "analytefx".
            if (Type.Length > 0)
            {
                this.Type = Type;
            }
            this.Value = Value;
        }
        public string IsValid()
        {
            return "";
        }
        #endregion

        private void btnFunc_Click(object sender, EventArgs e)
        {
            frmAnalyteFunction f = new frmAnalyteFunction();
            // The dialog starts from the stored raw value, which is empty until SetResponse or a
            // previous OK sets it.
            f.Initialize(this.Value);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this.ParentForm);
            // Cancelling leaves the stored value and summary unchanged.
            if (f.DialogResult == DialogResult.OK)
            {
                Value = f.FunctionText;
                // Strip the prefix and split on commas; field 0 names the function. For example,
                // "analytefx:GetValue,a,b,c" shows "Value Compare a:b to c".
                string[] m = Value.Replace("analytefx:","").Split(',');
                if (m[0] == "GetValue")
                {
                    txtAnalyte.Text = "Value Compare " + m[1] + ":" + m[2] + " to " + m[3];
                }
                else
                {
                    // Any function name other than "GetValue" is shown as an existence check on
                    // field 1.
                    txtAnalyte.Text = "Existence of " + m[1];
                }
            }
        }
    }
}
