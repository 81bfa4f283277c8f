/*
 * Edits one chart field: the dialog hosts a FieldContainer in the preview group, binds its
 * settings object to the property grid, fills the document type list from the server and the field
 * list from the XML schema kept in each document type row, and takes a rule from a child dialog.
 * Initialize must run before the form is used, because every handler dereferences
 * mobjFieldContainer. Saving runs IsValid, then UpdateChart, then raises ChartUpdated and closes
 * with OK. Closing any other way after an edit asks for confirmation and raises Cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Telerik.WinControls.UI;

namespace Velreto.Client.Charting.Admin
{
    public partial class frmFieldDetails : Form
    {
        private FieldContainer mobjFieldContainer;
        private DataSet documentTypeList;
        /// <summary>
        /// Rule chosen in frmFieldRuleSelect, or the one already on the field; IsValid refuses to
        /// save while it is null.
        /// </summary>
        private DocumentFieldRule rule;
        /// <summary>
        /// Read only by cboField_SelectedIndexChanged, which ignores field changes while Initialize
        /// is filling the controls.
        /// </summary>
        private bool mblnIsLoading = false;
        /// <summary>
        /// Set by every edit handler, cleared at the end of each Initialize, and read in
        /// FormClosing to decide whether to ask before discarding.
        /// </summary>
        private bool mblnHasFormDataChanged;

        public frmFieldDetails()
        {
            InitializeComponent();
        }

        public void Initialize(string xml)
        {
            mblnIsLoading = true;
            mobjFieldContainer = new FieldContainer();
            // This overload only builds the container and binds its settings; it neither adds the
            // container to the preview nor fills the combos.
            mobjFieldContainer.Initialize(xml, true);
            mobjFieldContainer.SettingsChanged += new EventHandler(chart_SettingsChanged);
            propFieldContainer.SelectedObject = mobjFieldContainer.GetSettings();
            mblnIsLoading = false;
            mblnHasFormDataChanged = false;
        }

        public void Initialize(FieldContainer fieldContainer)
        {
            mblnIsLoading = true;
            mobjFieldContainer = fieldContainer;
            // The container sits 15 pixels inside each edge of the preview: 401x315 minus 30 gives
            // 371x285.
            grpPreview.Controls.Add(mobjFieldContainer);
            mobjFieldContainer.Location = new System.Drawing.Point(15, 15);
            mobjFieldContainer.Height = grpPreview.Height - 30;
            mobjFieldContainer.Width = grpPreview.Width - 30;
            mobjFieldContainer.SettingsChanged += new EventHandler(chart_SettingsChanged);
            mobjFieldContainer.RedrawControls();
            txtChartName.Text = fieldContainer.DisplayName;
            // Binding the data source raises cboDocumentType_SelectedIndexChanged, which fills
            // cboField and sets the changed flag; the flag is cleared again at the end of this
            // method.
            SetDocumentListData();

            if (mobjFieldContainer.Field != null)
            {
                txtLabel.Text = mobjFieldContainer.Field.Label;

                // Only a container with a positive ID has its document type, field and rule
                // restored into the controls.
                if (fieldContainer.ID > 0)
                {
                    // The type is selected first so that cboField is refilled for that type before
                    // the field is selected on the next line.
                    cboDocumentType.SelectedValue = mobjFieldContainer.Field.DocumentType;
                    cboField.SelectedItem = mobjFieldContainer.Field.Field;

                    this.rule = mobjFieldContainer.Field.Rule;

                    if (rule != null)
                    {
                        // The count is appended only when positive, so a count of 3 shows the
                        // function type followed by " 3", while 0 leaves just the type and a
                        // trailing space.
                        txtFieldRule.Text = rule.FunctionType.ToString() + " " + ((rule.Count > 0) ? rule.Count.ToString() : "");
                    }
                }
            }

            propFieldContainer.SelectedObject = mobjFieldContainer.GetSettings();
            mblnIsLoading = false;
            mblnHasFormDataChanged = false;
        }

        private void SetDocumentListData()
        {
            SecurityContext user = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            documentTypeList = emr.EMRDocumentTypeSelectList(user.GenerateKey());

            cboDocumentType.ValueMember = "DocumentTypeID";
            cboDocumentType.DisplayMember = "Description";
            // ValueMember and DisplayMember are set before DataSource, and the sorted view lists
            // the types alphabetically by Description.
            DataView dv = documentTypeList.Tables[0].DefaultView;
            dv.Sort = "Description";
            cboDocumentType.DataSource = dv;
        }

        private void propFieldContainer_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The preview is cleared and the container added again so that it shows the settings
            // just applied from the grid.
            if (propFieldContainer.SelectedObject is FieldContainerSettings)
            {
                mblnHasFormDataChanged = true;
                //Remove the current chart control
                grpPreview.Controls.Clear();

                //Set the new values from the property grid and update the display
                mobjFieldContainer.SetSettings((FieldContainerSettings)propFieldContainer.SelectedObject);

                //Display the new chart control
                grpPreview.Controls.Add(mobjFieldContainer);
            }
        }

        /// <summary>
        /// Raised by the container when its settings change, so the grid is rebound to a fresh
        /// settings object.
        /// </summary>
        private void chart_SettingsChanged(object sender, EventArgs e)
        {
            //Re-bind the property grid
            propFieldContainer.SelectedObject = mobjFieldContainer.GetSettings();
        }

        private void btnSelectRule_Click(object sender, EventArgs e)
        {
            frmFieldRuleSelect ruleSelect = new frmFieldRuleSelect();
            ruleSelect.Initialize(rule);
            ruleSelect.RuleChanged += new EventHandler<DocumentFieldRuleEventArgs>(ruleSelect_RuleChanged);
            ruleSelect.StartPosition = FormStartPosition.CenterParent;
            ruleSelect.ShowDialog(this);
            // The OR keeps an earlier change; closing the rule dialog with OK also counts as a
            // change.
            mblnHasFormDataChanged |= (ruleSelect.DialogResult == DialogResult.OK);
        }

        private void ruleSelect_RuleChanged(object sender, DocumentFieldRuleEventArgs e)
        {
            rule = e.Rule;

            // A null rule leaves the text box as it was, and IsValid then blocks saving until a
            // rule is chosen.
            if (rule != null)
            {
                txtFieldRule.Text = rule.FunctionType.ToString() + " " + ((rule.Count > 0) ? rule.Count.ToString() : "");
            }

            mblnHasFormDataChanged = true;
        }

        private void cboDocumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the DocumentTypeID column of the bound view, hence the int cast.
            int selectedValue = (int)cboDocumentType.SelectedValue;
            SetFields(selectedValue);
            mblnHasFormDataChanged = true;
        }

        private void SetFields(int documentTypeID)
        {
            // Stays empty until SetDocumentListData has loaded the type list.
            if ((documentTypeList != null))
            {
                XmlDocument docSchema = GetDocumentSchema(documentTypeID);

                if (docSchema != null)
                {
                    XmlNodeList fields = docSchema.SelectNodes("Schema/Field");

                    List<string> list = new List<string>();

                    foreach (XmlNode field in fields)
                    {
                        // Every Schema/Field node here needs a Name attribute, whereas
                        // GetFieldNode skips nodes without one.
                        string fieldName = field.SelectSingleNode("@Name").Value;
                        list.Add(fieldName);
                    }

                    // "Entry Date" is a synthetic choice added only when the schema lists at least
                    // one field, so an empty schema gives an empty list.
                    if (list.Count > 0)
                    {
                        list.Add("Entry Date");
                    }

                    cboField.DataSource = list;
                }
                else
                {
                    // An ID with no matching type row clears the field list.
                    cboField.DataSource = null;
                }
            }
        }

        private DataRow[] GetDocumentTypeRow(int documentTypeID)
        {
            // For ID 7 the filter is "DocumentTypeID=7"; Select returns an empty array when no row
            // matches.
            string filter = string.Format("DocumentTypeID={0}", documentTypeID);
            return documentTypeList.Tables[0].Select(filter);
        }

        /// <summary>
        /// Returns the first Schema/Field whose Name equals fieldName exactly, with a
        /// case-sensitive comparison, or null when none matches.
        /// </summary>
        private static XmlNode GetFieldNode(XmlDocument docSchema, string fieldName)
        {
            foreach (XmlNode field in docSchema.SelectNodes("Schema/Field"))
            {
                XmlNode name = field.SelectSingleNode("@Name");

                if ((name != null) && (name.Value == fieldName))
                {
                    return field;
                }
            }

            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // Any exception from UpdateChart or from a ChartUpdated handler is shown to the
                // user, and the dialog stays open.
                try
                {
                    UpdateChart();

                    if (ChartUpdated != null)
                    {
                        ChartUpdated(this, new ChartChangedEventArgs(mobjFieldContainer, ChartAction.Update));
                    }

                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Cannot save", MessageBoxButtons.OK);
                }
            }
        }

        private void UpdateChart()
        {
            string label = txtLabel.Text;
            int docType = (int)cboDocumentType.SelectedValue;
            // cboField is bound to a plain string list, so SelectedValue is the field name itself.
            string fieldName = cboField.SelectedValue.ToString();

            XmlDocument docSchema = GetDocumentSchema(docType);

            mobjFieldContainer.DisplayName = txtChartName.Text;

            if (docSchema != null)
            {
                // "Entry Date" is not in the schema, so it is built as a Label field without a
                // schema node.
                if (fieldName != "Entry Date")
                {
                    XmlNode node = GetFieldNode(docSchema, fieldName);
                    mobjFieldContainer.SetField(new DocumentFieldDisplay(label, docType, node, rule));
                }
                else
                {
                    mobjFieldContainer.SetField(new DocumentFieldDisplay(label, docType, "Entry Date", FieldType.Label, rule));
                }
            }
            else
            {
                // Reached when the selected type has no row in the list; btnSave_Click catches
                // this and shows the message.
                throw new Exception("No Form Field is selected. This cannot be saved.");
            }
        }

        private XmlDocument GetDocumentSchema(int docID)
        {
            DataRow[] rows = GetDocumentTypeRow(docID);

            if (rows.Length > 0)
            {
                // Only the first matching row is used; malformed XML makes LoadXml throw to the
                // caller.
                string schema = rows[0]["SchemaDoc"].ToString();              
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(schema);
                return doc;
            }

            return null;
        }

        private bool IsValid()
        {
            try
            {
                // These checks read the field held by the container, except the field name, which
                // is read from the combo; the combo selections are written into it only afterwards
                // by UpdateChart.
                bool isValid = (mobjFieldContainer.Field != null);

                if (!isValid) throw new Exception("The field definition has not been set.");

                // A document type already stored on the field is accepted even if the combo value
                // is not positive.
                isValid &= (mobjFieldContainer.Field.DocumentType > 0) || (int)cboDocumentType.SelectedValue > 0;

                if (!isValid) throw new Exception("No document type has been selected.");

                isValid &= (cboField.SelectedValue != null) && !string.IsNullOrEmpty(cboField.SelectedValue.ToString());

                if (!isValid) throw new Exception("No field has been selected.");

                isValid &= rule != null;

                if (!isValid) throw new Exception("No rule has been configured.");

                // True only when all four checks passed; each failure throws and is reported
                // through the catch below.
                return isValid;
            }
            catch (Exception ex)
            {
                MessageBox.Show("This chart cannot be saved. " + ex.Message);
                return false;
            }
        }

        public event EventHandler<ChartChangedEventArgs> ChartUpdated;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public event EventHandler Cancelled;

        private void frmFieldDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the close is not a save and something changed;
            // answering No cancels the close.
            if ((this.DialogResult != DialogResult.OK) && mblnHasFormDataChanged)
            {
                e.Cancel = (MessageBox.Show("Are you sure you want to cancel your changes?", "Cancel Changes?", MessageBoxButtons.YesNo) == DialogResult.No);

                if (!e.Cancel)
                {
                    // Raised only after the user confirms discarding changes, so it is not raised
                    // when nothing changed.
                    if (this.Cancelled != null)
                    {
                        this.Cancelled(this, new EventArgs());
                    }
                }
            }
        }

        private void txtLabel_TextChanged(object sender, EventArgs e)
        {
            if (mobjFieldContainer.Field != null)
            {
                mobjFieldContainer.Field.Label = txtLabel.Text;
            }
            mblnHasFormDataChanged = true;

            // The grid's current settings are applied again so the preview shows the new label.
            if (propFieldContainer.SelectedObject is FieldContainerSettings)
            {
                mobjFieldContainer.SetSettings((FieldContainerSettings)propFieldContainer.SelectedObject);
            }
        }

        private void cboField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while loading and when the field list is empty; the changed flag is still
            // set below.
            if ((mobjFieldContainer.Field != null) && !mblnIsLoading && (cboField.SelectedValue != null))
            {
                int documentType = (int)cboDocumentType.SelectedValue;
                string fieldName = cboField.SelectedValue.ToString();
                XmlDocument docSchema = GetDocumentSchema(documentType);

                if (docSchema != null)
                {
                    XmlNode node = GetFieldNode(docSchema, fieldName);

                    string fieldType = "";

                    // A missing node or a missing DataType attribute is swallowed, and the empty
                    // string is then mapped by GetFieldType.
                    try
                    {
                        fieldType = node.SelectSingleNode("@DataType").Value;
                    }
                    catch
                    {
                    }

                    bool hasChartChanged = (mobjFieldContainer.Field.FieldType != DocumentFieldDisplay.GetFieldType(fieldType));

                    mobjFieldContainer.Field.FieldType = DocumentFieldDisplay.GetFieldType(fieldType);

                    // A different field type discards the current settings, builds defaults and
                    // redraws; the data is remapped in either case.
                    if (hasChartChanged)
                    {
                        mobjFieldContainer.Settings = null;
                        mobjFieldContainer.GetSettings();
                        mobjFieldContainer.RedrawControls();
                    }

                    mobjFieldContainer.RemapData();
                }
            }

            mblnHasFormDataChanged = true;
        }
    }
}
