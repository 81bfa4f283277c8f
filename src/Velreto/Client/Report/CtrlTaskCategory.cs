using System;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.Common;
using System.Xml;

namespace Velreto.Client.Report
{
    /// <summary>
    ///  USER INTERFACE FOR SELECTING A TASK CATEGORY
    ///  XML ATTRIBUTES
    ///  required = "1" WHEN VALIDATION WILL COCHECK THAT THE USER HAS CHOSEN AN OPTION OR "0" WHEN VALIDATION WILL NOT CHECK
    ///  includeAll = "1" WHEN AN "All" CHOICE IS ADDED AT THE TOP OF THE LIST
    /// </summary>
    public partial class CtrlTaskCategory : CustomUserControl, iReportParm
    {
        private bool mblnRequired = false;

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public CtrlTaskCategory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam"></param>
        public virtual void Initialize(XmlNode pnodParam)            
        {
            try
            {
                // A MISSING required ATTRIBUTE, OR ANY VALUE OTHER THAN "1", LEAVES THE FIELD
                // OPTIONAL.
                mblnRequired = (pnodParam.SelectSingleNode("@required").Value == "1");
            }
            catch
            {
            }

            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            Velreto.Client.SecurityContext objSecurityContext = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            
            System.Data.DataSet result = emr.EMRGlobalAdmin_Select(objSecurityContext.GenerateKey());

            // THE SERVER TABLE IS BOUND DIRECTLY, SO THE "All" ROW IS INSERTED INTO IT RATHER THAN
            // INTO A COPY.
            System.Data.DataTable dtbCategory = result.Tables["TaskCategory"];

            try
            {
                // A MISSING includeAll THROWS HERE, AND THE CATCH THEN SKIPS THE "All" ROW.
                if (pnodParam.SelectSingleNode("@includeAll").Value == "1")
                {
                    System.Data.DataRow drwAll = dtbCategory.NewRow();

                    // INT.MINVALUE MARKS "All". GETRESULT SENDS IT AS value="-2147483648".
                    drwAll["ID"] = int.MinValue;
                    drwAll["ShortDesc"] = "All";
                    drwAll["Description"] = "All";

                    dtbCategory.Rows.InsertAt(drwAll, 0);
                }
            }
            catch
            {

            }

            // BINDING A NON-EMPTY TABLE SELECTS ITS FIRST ROW, SO THE REQUIRED CHECK FAILS ONLY
            // WHEN NOTHING HAS BEEN SELECTED, SUCH AS WITH AN EMPTY TABLE.
            cboTaskCategory.DataSource = dtbCategory;
            cboTaskCategory.DisplayMember = "ShortDesc";
            cboTaskCategory.ValueMember = "ID";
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
                if (cboTaskCategory.SelectedIndex < 0)
                {
                    // INITIALIZE READS NO name ATTRIBUTE, SO THIS TITLE AND THE PARAMETER NAME
                    // COME FROM THE DESIGNER TEXT "Task Category".
                    strResult.Append(gpFieldName.Text + ": At least one choice from " + gpFieldName.Text + " is required");
                }
            }

            return strResult.ToString();
        }

        /// <summary>
        /// PLACES THE SELECTED TASK CATEGORY ON THE RESULTING XML
        /// </summary>
        /// <returns>XML STRING WITH RESULTS</returns>
        public string GetResult()
        {

            // SELECTEDITEM IS NULL WHEN NOTHING IS SELECTED, AND THE INDEXING BELOW THEN THROWS.
            System.Data.DataRowView drvResult = (System.Data.DataRowView)this.cboTaskCategory.SelectedItem;

            // ShortDesc IS XML-ESCAPED, SO "A & B" BECOMES "A &amp; B". THE ID IS WRITTEN AS IS.
            string strResult = string.Format("<Parameter name=\"{0}\" value=\"{1}\" textvalue=\"{2}\" />", gpFieldName.Text, System.Convert.ToString(drvResult["ID"]), System.Security.SecurityElement.Escape(System.Convert.ToString(drvResult["ShortDesc"])));

            return strResult;
        }

        /// <summary>
        /// SELECTS THE TASK CATEGORY FROM THE PASSED IN XML
        /// </summary>
        /// <param name="pstrNode">NODE</param>
        public void SetResult(string pstrNode)
        {
            try
            {
                XmlDocument objResult = new XmlDocument();
                objResult.LoadXml(pstrNode);

                XmlNode nodValue = objResult.SelectSingleNode("Parameter/@value");

                if (nodValue != null)
                {
                    // THE VALUE IS MATCHED AGAINST THE ID COLUMN, SO IT IS GIVEN THAT COLUMN'S TYPE (THE TEXT
                    // "-2147483648" MATCHES NO INT ID). MALFORMED XML OR A MISSING value LEAVES THE CURRENT SELECTION.
                    this.cboTaskCategory.SelectedValue = System.Convert.ChangeType(nodValue.Value, ((System.Data.DataTable)this.cboTaskCategory.DataSource).Columns["ID"].DataType);
                }
            }
            catch
            {
            }
        }
    }
}
