/*
 * Shows the resubmission rows flagged for clearing as a printable batch report and lets the user
 * post them, step back to the detail panel, or cancel the whole flow. The constructor stores a
 * copy of the detail panel's data and the date range. Initialize must run before Post, because it
 * builds dsNew and the report r that btnPost_Click sends to the server and then hands to the
 * finish panel. Each button moves on by hiding this control and replacing the first entry of the
 * cached "PanelList" with the next panel.
 */
using System;
using System.Data;
using System.Collections;
using Velreto.Client.Common;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.MDSReport;


namespace Velreto.Client.MDS
{
    public class PanelMDSResubmissionPost : System.Windows.Forms.UserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
        private Velreto.Client.Common.VelretoButton btnPost;
        private Velreto.Client.Common.VelretoButton btnCancel;
        /// <summary>
        /// The detail panel that Back returns to; it is re-initialized there rather than rebuilt.
        /// </summary>
        private PanelMDSResubmissionDetail p;
        private VelretoButton btnBack;
        private DataSet ds;
        private DateTime dtBeginDate;
        private DateTime dtEndDate;
        /// <summary>
        /// Both stay null until Initialize runs; Post relies on them.
        /// </summary>
        private RptMDSResubmissionBatch r;
        private DataSet dsNew;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PanelMDSResubmissionPost()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Returns true whatever the state of the panel.
        /// </summary>
        public bool CheckEditMode()
        {
            return true;
        }

        public PanelMDSResubmissionPost(DataSet ds, PanelMDSResubmissionDetail p, DateTime dtBeginDate, DateTime dtEndDate)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Working on a copy keeps later edits on the detail panel's data set from changing
            // what this panel reports and posts.
            this.ds = ds.Copy();
            this.p = p;
            this.dtBeginDate = dtBeginDate;
            this.dtEndDate = dtEndDate;
        }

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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.ActiveViewIndex = -1;
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer.EnableDrillDown = false;
            this.viewer.Location = new System.Drawing.Point(8, 8);
            this.viewer.Name = "viewer";
            this.viewer.ShowCloseButton = false;
            this.viewer.ShowGroupTreeButton = false;
            this.viewer.ShowParameterPanelButton = false;
            this.viewer.ShowRefreshButton = false;
            this.viewer.Size = new System.Drawing.Size(784, 550);
            this.viewer.TabIndex = 0;
            this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 564);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // PanelMDSResubmissionPost
            // 
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.viewer);
            this.Name = "PanelMDSResubmissionPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }
        #endregion

        public bool Initialize()
        {
            // error check for permission level only system admin and assessment managers
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Reprocessing Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                // A CheckAccess result above READ_WRITE is treated as too little access, so the
                // panel hides itself and reports failure to its caller.
                Visible = false;
                return false;
            }

            // creating the datatset that will be passed to the crystal report
            r = new RptMDSResubmissionBatch();
            dsNew = new DataSet();
            // The table keeps the source table's name, and its columns are declared in the same
            // order as the values passed to Rows.Add below, which fills them by position.
            DataTable t = new DataTable("MDSResubmissionList");

            t.Columns.Add("MDSID", typeof(int));
            t.Columns.Add("EpisodeNumber", typeof(string));
            t.Columns.Add("ClientNumber", typeof(string));
            t.Columns.Add("ResidentName", typeof(string));
            t.Columns.Add("SubmissionDate", typeof(DateTime));
            t.Columns.Add("MDSDate", typeof(DateTime));
            t.Columns.Add("PrimaryReason", typeof(string));
            t.Columns.Add("AssessmentType", typeof(string));
            t.Columns.Add("Correction", typeof(string));
            t.Columns.Add("HIPPS", typeof(string));
            t.Columns.Add("RUGSIII", typeof(string));
            t.Columns.Add("ClearDate", typeof(int));

            // create the data set that will be reported
            foreach (DataRow dr in ds.Tables["MDSResubmissionList"].Rows)
            {
                // Only rows with ClearDate equal to 1 are reported and later posted; for source
                // flags 1, 0, 1 the new table gets two rows.
                if ((int)dr["ClearDate"] == 1)
                {
                    t.Rows.Add(dr["MDSID"], dr["EpisodeNumber"], dr["ClientNumber"], dr["ResidentName"], dr["SubmissionDate"],
                        dr["MDSDate"], dr["PrimaryReason"], dr["AssessmentType"], dr["Correction"], dr["HIPPS"], dr["RUGSIII"], dr["ClearDate"]);
                }
            }
            dsNew.Tables.Add(t);
            // The report is bound to the filtered data before its formula fields are filled in.
            r.SetDataSource(dsNew);

            // loading the rest of the formulas
            FieldDefinition d;

            // Each formula is a quoted string literal, so embedded single quotes are doubled to
            // keep it valid; a unit named St. Mary's becomes 'St. Mary''s'.
            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + "CLN154" + "'";

            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + "MDS Reprocessing Batch" + "'";

            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            // Dates go into the report as fixed text in month/day/year order.
            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + dtBeginDate.ToString("MM/dd/yyyy") + "'";

            d = ((FieldObject)r.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
            ((FormulaFieldDefinition)d).Text = "'" + dtEndDate.ToString("MM/dd/yyyy") + "'";

            viewer.ReportSource = r;
            Visible = true;
            return true;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Answering No leaves this panel showing with nothing changed.
            if (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            Visible = false;

            // Cancel starts over from a fresh top-level resubmission panel instead of returning to
            // the detail panel held in p.
            PanelMDSResubmission p = new PanelMDSResubmission();
            p.Initialize();
            p.Parent = Parent;
            p.Dock = DockStyle.Fill;
            // The first list entry is dropped and the new panel is appended at the end.
            if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
                ((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            Velreto.Server.MDS sb = new Velreto.Server.MDS();
            // Only the filtered rows in dsNew are sent, along with a key from the security
            // context; a negative result counts as failure.
            int rule = sb.SetMDSResubmission(dsNew, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            if (rule >= 0)
            {
                FieldDefinition d;

                // The same report object is relabelled as the post report so the finish panel
                // shows what was actually posted.
                d = ((FieldObject)r.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
                ((FormulaFieldDefinition)d).Text = "'" + "CLN155" + "'";

                d = ((FieldObject)r.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
                ((FormulaFieldDefinition)d).Text = "'" + "MDS Reprocessing Post" + "'";

                Visible = false;

                PanelMDSResubmissionFinish p = new PanelMDSResubmissionFinish(r, dtBeginDate, dtEndDate);
                p.Parent = Parent;
                p.Dock = DockStyle.Fill;
                if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
                    ((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
            }
            else
            {
                // On failure this panel stays visible, so the user can try Post again or leave.
                MessageBox.Show("There was a problem posting your changes.", "Error: MDS Resubmission");
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Visible = false;
            // Back re-runs Initialize on the existing detail panel, which then decides for itself
            // whether it is shown.
            p.Initialize();
            if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
                ((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
        }
    }
}
