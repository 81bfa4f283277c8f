using System;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.Common;
using System.Xml;
using System.Data;

namespace Velreto.Client.Report
{
    /// <summary>
    ///  USER INTERFACE FOR SELECTING ONE OR MORE ROLES
    ///  XML ATTRIBUTES
    ///  name = TITLE OF THE PARAMETER WHEN REPORT IS RUN (ie: Role) NOT REQUIRED
    ///  required = "1" WHEN VALIDATION WILL COCHECK THAT THE USER HAS CHOSEN AT LEAST ONE OPTION OR "0" WHEN VALIDATION WILL NOT CHECK
    ///  hideUsersMessage = PASSED ON TO THE RECIPIENT SELECTOR
    /// </summary>
    public partial class CtrlRoleMultiSelect : CustomUserControl, iReportParm
    {
        private bool mblnRequired = false;

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public CtrlRoleMultiSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam"></param>
        public void Initialize(XmlNode pnodParam)            
        {
            // THE name ATTRIBUTE MUST EXIST. THIS READ IS OUTSIDE ANY TRY AND THROWS WHEN IT IS
            // MISSING.
            gpFieldName.Text = pnodParam.SelectSingleNode("@name").Value;

            try
            {
                mblnRequired = (pnodParam.SelectSingleNode("@required").Value == "1");
            }
            catch
            {
            }

            // THIS IS PASSED ONLY WHEN PRESENT, SO AN ABSENT ATTRIBUTE LEAVES THE SELECTOR'S OWN
            // SETTING.
            if (pnodParam.SelectSingleNode("@hideUsersMessage") != null)
            {
                ctlRecipientSelector.HideUsersMessage = pnodParam.SelectSingleNode("@hideUsersMessage").Value;
            }

            ctlRecipientSelector.Initialize();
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
                if (ctlRecipientSelector.GetSelectedValues().Rows.Count <= 0)
                {   
                    strResult.Append(gpFieldName.Text + ": At least one choice from " + gpFieldName.Text + " is required");
                }
            }

            return strResult.ToString();
        }

        /// <summary>
        /// PLACES THE IDS OF THE CHECKED ROLES ON THE RESULTING XML BASED ON ANY ATTRIBUTES PASSED INTO THE INITIALIZATION STEP
        /// </summary>
        /// <returns>XML STRING WITH RESULTS</returns>
        public string GetResult()
        {
            StringBuilder strResult = new StringBuilder();
            StringBuilder strName = new StringBuilder();

            strResult.Append("<Parameter name=\"" + System.Security.SecurityElement.Escape(this.gpFieldName.Text) + "\" ");

            XmlDocument xmlChoices = new XmlDocument();
            xmlChoices.LoadXml("<Roles />");

            // THERE IS ONE Role ELEMENT PER SELECTED ROW, AND THE NAMES ARE JOINED BY "; ". IDS 4
            // AND 7 GIVE <Roles><Role>4</Role><Role>7</Role></Roles>. NO ROWS GIVES <Roles /> AND
            // AN EMPTY TEXTVALUE.
            foreach (DataRow drwRole in ctlRecipientSelector.GetSelectedValues().Rows)
            {
                XmlNode xmlChoice = xmlChoices.CreateElement("Role");
                xmlChoice.InnerText = drwRole["ID"].ToString();

                xmlChoices.DocumentElement.AppendChild(xmlChoice);

                if (strName.Length > 0)
                {
                    strName.Append("; ");
                }

                strName.Append(drwRole["Name"].ToString());
            }            

            // UNLIKE THE OTHER CONTROLS, THIS Parameter ELEMENT HAS A CHILD, WHICH SETRESULT READS
            // BACK AS "Roles/Role".
            strResult.Append(" textvalue=\"" + System.Security.SecurityElement.Escape(strName.ToString()) + "\">" + xmlChoices.OuterXml + "</Parameter>");

            return strResult.ToString();
        }

        /// <summary>
        /// LOADS THE ROLES CHECKED ON THE PASSED IN XML
        /// </summary>
        /// <param name="pstrNode">NODE</param>
        public void SetResult(string pstrNode)
        {
            // ONLY IDS ARE RESTORED, AND THE Name COLUMN STAYS EMPTY. THERE IS NO TRY HERE, SO
            // MALFORMED XML THROWS TO THE CALLER.
            DataTable dtbDataSource = new DataTable();
            dtbDataSource.Columns.Add("ID");
            dtbDataSource.Columns.Add("Name");

            XmlDocument xmlResult = new XmlDocument();
            xmlResult.LoadXml(pstrNode);

            // THE PATH IS RELATIVE TO THE Parameter ROOT. NO MATCHES GIVES AN EMPTY TABLE.
            foreach (XmlNode xmlResultId in xmlResult.DocumentElement.SelectNodes("Roles/Role"))
            {
                DataRow drwService = dtbDataSource.NewRow();
                drwService["ID"] = xmlResultId.InnerText;

                dtbDataSource.Rows.Add(drwService);
            }

            ctlRecipientSelector.Initialize(dtbDataSource, false);
        }
    }
}
