/*
 * Maps each link label field of one EMR document type to a link type and, for link types whose
 * NeedsFunction is 1, to a source document, a minimum status and a rule, then saves each mapping
 * through the server EMR service. Initialize loads the mapping, status, function and link type
 * tables and fills the field list from an XML fragment. Picking a list entry loads its stored row
 * into the combo boxes, whose change handlers cascade into one another and set the shared dirty
 * flag. EnableButtons turns that flag into Save/Cancel versus Close, and btnSave_Click sends one
 * row to the server and replaces the local copy with the server's ID.
 */
using Velreto.Client;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.EMR
{
	public partial class frmEMRLinkLabelFieldAssign : System.Windows.Forms.Form
	{
		#region Init Assign
            
            /// <summary>
            /// Documents offered in the Document combo; its rows need DocumentTypeID, Description
            /// and GroupFlag, which Save copies into the mapping.
            /// </summary>
            DataView dvDocs;
            /// <summary>
            /// Row whose "LLFields" column holds the XML fragment of link label field elements that
            /// FillList turns into list entries.
            /// </summary>
            DataRowView drLLFields;
            /// <summary>
            /// Document type whose mappings are fetched; new mapping rows take it as
            /// LLDocumentTypeID.
            /// </summary>
            int EMRDocumentTypeID;
            XmlDocument xdMap;
            /// <summary>
            /// Read-only field functions, searched by xEMRReadOnlyFieldFunctionID to build the rule
            /// text in the form "Description N".
            /// </summary>
            DataTable dtEMRROFunctions;
            DataTable dtLinkType;
            DataSet dsLinkDocument;
            /// <summary>
            /// Saved mappings for this document type, one per field name; Initialize keys it on
            /// LLFieldName so Rows.Find can look up a list entry by its text.
            /// </summary>
            DataTable dtLinkFields;
            DataTable dtDocumentStatus;
            /// <summary>
            /// Rule chosen for the field on screen: RuleID is the function ID and RuleN its number;
            /// Save copies both into the row only when the link type needs a function.
            /// </summary>
            int RuleID;
            int RuleN;
            /// <summary>
            /// Public count of successful saves, so the caller can tell after the dialog closes
            /// whether anything was written.
            /// </summary>
            public int Saves;
            String RuleDescription = "";
            /// <summary>
            /// Index of the list entry whose mapping is on screen, -1 until one is picked; the
            /// selection handler compares against it so that setting SelectedIndex back to it
            /// neither reloads nor prompts again.
            /// </summary>
            int LLFieldIndex = -1;
            /// <summary>
            /// Stored mapping row of the field on screen, or null when the field has no mapping
            /// yet; handlers compare combo values with it and treat any exception, including a null
            /// row, as a change.
            /// </summary>
            DataRow drFieldInfo;
            /// <summary>
            /// True while the screen differs from the stored mapping; EnableButtons reads it.
            /// </summary>
            bool dirty = false;

            public frmEMRLinkLabelFieldAssign()
            {
                InitializeComponent();
            }

            /// <summary>
            /// The form is hidden while it loads and made visible at the end, so calling this
            /// method shows it.
            /// </summary>
            public void Initialize(int EMRDocumentTypeID, DataRowView drLLFields, DataView dvDocs, DataTable dtFunctions)
            {
                this.Visible = false;
                this.EMRDocumentTypeID = EMRDocumentTypeID;
                this.drLLFields = drLLFields;
                this.dvDocs = dvDocs;
                Velreto.Server.EMR EMR = new Velreto.Server.EMR();

                // Fetches the mapping data set for this document type, passing a key generated
                // from the cached security context; the four tables below are read by name.
                dsLinkDocument = EMR.EMRLinkLabelDocmentSelect(EMRDocumentTypeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                dtLinkFields = dsLinkDocument.Tables["EMRLinkLabelFields"];
                // Every Rows.Find call here needs this key, including the one in
                // lstLLFields_DrawItem that runs whenever an entry is painted.
                dtLinkFields.PrimaryKey = new DataColumn[1] { dtLinkFields.Columns["LLFieldName"] };
                dtEMRROFunctions = dsLinkDocument.Tables["EMRROFunctions"];
                dtDocumentStatus = dsLinkDocument.Tables["EMRDocumentStatus"];
                dtLinkType = dsLinkDocument.Tables["EMRLinkLabelTypes"];

                // FillDocument binds the combos after the list is filled; binding selects a
                // combo's first row, and the change handlers do not treat that as an edit.
                FillList();
                FillDocument();
                this.Visible = true;
            }

            private void FillList()
            {
                DataRowView drLinkType = (DataRowView)this.cmbLinkType.SelectedItem;

                // The stored value is a fragment of sibling elements; wrapping it in a LinkFields
                // root makes it one parseable element. Example: two elements with Name "A" and "B"
                // give list entries A and B in that order.
                xdMap = new XmlDocument();
                XmlNode xmnRoot;
                xmnRoot = xdMap.CreateElement("LinkFields");
                xmnRoot.InnerXml = drLLFields["LLFields"].ToString();
                xdMap.AppendChild(xmnRoot);

                foreach (XmlNode xmnParent in xmnRoot.ChildNodes)
                {
                    // Each child must carry a Name attribute; that name is the key later matched
                    // against LLFieldName.
                    this.lstLLFields.Items.Add(xmnParent.Attributes["Name"].Value.ToString());
                }
            }

            private void FillDocument()
            {
                // Clearing DataSource first forces a rebind even when the same source is assigned
                // again.
                this.cmbDocument.DataSource = null;
                this.cmbDocument.DataSource = dvDocs;
                this.cmbDocument.DisplayMember = "Description";
                this.cmbDocument.ValueMember = "DocumentTypeID";

                this.cmbLinkType.DataSource = null;
                this.cmbLinkType.DataSource = dtLinkType;
                this.cmbLinkType.DisplayMember = "Description";
                // SelectedValue returns this column, and it is what the stored LinkTypeID is
                // compared with and restored from.
                this.cmbLinkType.ValueMember = "xEMRLinkLabelTypeID";

                this.cmbMinimumStatus.DataSource = null;
                this.cmbMinimumStatus.DataSource = dtDocumentStatus;
                this.cmbMinimumStatus.DisplayMember = "Description";
                this.cmbMinimumStatus.ValueMember = "xEMRDocumentStatusID";

            }

		#endregion

		#region Buttons

            /// <summary>
            /// Only reachable without pending changes, since EnableButtons disables Close while
            /// dirty and the form has no control box.
            /// </summary>
            private void bntClose_Click(object sender, EventArgs e)
            {
                Close();
            }
		#endregion

        private void cmbLinkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list has no blank entry, so index 0 is the first link type; binding the list
            // selects it before any link label is picked, and that is no choice of the user's.
            if (cmbLinkType.SelectedIndex > -1 && lstLLFields.SelectedIndex > -1)
            {
                try
                {
                    // The link type value is compared with the stored SourceDocumentTypeID column;
                    // a null drFieldInfo (field not yet mapped) throws and the catch marks the
                    // form dirty.
                    if ((int)cmbLinkType.SelectedValue != (int)drFieldInfo["SourceDocumentTypeID"])
                    {
                        dirty = true;
                        EnableButtons();
                    }
                }
                catch
                {
                    dirty = true;
                    EnableButtons();
                }
                // NeedsFunction 1 opens the Document combo; status and rule are cleared and get
                // filled again by cmbDocument_SelectedIndexChanged.
                if ((int)((DataRowView)cmbLinkType.SelectedItem)["NeedsFunction"] == 1)
                {
                    cmbDocument.Enabled = true;
                    cmbMinimumStatus.SelectedIndex = -1;
                    tbxRule.Text = "";
                }
                else
                {
                    // Other link types use no source document, status or rule, and Save writes -1
                    // and 0 sentinels for them.
                    cmbDocument.Enabled = false;
                    cmbMinimumStatus.Enabled = false;
                    btnFx.Enabled = false;
                    tbxRule.Text = "";
                }
            }
            else
            {
                cmbDocument.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Collects every problem into one message so the user sees all of them at once; returns
        /// false if any were found.
        /// </summary>
        private bool isValid()
        {
            String msg = "";

            if (lstLLFields.SelectedItems.Count > 1)
            {
                msg += "You may Only select 1 Link Label field to Map\n\r";
            }

            if (cmbLinkType.SelectedIndex < 0)
            {
                msg += "You must select the \"Link Type\" the for the Link Label\n\r";
            }
            else if ((int)((DataRowView)cmbLinkType.SelectedItem)["NeedsFunction"] == 1)
            {
                if (cmbDocument.SelectedIndex < 0)
                {
                    msg += "You must select the \"Document\" that you want to display from the Link\n\r";
                }

                // The status and rule checks apply only while the status combo is enabled, which
                // cmbDocument_SelectedIndexChanged does for every link type value except 4.
                if (cmbMinimumStatus.SelectedIndex < 0 && cmbMinimumStatus.Enabled)
                {
                    msg += "You must select the \"Minimum Status\" of the Document that you want to display from the Link\n\r";
                }
                if (tbxRule.Text.Length == 0 && cmbMinimumStatus.Enabled)
                {
                    msg += "You must choose a \"Rule\" for the Document you have chosen\n\r";
                }
            }
            if (msg.Length > 0)
            {
                MessageBox.Show("Please correct the following Errors:\n\r" + msg, "Link Label Field Mapping Error", MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isValid())
            {
                int OldSourceDocumentTypeID = 0;
                String OldLLFieldName = "";
                int OldGroupFlag = 0;

                // This local shadows the field of the same name; Find on LLFieldName returns the
                // stored mapping, or null for an unmapped field.
                DataRow drFieldInfo = dtLinkFields.Rows.Find(this.lstLLFields.SelectedItem);

                if (drFieldInfo == null)
                {
                    // A new mapping gets ID 0; the ID the server returns is written back below.
                    drFieldInfo = dtLinkFields.NewRow();
                    drFieldInfo["EMRFormLinkLabelMappingID"] = 0;
                    drFieldInfo["LLDocumentTypeID"] = EMRDocumentTypeID;
                    drFieldInfo["LLFieldName"] = this.lstLLFields.SelectedItem;
                    drFieldInfo["LinkTypeID"] = (int)cmbLinkType.SelectedValue;
                    if ((int)((DataRowView)cmbLinkType.SelectedItem)["NeedsFunction"] == 1)
                    {
                        DataRowView selDoc = (DataRowView)this.cmbDocument.SelectedItem;
                        drFieldInfo["SourceDocumentTypeID"] = (int)selDoc["DocumentTypeID"];
                        drFieldInfo["GroupFlag"] = (int)selDoc["GroupFlag"];
                        try
                        {
                            // Unboxing a null SelectedValue (no status selected, as with link type
                            // 4) throws, and the status is stored as 0.
                            drFieldInfo["StatusID"] = (int)cmbMinimumStatus.SelectedValue;
                        }
                        catch
                        {
                            drFieldInfo["StatusID"] = 0;
                        }
                        drFieldInfo["RuleID"] = RuleID;
                        drFieldInfo["RuleN"] = RuleN;
                    }
                    else
                    {
                        drFieldInfo["SourceDocumentTypeID"] = -1;
                        drFieldInfo["GroupFlag"] = -1;
                        drFieldInfo["StatusID"] = -1;
                        drFieldInfo["RuleID"] = 0;
                        drFieldInfo["RuleN"] = 0;
                    }
                    
                }
                else
                {
                    // The previous source document, name and group flag are sent with the update;
                    // they stay 0, "" and 0 for a new mapping.
                    OldSourceDocumentTypeID = (int)drFieldInfo["SourceDocumentTypeID"];
                    OldLLFieldName = drFieldInfo["LLFieldName"].ToString();
                    OldGroupFlag = (int)drFieldInfo["GroupFlag"];

                    drFieldInfo["LLFieldName"] = this.lstLLFields.SelectedItem;
                    drFieldInfo["LinkTypeID"] = (int)cmbLinkType.SelectedValue;
                    if ((int)((DataRowView)cmbLinkType.SelectedItem)["NeedsFunction"] == 1)
                    {
                        DataRowView selDoc = (DataRowView)this.cmbDocument.SelectedItem;

                        drFieldInfo["SourceDocumentTypeID"] = (int)selDoc["DocumentTypeID"];
                        drFieldInfo["GroupFlag"] = (int)selDoc["GroupFlag"];
                        try
                        {
                            drFieldInfo["StatusID"] = (int)cmbMinimumStatus.SelectedValue;
                        }
                        catch
                        {
                            drFieldInfo["StatusID"] = 0;
                        }
                        drFieldInfo["RuleID"] = RuleID;
                        drFieldInfo["RuleN"] = RuleN;
                    }
                    else
                    {
                        drFieldInfo["SourceDocumentTypeID"] = -1;
                        drFieldInfo["GroupFlag"] = -1;
                        drFieldInfo["StatusID"] = -1;
                        drFieldInfo["RuleID"] = 0;
                        drFieldInfo["RuleN"] = 0;
                    }
                }

                Velreto.Server.EMR EMR = new Velreto.Server.EMR();
                // The server receives a one-row data set with the mapping table's schema; Clone
                // copies the columns and key but no rows.
                DataSet dsChange = new DataSet("dsChange");
                dsChange.Tables.Add(dtLinkFields.Clone());

                DataRow drChange = dsChange.Tables[0].NewRow();
                drChange["EMRFormLinkLabelMappingID"] = (int)drFieldInfo["EMRFormLinkLabelMappingID"];
                drChange["LLDocumentTypeID"] = (int)drFieldInfo["LLDocumentTypeID"];
                drChange["LLFieldName"] = drFieldInfo["LLFieldName"].ToString();
                drChange["SourceDocumentTypeID"] = (int)drFieldInfo["SourceDocumentTypeID"];
                drChange["GroupFlag"] = (int)drFieldInfo["GroupFlag"];
                drChange["LinkTypeID"] = drFieldInfo["LinkTypeID"].ToString();
                drChange["StatusID"] = (int)drFieldInfo["StatusID"];
                drChange["RuleID"] = (int)drFieldInfo["RuleID"];
                drChange["RuleN"] = (int)drFieldInfo["RuleN"];
                dsChange.Tables[0].Rows.Add(drChange);
                // AcceptChanges leaves the row Unchanged rather than Added before it goes to the
                // server.
                dsChange.Tables[0].AcceptChanges();
                
                // Returns the mapping ID the server keeps for this row, used below to replace the
                // local 0 of a new mapping.
                int EMRFormLinkLabelMappingID = EMR.EMRLinkLabelMappingUpdate(dsChange, OldSourceDocumentTypeID, OldLLFieldName, OldGroupFlag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                
                if (drFieldInfo != null)
                {
                    try
                    {
                        // For a stored row, Remove detaches it from the table; a new row was never
                        // added, so Remove fails and the empty catch skips it. Either way the row
                        // is detached before the values are copied back and it is added again.
                        dtLinkFields.Rows.Remove(drFieldInfo);
                        dtLinkFields.AcceptChanges();
                    }
                    catch
                    {
                    }
                    
                    drFieldInfo["LLDocumentTypeID"] = (int)drChange["LLDocumentTypeID"];
                    drFieldInfo["LLFieldName"] = drChange["LLFieldName"].ToString();
                    drFieldInfo["SourceDocumentTypeID"] = (int)drChange["SourceDocumentTypeID"];
                    drFieldInfo["LinkTypeID"] = (int)drChange["LinkTypeID"];
                    drFieldInfo["GroupFlag"] = (int)drChange["GroupFlag"];
                    drFieldInfo["StatusID"] = (int)drChange["StatusID"];
                    drFieldInfo["RuleID"] = (int)drChange["RuleID"];
                    drFieldInfo["RuleN"] = (int)drChange["RuleN"];
                }
               
                // The row is re-added with the server's ID, so later lookups and the red/black
                // painting see the field as mapped.
                drFieldInfo["EMRFormLinkLabelMappingID"] = EMRFormLinkLabelMappingID;
                dtLinkFields.Rows.Add(drFieldInfo);
                dtLinkFields.AcceptChanges();

                // Saving clears dirty, so Save and Cancel go back to disabled and Close is
                // enabled.
                Saves++;
                dirty = false;
                EnableButtons();
            }
        }

        private void lstLLFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to a real change of entry; setting SelectedIndex back to LLFieldIndex
            // below raises this event again, and the equality test makes that a no-op.
            if (lstLLFields.SelectedIndex > -1 && lstLLFields.SelectedIndex != LLFieldIndex)
            {
                // Save is enabled exactly while dirty, so this asks before discarding unsaved
                // edits.
                if (btnSave.Enabled)
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        LLFieldIndex = lstLLFields.SelectedIndex;
                        if (dtLinkFields.Rows.Count > 0)
                        {
                            drFieldInfo = dtLinkFields.Rows.Find(lstLLFields.SelectedItem);
                            if (drFieldInfo != null)
                            {
                                // Setting these values fires the combo handlers in turn: the link
                                // type handler clears the rule text, the document handler presets
                                // status index 2 and a default rule, and the status handler clears
                                // the rule text. Assigning status, RuleID, RuleN and tbxRule
                                // afterwards overwrites those defaults with the stored ones.
                                cmbLinkType.SelectedValue = (int)drFieldInfo["LinkTypeID"];
                                cmbDocument.SelectedValue = (int)drFieldInfo["SourceDocumentTypeID"];
                                cmbMinimumStatus.SelectedValue = (int)drFieldInfo["StatusID"];
                                RuleID = (int)drFieldInfo["RuleID"];
                                RuleN = (int)drFieldInfo["RuleN"];
                                DataRow[] drFunction = dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + RuleID.ToString());
                                if (RuleN > 0 && drFunction != null)
                                {
                                    tbxRule.Text = drFunction[0]["Description"].ToString() + " " + RuleN.ToString();
                                }
                                else
                                {
                                    tbxRule.Text = "";
                                }
                                cmbLinkType.Enabled = true;
                            }
                            else
                            {
                                cmbLinkType.Enabled = true;
                                cmbLinkType.SelectedIndex = -1;
                                cmbDocument.SelectedIndex = -1;
                                cmbMinimumStatus.SelectedIndex = -1;
                            }
                            // The handlers above set dirty; resetting it here makes a freshly
                            // loaded mapping count as unchanged.
                            dirty = false;
                            EnableButtons();
                        }
                        else
                        {
                            lstLLFields.SelectedIndex = LLFieldIndex;
                            dirty = true;
                            EnableButtons();
                        }
                    }
                    else
                    {
                        // Answering No puts the selection back; the resulting event sees
                        // LLFieldIndex again and does nothing.
                        lstLLFields.SelectedIndex = LLFieldIndex;
                    }
                }
                else
                {
                    LLFieldIndex = lstLLFields.SelectedIndex;
                    if (dtLinkFields.Rows.Count > 0)
                    {
                        drFieldInfo = dtLinkFields.Rows.Find(lstLLFields.SelectedItem);
                        if (drFieldInfo != null)
                        {
                            cmbLinkType.SelectedValue = (int)drFieldInfo["LinkTypeID"];
                            cmbDocument.SelectedValue = (int)drFieldInfo["SourceDocumentTypeID"];
                            cmbMinimumStatus.SelectedValue = (int)drFieldInfo["StatusID"];
                            RuleID = (int)drFieldInfo["RuleID"];
                            RuleN = (int)drFieldInfo["RuleN"];
                            // RuleID 0 means no rule, so no function is looked up and the rule
                            // text is cleared.
                            if (RuleID > 0)
                            {
                                DataRow[] drFunction = dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + RuleID.ToString());
                                if (drFunction != null)
                                {
                                    tbxRule.Text = drFunction[0]["Description"].ToString() + " " + RuleN.ToString();
                                }
                                else
                                {
                                    tbxRule.Text = drFunction[0]["Description"].ToString();
                                }
                                cmbLinkType.Enabled = true;
                            }
                            else
                            {
                                tbxRule.Text = "";
                            }
                        }
                        else
                        {
                            // An unmapped field starts blank: no link type, no document, and the
                            // Document combo stays disabled until a link type needing a function
                            // is chosen.
                            cmbLinkType.Enabled = true;
                            cmbLinkType.SelectedIndex = -1;
                            cmbDocument.SelectedIndex = -1;
                            cmbDocument.Enabled = false;
                            cmbMinimumStatus.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        cmbLinkType.Enabled = true;
                        cmbLinkType.SelectedIndex = -1;
                        cmbDocument.SelectedIndex = -1;
                        cmbDocument.Enabled = false;
                        cmbMinimumStatus.SelectedIndex = -1;
                    }
                    dirty = false;
                    EnableButtons();
                }

            }
        }

        private void btnFx_Click(object sender, EventArgs e)
        {
            // Opens the rule picker modally with the current rule; its strResult is read as
            // colon-separated ID, description and number.
            frmROFunctions ROFunctionMapping = new frmROFunctions();
            
            ROFunctionMapping.Initialize(dtDocumentStatus, RuleID, RuleN, dtEMRROFunctions);
            ROFunctionMapping.Visible = false;
            ROFunctionMapping.StartPosition = FormStartPosition.CenterParent;
            ROFunctionMapping.ShowDialog(this);
            

            string strResult = ROFunctionMapping.strResult;

            if (ROFunctionMapping.DialogResult == DialogResult.OK)
            {
                // Example: "3:Average:2" sets RuleID 3, RuleDescription "Average", RuleN 2 and the
                // text "Average 2"; an empty or non-numeric third part leaves RuleN 0.
                String[] sa = strResult.Split(':');
                RuleID = Convert.ToInt32(sa[0]);
                RuleDescription = sa[1];
                try
                {
                    RuleN = Convert.ToInt32(sa[2]);
                }
                catch
                {
                    RuleN = 0;
                }
                tbxRule.Text = RuleDescription + " " + sa[2];

            }
            try
            {
                // This comparison also runs when the picker was cancelled; with RuleID and RuleN
                // unchanged it then marks dirty only if they already differed from the stored row,
                // or when no row is stored.
                if (RuleID != (int)drFieldInfo["RuleID"] && dirty == false)
                {
                    dirty = true;
                    EnableButtons();
                }
                if (RuleN != (int)drFieldInfo["RuleN"] && dirty == false)
                {
                    dirty = true;
                    EnableButtons();
                }
            }
            catch
            {
                dirty = true;
                EnableButtons();
            }


        }

        private void cmbMinimumStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and -1 are ignored, so binding (which selects index 0) and clearing the
            // selection do not mark the form dirty.
            if (cmbMinimumStatus.SelectedIndex > 0)
            {
                try
                {
                    if ((int)cmbMinimumStatus.SelectedValue != (int)drFieldInfo["StatusID"] && dirty == false)
                    {
                        dirty = true;
                        EnableButtons();
                    }
                }
                catch
                {
                    dirty = true;
                    EnableButtons();
                }
                // A new status clears the rule text; RuleID and RuleN keep their values.
                tbxRule.Text = "";

            }
        }

        /// <summary>
        /// While dirty, Save and Cancel are on and Close is off, so the dialog cannot be closed
        /// with pending edits; otherwise the reverse.
        /// </summary>
        private void EnableButtons()
        {
            if (dirty)
            {
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                btnClose.Enabled = false;
            }
            else
            {
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnClose.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // Restores the stored mapping in the same order as the selection handler, so
                    // the stored status and rule overwrite the defaults that the combo handlers
                    // set.
                    cmbLinkType.SelectedValue = (int)drFieldInfo["LinkTypeID"];
                    cmbDocument.SelectedValue = (int)drFieldInfo["SourceDocumentTypeID"];
                    cmbMinimumStatus.SelectedValue = (int)drFieldInfo["StatusID"];
                    RuleID = (int)drFieldInfo["RuleID"];
                    RuleN = (int)drFieldInfo["RuleN"];
                    DataRow[] drFunctions = dtEMRROFunctions.Select("xEMRReadOnlyFieldFunctionID = " + RuleID);
                    tbxRule.Text = drFunctions[0]["Description"].ToString() + " " + RuleN.ToString();

                    dirty = false;
                    EnableButtons();
                }
                catch
                {
                    // Reached when drFieldInfo is null or no function row has the stored RuleID,
                    // since indexing the empty Select result throws; everything is cleared and
                    // disabled, including the link type combo.
                    cmbLinkType.SelectedIndex = -1;
                    cmbLinkType.Enabled = false;
                    cmbDocument.SelectedIndex = -1;
                    cmbDocument.Enabled = false;
                    cmbMinimumStatus.SelectedIndex = -1;
                    cmbMinimumStatus.Enabled = false;
                    RuleID = 0;
                    RuleN = 0;
                    tbxRule.Text = "";
                    btnFx.Enabled = false;

                    dirty = false;
                    EnableButtons();
                }
                
            }
        }

        private void cmbDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list has no blank entry, so index 0 is the first form; binding the list selects
            // it before any link label is picked, and that is no choice of the user's.
            if (cmbDocument.SelectedIndex > -1 && lstLLFields.SelectedIndex > -1)
            {
                try
                {
                    // Marks dirty when the document differs from the stored SourceDocumentTypeID;
                    // a null drFieldInfo throws into the catch, which marks dirty only for link
                    // type value 4.
                    if ((int)cmbDocument.SelectedValue != (int)drFieldInfo["SourceDocumentTypeID"] && dirty == false)
                    {
                        dirty = true;
                    }
                }
                catch
                {
                    dirty = false;
                    if ((int)cmbLinkType.SelectedValue == 4)
                    {
                        dirty = true;
                    }
                }
                // Every link type value other than 4 gets the status combo preset to its third
                // entry and the default rule with RuleID 2 and RuleN 1, whose text is set after
                // the status change has cleared it. Both branches end with dirty true.
                if ((int)cmbLinkType.SelectedValue != 4)
                {
                    cmbMinimumStatus.Enabled = true;
                    cmbMinimumStatus.SelectedIndex = 2;
                    btnFx.Enabled = true;
                    tbxRule.Text = "Previous 1";
                    RuleID = 2;
                    RuleN = 1;
                    dirty = true;
                }
                else
                {
                    cmbMinimumStatus.Enabled = false;
                    cmbMinimumStatus.SelectedIndex = -1;
                    btnFx.Enabled = true;
                    tbxRule.Text = "";
                    RuleID = 0;
                    RuleN = 0;
                    dirty = true;
                }

            }
            else
            {
                // No document selected, or no list entry yet: status and rule picker are off and
                // the rule text is cleared, while RuleID and RuleN are kept.
                cmbMinimumStatus.Enabled = false;
                btnFx.Enabled = false;
                tbxRule.Text = "";

            }
            EnableButtons();
        }

        /// <summary>
        /// Paints each list entry red when dtLinkFields has no row for its name and black when it
        /// has one, so unmapped fields stand out.
        /// </summary>
        private void lstLLFields_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            Brush myBrush = Brushes.Black;
            if (dtLinkFields.Rows.Find(((ListBox)sender).Items[e.Index].ToString()) == null)
            {
                myBrush = Brushes.Red;
            }
            else
            {
                myBrush = Brushes.Black;
            }
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, myBrush, (RectangleF)e.Bounds, StringFormat.GenericDefault);
            // Focus rectangle is painted after the text has been drawn on list item.
            e.DrawFocusRectangle();
        }


	}
}
