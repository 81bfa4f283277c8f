using System;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.Common;
using System.Xml;

namespace Velreto.Client.Report
{
    /// <summary>
    ///  USER INTERFACE FOR SELECTING A HOURLY INCREMENTAL TIME
    ///  XML ATTRIBUTES
    ///  name = TITLE OF THE PARAMETER WHEN REPORT IS RUN (ie: DATE) NOT REQUIRED
    ///  default = DEFAULT VALUE TO SELECT WHEN FORM LOADS
    /// </summary>
    public partial class CtrlHourSelect : CustomUserControl, iReportParm
    {
        private bool mblnRequired = false;

        /// <summary>
        /// CONSTSRUCTOR
        /// </summary>
        public CtrlHourSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam"></param>
        public virtual void Initialize(XmlNode pnodParam)            
        {
            // THE name ATTRIBUTE MUST EXIST. THIS READ IS OUTSIDE ANY TRY, SO A MISSING ONE THROWS
            // OUT OF INITIALIZE.
            gpFieldName.Text = pnodParam.SelectSingleNode("@name").Value;

            // A MISSING required ATTRIBUTE, OR ANY VALUE OTHER THAN "1", LEAVES THE FIELD
            // OPTIONAL.
            try
            {
                mblnRequired = (pnodParam.SelectSingleNode("@required").Value == "1");
            }
            catch
            {
            }

            if (pnodParam.SelectSingleNode("@includeAll") != null)
            {
                if (pnodParam.SelectSingleNode("@includeAll").Value == "1")
                {
                    // ADDED BEFORE THE TIMES, SO "All" IS ALWAYS THE FIRST ITEM.
                    cboTimes.Items.Add("All");
                }
            }

            // MINUTE STEP. IT STAYS 30 WHEN increment IS ABSENT OR IS NOT A 16-BIT INTEGER. A STEP
            // OF 30 GIVES 48 ENTRIES AND 15 GIVES 96.
            Int16 intIncrement = 30;

            try
            {
                intIncrement = Convert.ToInt16(pnodParam.SelectSingleNode("@increment").Value);
            }
            catch
            {
            }

            // THIS IS NEVER RESET. HOURS RUN UPWARD, SO ONCE IT IS PM IT STAYS PM.
            string strSuf = " AM";

            for (int intHr = 0; intHr < 24; intHr++)
            {
                string strHr = intHr.ToString().PadLeft(2, '0');

                if (intHr > 11)
                {
                    strSuf = " PM";
                    strHr = Convert.ToString(intHr - 12).PadLeft(2, '0');
                }

                // HOUR 0 BECOMES "12:00 AM" AND HOUR 12 (12 - 12 = 0) BECOMES "12:00 PM". HOUR 13
                // SHOWS AS "01:00 PM".
                if (strHr == "00")
                {
                    strHr = "12";
                }

                for (int intMn = 0; intMn < 60; intMn+= intIncrement)
                {
                    string strMn = intMn.ToString().PadLeft(2, '0');
                    cboTimes.Items.Add(strHr + ":" + strMn + strSuf);
                }

            }

            string strDefault = string.Empty;

            try
            {
                strDefault = pnodParam.SelectSingleNode("@default").Value;
                // FINDSTRINGEXACT GIVES -1 FOR AN UNKNOWN DEFAULT, WHICH LEAVES NOTHING SELECTED.
                // THE DEFAULT MUST USE THE "hh:mm AM" FORM, E.G. "08:30 AM".
                cboTimes.SelectedIndex = cboTimes.FindStringExact(strDefault);
            }
            catch
            {
            }
        }        

        /// <summary>
        /// CHECKS TO SEE IF THE SELECTED TIME IS VALIND
        /// </summary>
        /// <returns></returns>
        public string IsValid()
        {
            StringBuilder strResult = new StringBuilder();

            if (mblnRequired)
            {
                if (cboTimes.SelectedIndex < 0)
                {
                    strResult.Append(gpFieldName.Text + ": At least one choice from " + gpFieldName.Text + " is required");
                }
            }

            return strResult.ToString();
        }

        /// <summary>
        /// PLACES THE SELECTED TIME INTO THE VALUE AND TEXTVALUE ATTRIBUTES ON THE RESULTING XML NODE
        /// </summary>
        /// <returns></returns>
        public string GetResult()
        {
            StringBuilder strResult = new StringBuilder();
            strResult.Append("<Parameter name=\"" + System.Security.SecurityElement.Escape(this.gpFieldName.Text) + "\" ");
            // VALUE AND TEXTVALUE ARE THE SAME DISPLAY STRING, E.G. "01:30 PM". WITH NO SELECTION
            // BOTH ARE EMPTY.
            strResult.Append(" value=\"" + Convert.ToString(this.cboTimes.SelectedItem) + "\" ");
            strResult.Append(" textvalue=\"" + Convert.ToString(this.cboTimes.SelectedItem) + "\" />");

            return strResult.ToString();
        }

        /// <summary>
        /// SELECTS THE TIME GIVEN IN THE VALUE ATTRIBUTE OF THE PASSED XML PARAMETER
        /// </summary>
        /// <param name="pstrNode"></param>
        public void SetResult(string pstrNode)
        {
            try
            {
                XmlDocument objResult = new XmlDocument();
                objResult.LoadXml(pstrNode);

                // THE PASSED XML MUST HAVE Parameter AS ITS ROOT, THE SAME SHAPE GETRESULT WRITES.
                // MALFORMED XML IS IGNORED.
                XmlNode nodValue = objResult.SelectSingleNode("Parameter/@value");

                if (nodValue != null)
                {
                    cboTimes.SelectedIndex = cboTimes.FindStringExact(nodValue.Value);
                }
            }
            catch
            {
            }
            
        }
    }
}
