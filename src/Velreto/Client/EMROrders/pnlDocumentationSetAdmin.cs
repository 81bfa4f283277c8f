/*
 * Manages documentation sets for the current org unit: it loads the sets and their field rows,
 * shows the selected set's fields as a stack of field-select controls in a scroll panel, and
 * writes edits back. Initialize fetches one DataSet, keeps its field table in mdtSetFields and
 * passes the set table to the base. SetFormData rebuilds the panel for a row by filtering
 * mdtSetFields on mintCurrentSetID. SaveFormData validates, inserts or updates the set, stores one
 * field row per panel control, then calls Initialize to reload. The add and delete handlers change
 * the panel inside a suspended layout and then call RedrawPanelControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;

namespace Velreto.Client.EMROrders
{
    public class pnlDocumentationSetAdmin : Velreto.Client.EMROrders.pnlDocumentSetsAdminSuper
    {
        /// <summary>
        /// Field rows for every set of the org unit, loaded by Initialize. SetFormData filters it
        /// by set ID, and SaveFormData clones its schema to build the rows it inserts.
        /// </summary>
        protected DataTable mdtSetFields;
        private System.ComponentModel.IContainer components;

        public pnlDocumentationSetAdmin() : base()
        {
            InitializeComponent();
        }
        public override void Initialize()
        {
            base.Initialize();
            // One call returns both tables: the field table is picked by name, while the set list
            // is taken as table 0.
            DataSet dts = mobjEMROrder.DocumentationSetSelect(context.OrgUnitID, true, context.GenerateKey());
            this.mdtSetFields = dts.Tables["EMRDocumentationSetFields"];
            base.Initialize(dts.Tables[0]);
        }
       
        /// <summary>
        /// Collects every problem into one message, so the user sees all of them at once. A missing
        /// Active/Inactive choice is not an error: it is set to Active. With no fields, answering
        /// No to the warning adds an error, while Yes lets the save go ahead.
        /// </summary>
        protected override bool IsValid()
        {
            StringBuilder values = new StringBuilder();

            if (this.txtDescription.Text.Trim().Length == 0)
            {
                values.AppendLine("The Description is required.");
            }
            if (this.cboDocType.SelectedIndex < 0)
            {
                values.AppendLine("The Document Type to associate with is required.");
            }
            if (this.radActive.Checked == false && this.radInactive.Checked == false)
            {
                this.radActive.Checked = true;
            }

            if (this.pnlConditions.Controls.Count == 0)
            {
                if (MessageBox.Show("There are no Form fields associated with this set. Are you sure you want to continue?", "Warning: No Fields",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                {
                    values.AppendLine("Please add fields to the Set.");
                }
            }
            else
            {
    
                // Errors are numbered by panel position from 0, so the third control reports as
                // "Field 2: ...".
                for (int x = 0; x < this.pnlConditions.Controls.Count; x++)
                {
                    string fieldError = ((Client.EMRData.CtrlDocumentFieldSelect)pnlConditions.Controls[x]).IsValid();
                    if (fieldError.Length > 0)
                    {
                        values.Append("Field " + x.ToString() + ": " + fieldError);
                    }
                }
            }

            if (values.Length > 0)
            {
                MessageBox.Show(values.ToString());
                return false;
            }

            return true;
        }
        protected override void SetFormData(DataRowView rowCurrent)
        {   
            Control ctl;
            
            // Walks backwards so each removal doesn't shift the indexes still to visit. An
            // exception on one control is swallowed so the others are still removed, and Clear
            // below drops anything left behind.
            for (int x = this.pnlConditions.Controls.Count; x > 0; x--)
            {
                try
                {
                    ctl = this.pnlConditions.Controls[ x - 1];

                    this.pnlConditions.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                catch { }
            }

            this.pnlConditions.Controls.Clear();
            this.pnlConditions.SuspendLayout();

            // Runs before the filter below, which reads mintCurrentSetID.
            base.SetFormData(rowCurrent);

            // Only current rows of this set are used, oldest ModifyDate first, which sets the
            // top-to-bottom order in the panel.
            foreach (DataRow dr in this.mdtSetFields.Select("EMRDocumentationSetID = " + this.mintCurrentSetID, "ModifyDate", DataViewRowState.CurrentRows))
            {
                this.AddControlToScrollPanel(Convert.ToInt32(dr["EMRDocumentationSetFieldID"]), Convert.ToString(dr["FieldName"]));
            }

            this.RedrawPanelControls();

            pnlConditions.ResumeLayout(false);
            this.pnlConditions.PerformLayout();
        }
        protected override bool SaveFormData()
        {
            if (IsValid())
            {
                // With no selected row the set is new, and the returned ID becomes
                // mintCurrentSetID so the field inserts below attach to it.
                if (dgvSetList.SelectedRows.Count == 0)
                {
                    mintCurrentSetID = mobjEMROrder.DocumentationSetInsert(context.OrgUnitID, Convert.ToInt32(cboDocType.SelectedValue), txtDescription.Text,
                        radActive.Checked, context.UserName, context.GenerateKey());
                }
                else
                {
                    mobjEMROrder.DocumentationSetUpdate(mintCurrentSetID, context.OrgUnitID, Convert.ToInt32(cboDocType.SelectedValue), txtDescription.Text,
                        radActive.Checked, context.UserName, context.GenerateKey());

                    // An existing set loses all stored fields here and gets them back from the
                    // controls below, so the panel fully replaces what was saved.
                    mobjEMROrder.DocumentationSetFieldDeleteAllSetFields(mintCurrentSetID, context.GenerateKey());
                }

                // Clone copies only the columns, giving an empty row shape for GetSelectedField to
                // fill.
                DataTable dt = this.mdtSetFields.Clone();
                for (int x = 0; x < this.pnlConditions.Controls.Count; x++)
                {
                    DataRow dr = dt.NewRow();
                    
                    ((Client.EMRData.CtrlDocumentFieldSelect)this.pnlConditions.Controls[x]).GetSelectedField(ref dr);

                    mobjEMROrder.DocumentationSetFieldInsert(mintCurrentSetID, Convert.ToString(dr["FieldName"]), Convert.ToString(dr["FieldDisplay"]),
                        context.UserName, context.GenerateKey());
                }

                // Reloads so the set list and mdtSetFields match what was just saved.
                Initialize();
                return true;
            }

            return false;
        }
        protected Control AddControlToScrollPanel(int pintFieldID, string pstrFieldName)
        {
            Client.EMRData.CtrlDocumentFieldSelect ctl = new Client.EMRData.CtrlDocumentFieldSelect();
            
            // Each control gets its own copy of mdtFields, so changes made through one control's
            // table don't reach the shared table or other controls.
            ctl.Initialize(pintFieldID, mdtFields.Copy(), pstrFieldName);
            // Lets the control's own delete action remove it from the panel through
            // ctlField_OnDelete.
            ctl.OnDelete += new Velreto.Client.EMRData.CtrlDocumentFieldSelect.SetDeleteHandler(ctlField_OnDelete);

            this.pnlConditions.Controls.Add(ctl);

            return ctl;
        }
        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts only when a set is selected, meaning its ID is above the int.MinValue sentinel,
            // and btnDelete.Tag converts to 0.
            if (this.mintCurrentSetID > int.MinValue && Convert.ToInt32(this.btnDelete.Tag) == 0)
            {
                if (MessageBox.Show("Are you sure you want to delete the selected Documentation Set?", "Delete?", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    mobjEMROrder.DocumentationSetDelete(this.mintCurrentSetID, context.GenerateKey());
                    this.Initialize();
                }
            }
        }
        protected override void btnAddCondition_Click(object sender, EventArgs e)
        {
            this.pnlConditions.SuspendLayout();

            // Passes int.MinValue and an empty name, where loading passes a stored field ID and
            // name.
            Client.EMRData.CtrlDocumentFieldSelect ctlField = (Client.EMRData.CtrlDocumentFieldSelect)AddControlToScrollPanel(int.MinValue, string.Empty);
            this.RedrawPanelControls();

            this.pnlConditions.ResumeLayout(false);
            this.pnlConditions.PerformLayout();

            // Scrolls after PerformLayout, so the new control already has its final position.
            this.pnlConditions.ScrollControlIntoView(ctlField);
        }
        private void ctlField_OnDelete(object sender, EventArgs e)
        {
            this.pnlConditions.SuspendLayout();

            // The sender is the control whose delete raised the event. RedrawPanelControls then
            // lays out the ones that remain.
            this.pnlConditions.Controls.Remove((Control)sender);
            this.RedrawPanelControls();

            pnlConditions.ResumeLayout(false);
            this.pnlConditions.PerformLayout();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call. The base cleanup runs in
            // either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpItemDetail.SuspendLayout();
            this.grpActive.SuspendLayout();
            this.grpDocCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnAddCondition.Text = "Add Relevant Field(s)";
            // 
            // grpDocCriteria
            // 
            this.grpDocCriteria.Visible = false;

            this.Name = "pnlDocumentationSetAdmin";

            this.grpItemDetail.ResumeLayout(false);
            this.grpItemDetail.PerformLayout();
            this.grpActive.ResumeLayout(false);
            this.grpActive.PerformLayout();
            this.grpDocCriteria.ResumeLayout(false);
            this.grpDocCriteria.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    
}
