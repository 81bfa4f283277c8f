using System;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.Common;
using System.Xml;

namespace Velreto.Client.Report
{
    /// <summary>
    ///  USER INTERFACE FOR SELECTING ONE OR MORE ORDER STATUSES
    ///  XML ATTRIBUTES
    ///  name = TITLE OF THE PARAMETER WHEN REPORT IS RUN (ie: Status) NOT REQUIRED
    ///  required = "1" WHEN VALIDATION WILL COCHECK THAT THE USER HAS CHOSEN AT LEAST ONE OPTION OR "0" WHEN VALIDATION WILL NOT CHECK
    /// </summary>
    public partial class CtrlOrderStatusMultiSelect : CustomUserControl, iReportParm
    {
        private bool mblnRequired = false;

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public CtrlOrderStatusMultiSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam"></param>
        public void Initialize(XmlNode pnodParam)
        {
            // NAMES ARE MATCHED CASE-SENSITIVELY. UNKNOWN ATTRIBUTES ARE IGNORED, AND ABSENT ONES
            // KEEP THE DESIGNER DEFAULTS (UNCHECKED, NOT REQUIRED).
            foreach (XmlAttribute xmlAttr in pnodParam.Attributes)
            {
                switch (xmlAttr.Name)
                {
                    case "name":
                        gpFieldName.Text = xmlAttr.Value;
                        break;
                    case "required":
                        mblnRequired = xmlAttr.Value == "1";
                        break;
                    case "active":
                        chkActive.Checked = xmlAttr.Value == "1";
                        break;
                    case "discontinued":
                        chkDiscontinued.Checked = xmlAttr.Value == "1";
                        break;
                    case "expired":
                        chkExpired.Checked = xmlAttr.Value == "1";
                        break;
                }
            }

            // CHECKEDCHANGED FIRES ONLY WHEN A BOX ACTUALLY CHANGES, SO THE DATE CONTROLS ARE
            // SYNCED EXPLICITLY HERE.
            SetBeginDateEnabled();
        }

        /// <summary>
        /// RETURNS AN ERROR IF THE USER DID NOT SELECT ANY OPTION ON THE CONTROL AND REQUIRED = "1"
        /// </summary>
        /// <returns>ERROR STRING</returns>
        public string IsValid()
        {
            StringBuilder strResult = new StringBuilder();

            if (mblnRequired)
            {
                bool isChecked = false;

                bool isValid = true;

                // EVERY CHECKBOX IN THE GROUP COUNTS, NOT JUST THE THREE NAMED ONES.
                foreach (Control ctlExams in gpFieldName.Controls)
                {
                    if (ctlExams is CheckBox)
                    {
                        isChecked |= ((CheckBox)ctlExams).Checked;
                    }
                }

                // THE DATE IS CHECKED ONLY WHILE IT IS ENABLED, I.E. WHEN DISCONTINUED OR EXPIRED
                // IS TICKED.
                if (dtpcBeginDate.Enabled)
                {
                    isValid = dtpcBeginDate.CheckValidDate();
                }

                // AT MOST ONE MESSAGE IS GIVEN. A DATE ERROR SHOWS ONLY WHEN SOME BOX IS CHECKED,
                // AND NEITHER CHECK RUNS WHEN THE FIELD IS NOT REQUIRED.
                if (!isChecked)
                {                    
                    strResult.Append(gpFieldName.Text + ": At least one choice from " + gpFieldName.Text + " is required");
                }
                else if (!isValid)
                {
                    strResult.Append(gpFieldName.Text + ": The '" + lblBeginDate.Text + "' date is not a valid date.");
                }
            }

            return strResult.ToString();
        }

