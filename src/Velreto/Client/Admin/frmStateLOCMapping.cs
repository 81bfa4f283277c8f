/*
 * Shows an editable list that maps each system level of care to a state value for one billing
 * type, and saves the whole list back to the server. Initialize stores the type ID, loads a
 * DataSet through RefreshData and sets captions. PopulatePanel then builds one ucStateLOCMapping
 * row control per level, and RedrawControls stacks those rows and disables them. Edit enables the
 * rows and the Save button; Save reads every row control back into a new table and sends it with
 * the type ID. Initialize must run before the form is used, since ds is null until then.
 */
namespace Velreto.Client.Admin
{
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmStateLOCMapping : Form
    {
        private IContainer components;
        /// <summary>
        /// Server data loaded by RefreshData; the code reads its State, xLevelOfCare,
        /// xStateMedicaidLOC and XREFStateMedicaidLOCLevelofCare tables.
        /// </summary>
        private System.Data.DataSet ds;
        /// <summary>
        /// Set only by Edit; once set, Cancel asks before closing.
        /// </summary>
        private bool editMode;
        private Panel panel1;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        private VelretoButton btnEdit;
        private Label lblSystemValue;
        private Label lblMapTo;
        private DataTable dtxStateMedicaidLOC;
        /// <summary>
        /// Billing type passed to Initialize; used for the server load and stamped on every saved
        /// row.
        /// </summary>
        private int xMedicaidTypeID;
        private GroupBox groupBox1;

        public frmStateLOCMapping()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.editMode)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.editMode = true;
            this.btnEdit.Enabled = false;
            this.btnSave.Enabled = true;
            // The cast assumes every child of panel1 is a ucStateLOCMapping. RedrawControls
            // disables them all, so this loop is what makes them editable.
            foreach (ucStateLOCMapping mapping in this.panel1.Controls)
            {
                mapping.Enabled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add(new System.Data.DataColumn("XREFStateMedicaidLOCLevelofCareID", typeof(int)));
            table.Columns.Add(new System.Data.DataColumn("xStateMedicaidLOCID", typeof(int)));
            table.Columns.Add(new System.Data.DataColumn("xLevelOfCareID", typeof(int)));
            table.Columns.Add(new System.Data.DataColumn("xMedicaidBillingTypeID", typeof(int)));
            dataSet.Tables.Add(table);
            // One row per row control, changed or not, so the full mapping is sent; a level with
            // no state value carries ID 0.
            foreach (ucStateLOCMapping mapping in this.panel1.Controls)
            {
                DataRow row = table.NewRow();
                row["XREFStateMedicaidLOCLevelofCareID"] = mapping.XREFStateMedicaidLOCLevelofCareID;
                row["xStateMedicaidLOCID"] = mapping.xStateMedicaidLOCID;
                row["xLevelOfCareID"] = mapping.xLevelOfCareID;
                row["xMedicaidBillingTypeID"] = this.xMedicaidTypeID;
                table.Rows.Add(row);
                // AcceptChanges leaves each row in the Unchanged state before the DataSet is sent.
                table.AcceptChanges();
            }
            dataSet.AcceptChanges();
            new Server.Maintenance().SetStateLOCMapping(dataSet, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.lblSystemValue = new System.Windows.Forms.Label();
            this.lblMapTo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(7, 0x26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(580, 0x16d);
            this.panel1.TabIndex = 0;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(0x205, 0x1a6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 0x20);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(0x1af, 0x1a6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 0x20);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(5, 0x1a6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 0x11, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 0x20);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.lblSystemValue.AutoSize = true;
            this.lblSystemValue.Location = new System.Drawing.Point(0x13, 0x15);
            this.lblSystemValue.Name = "lblSystemValue";
            this.lblSystemValue.Size = new System.Drawing.Size(0x6b, 13);
            this.lblSystemValue.TabIndex = 20;
            this.lblSystemValue.Text = "System Level of Care";
            this.lblMapTo.AutoSize = true;
            this.lblMapTo.Location = new System.Drawing.Point(340, 0x15);
            this.lblMapTo.Name = "lblMapTo";
            this.lblMapTo.Size = new System.Drawing.Size(0x62, 13);
            this.lblMapTo.TabIndex = 0x11;
            this.lblMapTo.Text = "State Level of Care";
            this.groupBox1.Controls.Add(this.lblMapTo);
            this.groupBox1.Controls.Add(this.lblSystemValue);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(5, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x250, 0x198);
            this.groupBox1.TabIndex = 0x15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Map Levels of Care";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            base.ClientSize = new System.Drawing.Size(0x25a, 0x1cd);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            base.Name = "frmStateLOCMapping";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Levels of Care";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        public void Initialize(int xMedicaidTypeID)
        {
            this.xMedicaidTypeID = xMedicaidTypeID;
            this.RefreshData();
            // IDs 5 and 13 get their own captions, prefixed with the first State row's
            // Description, so that table needs at least one row; any other ID keeps the designer
            // captions.
            if (xMedicaidTypeID == 5)
            {
                this.Text = this.ds.Tables["State"].Rows[0]["Description"].ToString() + " Levels of Care";
                this.groupBox1.Text = "Map Levels of Care";
                this.lblMapTo.Text = "State Level of Care";
                this.lblSystemValue.Text = "System Level of Care";
            }
            else if (xMedicaidTypeID == 13)
            {
                this.Text = this.ds.Tables["State"].Rows[0]["Description"].ToString() + " MMQ Levels";
                this.groupBox1.Text = "Map MMQ Insurance Levels";
                this.lblMapTo.Text = "Clinicals Categories";
                this.lblSystemValue.Text = "System Insurance Level";
            }
            this.PopulatePanel("xLevelOfCare");
        }

        private void PopulatePanel(string TableName)
        {
            DataRow row;
            this.panel1.SuspendLayout();
            // Removes children from the last index down so each index stays valid during removal,
            // and disposes each one; errors are ignored, and Clear below removes anything left.
            for (int i = this.panel1.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control control = this.panel1.Controls[i - 1];
                    this.panel1.Controls.Remove(control);
                    control.Dispose();
                }
                catch
                {
                }
            }
            this.panel1.Controls.Clear();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel1.SuspendLayout();
            // Only levels with an ID above zero, sorted by Description.
            DataView view = new DataView(this.ds.Tables[TableName], "xLevelOfCareID > 0", "Description ASC", DataViewRowState.CurrentRows);
            // Adds a blank choice with ID 0 to the state list, matching the 0 given to levels with
            // no cross-reference row; its empty Code passes the filter below and sorts first. Each
            // call adds another such row to ds.
            row = this.ds.Tables["xStateMedicaidLOC"].NewRow();
            row["xStateMedicaidLOCID"] = 0;
            row["Code"] = "";
            row["Description"] = "";
            this.ds.Tables["xStateMedicaidLOC"].Rows.Add(row);
            DataView dvStateMedicaidLOC = new DataView(this.ds.Tables["xStateMedicaidLOC"], "Code <> 'X'", "Code ASC", DataViewRowState.CurrentRows);
            foreach (DataRowView drvLevelOfCare in view)
            {
                int xrefLevelOfCareID = 0;
                int stateMedicaidLOCID = 0;
                // Takes the first cross-reference row for this level; with none, both IDs stay 0.
                DataRow[] rowArray = this.ds.Tables["XREFStateMedicaidLOCLevelofCare"].Select("xLevelOfCareID = " + ((int) drvLevelOfCare["xLevelOfCareID"]));
                if (rowArray.Length > 0)
                {
                    xrefLevelOfCareID = (int) rowArray[0]["XREFStateMedicaidLOCLevelofCareID"];
                    stateMedicaidLOCID = (int) rowArray[0]["xStateMedicaidLOCID"];
                }
                ucStateLOCMapping mapping = new ucStateLOCMapping();
                mapping.Initialize(xrefLevelOfCareID, stateMedicaidLOCID, drvLevelOfCare, dvStateMedicaidLOC);
                this.panel1.Controls.Add(mapping);
            }
            this.RedrawControls();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
        }

        private void RedrawControls()
        {
            this.panel1.AutoScrollOffset = new Point(0, 0);
            this.panel1.AutoScrollPosition = new Point(0, 0);
            foreach (Control control in this.panel1.Controls)
            {
                // Stacks rows 33 pixels apart by child index: index 0 at y 0, index 2 at y 66.
                control.Location = new Point(0, this.panel1.Controls.GetChildIndex(control) * 0x21);
                control.Enabled = false;
            }
        }

        private void RefreshData()
        {
            this.ds = new Server.Maintenance().GetStateLOCMapping(this.xMedicaidTypeID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dtxStateMedicaidLOC = this.ds.Tables["xStateMedicaidLOC"];
        }
    }
}
