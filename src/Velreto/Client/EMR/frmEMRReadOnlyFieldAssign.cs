/*
 * Edits, for one read-only document type, how each of its read-only fields is filled from a field
 * on another form: source form, source field, minimum status, rule and, for analyte fields, extra
 * analyte data. Initialize loads the stored mappings and lookup tables through the EMR service and
 * fills the field list from the ROFields XML. Picking a list entry loads its stored mapping into
 * the combos, and the form and field combos cascade, each change resetting the controls after it.
 * A shared dirty flag is set by the edit handlers, cleared by save, delete, cancel or an accepted
 * reselect, and turned into button states by EnableButtons. Save and Delete send a one-row DataSet
 * to EMRReadOnlyFieldMappingUpdate and then update the local dtReadOnlyFields table, whose rows
 * also decide whether each list entry is drawn red or black.
 */
namespace Velreto.Client.EMR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using Velreto.Client;
    using Velreto.Client.Common;
    using Velreto.Server;

    /// <summary>
    /// frmEMRReadOnlyFieldAssign.
    /// </summary>
    public class frmEMRReadOnlyFieldAssign : Form
    {
        /// <summary>
        /// Candidate source forms bound to cmbForm; each row supplies Description, DocumentTypeID
        /// and a Fields column holding that form's field XML.
        /// </summary>
        private DataView dvDocs;

        /// <summary>
        /// Description part of the last rule chosen in the rule dialog; used only to build the rule
        /// text.
        /// </summary>
        private string RuleDescription = string.Empty;

        /// <summary>
        /// Row for the read-only document; its ROFields column holds the XML fragment listing the
        /// read-only fields with their Name and ClassName attributes.
        /// </summary>
        private DataRowView drROFields;

        /// <summary>
        /// Document type whose read-only fields are mapped; written into every saved or deleted
        /// mapping row as RODocumentTypeID.
        /// </summary>
        private int EMRDocumentTypeID;

        /// <summary>
        /// Read-only fields XML wrapped in a ROFields root, kept so the selected field's ClassName
        /// can be looked up by its name.
        /// </summary>
        private XmlDocument xdMap = null;

        /// <summary>
        /// Field XML of the currently listed source form, wrapped in a Fields root; rebuilt each
        /// time a form's fields are listed and used to find the chosen field's class.
        /// </summary>
        private XmlDocument xdSrc = null;

        /// <summary>
        /// List index whose mapping is loaded in the controls, -1 until one is accepted; a declined
        /// discard puts the list back to this index.
        /// </summary>
        private int ROFieldIndex = -1;

        /// <summary>
        /// Rule functions, looked up by xEMRReadOnlyFieldFunctionID to show a stored rule's
        /// description and handed to the rule dialog.
        /// </summary>
        private DataTable dtEMRROFunctions;

        /// <summary>
        /// Service result holding the EMRReadOnlyFields, EMRROFunctions and EMRDocumentStatus
        /// tables that Initialize splits out.
        /// </summary>
        private DataSet dsEMRRODocument;

        /// <summary>
        /// Stored mappings, one per read-only field, keyed on ROFieldName so Rows.Find can fetch a
        /// field's mapping from its list text.
        /// </summary>
        private DataTable dtReadOnlyFields;

        /// <summary>
        /// Document statuses bound to the minimum status combo and passed to the rule dialog.
        /// </summary>
        private DataTable dtDocumentStatus;

        /// <summary>
        /// Rule function ID, plus 100 when Cross Episodes is checked; for example function 2 is
        /// held as 102 across episodes.
        /// </summary>
        private int RuleID;

        /// <summary>
        /// Number that goes with the rule and is shown after its description; 0 when the rule
        /// dialog gives no number.
        /// </summary>
        private int RuleN;

        /// <summary>
        /// Counts mappings saved or deleted while the form is open; public so the caller can read
        /// it afterwards.
        /// </summary>
        public int Saves;

        /// <summary>
        /// Stored mapping of the selected read-only field, or null when it has none. The change
        /// handlers compare against it; reading it while null throws into their catch blocks, which
        /// then mark the form dirty.
        /// </summary>
        private DataRow drFieldInfo = null;

        /// <summary>
        /// Analyte data from the analyte dialog as comma-separated text; empty when the source
        /// field is not an analyte.
        /// </summary>
        private string Extra = string.Empty;

        /// <summary>
        /// True while the controls hold edits not yet saved; EnableButtons turns it into button
        /// states.
        /// </summary>
        private bool dirty;

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Owner-drawn list of read-only field names; names with no stored mapping are painted red.
        /// </summary>
        private System.Windows.Forms.ListBox lstROFields;

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Source form picker bound to dvDocs; choosing a form refills cmbField.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbForm;

        /// <summary>
        /// Minimum status picker bound to dtDocumentStatus; its value is saved as StatusID.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbMinimumStatus;

        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Source field picker; item 0 is a blank entry, so only indexes above 0 are real fields.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbField;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Disabled display of the chosen rule; isValid treats empty text as no rule chosen.
        /// </summary>
        private System.Windows.Forms.TextBox tbxRule;

        private Velreto.Client.Common.VelretoButton btnSave;

        private Velreto.Client.Common.VelretoButton btnCancel;

        private Velreto.Client.Common.VelretoButton btnClose;

        /// <summary>
        /// Opens the rule dialog; enabled once a real source field is chosen.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnFx;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmEMRReadOnlyFieldAssign"/> class.
        /// </summary>
        public frmEMRReadOnlyFieldAssign()
        {
            // Only builds the controls; Initialize must run before the form is shown, since the
            // handlers and the list drawing use the tables it loads.
            this.InitializeComponent();
        }

        /// <summary>
        /// Analyte information group, shown only when the chosen source field has class
        /// CtrlEMRAnalyte; while it is shown, isValid requires Extra.
        /// </summary>
        private System.Windows.Forms.GroupBox grpExtra;

        private VelretoButton btnExtra;

        private System.Windows.Forms.TextBox txtExtra;

        /// <summary>
        /// Enabled only when there are no unsaved edits and a source form is selected.
        /// </summary>
        private VelretoButton btnDelete;

        /// <summary>
        /// Toggling it adds or removes the 100 offset on RuleID.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCrossEpisodes;

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="EMRDocumentTypeID">EMRDocumentTypeID.</param>
        /// <param name="drROFields">drROFields.</param>
        /// <param name="dvDocs">dvDocs.</param>
        /// <param name="dtFunctions">dtFunctions.</param>
        public void Initialize(int EMRDocumentTypeID, DataRowView drROFields, DataView dvDocs, DataTable dtFunctions)
        {
            // The form stays hidden while the tables load and the controls fill, and is shown
            // again at the end.
            this.Visible = false;
            this.EMRDocumentTypeID = EMRDocumentTypeID;
            this.drROFields = drROFields;
            this.dvDocs = dvDocs;
            this.grpExtra.Visible = false;

            EMR em = new EMR();
            // Fetches the read-only mapping data for this document type; the call takes a key
            // generated from the cached security context.
            this.dsEMRRODocument = em.EMRReadOnlyFieldsDocumentSelect(EMRDocumentTypeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.dtReadOnlyFields = this.dsEMRRODocument.Tables["EMRReadOnlyFields"];
            // ROFieldName becomes the primary key so Rows.Find works with a list item's text;
            // save, delete, selection and drawing all rely on it.
            this.dtReadOnlyFields.PrimaryKey = new DataColumn[] { this.dtReadOnlyFields.Columns["ROFieldName"] };

            this.dtEMRROFunctions = this.dsEMRRODocument.Tables["EMRROFunctions"];

            this.dtDocumentStatus = this.dsEMRRODocument.Tables["EMRDocumentStatus"];

            // FillList also builds xdMap, which cmbForm_SelectedIndexChanged needs once a field is
            // picked.
            this.FillList();
            this.FillDocument();
            this.Visible = true;
        }

        /// <summary>
        /// FillList.
        /// </summary>
        private void FillList()
        {
            var drSelected = (DataRowView)this.cmbForm.SelectedItem;

            // The stored fragment is wrapped in a ROFields root so it parses as one document; for
            // example two ROField elements give two list entries in document order.
            this.xdMap = new XmlDocument();
            XmlNode nROFields = this.xdMap.CreateElement("ROFields");
            nROFields.InnerXml = this.drROFields["ROFields"].ToString();
            this.xdMap.AppendChild(nROFields);
            foreach (XmlNode node in nROFields.ChildNodes)
            {
                // Each child is expected to carry a Name attribute; that name is both the list
                // text and the key later matched against ROFieldName.
                this.lstROFields.Items.Add(node.Attributes["Name"].Value.ToString());
            }
        }

        /// <summary>
        /// FillDocument.
        /// </summary>
        private void FillDocument()
        {
            // Clearing DataSource first makes the combo rebind from scratch.
            this.cmbForm.DataSource = null;
            this.cmbForm.DataSource = this.dvDocs;
            this.cmbForm.DisplayMember = "Description";
            this.cmbForm.ValueMember = "DocumentTypeID";
            // No form until a read-only field is picked, so that picking one mapped from the first
            // form changes the selection and lists that form's fields.
            this.cmbForm.SelectedIndex = -1;

            this.cmbMinimumStatus.DataSource = null;
            this.cmbMinimumStatus.DataSource = this.dtDocumentStatus;
            this.cmbMinimumStatus.DisplayMember = "Description";
            // The value member is xEMRDocumentStatusID, which btnSave_Click stores as the
            // mapping's StatusID.
            this.cmbMinimumStatus.ValueMember = "xEMRDocumentStatusID";
        }

        /// <summary>
        /// bntClose_Click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void bntClose_Click(object sender, EventArgs e)
        {
            // Close is disabled while edits are pending, so this button closes only when nothing
            // is unsaved.
            this.Close();
        }

        /// <summary>
        /// cmbForm_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void cmbForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list has no blank entry, so index 0 is the first form. Binding the list selects
            // it before any read-only field is picked, and that is no choice of the user's.
            if (this.cmbForm.SelectedIndex > -1 && this.lstROFields.SelectedIndex > -1)
            {
                // A form differing from the stored source form marks the form dirty; with no
                // stored mapping drFieldInfo is null, the lookup throws and the catch marks it
                // dirty as well.
                try
                {
                    if ((int)this.cmbForm.SelectedValue != (int)this.drFieldInfo["SourceDocumentTypeID"])
                    {
                        this.dirty = true;
                        this.EnableButtons();
                    }
                }
                catch
                {
                    this.dirty = true;
                    this.EnableButtons();
                }

                // The field list is rebuilt for the new form; which fields appear depends on the
                // selected read-only field's class.
                this.cmbField.Items.Clear();
                var drSelected = (DataRowView)this.cmbForm.SelectedItem;

                // Parses the form's Fields column into xdSrc, wrapped in a Fields root;
                // cmbField_SelectedIndexChanged later looks up the chosen field here.
                this.xdSrc = new XmlDocument();
                XmlNode nFields = this.xdSrc.CreateElement("Fields");
                nFields.InnerXml = drSelected.Row["Fields"].ToString();
                this.xdSrc.AppendChild(nFields);

                // Blank first entry at index 0 lets the user pick no field;
                // cmbField_SelectedIndexChanged treats index 0 as none.
                this.cmbField.Items.Add(string.Empty);

                var selectedROField = this.lstROFields.SelectedItem.ToString();
                // Finds the selected read-only field by name in xdMap to get the control class the
                // source fields are matched against.
                var SourceNode = this.xdMap.SelectSingleNode("ROFields/ROField[@Name='" + selectedROField + "']");
                var ROFieldClassName = SourceNode.Attributes["ClassName"].Value;
                var FieldClassName = string.Empty;

                // Keeps only source fields whose class fits the read-only field's class.
                foreach (XmlNode node in nFields.ChildNodes)
                {
                    var include = false;
                    try
                    {
                        FieldClassName = node.Attributes["ClassName"].Value;
                    }
                    catch
                    {
                    }

                    if (FieldClassName != string.Empty)
                    {
                        // Class pairs: a Checkbox takes Checkbox, RichText takes RichText, a
                        // CheckboxList takes CheckboxGroup or Textbox, and a Textbox takes any
                        // class except Checkbox and RichText. Any other read-only class matches
                        // nothing, since include starts false and there is no default case.
                        switch (ROFieldClassName)
                        {
                            case "CtrlEMRCheckbox":
                                if (FieldClassName == "CtrlEMRCheckbox")
                                {
                                    include = true;
                                }

                                break;
                            case "CtrlEMRRichText":
                                if (FieldClassName == "CtrlEMRRichText")
                                {
                                    include = true;
                                }

                                break;
                            case "CtrlEMRCheckboxList":
                                if (FieldClassName == "CtrlEMRCheckboxGroup")
                                {
                                    include = true;
                                    break;
                                }

                                if (FieldClassName == "CtrlEMRTextbox")
                                {
                                    include = true;
                                }

                                break;
                            // For example, a Textbox read-only field lists source Textbox and
                            // CheckboxGroup fields but not Checkbox or RichText fields.
                            case "CtrlEMRTextbox":
                                if (FieldClassName == "CtrlEMRCheckbox")
                                {
                                    include = false;
                                    break;
                                }

                                if (FieldClassName == "CtrlEMRRichText")
                                {
                                    include = false;
                                    break;
                                }

                                include = true;

                                break;
                        }

                        if (include)
                        {
                            this.cmbField.Items.Add(node.Attributes["Name"].Value.ToString());
                        }
                    }
                }

                // Textbox read-only fields also get this system entry; it is not in the form's
                // field XML, so cmbField_SelectedIndexChanged finds no node for it and hides the
                // analyte group.
                if (ROFieldClassName == "CtrlEMRTextbox")
                {
                    this.cmbField.Items.Add("~~*SYSTEM*~~EntryDate");
                }

                this.cmbField.Enabled = true;
                // Status and rule are cleared so they must be chosen again for the new form; the
                // status handler ignores index -1.
                this.cmbMinimumStatus.SelectedIndex = -1;
                this.tbxRule.Text = string.Empty;
            }
            else
            {
                // With no form or no read-only field selected, only the field selection is
                // cleared.
                this.cmbField.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// isValid.
        /// </summary>
        /// <returns>bool.</returns>
        private bool isValid()
        {
            // Every failed check adds a line, so the user sees all problems in one message.
            var errMsg = string.Empty;

            if (this.lstROFields.SelectedItems.Count > 1)
            {
                errMsg = errMsg + "You may Only select 1 Read-Only field to Map\n\r";
            }

            if (this.cmbForm.SelectedIndex < 0)
            {
                errMsg = errMsg + "You must select the \"Form\" the data element is mapped from\n\r";
            }

            if (this.cmbField.SelectedIndex < 0)
            {
                errMsg = errMsg + "You must select the \"Field\" the Data Element is mapped from\n\r";
            }

            if (this.cmbMinimumStatus.SelectedIndex < 0)
            {
                errMsg = errMsg + "You must select the \"Minimum Status\" of the Form that the Data Element is mapped from\n\r";
            }

            if (this.tbxRule.Text.Length == 0)
            {
                errMsg = errMsg + "You must choose a \"Rule\" for this mapping\n\r";
            }

            // Analyte data is required only while the analyte group is shown, that is when the
            // source field has class CtrlEMRAnalyte.
            if (this.Extra.Length == 0 && this.grpExtra.Visible)
            {
                errMsg = errMsg + "Analyte Information required\n\r";
            }

            if (errMsg.Length != 0)
            {
                MessageBox.Show("Please correct the following Errors:\n\r" + errMsg, "Read-Only Field Mapping Error", MessageBoxButtons.OK);
                // Returning false leaves the controls and the dirty state as they are so the user
                // can correct them.
                return false;
            }

            return true;
        }

        /// <summary>
        /// btnSave_Click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless all checks pass.
            if (this.isValid())
            {
                // Old source form and field stay 0 and empty for a new mapping; for an existing
                // one they carry the values from before this edit to the service.
                int OldSourceDocumentTypeID = 0;
                string OldSourceStatusName = string.Empty;

                //// see if the selected field exists in the list of mapped fields
                var drTemp = this.dtReadOnlyFields.Rows.Find(this.lstROFields.SelectedItem.ToString());
                // No stored row: a new detached row with mapping ID 0 is built from the controls.
                if (drTemp == null)
                {
                    drTemp = this.dtReadOnlyFields.NewRow();
                    drTemp["EMRFormReadOnlyFieldMappingID"] = 0;
                    drTemp["RODocumentTypeID"] = this.EMRDocumentTypeID;
                    drTemp["ROFieldName"] = this.lstROFields.SelectedItem.ToString();
                    drTemp["SourceDocumentTypeID"] = (int)this.cmbForm.SelectedValue;
                    drTemp["SourceFieldName"] = this.cmbField.SelectedItem.ToString();
                    drTemp["StatusID"] = (int)this.cmbMinimumStatus.SelectedValue;
                    drTemp["RuleID"] = this.RuleID;
                    drTemp["RuleN"] = this.RuleN;
                    drTemp["Extra"] = this.Extra;
                }
                else
                {
                    drTemp["RODocumentTypeID"] = this.EMRDocumentTypeID;
                    drTemp["ROFieldName"] = this.lstROFields.SelectedItem.ToString();

                    // The previous source form and field name are read before being overwritten,
                    // so the service gets both old and new values.
                    OldSourceDocumentTypeID = (int)drTemp["SourceDocumentTypeID"];
                    drTemp["SourceDocumentTypeID"] = (int)this.cmbForm.SelectedValue;
                    OldSourceStatusName = drTemp["SourceFieldName"].ToString();
                    drTemp["SourceFieldName"] = this.cmbField.SelectedItem.ToString();
                    drTemp["StatusID"] = (int)this.cmbMinimumStatus.SelectedValue;
                    drTemp["RuleID"] = this.RuleID;
                    drTemp["RuleN"] = this.RuleN;
                    drTemp["Extra"] = this.Extra;
                }

                // The service receives a one-row DataSet with the same schema as the mappings
                // table; Clone copies the columns only, so no other mapping is sent.
                DataSet dsChange = new DataSet("dsChange");
                dsChange.Tables.Add(this.dtReadOnlyFields.Clone());
                DataRow dr = dsChange.Tables[0].NewRow();
                dr["EMRFormReadOnlyFieldMappingID"] = (int)drTemp["EMRFormReadOnlyFieldMappingID"];
                dr["RODocumentTypeID"] = (int)drTemp["RODocumentTypeID"];
                dr["ROFieldName"] = drTemp["ROFieldName"].ToString();
                dr["SourceDocumentTypeID"] = (int)drTemp["SourceDocumentTypeID"];
                dr["SourceFieldName"] = drTemp["SourceFieldName"].ToString();
                dr["StatusID"] = (int)drTemp["StatusID"];
                dr["RuleID"] = (int)drTemp["RuleID"];
                dr["RuleN"] = (int)drTemp["RuleN"];
                dr["Extra"] = drTemp["Extra"].ToString();
                dsChange.Tables[0].Rows.Add(dr);
                // AcceptChanges leaves the sent row in the Unchanged state instead of Added.
                dsChange.Tables[0].AcceptChanges();

                EMR svcEMR = new EMR();
                // The ID returned here is written into the local row below; for a new mapping it
                // replaces the 0 that was sent.
                int xEMRFormReadOnlyFieldMappingID = svcEMR.EMRReadOnlyFieldMappingUpdate(dsChange, OldSourceDocumentTypeID, OldSourceStatusName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                if (drTemp != null)
                {
                    try
                    {
                        // Takes the row out of the table so it is detached and can be refilled and
                        // added again; the empty catch ignores a failed removal.
                        this.dtReadOnlyFields.Rows.Remove(drTemp);
                        this.dtReadOnlyFields.AcceptChanges();
                    }
                    catch
                    {
                    }

                    // Refills the row from the copy that was sent, so the local table matches what
                    // the service received.
                    drTemp["RODocumentTypeID"] = (int)dr["RODocumentTypeID"];
                    drTemp["ROFieldName"] = dr["ROFieldName"].ToString();
                    drTemp["SourceDocumentTypeID"] = (int)dr["SourceDocumentTypeID"];
                    drTemp["SourceFieldName"] = dr["SourceFieldName"].ToString();
                    drTemp["StatusID"] = (int)dr["StatusID"];
                    drTemp["RuleID"] = (int)dr["RuleID"];
                    drTemp["RuleN"] = (int)dr["RuleN"];
                    drTemp["Extra"] = dr["Extra"].ToString();
                }

                // Stamps the returned ID, then adds the row back and accepts it, so Find and the
                // list drawing see the saved mapping.
                drTemp["EMRFormReadOnlyFieldMappingID"] = xEMRFormReadOnlyFieldMappingID;
                this.dtReadOnlyFields.Rows.Add(drTemp);
                this.dtReadOnlyFields.AcceptChanges();
                // Counts the save and clears dirty, which re-enables Close and, with a form
                // selected, Delete.
                this.Saves++;
                this.dirty = false;
                this.EnableButtons();
            }
        }

        /// <summary>
        /// lstROFields_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void lstROFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to a real selection different from the loaded one; putting SelectedIndex
            // back to ROFieldIndex below re-enters here and stops at this check.
            if (this.lstROFields.SelectedIndex > -1)
            {
                if (this.lstROFields.SelectedIndex != this.ROFieldIndex)
                {
                    // An enabled Save button means unsaved edits, so the user must confirm
                    // discarding them before another field loads.
                    if (this.btnSave.Enabled)
                    {
                        if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.ROFieldIndex = this.lstROFields.SelectedIndex;

                            if (this.dtReadOnlyFields.Rows.Count > 0)
                            {
                                // drFieldInfo is set before the combos change, so their handlers
                                // compare against the new field's mapping.
                                this.drFieldInfo = this.dtReadOnlyFields.Rows.Find(this.lstROFields.SelectedItem);
                                if (this.drFieldInfo != null)
                                {
                                    // Order matters: setting the form refills cmbField and clears
                                    // status and rule, setting the field then fills a default
                                    // status and rule, and the stored status, rule and Extra that
                                    // follow overwrite those defaults.
                                    this.cmbForm.SelectedValue = (int)this.drFieldInfo["SourceDocumentTypeID"];
                                    this.cmbField.SelectedItem = this.drFieldInfo["SourceFieldName"].ToString();
                                    this.cmbMinimumStatus.SelectedValue = (int)this.drFieldInfo["StatusID"];
                                    this.RuleID = (int)this.drFieldInfo["RuleID"];
                                    this.RuleN = (int)this.drFieldInfo["RuleN"];
                                    // A stored RuleID carries +100 for cross episodes, so it is
                                    // reduced to the function ID before the lookup; for example
                                    // 102 looks up function 2.
                                    DataRow[] drRule = this.dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + Convert.ToString(this.RuleID - (this.RuleID > 100 ? 100 : 0)));
                                    // RuleN is appended only when above 0; for example a stored N
                                    // of 3 shows the description followed by " 3".
                                    if (this.RuleN > 0)
                                    {
                                        this.tbxRule.Text = drRule[0]["Description"].ToString() + " " + this.RuleN.ToString();
                                    }
                                    else
                                    {
                                        this.tbxRule.Text = drRule[0]["Description"].ToString();
                                    }

                                    // The checkbox is set after RuleID, so its handler sees RuleID
                                    // already at or above 100 when checked, or below 100 when
                                    // unchecked, and changes nothing.
                                    if (this.RuleID > 100)
                                    {
                                        this.chkCrossEpisodes.Checked = true;
                                    }
                                    else
                                    {
                                        this.chkCrossEpisodes.Checked = false;
                                    }

                                    this.Extra = this.drFieldInfo["Extra"].ToString();
                                    // Empty Extra leaves txtExtra as cmbField_SelectedIndexChanged
                                    // left it, which had already cleared it.
                                    if (this.Extra.Length > 0)
                                    {
                                        this.txtExtra.Text = this.BuildExtraDesc(this.Extra);
                                    }

                                    this.cmbForm.Enabled = true;
                                }
                                else
                                {
                                    // No stored mapping: all pickers are cleared and only the form
                                    // combo stays usable.
                                    this.cmbForm.Enabled = true;
                                    this.cmbForm.SelectedIndex = -1;
                                    this.cmbField.SelectedIndex = -1;
                                    this.cmbMinimumStatus.SelectedIndex = -1;
                                    this.cmbField.Enabled = false;
                                    this.chkCrossEpisodes.Checked = false;
                                }
                            }
                            else
                            {
                                // An empty mappings table means every field is unmapped, so the
                                // controls are cleared the same way.
                                this.cmbForm.Enabled = true;
                                this.cmbForm.SelectedIndex = -1;
                                this.cmbField.SelectedIndex = -1;
                                this.cmbMinimumStatus.SelectedIndex = -1;
                                this.cmbField.Enabled = false;
                                this.chkCrossEpisodes.Checked = false;
                            }

                            // The values just loaded count as saved.
                            this.dirty = false;
                            this.EnableButtons();
                        }
                        else
                        {
                            // Declined: the list goes back to the field that owns the pending
                            // edits, and they stay marked dirty.
                            this.lstROFields.SelectedIndex = this.ROFieldIndex;
                            this.dirty = true;
                            this.EnableButtons();
                        }
                    }
                    else
                    {
                        // No pending edits: the new field loads straight away, by the same steps
                        // as after a confirmed discard.
                        this.ROFieldIndex = this.lstROFields.SelectedIndex;
                        if (this.dtReadOnlyFields.Rows.Count > 0)
                        {
                            this.drFieldInfo = this.dtReadOnlyFields.Rows.Find(this.lstROFields.SelectedItem);
                            if (this.drFieldInfo != null)
                            {
                                this.cmbForm.SelectedValue = (int)this.drFieldInfo["SourceDocumentTypeID"];
                                this.cmbField.SelectedItem = this.drFieldInfo["SourceFieldName"].ToString();
                                this.cmbMinimumStatus.SelectedValue = (int)this.drFieldInfo["StatusID"];
                                this.RuleID = (int)this.drFieldInfo["RuleID"];
                                this.RuleN = (int)this.drFieldInfo["RuleN"];
                                DataRow[] drRule = this.dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + Convert.ToString(this.RuleID - (this.RuleID > 100 ? 100 : 0)));
                                if (this.RuleN > 0)
                                {
                                    this.tbxRule.Text = drRule[0]["Description"].ToString() + " " + this.RuleN.ToString();
                                }
                                else
                                {
                                    this.tbxRule.Text = drRule[0]["Description"].ToString();
                                }

                                if (this.RuleID > 100)
                                {
                                    this.chkCrossEpisodes.Checked = true;
                                }
                                else
                                {
                                    this.chkCrossEpisodes.Checked = false;
                                }

                                this.Extra = this.drFieldInfo["Extra"].ToString();
                                if (this.Extra.Length > 0)
                                {
                                    this.txtExtra.Text = this.BuildExtraDesc(this.Extra);
                                }

                                this.cmbForm.Enabled = true;
                            }
                            else
                            {
                                this.cmbForm.Enabled = true;
                                this.cmbForm.SelectedIndex = -1;
                                this.cmbField.SelectedIndex = -1;
                                this.cmbMinimumStatus.SelectedIndex = -1;
                                this.cmbField.Enabled = false;
                                this.chkCrossEpisodes.Checked = false;
                            }
                        }
                        else
                        {
                            this.cmbForm.Enabled = true;
                            this.cmbForm.SelectedIndex = -1;
                            this.cmbField.SelectedIndex = -1;
                            this.cmbMinimumStatus.SelectedIndex = -1;
                            this.cmbField.Enabled = false;
                            this.chkCrossEpisodes.Checked = false;
                        }

                        this.dirty = false;
                        this.EnableButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Turns "a,b" into "b for a"; Extra is expected to hold at least two comma-separated
        /// parts, and parts after the second are not shown. For example "X,Y" gives "Y for X".
        /// </summary>
        private string BuildExtraDesc(string Extra)
        {
            var strItems = Extra.Split(new char[] { ',' });
            return strItems[1] + " for " + strItems[0];
        }

        /// <summary>
        /// cmbField_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank entry, so only higher indexes are real fields.
            if (this.cmbField.SelectedIndex > 0)
            {
                try
                {
                    // Marks dirty when the field differs from the stored one; with no stored
                    // mapping the null drFieldInfo throws into the catch, which marks dirty.
                    if (this.cmbField.SelectedItem.ToString() != this.drFieldInfo["SourceFieldName"].ToString() && !this.dirty)
                    {
                        this.dirty = true;
                        this.EnableButtons();
                    }
                }
                catch
                {
                    this.dirty = true;
                    this.EnableButtons();
                }

                this.cmbMinimumStatus.Enabled = true;
                // A new field resets the rule to a default of status index 2, function 2 with N 1
                // shown as "Previous 1", and no analyte data; the status is set first because its
                // handler clears tbxRule.
                this.cmbMinimumStatus.SelectedIndex = 2;
                this.btnFx.Enabled = true;
                this.tbxRule.Text = "Previous 1";
                this.RuleID = 2;
                // Cross Episodes keeps its state, so the default becomes 102 when it is checked.
                if (this.chkCrossEpisodes.Checked)
                {
                    this.RuleID = this.RuleID + 100;
                }

                this.RuleN = 1;
                this.Extra = string.Empty;
                this.txtExtra.Text = string.Empty;
                // Looks the field up in xdSrc to see whether it is an analyte; the system entry
                // and names not found give null and hide the group.
                XmlNode node = this.xdSrc.SelectSingleNode("Fields/Field[@Name='" + this.cmbField.SelectedItem.ToString() + "']");
                if (node != null)
                {
                    if (node.Attributes["ClassName"].Value.ToString() == "CtrlEMRAnalyte")
                    {
                        this.grpExtra.Visible = true;
                    }
                    else
                    {
                        this.grpExtra.Visible = false;
                    }
                }
                else
                {
                    this.grpExtra.Visible = false;
                }
            }
            else
            {
                // Blank entry: the status and rule controls are disabled and cleared, so isValid
                // rejects the mapping for lack of a rule.
                this.cmbMinimumStatus.Enabled = false;
                this.btnFx.Enabled = false;
                this.tbxRule.Text = string.Empty;
                this.Extra = string.Empty;
                this.txtExtra.Text = string.Empty;
                this.grpExtra.Visible = false;
            }
        }

        /// <summary>
        /// btnFx_Click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void btnFx_Click(object sender, EventArgs e)
        {
            frmROFunctions frmFx = new frmROFunctions();
            // The dialog gets the function ID without the cross-episode offset, the current N, the
            // statuses and the function table.
            frmFx.Initialize(this.dtDocumentStatus, this.RuleID - (this.RuleID > 100 ? 100 : 0), this.RuleN, this.dtEMRROFunctions);
            frmFx.Visible = false;
            frmFx.StartPosition = FormStartPosition.CenterParent;
            frmFx.ShowDialog(this);
            // The result is read as "id:description:n"; for example "3:X:5" gives RuleID 3 (103
            // across episodes), RuleN 5 and rule text "X 5".
            var RuleString = frmFx.strResult;
            if (frmFx.DialogResult == DialogResult.OK)
            {
                var strX = RuleString.Split(new char[] { ':' });
                this.RuleID = Convert.ToInt32(strX[0]);
                if (this.chkCrossEpisodes.Checked)
                {
                    this.RuleID = this.RuleID + 100;
                }

                this.RuleDescription = strX[1];
                try
                {
                    // A non-numeric or missing third part leaves RuleN at 0.
                    this.RuleN = Convert.ToInt32(strX[2]);
                }
                catch
                {
                    this.RuleN = 0;
                }

                this.tbxRule.Text = this.RuleDescription + " " + strX[2];
            }

            // Runs even when the dialog is cancelled; a rule or N differing from the stored
            // mapping, or no stored mapping, marks dirty.
            try
            {
                if (this.RuleID != (int)this.drFieldInfo["RuleID"])
                {
                    if (!this.dirty)
                    {
                        this.dirty = true;
                        this.EnableButtons();
                    }
                }

                if (this.RuleN != (int)this.drFieldInfo["RuleN"])
                {
                    if (!this.dirty)
                    {
                        this.dirty = true;
                        this.EnableButtons();
                    }
                }
            }
            catch
            {
                this.dirty = true;
                this.EnableButtons();
            }
        }

        /// <summary>
        /// cmbMinimumStatus_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void cmbMinimumStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indexes above 0 are handled; a status differing from the stored one, or no
            // stored mapping, marks dirty.
            if (this.cmbMinimumStatus.SelectedIndex > 0)
            {
                try
                {
                    if ((int)this.cmbMinimumStatus.SelectedValue != (int)this.drFieldInfo["StatusID"])
                    {
                        if (!this.dirty)
                        {
                            this.dirty = true;
                            this.EnableButtons();
                        }
                    }
                }
                catch
                {
                    this.dirty = true;
                    this.EnableButtons();
                }

                // A new status clears the rule text, so a rule has to be chosen again before
                // isValid passes.
                this.tbxRule.Text = string.Empty;
            }
        }

        /// <summary>
        /// EnableButtons.
        /// </summary>
        private void EnableButtons()
        {
            // Dirty enables only Save and Cancel; clean enables Close, plus Delete when a source
            // form is selected.
            if (this.dirty)
            {
                this.btnSave.Enabled = true;
                this.btnCancel.Enabled = true;
                this.btnClose.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnClose.Enabled = true;
                this.btnDelete.Enabled = false;
                if (this.cmbForm.SelectedIndex > -1)
                {
                    this.btnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// btnCancel_Click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Restores the stored mapping into the controls after confirmation; the combo handlers
            // it triggers compare against drFieldInfo.
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // Same order as loading: form, then field, then status, so each step's resets
                    // are overwritten by the next stored value.
                    this.cmbForm.SelectedValue = (int)this.drFieldInfo["SourceDocumentTypeID"];
                    this.cmbField.SelectedItem = this.drFieldInfo["SourceFieldName"].ToString();
                    this.cmbMinimumStatus.SelectedValue = (int)this.drFieldInfo["StatusID"];
                    this.RuleID = (int)this.drFieldInfo["RuleID"];
                    this.RuleN = (int)this.drFieldInfo["RuleN"];
                    // The cross-episode offset is removed before looking up the rule description.
                    DataRow[] drRule = this.dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + Convert.ToString(this.RuleID - (this.RuleID > 100 ? 100 : 0)));
                    this.tbxRule.Text = drRule[0]["Description"].ToString() + " " + this.RuleN.ToString();

                    if (this.RuleID >= 100)
                    {
                        this.chkCrossEpisodes.Checked = true;
                    }
                    else
                    {
                        this.chkCrossEpisodes.Checked = false;
                    }

                    this.dirty = false;
                    this.EnableButtons();
                }
                catch
                {
                    // Reached when there is no stored mapping, since reading the null drFieldInfo
                    // throws; every control goes back to the unmapped state.
                    this.cmbForm.SelectedIndex = -1;
                    this.cmbForm.Enabled = true;
                    this.cmbField.Items.Clear();
                    this.cmbField.Enabled = false;
                    this.cmbMinimumStatus.SelectedIndex = -1;
                    this.cmbMinimumStatus.Enabled = false;
                    this.RuleID = 0;
                    this.RuleN = 0;
                    this.tbxRule.Text = string.Empty;
                    this.btnFx.Enabled = false;
                    this.chkCrossEpisodes.Checked = false;
                    this.dirty = false;
                    this.EnableButtons();
                }
            }
        }

        /// <summary>
        /// lstROFields_DrawItem.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void lstROFields_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draw the background of the ListBox control for each item.
            e.DrawBackground();

            // Define the default color of the brush as black.
            Brush myBrush = Brushes.Black;

            // Red marks a read-only field with no row in dtReadOnlyFields; save and delete change
            // the table, so the colour follows when the entry is next drawn.
            if (this.dtReadOnlyFields.Rows.Find(((ListBox)sender).Items[e.Index].ToString()) == null)
            {
                myBrush = Brushes.Red;
            }
            else
            {
                myBrush = Brushes.Black;
            }

            // Draw the current item text based on the current Font and the custom brush settings.
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

            // If the ListBox has focus, draw a focus rectangle around the selected item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Opens the analyte dialog seeded with the current Extra; on OK its result replaces Extra,
        /// is shown as "second for first" and marks the form dirty.
        /// </summary>
        private void btnExtra_Click(object sender, EventArgs e)
        {
            frmROAnalyteInfo frmAI = new frmROAnalyteInfo();
            frmAI.Initialize(this.Extra);
            frmAI.StartPosition = FormStartPosition.CenterParent;
            frmAI.ShowDialog(this);
            if (frmAI.DialogResult == DialogResult.OK)
            {
                this.Extra = frmAI.Extra;
                this.txtExtra.Text = this.BuildExtraDesc(this.Extra);
                this.dirty = true;
                this.EnableButtons();
            }
        }

        /// <summary>
        /// Deletes the selected field's mapping after confirmation by sending a marker row through
        /// the same update call used for saving.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this mapping?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int OldSourceDocumentTypeID = 0;
                string OldSourceStatusName = string.Empty;

                //// see if the selected field exists in the list of mapped fields
                var drTemp = this.dtReadOnlyFields.Rows.Find(this.lstROFields.SelectedItem.ToString());

                DataSet dsChange = new DataSet("dsChange");
                dsChange.Tables.Add(this.dtReadOnlyFields.Clone());
                DataRow dr = dsChange.Tables[0].NewRow();
                // The selected field must have a stored row here, since its mapping ID and source
                // form are read from it.
                dr["EMRFormReadOnlyFieldMappingID"] = (int)drTemp["EMRFormReadOnlyFieldMappingID"];
                dr["RODocumentTypeID"] = this.EMRDocumentTypeID;
                dr["ROFieldName"] = this.lstROFields.SelectedItem.ToString();

                OldSourceDocumentTypeID = (int)drTemp["SourceDocumentTypeID"];
                // Delete marker: source form 0, status 0, RuleID and RuleN -1, empty field and
                // Extra, and "**DELETE**" in place of the old field name argument.
                dr["SourceDocumentTypeID"] = 0;
                OldSourceStatusName = "**DELETE**";
                dr["SourceFieldName"] = string.Empty;
                dr["StatusID"] = 0;
                dr["RuleID"] = -1;
                dr["RuleN"] = -1;
                dr["Extra"] = string.Empty;
                dsChange.Tables[0].Rows.Add(dr);
                dsChange.Tables[0].AcceptChanges();

                EMR svcEMR = new EMR();
                svcEMR.EMRReadOnlyFieldMappingUpdate(dsChange, OldSourceDocumentTypeID, OldSourceStatusName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                if (drTemp != null)
                {
                    try
                    {
                        // Drops the local row so the entry is drawn red again and later lookups
                        // find no mapping.
                        this.dtReadOnlyFields.Rows.Remove(drTemp);
                        this.dtReadOnlyFields.AcceptChanges();
                    }
                    catch
                    {
                    }
                }

                // A delete is counted like a save.
                this.Saves++;

                // Resets every control to the unmapped state and leaves the form clean.
                this.cmbForm.SelectedIndex = -1;
                this.cmbForm.Enabled = true;
                this.cmbField.Items.Clear();
                this.cmbField.Enabled = false;
                this.cmbMinimumStatus.SelectedIndex = -1;
                this.cmbMinimumStatus.Enabled = false;
                this.RuleID = 0;
                this.RuleN = 0;
                this.chkCrossEpisodes.Checked = false;
                this.tbxRule.Text = string.Empty;
                this.btnFx.Enabled = false;

                this.dirty = false;
                this.EnableButtons();
            }
        }

        /// <summary>
        /// Adds 100 to RuleID when checked and removes it when unchecked, guarded so no offset is
        /// added or removed twice; for example 2 becomes 102 and goes back to 2.
        /// </summary>
        private void chkCrossEpisodes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCrossEpisodes.Checked)
            {
                if (this.RuleID < 100)
                {
                    this.RuleID = this.RuleID + 100;
                }
            }
            else
            {
                if (this.RuleID >= 100)
                {
                    this.RuleID = this.RuleID - 100;
                }
            }

            // Dirty when there is no stored mapping or the new RuleID differs from the stored one;
            // the null test comes first, so this check needs no catch.
            if (this.drFieldInfo == null || this.RuleID != (int)this.drFieldInfo["RuleID"])
            {
                if (!this.dirty)
                {
                    this.dirty = true;
                    this.EnableButtons();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base class disposes the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEMRReadOnlyFieldAssign));
            this.lstROFields = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbMinimumStatus = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbField = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbForm = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkCrossEpisodes = new System.Windows.Forms.CheckBox();
            this.btnFx = new Velreto.Client.Common.VelretoButton();
            this.tbxRule = new System.Windows.Forms.TextBox();
            this.grpExtra = new System.Windows.Forms.GroupBox();
            this.btnExtra = new Velreto.Client.Common.VelretoButton();
            this.txtExtra = new System.Windows.Forms.TextBox();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpExtra.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstROFields
            // 
            this.lstROFields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstROFields.FormattingEnabled = true;
            this.lstROFields.Location = new System.Drawing.Point(9, 7);
            this.lstROFields.Name = "lstROFields";
            this.lstROFields.ScrollAlwaysVisible = true;
            this.lstROFields.Size = new System.Drawing.Size(182, 446);
            this.lstROFields.TabIndex = 0;
            this.lstROFields.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstROFields_DrawItem);
            this.lstROFields.SelectedIndexChanged += new System.EventHandler(this.lstROFields_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbMinimumStatus);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbField);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbForm);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(200, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 69);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbMinimumStatus
            // 
            this.cmbMinimumStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMinimumStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinimumStatus.Enabled = false;
            this.cmbMinimumStatus.FormattingEnabled = true;
            this.cmbMinimumStatus.Items.AddRange(new object[] {
            "10",
            "20",
            "99"});
            this.cmbMinimumStatus.Location = new System.Drawing.Point(458, 36);
            this.cmbMinimumStatus.Name = "cmbMinimumStatus";
            this.cmbMinimumStatus.Size = new System.Drawing.Size(205, 21);
            this.cmbMinimumStatus.TabIndex = 7;
            this.cmbMinimumStatus.SelectedIndexChanged += new System.EventHandler(this.cmbMinimumStatus_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Minimum Status";
            // 
            // cmbField
            // 
            this.cmbField.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.Enabled = false;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(234, 36);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(218, 21);
            this.cmbField.TabIndex = 5;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Field";
            // 
            // cmbForm
            // 
            this.cmbForm.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForm.Enabled = false;
            this.cmbForm.FormattingEnabled = true;
            this.cmbForm.Location = new System.Drawing.Point(6, 36);
            this.cmbForm.Name = "cmbForm";
            this.cmbForm.Size = new System.Drawing.Size(222, 21);
            this.cmbForm.TabIndex = 3;
            this.cmbForm.SelectedIndexChanged += new System.EventHandler(this.cmbForm_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Form";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkCrossEpisodes);
            this.groupBox2.Controls.Add(this.btnFx);
            this.groupBox2.Controls.Add(this.tbxRule);
            this.groupBox2.Location = new System.Drawing.Point(201, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(679, 69);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Apply Rule";
            // 
            // chkCrossEpisodes
            // 
            this.chkCrossEpisodes.AutoSize = true;
            this.chkCrossEpisodes.Location = new System.Drawing.Point(564, 44);
            this.chkCrossEpisodes.Name = "chkCrossEpisodes";
            this.chkCrossEpisodes.Size = new System.Drawing.Size(98, 17);
            this.chkCrossEpisodes.TabIndex = 34;
            this.chkCrossEpisodes.Text = "Cross Episodes";
            this.chkCrossEpisodes.UseVisualStyleBackColor = true;
            this.chkCrossEpisodes.CheckedChanged += new System.EventHandler(this.chkCrossEpisodes_CheckedChanged);
            // 
            // btnFx
            // 
            this.btnFx.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFx.Enabled = false;
            this.btnFx.Font = new System.Drawing.Font("Monotype Corsiva", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx.Icon = "";
            this.btnFx.Location = new System.Drawing.Point(521, 41);
            this.btnFx.Name = "btnFx";
            this.btnFx.ReadOnlyDisabled = false;
            this.btnFx.Size = new System.Drawing.Size(31, 23);
            this.btnFx.TabIndex = 33;
            this.btnFx.Text = "fx";
            this.btnFx.UseVisualStyleBackColor = false;
            this.btnFx.Click += new System.EventHandler(this.btnFx_Click);
            // 
            // tbxRule
            // 
            this.tbxRule.Enabled = false;
            this.tbxRule.Location = new System.Drawing.Point(9, 43);
            this.tbxRule.Name = "tbxRule";
            this.tbxRule.Size = new System.Drawing.Size(506, 20);
            this.tbxRule.TabIndex = 0;
            // 
            // grpExtra
            // 
            this.grpExtra.Controls.Add(this.btnExtra);
            this.grpExtra.Controls.Add(this.txtExtra);
            this.grpExtra.Location = new System.Drawing.Point(200, 195);
            this.grpExtra.Name = "grpExtra";
            this.grpExtra.Size = new System.Drawing.Size(679, 69);
            this.grpExtra.TabIndex = 6;
            this.grpExtra.TabStop = false;
            this.grpExtra.Text = "Analyte Information";
            // 
            // btnExtra
            // 
            this.btnExtra.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExtra.Font = new System.Drawing.Font("Monotype Corsiva", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtra.Icon = "";
            this.btnExtra.Location = new System.Drawing.Point(521, 41);
            this.btnExtra.Name = "btnExtra";
            this.btnExtra.ReadOnlyDisabled = false;
            this.btnExtra.Size = new System.Drawing.Size(31, 23);
            this.btnExtra.TabIndex = 33;
            this.btnExtra.Text = "fx";
            this.btnExtra.UseVisualStyleBackColor = false;
            this.btnExtra.Click += new System.EventHandler(this.btnExtra_Click);
            // 
            // txtExtra
            // 
            this.txtExtra.Enabled = false;
            this.txtExtra.Location = new System.Drawing.Point(9, 43);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size(506, 20);
            this.txtExtra.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(800, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bntClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(800, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(714, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_24";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(628, 421);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(80, 32);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmEMRReadOnlyFieldAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(892, 460);
            this.ControlBox = false;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.grpExtra);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstROFields);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEMRReadOnlyFieldAssign";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Read-Only Field Mapping";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpExtra.ResumeLayout(false);
            this.grpExtra.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