        /// <summary>
        /// PLACES THE CHECKED STATUS ON THE RESULTING XML
        /// </summary>
        /// <returns>XML STRING WITH RESULTS</returns>
        public string GetResult()
        {
            StringBuilder strResult = new StringBuilder();
            StringBuilder strTextResult = new StringBuilder();
            int intCount = 0;

            strResult.Append("<Parameter name=\"" + System.Security.SecurityElement.Escape(this.gpFieldName.Text) + "\" ");

            // BOOLEAN.GETHASHCODE IS 1 FOR TRUE AND 0 FOR FALSE. THIS GIVES THE "1" OR "0" THAT
            // SETRESULT COMPARES AGAINST.
            strResult.Append("Active=\"" + chkActive.Checked.GetHashCode().ToString() + "\" ");
            strResult.Append("Discontinued=\"" + chkDiscontinued.Checked.GetHashCode().ToString() + "\" ");
            strResult.Append("Expired=\"" + chkExpired.Checked.GetHashCode().ToString() + "\" ");

            // LABELS FOLLOW THE GROUP'S CONTROL ORDER (EXPIRED, DISCONTINUED, ACTIVE). SO ACTIVE
            // PLUS EXPIRED READS "Expired, Active".
            foreach (Control ctlExams in gpFieldName.Controls)
            {
                if (ctlExams is CheckBox)
                {
                    if (((CheckBox)ctlExams).Checked)
                    {                        
                        intCount++;

                        if (strTextResult.Length > 0)
                        {
                            strTextResult.Append(", ");
                        }

                        strTextResult.Append(ctlExams.Text);
                    }
                }
            }

            // NO CHECKED BOXES GIVES "None". ALL THREE CHECKED REPLACES THE LIST WITH "All". THE 3
            // ASSUMES EXACTLY THREE CHECKBOXES IN THE GROUP.
            if (intCount == 0)
            {
                strTextResult.Append("None");
            }
            else if (intCount == 3)
            {
                strTextResult.Length = 0;
                strTextResult.Append("All");
            }

            // THE DATE IS ENABLED ONLY WHEN DISCONTINUED OR EXPIRED IS CHECKED. OTHERWISE A FIXED
            // 1/1/1900 IS SENT AND NOTHING IS ADDED TO TEXTVALUE.
            if (dtpcBeginDate.Enabled)
            {
                strResult.Append("BeginDate=\"" + dtpcBeginDate.Text + "\" ");
                strTextResult.Append("; Expired/Discontinued Orders Placed After " + dtpcBeginDate.Text);
            }
            else
            {
                strResult.Append("BeginDate=\"1/1/1900\" ");
            }

            strResult.Append(" textvalue=\"" + strTextResult.ToString() + "\" />");

            return strResult.ToString();
        }

        /// <summary>
        /// LOADS THE CHECKED STATUSES AND THE BEGIN DATE FROM THE PASSED IN XML
        /// </summary>
        /// <param name="pstrNode">NODE</param>
        public void SetResult(string pstrNode)
        {
            try
            {
                XmlDocument objResult = new XmlDocument();
                // WRAPPING MAKES THE PASSED Parameter A CHILD OF DOCUMENTELEMENT, SO THE
                // "Parameter/@..." PATHS BELOW RESOLVE.
                objResult.LoadXml("<Parameters>" + pstrNode + "</Parameters>");

                // ALL THREE ATTRIBUTES ARE NEEDED. A MISSING ONE THROWS, THE CATCH SWALLOWS IT,
                // AND THE LATER BOXES AND THE DATE ARE LEFT AS THEY WERE.
                this.chkActive.Checked = objResult.DocumentElement.SelectSingleNode("Parameter/@Active").Value == "1";
                this.chkDiscontinued.Checked = objResult.DocumentElement.SelectSingleNode("Parameter/@Discontinued").Value == "1";
                this.chkExpired.Checked = objResult.DocumentElement.SelectSingleNode("Parameter/@Expired").Value == "1";

                XmlNode nodValue = objResult.DocumentElement.SelectSingleNode("Parameter/@BeginDate");

                if (nodValue != null)
                {
                    dtpcBeginDate.Text = nodValue.Value;

                    // A STORED DATE THAT DOES NOT PASS THE CHECK IS BLANKED RATHER THAN KEPT.
                    if (!dtpcBeginDate.CheckValidDate())
                    {
                        dtpcBeginDate.Text = string.Empty;
                    }
                }

                // THIS RUNS AFTER THE BOXES AND THE DATE ARE SET, SO THE ENABLED STATE MATCHES THE
                // RESTORED BOXES EVEN IF NO CHECKEDCHANGED FIRED.
                SetBeginDateEnabled();
            }
            catch
            {
            }
        }

        /// <summary>
        /// OCCURS WHEN THE SELECTION OF THE DISCONTINUED CHECKBOX CHANGES
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EVENT ARGS</param>
        private void chkDiscontinued_CheckedChanged(object sender, EventArgs e)
        {
            SetBeginDateEnabled();
        }

        /// <summary>
        /// OCCURS WHEN THE SELECTION OF THE EXPIRED CHECKBOX CHANGES
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EVENT ARGS</param>
        private void chkExpired_CheckedChanged(object sender, EventArgs e)
        {
            SetBeginDateEnabled();
        }

        /// <summary>
        /// DISABLES OR ENABLES THE DATE CONTROLS BASED ON THE SELECTION OF THE DISCONTINUED AND EXPIRED CHECKBOXES
        /// </summary>
        private void SetBeginDateEnabled()
        {
            // THE BRACKET'S ENABLED STATE IS THE SHARED FLAG. THE LABEL AND PICKER COPY IT, SO THE
            // THREE ALWAYS AGREE.
            lblBracket.Enabled = chkDiscontinued.Checked || chkExpired.Checked;
            lblBeginDate.Enabled = lblBracket.Enabled;
            dtpcBeginDate.Enabled = lblBracket.Enabled;            
        }
    }
}
