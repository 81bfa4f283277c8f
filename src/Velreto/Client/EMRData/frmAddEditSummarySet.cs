/*
 * Edits one summary of a detail set, either a grouped count or, when built with filtered set, only
 * a list of conditions. Initialize must run once before the dialog is shown. It loads the report
 * fields, the operator list and the document type's schema, and for an existing summary it refills
 * the name, the count-by field and the conditions from the stored SummaryInfo XML. Each condition
 * is a CtrlSummaryCondition in pnlConditions, tagged with its field row. Save checks the inputs,
 * rebuilds the whole summary XML from the form, sends it to the EMR server and ends the dialog
 * with OK, leaving the id in SummaryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Edits a summary set of a detail set: its name, the field its rows are counted by and the
    /// conditions a row must meet to be counted (each a CtrlSummaryCondition on one of the
    /// detail's report fields). Save stores it as summary type 0; SummaryID is then its id.
    /// </summary>
    public class frmAddEditSummarySet : Form
    {
        /// <summary>
        /// Set once in the constructor; when true, the count-by controls are hidden, not validated
        /// and not written on save.
        /// </summary>
        private readonly bool filtered;
        private TextBox txtName;
        private Label lblGroup;
        private ComboBox cboGroup;
        private ComboBox cboConditionField;
        private Button btnAddCondition;
        private FlowLayoutPanel pnlConditions;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// The next three hold Initialize's arguments until save, which needs them to build and
        /// send the XML.
        /// </summary>
        private int documentTypeID;
        /// <summary>
        /// The id passed to Initialize, where 0 means a new summary; SummaryID is the id the server
        /// returns on save.
        /// </summary>
        private int summaryID;
        private string reportFields;
        /// <summary>
        /// Schema used when the document type has no EMRSchema row; Initialize replaces it with
        /// that row's SchemaDoc.
        /// </summary>
        private string schema = "<Schema></Schema>";
        /// <summary>
        /// Table of the detail's report fields, shared by both combo boxes and by every condition
        /// control.
        /// </summary>
        private DataTable dtFields;
        private DataTable dtOperators;

        public int DetailID { get; private set; }
        public int SummaryID { get; private set; }

        public frmAddEditSummarySet() : this(false)
        {
        }

        /// <param name="filtered">True for a filtered detail: conditions only, no grouping.</param>
        protected frmAddEditSummarySet(bool filtered)
        {
            // Stored before any control exists, so the visibility settings at the end of the
            // constructor and later saves can read it.
            this.filtered = filtered;
            Label lblName = new Label(), lblCondition = new Label();
            this.txtName = new TextBox();
            this.lblGroup = new Label();
            this.cboGroup = new ComboBox();
            this.cboConditionField = new ComboBox();
            this.btnAddCondition = new Button();
            this.pnlConditions = new FlowLayoutPanel();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            lblName.Text = "Name:"; lblName.SetBounds(12, 15, 80, 20);
            this.txtName.SetBounds(95, 12, 300, 21);
            this.lblGroup.Text = "Count by:"; this.lblGroup.SetBounds(12, 42, 80, 20);
            this.cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGroup.SetBounds(95, 39, 300, 21);
            lblCondition.Text = "Condition on:"; lblCondition.SetBounds(12, 69, 80, 20);
            this.cboConditionField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboConditionField.SetBounds(95, 66, 219, 21);
            this.btnAddCondition.Text = "Add"; this.btnAddCondition.SetBounds(320, 65, 75, 23);
            this.btnAddCondition.Click += new EventHandler(this.btnAddCondition_Click);
            this.pnlConditions.SetBounds(12, 95, 640, 250);
            this.pnlConditions.FlowDirection = FlowDirection.TopDown;
            this.pnlConditions.WrapContents = false;
            this.pnlConditions.AutoScroll = true;
            this.pnlConditions.BorderStyle = BorderStyle.FixedSingle;
            this.btnSave.Text = "Save"; this.btnSave.SetBounds(496, 355, 75, 23);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "Cancel"; this.btnCancel.SetBounds(577, 355, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { lblName, this.txtName, this.lblGroup, this.cboGroup, lblCondition, this.cboConditionField, this.btnAddCondition, this.pnlConditions, this.btnSave, this.btnCancel });
            this.ClientSize = new Size(664, 390);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.lblGroup.Visible = !filtered;
            this.cboGroup.Visible = !filtered;
            this.Text = filtered ? "Filtered Detail" : "Summary Set";
        }

        /// <summary>
        /// Appends the detail name to the title, so calling it twice repeats the name. A SummaryID
        /// above 0 loads that summary from the server; 0 leaves a blank form.
        /// </summary>
        public void Initialize(int DocumentTypeID, int SummaryID, int DetailID, string DetailName, string ReportFields)
        {
            this.documentTypeID = DocumentTypeID;
            this.summaryID = SummaryID;
            this.DetailID = DetailID;
            this.reportFields = ReportFields;
            this.Text += " - " + DetailName;
            this.dtFields = ReportDataLists.ReportFields(ReportFields);
            this.dtOperators = ReportDataLists.Operators();
            DataSet documentTypes = ReportDataLists.DocumentTypes();
            if (documentTypes != null && documentTypes.Tables.Contains("EMRSchema"))
            {
                // Keeps only the first schema row for this document type; with none, the default
                // empty schema stays.
                DataRow[] schemas = documentTypes.Tables["EMRSchema"].Select("DocumentTypeID=" + DocumentTypeID);
                if (schemas.Length > 0) this.schema = Convert.ToString(schemas[0]["SchemaDoc"]);
            }
            this.cboGroup.DisplayMember = "FieldDisplay";
            this.cboGroup.ValueMember = "FieldName";
            // Each combo gets its own DataView over the same table; with one shared source both
            // lists would share a CurrencyManager, and choosing a field in one would move the
            // other.
            this.cboGroup.DataSource = new DataView(this.dtFields, "", "FieldDisplay", DataViewRowState.CurrentRows);
            this.cboConditionField.DisplayMember = "FieldDisplay";
            this.cboConditionField.ValueMember = "FieldName";
            this.cboConditionField.DataSource = new DataView(this.dtFields, "", "FieldDisplay", DataViewRowState.CurrentRows);

            if (SummaryID > 0)
            {
                Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
                DataSet ds = emrServer.EMRDataSummarySelect(SummaryID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // A missing table or row leaves the form blank, as for a new summary.
                if (ds != null && ds.Tables.Contains("SummaryInfo") && ds.Tables["SummaryInfo"].Rows.Count > 0)
                {
                    DataRow row = ds.Tables["SummaryInfo"].Rows[0];
                    this.txtName.Text = Convert.ToString(row["SummaryName"]);
                    XmlDocument info = new XmlDocument();
                    info.LoadXml(Convert.ToString(row["SummaryInfo"]));
                    // Only the first group's field is read, which matches the single group that
                    // save writes.
                    XmlElement group = (XmlElement)info.SelectSingleNode("//Groups/Group[@Number=1]/Field");
                    if (group != null) this.cboGroup.SelectedValue = group.GetAttribute("Name");
                    // Each stored condition is rebuilt with its saved operator, response and join
                    // values; a condition whose field is no longer among the report fields is
                    // dropped by AddCondition.
                    foreach (XmlElement condition in info.SelectNodes("//Conditions/Condition"))
                    {
                        AddCondition(condition.GetAttribute("FieldName"), Convert.ToInt32(condition.GetAttribute("xEMRDataOperatorID")), condition.GetAttribute("ResponseDisplay"),
                            condition.GetAttribute("ResponseValue"), condition.GetAttribute("ResponseType"), Convert.ToInt32(condition.GetAttribute("xEMRDataJoinID")));
                    }
                }
            }
        }

        /// <summary>
        /// Rows.Find searches dtFields by its primary key, so the report field table must be keyed
        /// by field name, and an unknown name adds nothing.
        /// </summary>
        private void AddCondition(string fieldName, int operatorID, string responseDisplay, string responseValue, string responseType, int joinID)
        {
            DataRow field = this.dtFields.Rows.Find(fieldName);
            if (field == null) return;
            CtrlSummaryCondition condition = new CtrlSummaryCondition();
            // Save reads FieldName, FieldDisplay and DataType from this row rather than from the
            // control.
            condition.Tag = field;
            condition.Initialize(this.dtFields, Convert.ToString(field["DataType"]), fieldName, this.dtOperators, this.schema, operatorID, responseDisplay, responseValue, responseType, joinID, null);
            // Removing the control from the panel is all a delete needs, because save only writes
            // the controls still in pnlConditions.
            condition.OnDelete += delegate(object sender, EventArgs e) { this.pnlConditions.Controls.Remove((Control)sender); };
            this.pnlConditions.Controls.Add(condition);
        }

        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            if (this.cboConditionField.SelectedValue != null)
            {
                // A new condition starts with operator 0, empty responses and join 0, which the
                // user then fills in.
                AddCondition(this.cboConditionField.SelectedValue.ToString(), 0, "", "", "", 0);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Messages are collected from every check and shown together, so one save attempt
            // lists all problems.
            string errors = this.txtName.Text.Trim().Length == 0 ? "Summary name required.\r\n" : "";
            if (!this.filtered && this.cboGroup.SelectedValue == null) errors += "Select the field to count by.\r\n";
            foreach (CtrlSummaryCondition condition in this.pnlConditions.Controls)
            {
                // Each condition returns its own message text, and any non-empty text blocks the
                // save.
                errors += condition.IsValid();
            }
            if (errors.Length > 0)
            {
                MessageBox.Show(this, errors, this.Text);
                return;
            }

            // The summary is built from scratch on every save, so nothing from the loaded XML
            // survives except what the form shows.
            XmlDocument info = new XmlDocument();
            info.LoadXml("<Summary><Drilldown Allow=\"0\" /></Summary>");
            XmlElement fields = info.CreateElement("SummaryFields");
            fields.SetAttribute("NextID", "2");
            // Example of the result without the filter: Summary holds Groups, Drilldown Allow="0",
            // SummaryFields with one Count field, then Conditions.
            if (!this.filtered)
            {
                // Validation above ensures a selection here; the row supplies the display name and
                // data type written below.
                DataRow group = this.dtFields.Rows.Find(this.cboGroup.SelectedValue);
                XmlElement groups = info.CreateElement("Groups");
                XmlElement group1 = info.CreateElement("Group");
                group1.SetAttribute("Number", "1");
                group1.SetAttribute("Display", Convert.ToString(group["FieldDisplay"]));
                group1.SetAttribute("DocumentTypeID", this.documentTypeID.ToString());
                XmlElement groupField = info.CreateElement("Field");
                groupField.SetAttribute("Name", Convert.ToString(group["FieldName"]));
                groupField.SetAttribute("DisplayName", Convert.ToString(group["FieldDisplay"]));
                groupField.SetAttribute("DataType", Convert.ToString(group["DataType"]));
                group1.AppendChild(groupField);
                groups.AppendChild(group1);
                // PrependChild puts Groups ahead of the Drilldown element already in the document.
                info.DocumentElement.PrependChild(groups);
                XmlElement count = info.CreateElement("SummaryField");
                // The single summary field counts rows of the group field, typed TextInt.
                foreach (KeyValuePair<string, string> a in new Dictionary<string, string> { { "SummaryName", "Count" }, { "SummaryDisplay", "Count" }, { "ChoiceDisplay", "" }, { "ChoiceName", "" },
                    { "DataType", "TextInt" }, { "FieldDisplay", Convert.ToString(group["FieldDisplay"]) }, { "FieldName", Convert.ToString(group["FieldName"]) }, { "Operation", "Count" } })
                    count.SetAttribute(a.Key, a.Value);
                fields.AppendChild(count);
            }
            // SummaryFields is always written; for a filtered detail it stays empty.
            info.DocumentElement.AppendChild(fields);
            XmlElement conditions = info.CreateElement("Conditions");
            foreach (CtrlSummaryCondition condition in this.pnlConditions.Controls)
            {
                XmlDocument one = new XmlDocument();
                one.LoadXml(condition.GetCondition());
                // An element from another XmlDocument must be imported before it can be appended
                // to this one.
                XmlElement saved = (XmlElement)info.ImportNode(one.DocumentElement, true);
                DataRow field = (DataRow)condition.Tag;
                // The field attributes are set from the row tagged when the condition was added,
                // overwriting any the control wrote.
                saved.SetAttribute("FieldName", Convert.ToString(field["FieldName"]));
                saved.SetAttribute("FieldDisplay", Convert.ToString(field["FieldDisplay"]));
                saved.SetAttribute("DataType", Convert.ToString(field["DataType"]));
                conditions.AppendChild(saved);
            }
            info.DocumentElement.AppendChild(conditions);
            // A filtered detail also stores the report field XML as the last child of the summary.
            if (this.filtered && !string.IsNullOrEmpty(this.reportFields))
            {
                XmlDocument report = new XmlDocument();
                report.LoadXml(this.reportFields);
                info.DocumentElement.AppendChild(info.ImportNode(report.DocumentElement, true));
            }

            Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
            // Passes the summaryID given to Initialize, so 0 creates a summary and a positive id
            // updates it; the type is 1 when filtered, otherwise 0.
            this.SummaryID = emrServer.EMRDataSummaryAdminUpdate(this.summaryID, this.txtName.Text.Trim(), "", this.filtered ? 1 : 0, this.DetailID, 0, 0,
                info.OuterXml, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // An update of an existing summary keeps its id when the server returns none.
            if (this.SummaryID <= 0) this.SummaryID = this.summaryID;
            // Callers read SummaryID only after this OK result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
