/*
 * Edits one care-plan rule in a dialog. Initialize loads the rule page DataSet from the server.
 * For rule type 1 or 900 and above, it rebuilds the field, response and operator tables from an
 * EMR schema, which may call a data method loaded by reflection. BuildDocParm then fills panel1
 * with parameter controls, and saved criteria become ControlFieldCriteria rows stacked in panel2.
 * Save checks every control, copies the three rule tables' structure into a new DataSet, fills
 * them from the controls and sends them to the server. Initialize must run before Add Field or
 * Save, since both read dsPage and the controls it builds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Reflection;


using Velreto.Client.Common;



namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Summary description for frmEditRule.
	/// </summary>
	public class frmEditRule : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtTitle;
		private Velreto.Client.Common.VelretoButton btnAddField;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Page data from the server's RulePage call, later changed in place. It is handed to every
        /// child control's Initialize, so rows added or cleared here are what those controls see.
        /// </summary>
        private System.Data.DataSet dsPage;
        /// <summary>
        /// Stays 0 unless Save completes, and then holds the rule ID returned by UpdateRule. Cancel
        /// leaves it unchanged.
        /// </summary>
        public int RefreshData = 0;

        /// <summary>
        /// Age, date and trigger controls are created by BuildDocParm. cDateParm stays null when
        /// the rule type has only one date option.
        /// </summary>
        private ControlDocParm cAgeParm;
        private ControlDocParm cDateParm;
        private ControlTrigger cTriggerParm;
        /// <summary>
        /// Maps each DocParmName to its ControlDocParm. It is used to restore saved values and to
        /// collect values on save.
        /// </summary>
        private Hashtable htParms = new Hashtable();


        /// <summary>
        /// Set only when xCPRuleTypeDate has exactly one row. A value above 0 makes Save use this
        /// ID instead of reading cDateParm.
        /// </summary>
        private int iDateParm = 0;
        /// <summary>
        /// 0 (or below) means a new rule: Initialize then skips loading saved values, and Save
        /// sends 0 as the rule ID.
        /// </summary>
        private int CPRuleID = 0;
        private int xCPRuleTypeID = 0;
        private SecurityContext sContext = null;


		/// <summary>
		/// The designer controls are created here, but no data is loaded until Initialize is
		/// called.
		/// </summary>
		public frmEditRule()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Loads the page, prepares the field tables, builds the parameter controls and then
        /// restores a saved rule. The order matters: the restore step writes into controls that
        /// BuildDocParm creates.
        /// </summary>
        public void Initialize(int CPRuleID, int xCPRuleTypeID, int AdminType)
        {
            // The security context comes from the shared cache. Each server call gets a fresh key
            // from GenerateKey.
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

		    this.CPRuleID = CPRuleID;
		    this.xCPRuleTypeID = xCPRuleTypeID;

		    Cursor.Current = Cursors.WaitCursor;

		    Velreto.Server.Careplan xController;
		    xController = new Velreto.Server.Careplan();

		    this.dsPage = xController.RulePage(CPRuleID, xCPRuleTypeID, this.sContext.GenerateKey());

		    // With AdminType 1, two extra age choices with IDs -1 and -2 are appended to the local
		    // table only. Nothing here sends them to the server.
		    if (AdminType == 1)
		    {
		        DataRow drAge;
                drAge = this.dsPage.Tables["xCPDocumentAge"].NewRow();
                drAge["xCPDocumentAgeID"] = -1;
                drAge["Description"] = "Current Document";
                this.dsPage.Tables["xCPDocumentAge"].Rows.Add(drAge);
                drAge = this.dsPage.Tables["xCPDocumentAge"].NewRow();
                drAge["xCPDocumentAgeID"] = -2;
                drAge["Description"] = "Last Document";
                this.dsPage.Tables["xCPDocumentAge"].Rows.Add(drAge);
            }

    		// Rule type 1 and types 900 and above build their fields from the EMR schema. Every
    		// other type keeps the server's tables and shows the type's Name instead of its
    		// DocumentName.
    		if(this.xCPRuleTypeID >= 900 || this.xCPRuleTypeID==1)
            {    
                this.lblType.Text = this.dsPage.Tables["xCPRuleType"].Rows[0]["DocumentName"].ToString();
    			// load in our fields
                this.dsPage.Tables["CPField"].Clear();
                // These clears, with the CPField clear just above, drop the server rows so that
                // only schema-derived fields, responses and operator links remain.
                this.dsPage.Tables["CPResponse"].Clear();
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Clear();

                // Hard-coded operator links by field type. Types 1, 3, 4 and 6 get operators 1, 2,
                // 4, 5, 6 and 7; type 2 gets 1 and 2; type 5 gets 1, 2 and 3. These type codes are
                // the FieldType values assigned to CPField rows below, so a new FieldType code has
                // no operator rows unless one is added here.
                DataRow drXref;
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 4;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 5;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 6;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 1;
                drXref["xCPOperatorID"] = 7;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 4;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 5;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 6;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 3;
                drXref["xCPOperatorID"] = 7;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 2;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 2;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 4;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 5;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 6;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 4;
                drXref["xCPOperatorID"] = 7;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 5;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 5;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 5;
                drXref["xCPOperatorID"] = 3;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 1;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 2;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 4;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 5;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 6;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);
                drXref = this.dsPage.Tables["XREFCPFieldTypeOperator"].NewRow();
                drXref["xCPFieldTypeID"] = 6;
                drXref["xCPOperatorID"] = 7;
                this.dsPage.Tables["XREFCPFieldTypeOperator"].Rows.Add(drXref);

                string strSchema;

                // Get the schema
                Velreto.Server.EMR xEMR = new Velreto.Server.EMR();

                // Rule type 1 asks for schema 700. Every other type asks for the schema whose ID
                // equals the rule type ID.
                strSchema = xEMR.GetSchema(this.xCPRuleTypeID == 1 ? 700 : this.xCPRuleTypeID, this.sContext.GenerateKey());

                XmlDocument xSchema = new XmlDocument();
                // LoadXml throws on malformed XML, and nothing here catches it, so Initialize
                // stops at this point.
                xSchema.LoadXml(strSchema);

                // The raw schema text is also stored as a one-row EMRSchema table, so anything
                // holding dsPage can reach it.
                DataTable tbl = new DataTable("EMRSchema");
                tbl.Columns.Add(new DataColumn("SchemaDoc", typeof(string)));
                DataRow row = tbl.NewRow();
                row["SchemaDoc"] = strSchema;
                tbl.Rows.Add(row);
                this.dsPage.Tables.Add(tbl);

                // Check for custom datamethod
                DataSet dsFields = new DataSet();

                string strDataClass = "";
                // SelectSingleNode returns null when the attribute is absent, and .Value then
                // throws. The empty catch turns a missing attribute into an empty string. The same
                // pattern reads the other optional attributes below.
                try
                {
                    strDataClass = xSchema.SelectSingleNode("/Schema/@DataClass").Value;
                }
                catch{}

                // Only a schema with a DataClass attribute gets a custom data source. Otherwise
                // dsFields stays an empty DataSet.
                if(strDataClass.Length > 0)
                {
                    string strDataMethod = "";
                    try
                    {
                        strDataMethod = xSchema.SelectSingleNode("/Schema/@DataMethod").Value;
                    }
                    catch{}

                    string strDataModule = "";
                    try
                    {
                        strDataModule = xSchema.SelectSingleNode("/Schema/@DataModule").Value;
                    }
                    catch{}

                    if(strDataModule.Length == 0) 
                    {
                        // A relative path, so Assembly.LoadFrom resolves it against the current
                        // directory.
                        strDataModule = "dlls/Velreto.Client.dll";
                    }

                    Assembly loadedAssembly = Assembly.LoadFrom(strDataModule);
                    // CreateInstance takes a full type name and returns null if the assembly has
                    // no such type.
                    object dataObject = loadedAssembly.CreateInstance(strDataClass);

                    XmlNodeList parms = xSchema.SelectNodes("/Schema/DataParm");
                        
                    // Without a DataMethod, the instance is created but never used, and dsFields
                    // stays empty.
                    if(strDataMethod.Length > 0)
                    {
                        if(parms.Count > 0)
                        {
                            // Each DataParm node supplies one positional argument, in document
                            // order. Type SecurityContext or ClientContext reads the property
                            // named by Value from that context. Any other Type is a type name for
                            // Type.GetType, and Value is converted to it; for example, Type
                            // "System.Int32" with Value "5" passes a boxed int 5. InvokeMember
                            // then calls the public instance method and casts its result to
                            // DataSet.
                            object[] objParms = new object[parms.Count];
                            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

                            int i=0;
                            foreach(XmlNode node in parms)
                            {
                                string strParmType = node.SelectSingleNode("@Type").Value;
                                string strParmValue = node.SelectSingleNode("@Value").Value;

                                switch(strParmType)
                                {
                                    case "SecurityContext":
                                        PropertyInfo pSecurity = this.sContext.GetType().GetProperty(strParmValue);
                                        objParms[i] = pSecurity.GetValue(this.sContext, null);
                                        break;
                                    case "ClientContext":
                                        PropertyInfo pClient = cContext.GetType().GetProperty(strParmValue);
                                        objParms[i] = pClient.GetValue(cContext, null);
                                        break;
                                    default:
                                        objParms[i] = Convert.ChangeType(strParmValue, System.Type.GetType(strParmType));
                                        break;
                                }
                                i++;
                            }
                            // Call the custom method
                            dsFields = (DataSet)dataObject.GetType().InvokeMember(strDataMethod,
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.InvokeMethod |
                                System.Reflection.BindingFlags.Instance,
                                null, dataObject, objParms);
                        }
                        else
                        {
                            // Call the custom method
                            dsFields = (DataSet)dataObject.GetType().InvokeMember(strDataMethod,
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.InvokeMethod |
                                System.Reflection.BindingFlags.Instance,
                                null, dataObject, null);
                        }
                    }
                }

                // Relative to the document node, this path matches the same Field elements as
                // /Schema/Field.
                foreach(XmlNode schNode in xSchema.SelectNodes("Schema/Field"))
                {
                    Boolean boolIncludeField = true;

                    // A RuleFlag of 1 keeps the field out of the rule editor entirely: it gets no
                    // CPField or CPResponse rows.
                    if(schNode.SelectSingleNode("@RuleFlag") != null && Convert.ToInt32(schNode.SelectSingleNode("@RuleFlag").Value) == 1)
                    {
                        boolIncludeField = false;
                    }

                    if(boolIncludeField)
                    {
                        // A missing or non-numeric Type gives 0. A Type of 0 with Choice children
                        // is treated as 1, an inline list. Any Type above 0 is a choice field; 0
                        // is a free-value field.
                        int dataType = 0;
                        try
                        {
                            dataType = Convert.ToInt32(schNode.SelectSingleNode("@Type").Value);
                        }
                        catch{}
                        if(dataType == 0 && schNode.SelectSingleNode("Choice") != null)  dataType = 1;

                        // strValue always keeps the schema Name and becomes FieldValue and the
                        // response link. strName becomes the FieldName, taken from SecurityName
                        // when present, except for rule type 1.
                        string strName = schNode.SelectSingleNode("@Name").Value;
                        string strValue = schNode.SelectSingleNode("@Name").Value;
                        
                        if(schNode.SelectSingleNode("@SecurityName") != null && this.xCPRuleTypeID!=1)
                        {
                            strName = schNode.SelectSingleNode("@SecurityName").Value;
                        }

                        if(dataType > 0)
                        {
                            // Choice fields are stored with FieldType 1, or 2 when the MatchType
                            // attribute is 1. A missing attribute throws inside the try and leaves
                            // the value at 1.
                            int matchType = 1;
                            try
                            {
                                if(Convert.ToInt32(schNode.SelectSingleNode("@MatchType").Value) == 1) matchType = 2 ;
                            }
                            catch{}

                            // enum
                            if(dataType == 2)    // cache
                            {
                                // Type 2 reads a cached DataSet named by CacheName, then the table
                                // named by TableName. DisplayField and ValueField pick the columns
                                // for each response row.
                                DataSet ds = (DataSet)Cache.GetCacheObject(schNode.SelectSingleNode("@CacheName").Value);
                                foreach(DataRow dr in ds.Tables[schNode.SelectSingleNode("@TableName").Value].Rows)
                                {
                                    DataRow newRow = this.dsPage.Tables["CPResponse"].NewRow();
                                    newRow["ResponseName"] = dr[schNode.SelectSingleNode("@DisplayField").Value].ToString();
                                    newRow["ResponseValue"] = dr[schNode.SelectSingleNode("@ValueField").Value].ToString();
                                    newRow["ResponseFilter"] = strValue;
                                    // ResponseFilter and ResponseCheck both hold the field's Name.
                                    // This links each response row to the CPField row whose
                                    // FieldValue is that Name.
                                    newRow["ResponseCheck"] = strValue;
                                    this.dsPage.Tables["CPResponse"].Rows.Add(newRow);
                                }
                            }
                            else if(dataType == 3)    // custom
                            {
                                // Type 3 reads rows from the DataSet returned by the custom data
                                // method, using the same attribute names as the cache case.
                                foreach(DataRow dr in dsFields.Tables[schNode.SelectSingleNode("@TableName").Value].Rows)
                                {
                                    DataRow newRow = this.dsPage.Tables["CPResponse"].NewRow();
                                    newRow["ResponseName"] = dr[schNode.SelectSingleNode("@DisplayField").Value].ToString();
                                    newRow["ResponseValue"] = dr[schNode.SelectSingleNode("@ValueField").Value].ToString();
                                    newRow["ResponseFilter"] = strValue;
                                    newRow["ResponseCheck"] = strValue;
                                    this.dsPage.Tables["CPResponse"].Rows.Add(newRow);
                                }
                            }
                            else    // Inline
                            {
                                // Any other positive type reads the Choice child elements, taking
                                // each one's Name as the display text and its Value as the stored
                                // value.
                                foreach(XmlNode choiceNode in schNode.SelectNodes("Choice"))
                                {
                                    DataRow newRow = this.dsPage.Tables["CPResponse"].NewRow();
                                    newRow["ResponseName"] = choiceNode.SelectSingleNode("@Name").Value;
                                    newRow["ResponseValue"] = choiceNode.SelectSingleNode("@Value").Value;
                                    newRow["ResponseFilter"] = strValue;
                                    newRow["ResponseCheck"] = strValue;
                                    this.dsPage.Tables["CPResponse"].Rows.Add(newRow);
                                }
                            }


                            // Added after its responses. The FieldType here is the matchType,
                            // either 1 or 2.
                            DataRow dr2 = this.dsPage.Tables["CPField"].NewRow();
                            dr2["FieldName"] = strName;
                            dr2["FieldValue"] = strValue;
                            dr2["FieldType"] = matchType;
                            this.dsPage.Tables["CPField"].Rows.Add(dr2);
                        }
                        else
                        {
                            // A free-value field gets its FieldType from the DataType attribute.
                            // "Date" or "DateTime" gives 4, "Outline" gives 5, "Analyte" gives 6,
                            // and anything else or a missing attribute gives 3.
                            string strFieldType = "";
                            try
                            {
                                strFieldType = schNode.SelectSingleNode("@DataType").Value;
                            }
                            catch{}


                            DataRow row2 = this.dsPage.Tables["CPField"].NewRow();

                            if(strFieldType == "DateTime" || strFieldType == "Date")
                            {
                                row2["FieldType"] = 4;
                            }
                            else if(strFieldType == "Outline")
                            {
                                row2["FieldType"] = 5;
                            }
                            else if(strFieldType == "Analyte")
                            {
                                row2["FieldType"] = 6;
                            }
                            else
                            {
                                row2["FieldType"] = 3;
                            }
                            row2["FieldName"] = strName;
                            row2["FieldValue"] = strValue;
                            this.dsPage.Tables["CPField"].Rows.Add(row2);
                        }
                    }
                }


			}
			else
			{
			    this.lblType.Text = this.dsPage.Tables["xCPRuleType"].Rows[0]["Name"].ToString();
			}

			// The cursor is reset here because BuildDocParm sets its own wait cursor and then a
			// default one. The wait cursor is set again after it returns.
			Cursor.Current = Cursors.Default;
			
			this.BuildDocParm();
			
            Cursor.Current = Cursors.WaitCursor;

			// Only an existing rule (ID above 0) has saved values to load. A new rule leaves every
			// control at its initial state.
			if(CPRuleID > 0)
			{
                this.txtTitle.Text = this.dsPage.Tables["CPRule"].Rows[0]["RuleName"].ToString();

                // Each restore sits in its own try, so a missing or unreadable column leaves that
                // control at its default. The three trigger values share one try, so if
                // TriggerType fails, TriggerCount and TriggerOptions are skipped too.
                try
                {
                    this.cAgeParm.SetValue(this.dsPage.Tables["CPRule"].Rows[0]["xCPDocumentAge"].ToString());
                }
                catch{}
                try
                {
                    this.cTriggerParm.triggerType = Convert.ToInt32(this.dsPage.Tables["CPRule"].Rows[0]["TriggerType"].ToString());
                    this.cTriggerParm.TriggerCount = Convert.ToInt32(this.dsPage.Tables["CPRule"].Rows[0]["TriggerCount"].ToString());
                    this.cTriggerParm.TriggerOptions = this.dsPage.Tables["CPRule"].Rows[0]["TriggerOptions"].ToString();
                }
                catch{}


                // A date control exists only when iDateParm was left at 0.
                if(iDateParm <=0)
                {
                    try
                    {
                        this.cDateParm.SetValue(this.dsPage.Tables["CPRule"].Rows[0]["xCPRuleTypeDateID"].ToString());
                    }
                    catch{}
                }

                // Saved parameter values are matched to controls by DocParmName. A name with no
                // control yields null, which throws inside the try and is skipped.
                foreach(DataRow dr in this.dsPage.Tables["CPRuleParm"].Rows)
                {
                    try
                    {
                        ((ControlDocParm)htParms[dr["DocParmName"].ToString()]).SetValue(dr["Value"].ToString());
                    }
                    catch{}
                }

			    // Saved criteria are sorted by CriteriaOrder, and each becomes a control placed at
			    // its position times its own height. For example, the third control goes at y = 2
			    // × Height. The unboxing casts need the ID and type columns to hold Int32 values;
			    // DBNull throws and ends Initialize.
			    panel2.SuspendLayout();
                DataView dvCriteria = new DataView(this.dsPage.Tables["CPRuleCriteria"], "", "CriteriaOrder", System.Data.DataViewRowState.CurrentRows);
                int pos = 0;
                foreach(DataRowView dr in dvCriteria)
                {
					ControlFieldCriteria cfc = new ControlFieldCriteria();
					cfc.OnSetRefresh += new ControlFieldCriteria.SetRefreshEventHandler(this.cfc_OnSetRefresh);
					panel2.Controls.Add(cfc);
					cfc.Location = new Point(0, pos * cfc.Height);
					cfc.Anchor = ((AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right);
					cfc.Width = panel2.Width;

					cfc.Initialize(this.dsPage);

                    // Schema-driven rule types pass ResponseCheck as the field key. Other types
                    // pass FieldValue.
                    cfc.SetValues((this.xCPRuleTypeID >= 900 || this.xCPRuleTypeID==1 ? dr["ResponseCheck"] : dr["FieldValue"]), (int)dr["FieldType"], dr["ResponseValue"].ToString(), (int)dr["xCPOperatorID"], (int)dr["xCPJoinID"]);
					pos++;
                }
			    panel2.ResumeLayout(false);
                panel2.PerformLayout();

			}

            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Fills panel1 with parameter controls. Row 0 holds the age control at x = 0 and the
		/// trigger control at x = 376 (a fixed offset, not the age control's width). From row 1
		/// down, each control gets its own row: (col + 1) % 1 is always 0, so row rises by 1 per
		/// control. For example, the date control goes at row 1 and the first document parameter at
		/// row 2, with y = row × (Height + 2).
		/// </summary>
		public void BuildDocParm()
		{
            Cursor.Current = Cursors.WaitCursor;

            panel1.SuspendLayout();

            int row = 0;
            int col=0;

        	// Build Age Doc Parm
            ControlDocParm cdp = new ControlDocParm();
            panel1.Controls.Add(cdp);
            cdp.Initialize(1, -100, "Age", "Age", this.dsPage);
            this.cAgeParm = cdp;
            cdp.Location = new Point(col*cdp.Width, row*(cdp.Height+2));

            col++;

            // Build Trigger
            ControlTrigger cti = new ControlTrigger(this.xCPRuleTypeID, this.dsPage);
            panel1.Controls.Add(cti);
            this.cTriggerParm = cti;
            cti.Location = new Point(col*376, row*(cti.Height+2));

            col = 0;
            row = 1;

            // Build Rule Type Date Doc Parm
            if(this.dsPage.Tables["xCPRuleTypeDate"].Rows.Count > 1)
            {
                // Built only when there is more than one date option. Otherwise, the else branch
                // reads Rows[0], so the table must hold at least one row.
                ControlDocParm cdp2 = new ControlDocParm();
                panel1.Controls.Add(cdp2);
                cdp2.Initialize(1, -200, "Date", "Date", this.dsPage);
                this.cDateParm = cdp2;
                cdp2.Location = new Point(col*cdp2.Width, row*(cdp2.Height+2));
                col = (col+1) % 1;
                row = row + (1 * (1-col));
            }
            else
            {
                this.iDateParm = (int)this.dsPage.Tables["xCPRuleTypeDate"].Rows[0]["xCPRuleTypeDateID"];
            }

    		// Hashtable.Add throws on a duplicate key. Clearing first stops keys from an earlier
    		// call from colliding, but a DocParmName repeated within the table still throws.
    		this.htParms.Clear();

		    foreach(DataRow dr in this.dsPage.Tables["xCPRuleDocParm"].Rows)
		    {
                ControlDocParm cdp2 = new ControlDocParm();
                panel1.Controls.Add(cdp2);
                cdp2.Initialize((int)dr["DocParmType"], (int)dr["xCPRuleDocParmID"], dr["DocParmName"].ToString(), dr["DocParmValue"].ToString(), this.dsPage);
                this.htParms.Add(dr["DocParmName"].ToString(), cdp2);

                cdp2.Location = new Point(col*cdp2.Width, row*(cdp2.Height+2));
                col = (col+1) % 1;
                row = row + (1 * (1-col));
		    }        
            panel1.ResumeLayout(false);
            panel1.PerformLayout();


            Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditRule));
            this.label1 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnAddField = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F);
            this.label1.Location = new System.Drawing.Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rule Type:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblType.Location = new System.Drawing.Point(121, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(52, 18);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "value";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(24, 64);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(440, 20);
            this.txtTitle.TabIndex = 3;
            // 
            // btnAddField
            // 
            this.btnAddField.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddField.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddField.Icon = "add_24";
            this.btnAddField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddField.Location = new System.Drawing.Point(470, 57);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnAddField.ReadOnlyDisabled = false;
            this.btnAddField.Size = new System.Drawing.Size(95, 32);
            this.btnAddField.TabIndex = 4;
            this.btnAddField.Text = "Add Field";
            this.btnAddField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddField.UseVisualStyleBackColor = false;
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(24, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 160);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rule Type Criteria";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(8, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 136);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(24, 264);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(792, 360);
            this.panel2.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(650, 632);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(736, 632);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEditRule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(842, 675);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAddField);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Rule";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Closes only on Yes. RefreshData is not touched, so a caller sees no saved rule ID.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Restacks every criteria control by its child index at a fixed 80 pixels, so index 2
		/// lands at y = 160. The scroll position is reset first because child locations are applied
		/// relative to the scrolled view, and setting them at offset 0 keeps them absolute.
		/// </summary>
		private void RedrawCriteria()
		{
            Cursor.Current = Cursors.WaitCursor;

			this.panel2.SuspendLayout();

			this.panel2.AutoScrollOffset= new Point(0,0);
			this.panel2.AutoScrollPosition= new Point(0,0);

			foreach(Control ctl in this.panel2.Controls)
			{
				int ctlPosition = 80 * this.panel2.Controls.GetChildIndex(ctl, false);
				ctl.Location = new Point(0,  ctlPosition);
			}	

			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The new control is added as the last child, so RedrawCriteria places it at the bottom.
		/// Any error while scrolling it into view is ignored.
		/// </summary>
		private void btnAddField_Click(object sender, System.EventArgs e)
		{
			ControlFieldCriteria cfc = new ControlFieldCriteria();
			cfc.OnSetRefresh += new ControlFieldCriteria.SetRefreshEventHandler(this.cfc_OnSetRefresh);
			this.panel2.Controls.Add(cfc);
			cfc.Initialize(this.dsPage);
			
			RedrawCriteria();
			
			try
			{
				this.panel2.ScrollControlIntoView(cfc);
			}
			catch{}
		}

		/// <summary>
		/// Raised by any criteria control, whether created in Initialize or by Add Field. It
		/// restacks every control in panel2.
		/// </summary>
		private void cfc_OnSetRefresh(object ControlField, System.EventArgs RefreshArgs)
		{
			RedrawCriteria();
		}

        /// <summary>
        /// Gathers messages from the title, age, trigger and each criteria control, where an empty
        /// string means no problem. All messages appear in one box. The cast assumes panel2 holds
        /// only ControlFieldCriteria controls.
        /// </summary>
        private Boolean IsValid()
        {
            string strMessage = "";

            if(this.txtTitle.Text.Length == 0)
            {
                strMessage += "Title required\r\n";
            }

            if(this.cAgeParm.CheckBlank())
            {
                strMessage += "Document Age required\r\n";
            }

            strMessage += this.cTriggerParm.isValid();


            foreach(Control cfc in this.panel2.Controls)
            {
                strMessage += ((ControlFieldCriteria)cfc).IsValid();
            }

            if(strMessage.Length > 0)
            {
                MessageBox.Show(strMessage);
                return false;
            }

            return true;
        }

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            if(this.IsValid())
            {
                Cursor.Current = Cursors.WaitCursor;

                // Clone copies each table's columns but not its rows, so only the rows built below
                // are sent.
                DataSet ds = new DataSet("SaveDS");

                ds.Tables.Add(this.dsPage.Tables["CPRule"].Clone());
                ds.Tables.Add(this.dsPage.Tables["CPRuleParm"].Clone());
                ds.Tables.Add(this.dsPage.Tables["CPRuleCriteria"].Clone());
    			
                // add our rule
                DataRow drRule = ds.Tables["CPRule"].NewRow();
                // 0 for a new rule. The server's returned ID is what identifies the rule
                // afterwards.
                drRule["CPRuleID"] = this.CPRuleID;
                drRule["xCPRuleTypeID"] = this.xCPRuleTypeID;
                drRule["RuleName"] = this.txtTitle.Text;
                // IsValid has already rejected a blank age, so this conversion only sees a filled
                // value.
                drRule["xCPDocumentAge"] = Convert.ToInt32(this.cAgeParm.GetValue());
                drRule["TriggerType"] = this.cTriggerParm.triggerType;
                drRule["TriggerCount"] = this.cTriggerParm.TriggerCount;
                drRule["TriggerOptions"] = this.cTriggerParm.TriggerOptions;
                drRule["FacilityID"] = this.sContext.OrgUnitID;

                // A single date option is saved directly from iDateParm. Otherwise the date
                // control supplies the ID, and an unparsable value makes Convert.ToInt32 throw.
                if(this.iDateParm > 0)
                {
    				drRule["xCPRuleTypeDateID"] = this.iDateParm;
                }
                else
                {
    				drRule["xCPRuleTypeDateID"] = Convert.ToInt32(this.cDateParm.GetValue());
                }
    			
    			ds.Tables["CPRule"].Rows.Add(drRule);

                // add our RuleParms
                foreach (string key in this.htParms.Keys) 
                {
                    // Blank parameters are skipped. The definition is found by name, with quotes
                    // doubled for DataTable.Select syntax; for example, it's becomes 'it''s'.
                    ControlDocParm cdp = (ControlDocParm)this.htParms[key];
                    if(!cdp.CheckBlank())
                    {
                        DataRow[] dr = this.dsPage.Tables["xCPRuleDocParm"].Select("DocParmName = '" + key.ToString().Replace("'", "''") + "'");
                        if(dr.GetLength(0) > 0)
                        {
                            DataRow dr2 = ds.Tables["CPRuleParm"].NewRow();
                            dr2["CPRuleID"] = this.CPRuleID;
                            dr2["xCPRuleDocParmID"] = (int)dr[0]["xCPRuleDocParmID"];
                            dr2["DocParmType"] = (int)dr[0]["DocParmType"];
                            dr2["DocParmName"] = dr[0]["DocParmName"];
                            dr2["DocParmValue"] = dr[0]["DocParmValue"];
                            dr2["Value"] = cdp.GetValue();

                            // The description is looked up by parameter ID and the chosen value.
                            // With no match, Description stays unset.
                            DataRow[] drDesc = this.dsPage.Tables["CPParms"].Select("xCPRuleDocParmID = " + dr[0]["xCPRuleDocParmID"].ToString() + " AND Value = '" + Convert.ToString(cdp.GetValue()).Replace("'", "''") + "'");
                            if(drDesc.GetLength(0) > 0)
                            {
                                dr2["Description"] = drDesc[0]["Description"];
                            }

                            ds.Tables["CPRuleParm"].Rows.Add(dr2);                                

                        }
                    }
                }

                // add our full RuleCriteria
                foreach(ControlFieldCriteria cfc in this.panel2.Controls)
                {
                    // GetValues may return null, and that criterion is then left out of the save.
                    DataRow drC = ds.Tables["CPRuleCriteria"].NewRow();
                    drC = cfc.GetValues(drC);
                    if(drC != null) ds.Tables["CPRuleCriteria"].Rows.Add(drC);
                }
                

                // save it all		    
                Velreto.Server.Careplan xController;
                xController = new Velreto.Server.Careplan();

                // UpdateRule returns the rule ID, which goes into RefreshData before the form
                // closes. This is the only place RefreshData is set.
                int iNewRuleID = xController.UpdateRule(ds, this.sContext.GenerateKey());
                this.RefreshData = iNewRuleID;

                Cursor.Current = Cursors.Default;

                this.Close();
            }
        }
    }
}
