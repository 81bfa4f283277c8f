/*
 * Builds and shows an MDS assessment schedule for the current episode. Initialize fetches the
 * episode's data set through the MDS web service, binds stored assessments to the prior grid,
 * records inactivated MDS IDs and then calls RefreshSchedule. RefreshSchedule clears the shared
 * table dt, decides where the VELLABEX chain resumes from the stored rows and begin dates, and
 * calls GenerateVELLABEXAssessments, repeating that after each qualifying census entry. It then
 * does the same for the OBRA chain with GenerateOBRAAssessments, which adds admission, quarterly
 * and annual rows until its day count passes a year or a discharge record ends it. Both generators
 * append to dt and read their intervals from the first FacilityAttribute row of ds, so Initialize
 * must load ds before any refresh; afterwards merged and unmerged copies are built and the
 * checkbox picks which one the schedule grid shows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Displays prior MDS assessments and the generated assessment schedule.
	/// </summary>
	public class PanelMDSSchedule : CustomUserControl
	{
		//variables
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblBeginDate;
		private Velreto.Client.Common.DataGridCustom dgPrior;
		private Velreto.Client.Common.DataGridCustom dgSchedule;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblOBRAType;
		private System.Windows.Forms.Label lblOBRACompleteBy;
		private System.Windows.Forms.Label lblOBRASubmitBy;
		private System.Windows.Forms.Label lblVELLABEXType;
		private System.Windows.Forms.Label lblVELLABEXCompleteBy;
		private System.Windows.Forms.Label lblVELLABEXSubmitBy;
		private Velreto.Client.Common.DateTimePickerCustom dtpVELLABEXBeginDate;
		private Velreto.Client.Common.VelretoButton btnReset;
		private Velreto.Client.Common.DateTimePickerCustom dtpOBRABeginDate;
		private System.Windows.Forms.Label label7;
        /// <summary>
        /// Filled by GetMDSSchedule2 in Initialize. Every MDS, FacilityAttribute, Episode and
        /// CensusActivity lookup in RefreshSchedule and in both generators reads from it, so a
        /// refresh before Initialize has run has no data to work with.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Proxy created in Initialize for the schedule fetch. RefreshSchedule creates its own
        /// separate proxy for the Medicare span lookup, so this field is not reused there.
        /// </summary>
        private Velreto.Server.MDS wsMDS;
        private Velreto.Client.Common.VelretoButton btnGo;
        /// <summary>
        /// The generated schedule. The constructor defines its columns, RefreshSchedule clears it
        /// and the generators append to it. The census passes replace it with a new table instance,
        /// so code must read this field each time rather than hold on to an earlier reference.
        /// </summary>
        private DataTable dt;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Chooses between the merged and unmerged views at the end of RefreshSchedule. Initialize
        /// sets it to checked on every load, so the merged view is the default.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMerge;
        private Common.VelretoButton btnHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// MDSIDs treated as inactivated, filled in Initialize from the AT2 column. Every scan of
        /// the MDS table in RefreshSchedule skips a row whose own MDSID, or whose Parent, is in
        /// this list.
        /// </summary>
        private ArrayList alInactivatedMDS = new ArrayList();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Nothing in this class sets it to true, so CheckEditMode reports false.
		/// </summary>
		private bool editmode = false;

		/// <summary>
		/// The constructor for PanelMDSSchedule.
		/// </summary>
		public PanelMDSSchedule()
		{
			// The designer controls must exist first. The grids are given table styles and data
			// only later, in Initialize.
			InitializeComponent();
            // The table name "Schedule" and these columns must match ts2 and the column names used
            // by the generators.
            dt = new DataTable("Schedule");
            // The generators, the census passes, the merge pass and the summary labels all index
            // rows by these exact column names, so renaming one breaks those string lookups at run
            // time rather than at compile time.
            dt.Columns.Add("AssessmentType", typeof(String));
            dt.Columns.Add("ARD", typeof(DateTime));
            // Only the VELLABEX generator sets this column. OBRA rows leave it null.
            dt.Columns.Add("GraceDays", typeof(DateTime));
            dt.Columns.Add("SubmissionDate", typeof(DateTime));
            // Only OBRA rows and tracking rows set a primary reason. The merge pass and the OBRA
            // census pass treat a null here as a VELLABEX row.
            dt.Columns.Add("xMDSPrimaryReasonID", typeof(Int32));
            // Only VELLABEX rows set an assessment type. The OBRA census pass treats null or 0 as
            // an OBRA row and a positive value as a VELLABEX row.
            dt.Columns.Add("xMDSAssessmentTypeID", typeof(Int32));
            dt.Columns.Add("R2B", typeof(DateTime));
            dt.Columns.Add("VB2", typeof(DateTime));
            dt.Columns.Add("VB4", typeof(DateTime));
            // A value of "D" here ends the OBRA generator's loop when the row becomes drLast.
            dt.Columns.Add("RecordType", typeof(String));
            // Generated rows never set A4A. When a generated row is passed as drLast, the cast in
            // the OBRA generator throws and the row's ARD is used as the restart date instead.
            dt.Columns.Add("A4A", typeof(DateTime));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base control still releases its own handle and child controls.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.chkMerge = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpOBRABeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnReset = new Velreto.Client.Common.VelretoButton();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.dtpVELLABEXBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgPrior = new Velreto.Client.Common.DataGridCustom();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgSchedule = new Velreto.Client.Common.DataGridCustom();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblOBRASubmitBy = new System.Windows.Forms.Label();
            this.lblOBRACompleteBy = new System.Windows.Forms.Label();
            this.lblOBRAType = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblVELLABEXSubmitBy = new System.Windows.Forms.Label();
            this.lblVELLABEXCompleteBy = new System.Windows.Forms.Label();
            this.lblVELLABEXType = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrior)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.chkMerge);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.dtpOBRABeginDate);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnGo);
            this.groupBox1.Controls.Add(this.dtpVELLABEXBeginDate);
            this.groupBox1.Controls.Add(this.lblBeginDate);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(423, 14);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(32, 32);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // chkMerge
            // 
            this.chkMerge.Location = new System.Drawing.Point(390, 23);
            this.chkMerge.Name = "chkMerge";
            this.chkMerge.Size = new System.Drawing.Size(16, 16);
            this.chkMerge.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(296, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "Enable Merging";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(152, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "OBRA Begin Date";
            // 
            // dtpOBRABeginDate
            // 
            this.dtpOBRABeginDate.AccessibleName = "OBRA Begin Date";
            this.dtpOBRABeginDate.Location = new System.Drawing.Point(152, 24);
            this.dtpOBRABeginDate.LowCalendar = 0;
            this.dtpOBRABeginDate.MonthOnly = false;
            this.dtpOBRABeginDate.Name = "dtpOBRABeginDate";
            this.dtpOBRABeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpOBRABeginDate.TabIndex = 3;
            // 
            // btnReset
            // 
            this.btnReset.AccessibleName = "Reset Button";
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Icon = "change_24";
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Location = new System.Drawing.Point(547, 14);
            this.btnReset.Name = "btnReset";
            this.btnReset.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.btnReset.Size = new System.Drawing.Size(80, 32);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "Go Button";
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(461, 14);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 6;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // dtpVELLABEXBeginDate
            // 
            this.dtpVELLABEXBeginDate.AccessibleName = "VELLABEX Begin Date";
            this.dtpVELLABEXBeginDate.Location = new System.Drawing.Point(8, 24);
            this.dtpVELLABEXBeginDate.LowCalendar = 0;
            this.dtpVELLABEXBeginDate.MonthOnly = false;
            this.dtpVELLABEXBeginDate.Name = "dtpVELLABEXBeginDate";
            this.dtpVELLABEXBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpVELLABEXBeginDate.TabIndex = 1;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Location = new System.Drawing.Point(8, 8);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(88, 16);
            this.lblBeginDate.TabIndex = 0;
            this.lblBeginDate.Text = "VELLABEX Begin Date";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgPrior);
            this.groupBox2.Location = new System.Drawing.Point(8, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(786, 176);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prior Assessments";
            // 
            // dgPrior
            // 
            this.dgPrior.AllowSorting = false;
            this.dgPrior.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPrior.BackColor = System.Drawing.Color.White;
            this.dgPrior.BackgroundColor = System.Drawing.Color.White;
            this.dgPrior.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgPrior.CaptionVisible = false;
            this.dgPrior.DataMember = "";
            this.dgPrior.EpisodeNumber = "";
            this.dgPrior.FlatMode = true;
            this.dgPrior.ForeColor = System.Drawing.Color.Black;
            this.dgPrior.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgPrior.Location = new System.Drawing.Point(8, 16);
            this.dgPrior.MultipleEpisodes = false;
            this.dgPrior.MultiSelect = false;
            this.dgPrior.Name = "dgPrior";
            this.dgPrior.PanelName = null;
            this.dgPrior.ParentRowsVisible = false;
            this.dgPrior.ReadOnly = true;
            this.dgPrior.RowHeadersVisible = false;
            this.dgPrior.SelectionBackColor = System.Drawing.Color.White;
            this.dgPrior.SelectionForeColor = System.Drawing.Color.Black;
            this.dgPrior.Size = new System.Drawing.Size(770, 152);
            this.dgPrior.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgSchedule);
            this.groupBox3.Location = new System.Drawing.Point(8, 232);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(786, 259);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Assessment Schedule";
            // 
            // dgSchedule
            // 
            this.dgSchedule.AllowSorting = false;
            this.dgSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSchedule.BackColor = System.Drawing.Color.White;
            this.dgSchedule.BackgroundColor = System.Drawing.Color.White;
            this.dgSchedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSchedule.CaptionVisible = false;
            this.dgSchedule.DataMember = "";
            this.dgSchedule.EpisodeNumber = "";
            this.dgSchedule.FlatMode = true;
            this.dgSchedule.ForeColor = System.Drawing.Color.Black;
            this.dgSchedule.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSchedule.Location = new System.Drawing.Point(8, 16);
            this.dgSchedule.MultipleEpisodes = false;
            this.dgSchedule.MultiSelect = false;
            this.dgSchedule.Name = "dgSchedule";
            this.dgSchedule.PanelName = null;
            this.dgSchedule.ParentRowsVisible = false;
            this.dgSchedule.ReadOnly = true;
            this.dgSchedule.RowHeadersVisible = false;
            this.dgSchedule.SelectionBackColor = System.Drawing.Color.White;
            this.dgSchedule.SelectionForeColor = System.Drawing.Color.Black;
            this.dgSchedule.Size = new System.Drawing.Size(770, 237);
            this.dgSchedule.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblOBRASubmitBy);
            this.groupBox4.Controls.Add(this.lblOBRACompleteBy);
            this.groupBox4.Controls.Add(this.lblOBRAType);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 94);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Next OBRA Due";
            // 
            // lblOBRASubmitBy
            // 
            this.lblOBRASubmitBy.AccessibleName = "OBRA Submit By";
            this.lblOBRASubmitBy.Location = new System.Drawing.Point(112, 64);
            this.lblOBRASubmitBy.Name = "lblOBRASubmitBy";
            this.lblOBRASubmitBy.Size = new System.Drawing.Size(272, 16);
            this.lblOBRASubmitBy.TabIndex = 5;
            // 
            // lblOBRACompleteBy
            // 
            this.lblOBRACompleteBy.AccessibleName = "OBRA Complete By";
            this.lblOBRACompleteBy.Location = new System.Drawing.Point(112, 40);
            this.lblOBRACompleteBy.Name = "lblOBRACompleteBy";
            this.lblOBRACompleteBy.Size = new System.Drawing.Size(272, 16);
            this.lblOBRACompleteBy.TabIndex = 3;
            // 
            // lblOBRAType
            // 
            this.lblOBRAType.AccessibleName = "OBRA Type";
            this.lblOBRAType.Location = new System.Drawing.Point(112, 16);
            this.lblOBRAType.Name = "lblOBRAType";
            this.lblOBRAType.Size = new System.Drawing.Size(272, 16);
            this.lblOBRAType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Submit By";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Complete By";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblVELLABEXSubmitBy);
            this.groupBox5.Controls.Add(this.lblVELLABEXCompleteBy);
            this.groupBox5.Controls.Add(this.lblVELLABEXType);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(399, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(390, 94);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Next VELLABEX Due";
            // 
            // lblVELLABEXSubmitBy
            // 
            this.lblVELLABEXSubmitBy.AccessibleName = "VELLABEX Submit By";
            this.lblVELLABEXSubmitBy.Location = new System.Drawing.Point(96, 64);
            this.lblVELLABEXSubmitBy.Name = "lblVELLABEXSubmitBy";
            this.lblVELLABEXSubmitBy.Size = new System.Drawing.Size(288, 16);
            this.lblVELLABEXSubmitBy.TabIndex = 5;
            // 
            // lblVELLABEXCompleteBy
            // 
            this.lblVELLABEXCompleteBy.AccessibleName = "VELLABEX Complete By";
            this.lblVELLABEXCompleteBy.Location = new System.Drawing.Point(96, 40);
            this.lblVELLABEXCompleteBy.Name = "lblVELLABEXCompleteBy";
            this.lblVELLABEXCompleteBy.Size = new System.Drawing.Size(288, 16);
            this.lblVELLABEXCompleteBy.TabIndex = 3;
            // 
            // lblVELLABEXType
            // 
            this.lblVELLABEXType.AccessibleName = "VELLABEX Type";
            this.lblVELLABEXType.Location = new System.Drawing.Point(96, 16);
            this.lblVELLABEXType.Name = "lblVELLABEXType";
            this.lblVELLABEXType.Size = new System.Drawing.Size(288, 16);
            this.lblVELLABEXType.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Submit By";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Complete By";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Type";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 497);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(792, 100);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // PanelMDSSchedule
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelMDSSchedule";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPrior)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region Methods applicable to all user controls - do not modify

        /// <summary>
        /// CheckEditMode returns a boolean specifying if the panel is in an 
        /// editable i.e. other users cannot edit the data on this panel.
        /// </summary>
		public bool CheckEditMode()
		{
			return editmode;
		}

        /// <summary>
        /// Initialize is called when a user control is loaded.  Users are checked 
        /// to see if they have access to perform the desired function.  The 
        /// schedule data is loaded.
        /// </summary>
		public bool Initialize()
		{
			SecurityContext securitycontext;
			ClientContext clientcontext;			

			// Both contexts come from the client cache. The client context supplies the episode ID
			// and the security context supplies the key passed with each web service call.
			clientcontext = (ClientContext) Cache.GetCacheObject("ClientContext");
			securitycontext = (SecurityContext) Cache.GetCacheObject("SecurityContext");

			// Permission values above ReadOnly mean no access, so the panel is hidden and stays
			// unloaded.
			if (securitycontext.CheckAccess("MDS Schedule", "", clientcontext.EpisodeID, true) > (int)SecurityContext.Access.ViewOnly) 
			{
                //security check
				this.Visible = false;
				// Returning false tells the caller the panel did not load. No data is fetched, so
				// ds and the grids keep whatever they held before.
				return false;
			} 
			else 
			{
				// Visibility is reset here because an earlier call may have hidden the panel.
				this.Visible = true;
				// A new proxy is created on every Initialize call.
				wsMDS = new Velreto.Server.MDS();
				// Each call replaces ds, so the prior grid and the next refresh both see the newly
				// fetched data.
				ds = wsMDS.GetMDSSchedule2(clientcontext.EpisodeID, securitycontext.GenerateKey());
                // Column styles are added only once, so calling Initialize again does not
                // duplicate them.
                if (dgPrior.TableStyles.Count == 0)
                {
                    // The caption is also turned off on the grid itself, separately from the table
                    // style set below.
                    this.dgPrior.CaptionVisible = false;

                    // ts1 describes the columns of the prior assessments grid.
                    DataGridTableStyle ts1 = new DataGridTableStyle();
                    // MappingName must equal the name of the bound table, "MDS", or the grid
                    // ignores this style and shows every column with default headers.
                    ts1.MappingName = "MDS";
                    ts1.RowHeadersVisible = false;
                    // Sorting is turned off on the style as well as on the grid, so header clicks
                    // do not reorder rows.
                    ts1.AllowSorting = false;

                    // The panel name is passed to the custom grid, which uses it together with the
                    // panel security name "MDS Schedule".
                    this.dgPrior.PanelName = "MDS Schedule";

                    // Columns appear in the order they are added, not in the order of their
                    // variable numbers, so HIPPS is the first column shown.
                    Velreto.Client.Common.DataGridTextBoxColumnCustom col14 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col14.MappingName = "HIPPS";
                    col14.Width = 40;
                    col14.HeaderText = "HIPPS";
                    ts1.GridColumnStyles.Add(col14);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col15 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col15.MappingName = "PrimaryDesc";
                    col15.HeaderText = "Primary Reason";
                    col15.Width = 200;
                    ts1.GridColumnStyles.Add(col15);

                    // The assessment description follows the primary reason, so each prior row
                    // shows both codes as text.
                    Velreto.Client.Common.DataGridTextBoxColumnCustom col0 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col0.MappingName = "AssessmentDesc";
                    col0.HeaderText = "Assessment Type";
                    col0.Width = 200;
                    ts1.GridColumnStyles.Add(col0);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col4 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // AT2 drives inactivation in Initialize. Its description is shown here under
                    // the Correction header.
                    col4.MappingName = "AT2Desc";
                    col4.HeaderText = "Correction";
                    col4.Width = 100;
                    ts1.GridColumnStyles.Add(col4);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col2 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col2.MappingName = "MDSDate";
                    col2.HeaderText = "Date";
                    col2.Width = 100;
                    // Null dates show as blank because NullText is empty. Other dates use the
                    // fixed month/day/year pattern.
                    col2.Format = "MM/dd/yyyy";
                    col2.NullText = "";
                    ts1.GridColumnStyles.Add(col2);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col10 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col10.MappingName = "R2B";
                    col10.HeaderText = "Completion Date";
                    col10.Width = 100;
                    col10.NullText = "";
                    col10.Format = "MM/dd/yyyy";
                    ts1.GridColumnStyles.Add(col10);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col12 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col12.MappingName = "SubmissionDate";
                    col12.HeaderText = "Processing Date";
                    col12.Width = 100;
                    col12.NullText = "";
                    col12.Format = "MM/dd/yyyy";
                    ts1.GridColumnStyles.Add(col12);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col16 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // RAPSRequired is shown as stored, without a format.
                    col16.MappingName = "RAPSRequired";
                    col16.HeaderText = "RAPS";
                    col16.Width = 40;
                    ts1.GridColumnStyles.Add(col16);

                    // Styles added here are kept on the grid. The TableStyles.Count check above
                    // relies on that to skip this block on later calls.
                    this.dgPrior.TableStyles.Add(ts1);

                    // The schedule grid gets the same panel name as the prior grid.
                    this.dgSchedule.PanelName = "MDS Schedule";
                    this.dgSchedule.CaptionVisible = false;

                    DataGridTableStyle ts2 = new DataGridTableStyle();
                    // "Schedule" matches the name of dt, of its copy and of dtTempSchedule, so
                    // this one style applies to both the merged and the unmerged views.
                    ts2.MappingName = "Schedule";
                    ts2.RowHeadersVisible = false;
                    ts2.AllowSorting = false;

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col1 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // The type column is the widest because merged rows join two type names with a
                    // slash.
                    col1.MappingName = "AssessmentType";
                    col1.Width = 230;
                    col1.HeaderText = "Type";
                    ts2.GridColumnStyles.Add(col1);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col3 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // The ARD is shown under the Reference Date header. The schedule views are
                    // sorted by ARD.
                    col3.MappingName = "ARD";
                    col3.HeaderText = "Reference Date";
                    col3.Format = "MM/dd/yyyy";
                    col3.Width = 100;
                    ts2.GridColumnStyles.Add(col3);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col5 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // Grace days are stored as a date, not a count, so they use the same date
                    // format.
                    col5.MappingName = "GraceDays";
                    col5.HeaderText = "Grace Days";
                    col5.Format = "MM/dd/yyyy";
                    col5.Width = 70;
                    ts2.GridColumnStyles.Add(col5);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col8 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    col8.MappingName = "R2B";
                    col8.HeaderText = "Comp. Date";
                    col8.Width = 80;
                    col8.Format = "MM/dd/yyyy";
                    col8.NullText = "";
                    ts2.GridColumnStyles.Add(col8);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col9 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // VB2 is shown under the RAP completion header. The OBRA generator and the
                    // merge pass set it for admissions and annuals.
                    col9.MappingName = "VB2";
                    col9.HeaderText = "RAP Comp. Date";
                    col9.Width = 100;
                    col9.NullText = "";
                    col9.Format = "MM/dd/yyyy";
                    ts2.GridColumnStyles.Add(col9);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col11 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // VB4 is shown under the care plan header. It is set at VB2 plus 7 days
                    // wherever VB2 is set.
                    col11.MappingName = "VB4";
                    col11.HeaderText = "Care Plan Comp. Date";
                    col11.Format = "MM/dd/yyyy";
                    col11.Width = 100;
                    col11.NullText = "";
                    ts2.GridColumnStyles.Add(col11);

                    Velreto.Client.Common.DataGridTextBoxColumnCustom col13 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    // Every generated row sets a submission date, so this column normally has a
                    // value.
                    col13.MappingName = "SubmissionDate";
                    col13.HeaderText = "Submission Date";
                    col13.Format = "MM/dd/yyyy";
                    col13.Width = 100;
                    ts2.GridColumnStyles.Add(col13);

                    // ts2 is registered once with ts1, under the same TableStyles.Count check.
                    this.dgSchedule.TableStyles.Add(ts2);
                }

                // Clearing the data source first forces the grid to rebind to the reloaded data.
                this.dgPrior.DataSource = null;
                // The prior grid binds directly to the fetched MDS table, so it shows the stored
                // rows in the order the service returned them.
                this.dgPrior.DataSource = ds.Tables["MDS"];
                this.dgSchedule.DataSource = null;
                // This binding shows dt straight away. RefreshSchedule later rebinds the grid to a
                // sorted DataView.
                this.dgSchedule.DataSource = dt;

                // Any row with AT2 set is inactivated. AT2 = 2 inactivates the parent it points
                // to, or the row itself when it has no parent.
                foreach (DataRow dr in ds.Tables["MDS"].Rows)
                {
                    // A null AT2 leaves the row active. Any non-null value adds one ID to the
                    // list.
                    if (dr["AT2"] != DBNull.Value)
                    {
                        // Example: a row with MDSID 40, Parent 12 and AT2 2 adds 12. The same row
                        // with AT2 1 adds 40, and with AT2 2 and no Parent it adds 40.
                        if ((int)dr["AT2"] == 2)
                        {
                            if (dr["Parent"] == DBNull.Value)
                            {
                                alInactivatedMDS.Add((int)dr["MDSID"]);
                            }
                            else
                            {
                                alInactivatedMDS.Add((int)dr["Parent"]);
                            }
                        }
                        else
                        {
                            alInactivatedMDS.Add((int)dr["MDSID"]);
                        }
                    }
                }

                // Clearing the pickers here makes the first refresh use the episode's stored begin
                // dates, because parsing an empty picker throws.
                ClearUI();
                // The box is checked before RefreshSchedule because that method reads it to pick
                // the merged view.
                chkMerge.Checked = true;
                // This builds the schedule, binds the schedule grid and fills the summary labels.
                RefreshSchedule();

                // Panel security runs after the rebuild so it applies to the controls as filled.
                securitycontext.SetPanelSecurity(Controls, "MDS Schedule");

				// True tells the caller the panel loaded and is visible.
				return true;
			}
		}
		#endregion

        /// <summary>
        /// Clear the UI of old information.
        /// </summary>
        private void ClearUI()
        {
            // An empty Text makes DateTime.Parse throw in RefreshSchedule. That is how a cleared
            // picker comes to mean the stored episode date is used.
            this.dtpVELLABEXBeginDate.Text = "";
            this.dtpOBRABeginDate.Text = "";
            // The labels are blanked because RefreshSchedule writes them only when it produces
            // rows. Without this, old values would remain after a refresh that generates nothing.
            this.lblVELLABEXType.Text = "";
            this.lblVELLABEXCompleteBy.Text = "";
            this.lblVELLABEXSubmitBy.Text = "";
            this.lblOBRAType.Text = "";
            this.lblOBRACompleteBy.Text = "";
            this.lblOBRASubmitBy.Text = "";
        }

        /// <summary>
        /// Check the VELLABEX and OBRA begin dates for validity.
        /// </summary>
        private bool IsValid()
        {
            // Both pickers are checked before anything is shown, so one message can report both
            // errors.
            bool isValid = true;
            string s = "";

            // A blank picker is valid. It means the stored episode date is used.
            if (dtpVELLABEXBeginDate.Text.Trim().Length > 0)
            {
                try
                {
                    // The parsed value is discarded. Only whether DateTime.Parse throws matters,
                    // and RefreshSchedule parses the text again on its own.
                    DateTime temp = DateTime.Parse(this.dtpVELLABEXBeginDate.Text);
                }
                catch
                {
                    isValid = false;
                    // Messages are appended with newlines so that both can appear in one box.
                    s += "Invalid VELLABEX Begin Date\n";
                }
            }

            if (dtpOBRABeginDate.Text.Trim().Length > 0)
            {
                try
                {
                    DateTime temp = DateTime.Parse(this.dtpOBRABeginDate.Text);
                }
                catch
                {
                    isValid = false;
                    s += "Invalid OBRA Begin Date\n";
                }
            }

            if (!isValid)
            {
                // The message box is shown only when at least one picker failed.
                MessageBox.Show(s, "Error: MDS Schedule");
            }

            return isValid;
        }

        /// <summary>
        /// Regenerate the schedule when the go button is pressed.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // An invalid date stops regeneration, so dt and the grid keep the previous schedule.
            if (IsValid())
            {
                // The typed dates are read again inside RefreshSchedule, and a parsed date there
                // switches that chain to a fresh start.
                RefreshSchedule();
            }

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Schedule");
        }

        /// <summary>
        /// Clear the UI of old data, then regenerate the autoschedule.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset clears both pickers before regenerating, so both chains fall back to the
            // episode's stored dates and to resuming from the last entered rows. The merge
            // checkbox is left as it is.
            ClearUI();
            // Panel security is applied again after the rebuild, as the Go button also does.
            RefreshSchedule();
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Schedule");
        }

        /// <summary>
        /// Generate the Medicare schedule.
        /// </summary>
        /// <param name="drLast">The last VELLABEX assessment entered</param>
        /// <param name="dtVELLABEXBeginDate">VELLABEX begin date</param>
        /// <param name="dtMedicareBeginDate">Medicare span begin date</param>
        /// <param name="dtMedicareEndDate">Medicare span end date</param>
        /// <param name="bStartVELLABEX">Are we using autoschedule</param>
        /// <param name="bReentry">Is this schedule for a reentry</param>
        /// <param name="bNewMedicareSpan">Does this schedule begin in a new medicare span</param>
        private void GenerateVELLABEXAssessments(DataRow drLast, DateTime dtVELLABEXBeginDate, DateTime dtMedicareBeginDate, DateTime dtMedicareEndDate, bool bStartVELLABEX, bool bReentry, bool bNewMedicareSpan)
        {
            // Only the first FacilityAttribute row is read. RefreshSchedule has already checked
            // that the ten VELLABEX day and ARD settings are present and non-zero before any call
            // reaches here.
            DataRow drFAC = ds.Tables["FacilityAttribute"].Rows[0];
            // The span end is capped at this date, so every "end beyond R2B" test below is
            // measured against the cap at most.
            if (dtMedicareEndDate >= new DateTime(2010, 10, 1)) dtMedicareEndDate = new DateTime(2010, 10, 1);

            //5 DAY    

            if (bStartVELLABEX && (this.dtpVELLABEXBeginDate.Text.Trim().Length > 0 || dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS5Day"]) - 1) || (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {

                // Worked example: with begin Jan 1, MDS5Day 8 and MDS5DayARD 3, R2B is Jan 8, ARD
                // is Jan 5, grace is Jan 8 and submission is Feb 8.
                DateTime dtR2B = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS5Day"]) - 1);
                // The ARD sits MDS5DayARD days before R2B, so a larger offset moves the reference
                // date earlier while the completion date stays fixed.
                DateTime dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDS5DayARD"]));
                // Returning here skips all later VELLABEX types, not just this one, because their ARDs
                // fall after this one's.
                if (dtARD >= new DateTime(2010, 10, 1)) return;
                DataRow dr;

                // NewRow only builds a row with dt's columns. The row joins the table at Rows.Add
                // below.
                dr = dt.NewRow();
                // When the resident re-enters within the same Medicare span, the first VELLABEX row is
                // labelled as a return (type 5) instead of a 5 Day (type 1).
                if (bNewMedicareSpan || !bReentry)
                {
                    dr["AssessmentType"] = "Medicare 5 Day";
                    dr["xMDSAssessmentTypeID"] = 1;
                }
                else
                {
                    dr["AssessmentType"] = "Medicare readmission/return";
                    dr["xMDSAssessmentTypeID"] = 5;
                }
                dr["R2B"] = dtR2B;
                dr["ARD"] = dtARD;
                // Grace days count from the begin date, not from R2B, so they do not move when the
                // MDS5Day setting changes.
                dr["GraceDays"] = dtVELLABEXBeginDate.AddDays(7);
                // Every VELLABEX type uses the same rule: submission falls 31 days after its R2B.
                dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);

                // Rows are appended in type order: 5 Day or return, 14, 30, 60, then 90. The
                // VELLABEX summary labels read the first of them.
                dt.Rows.Add(dr);

            }

            // When the chain is not started, the row matching drLast's type switches it on, so
            // output resumes with the type that follows the last one entered. drLast must be
            // non-null on this path.
            if (!bStartVELLABEX)
            {
                // Example: if the last entered VELLABEX row has type 7, this test fails and the 14
                // Day block is skipped. The next test then switches the chain on, so output starts
                // with the 30 Day row.
                if ((int)drLast["xMDSAssessmentTypeID"] == 1 || (int)drLast["xMDSAssessmentTypeID"] == 5)
                {
                    bStartVELLABEX = true;
                }
            }


            //14 DAY

            if (bStartVELLABEX && (this.dtpVELLABEXBeginDate.Text.Trim().Length > 0 || dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS14Day"]) - 1) || (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                // Each later type repeats the 5 Day pattern with its own day and ARD settings.
                // Only the label, the grace offset and the type ID change.
                DateTime dtR2B = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS14Day"]) - 1);
                DateTime dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDS14DayARD"]));
                if (dtARD >= new DateTime(2010, 10, 1)) return;
                DataRow dr;

                dr = dt.NewRow();
                dr["AssessmentType"] = "Medicare 14 Day";
                dr["R2B"] = dtR2B;
                dr["ARD"] = dtARD;
                // Grace offsets grow with each type: 7, 18, 33, 63 and 93 days after the begin
                // date.
                dr["GraceDays"] = dtVELLABEXBeginDate.AddDays(18);
                dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);
                // The type IDs written here are the ones the resume checks between blocks compare
                // against drLast.
                dr["xMDSAssessmentTypeID"] = 7;

                dt.Rows.Add(dr);

            }

            if (!bStartVELLABEX)
            {
                // A last entered 14 Day row makes the 30 Day the next row produced.
                if ((int)drLast["xMDSAssessmentTypeID"] == 7)
                {
                    bStartVELLABEX = true;
                }
            }

            //30 DAY

            if (bStartVELLABEX && (this.dtpVELLABEXBeginDate.Text.Trim().Length > 0 || dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS30Day"]) - 1) || (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                // The 30 Day R2B counts from the same begin date as the earlier types, not from
                // the previous row.
                DateTime dtR2B = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS30Day"]) - 1);
                DateTime dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDS30DayARD"]));
                if (dtARD >= new DateTime(2010, 10, 1)) return;
                DataRow dr;

                dr = dt.NewRow();
                dr["AssessmentType"] = "Medicare 30 Day";
                dr["R2B"] = dtR2B;
                dr["ARD"] = dtARD;
                dr["GraceDays"] = dtVELLABEXBeginDate.AddDays(33);
                dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);
                // Type 2 is the 30 Day, so a drLast of type 2 resumes at the 60 Day.
                dr["xMDSAssessmentTypeID"] = 2;

                dt.Rows.Add(dr);
            }

            if (!bStartVELLABEX)
            {
                // A last entered 30 Day row makes the 60 Day the next row produced.
                if ((int)drLast["xMDSAssessmentTypeID"] == 2)
                {
                    bStartVELLABEX = true;
                }
            }

            //60 DAY

            if (bStartVELLABEX && (this.dtpVELLABEXBeginDate.Text.Trim().Length > 0 || dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS60Day"]) - 1) || (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                // Example: begin Jan 1 with MDS60Day 60 gives R2B Mar 1 in a non-leap year,
                // because Jan 1 plus 59 days is Mar 1.
                DateTime dtR2B = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS60Day"]) - 1);
                DateTime dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDS60DayARD"]));
                if (dtARD >= new DateTime(2010, 10, 1)) return;
                DataRow dr;

                dr = dt.NewRow();
                dr["AssessmentType"] = "Medicare 60 Day";
                dr["R2B"] = dtR2B;
                dr["ARD"] = dtARD;
                dr["GraceDays"] = dtVELLABEXBeginDate.AddDays(63);
                dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);
                // Type 3 is the 60 Day, so a drLast of type 3 resumes at the 90 Day.
                dr["xMDSAssessmentTypeID"] = 3;

                dt.Rows.Add(dr);
            }

            if (!bStartVELLABEX)
            {
                // A last entered 60 Day row makes the 90 Day the only row produced.
                if ((int)drLast["xMDSAssessmentTypeID"] == 3)
                {
                    bStartVELLABEX = true;
                }
            }


            //90 DAY

            if (bStartVELLABEX && (this.dtpVELLABEXBeginDate.Text.Trim().Length > 0 || dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS90Day"]) - 1) || (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                // Example: begin Jan 1, MDS90Day 90 and MDS90DayARD 2 give R2B Mar 31, ARD Mar 29,
                // grace Apr 4 and submission May 1 in a non-leap year.
                DateTime dtR2B = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFAC["MDS90Day"]) - 1);
                DateTime dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDS90DayARD"]));
                if (dtARD >= new DateTime(2010, 10, 1)) return;
                DataRow dr;

                dr = dt.NewRow();
                dr["AssessmentType"] = "Medicare 90 Day";
                dr["R2B"] = dtR2B;
                dr["ARD"] = dtARD;
                dr["GraceDays"] = dtVELLABEXBeginDate.AddDays(93);
                dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);
                dr["xMDSAssessmentTypeID"] = 4;

                // The chain ends after the 90 Day. When drLast has type 4, or any type not tested
                // above, and the chain was not started, this call adds no rows.
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Generate an OBRA schedule.
        /// </summary>
        /// <param name="drLast">The last record entered</param>
        /// <param name="iTotalDays">The number of days already covered by the schedule.</param>
        /// <param name="bStartOBRA">True to start the OBRA schedule.</param>
        /// <param name="dtOBRABeginDate">The OBRA schedule begin date.</param>
        /// <param name="dtLastComp">The date of the last completion date.</param>
        /// <param name="iQuarterly">The number of quarterly assessments, since last 
        /// annual.</param>
        private void GenerateOBRAAssessments(DataRow drLast, int iTotalDays, bool bStartOBRA, DateTime dtOBRABeginDate, DateTime dtLastComp, int iQuarterly)
        {
            // drFAC and the later ds.Tables["FacilityAttribute"].Rows[0] lookups refer to the same
            // row. RefreshSchedule checks the six admission, quarterly and annual settings before
            // calling.
            DataRow drFAC = ds.Tables["FacilityAttribute"].Rows[0];
            // Keeps adding OBRA rows until the counted days reach 367 or the latest row is a
            // discharge record ("D"). The admission adds 13 days, and each quarterly or annual
            // adds MDSQuarterly - 1. With MDSQuarterly 92 that is 13, 104, 195, 286, 377, so about
            // a year is covered.
            while (iTotalDays < 367 && (drLast == null || (drLast != null && drLast["RecordType"].ToString() != "D")))
            {
                // These are reassigned in each branch. Each branch that builds a row sets R2B
                // before ARD, because ARD is derived from it.
                DateTime dtR2B;
                DateTime dtARD;
                DataRow dr;

                // The admission branch runs on an explicit start, or when the previous row is
                // reason 9 and no quarterly has been counted since it. drLast is only read when
                // bStartOBRA is false.
                if (bStartOBRA || ((int)drLast["xMDSPrimaryReasonID"] == 9 && iQuarterly == 0))
                {
                    // On a restart from a reason 9 row, the OBRA begin date comes from that row's
                    // A4A. If A4A is null, the cast throws and the row's ARD is used instead.
                    if (!bStartOBRA)
                    {
                        try
                        {
                            // A4A comes from a stored MDS row. Generated rows never set it, so for
                            // them the catch below is taken.
                            dtOBRABeginDate = (DateTime)drLast["A4A"];
                        }
                        catch
                        {
                            // The row's ARD becomes the new begin date for the admission that
                            // follows.
                            dtOBRABeginDate = (DateTime)drLast["ARD"];
                        }
                    }

                    // Worked example: with begin Jan 1, MDSAdmission 14 and MDSAdmissionARD 0, R2B
                    // is Jan 14, ARD is Jan 14, VB2 is Jan 14, VB4 is Jan 21 and submission is Feb
                    // 21.
                    dtR2B = dtOBRABeginDate.AddDays(Convert.ToDouble(drFAC["MDSAdmission"]) - 1);
                    dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDSAdmissionARD"]));
                    // No row is produced with an ARD on or after this date. Returning here also
                    // stops every later OBRA row in this call.
                    if (dtARD >= new DateTime(2010, 10, 1)) return;

                    // The admission row gets reason 1. The quarterly test below accepts reason 1,
                    // so a quarterly follows in the same pass.
                    dr = dt.NewRow();
                    dr["AssessmentType"] = "Admission Assessment";
                    dr["xMDSPrimaryReasonID"] = 1;
                    dr["R2B"] = dtR2B;
                    dr["ARD"] = dtARD;
                    // VB2 is fixed at 13 days after the begin date whatever MDSAdmission is, and
                    // VB4 follows a week later.
                    dr["VB2"] = dtOBRABeginDate.AddDays(13);
                    dr["VB4"] = ((DateTime)dr["VB2"]).AddDays(7);
                    // Admission submission counts from VB4, not from R2B as it does for
                    // quarterlies.
                    dr["SubmissionDate"] = ((DateTime)dr["VB4"]).AddDays(31);

                    dt.Rows.Add(dr);

                    // The new row becomes drLast so the quarterly test below chains from its R2B
                    // within the same loop pass.
                    drLast = dr;
                    // The admission's R2B is the base for the first annual's cap.
                    dtLastComp = (DateTime)dr["R2B"];
                    // The admission counts as 13 days toward the 367-day cap.
                    iTotalDays += 13;
                    // With the flag cleared and drLast now reason 1, this branch cannot fire
                    // again, so the admission branch runs at most once per call.
                    bStartOBRA = false;
                    // A new admission starts the quarterly count from zero.
                    iQuarterly = 0;
                }


                // Adds a quarterly when fewer than 3 have been counted since the last admission or
                // annual, and the previous row has one of the listed reasons. Its dates count from
                // the previous row's R2B, not from the begin date.
                if (iQuarterly < 3 && ((int)drLast["xMDSPrimaryReasonID"] == 1 || (int)drLast["xMDSPrimaryReasonID"] == 2 || (int)drLast["xMDSPrimaryReasonID"] == 3 || (int)drLast["xMDSPrimaryReasonID"] == 4 || (int)drLast["xMDSPrimaryReasonID"] == 5 || (int)drLast["xMDSPrimaryReasonID"] == 9 || (int)drLast["xMDSPrimaryReasonID"] == 10))
                {
                    // Example: a previous R2B of Jan 14 with MDSQuarterly 92 gives R2B Apr 15,
                    // because Jan 14 plus 91 days is Apr 15 in a non-leap year.
                    dtR2B = ((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(drFAC["MDSQuarterly"]) - 1);
                    dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDSQuarterlyARD"]));
                    // Reaching the cutoff ends the whole call, so no annual is added after a
                    // quarterly that fell past it.
                    if (dtARD >= new DateTime(2010, 10, 1)) return;

                    dr = dt.NewRow();
                    // Quarterly rows get reason 5 and no VB2 or VB4. Their submission counts from
                    // R2B.
                    dr["AssessmentType"] = "Quarterly Assessment";
                    dr["xMDSPrimaryReasonID"] = 5;
                    dr["R2B"] = dtR2B;
                    dr["ARD"] = dtARD;
                    dr["SubmissionDate"] = ((DateTime)dr["R2B"]).AddDays(31);

                    dt.Rows.Add(dr);

                    // Chaining from this row makes the next quarterly or annual count from its
                    // R2B.
                    drLast = dr;
                    // The quarterly counts MDSQuarterly - 1 days, the same span its R2B moved past
                    // the previous one.
                    iTotalDays += Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1;
                    // After the third quarterly the count is 3, which lets the annual branch below
                    // fire in the same pass.
                    iQuarterly++;
                }

                // The fourth slot after three quarterlies becomes an annual. It resets the
                // quarterly count, and its VB2 becomes the new base for the next annual.
                if (iQuarterly > 2 && ((int)drLast["xMDSPrimaryReasonID"] == 5 || (int)drLast["xMDSPrimaryReasonID"] == 9 || (int)drLast["xMDSPrimaryReasonID"] == 10))
                {
                    // The annual's completion date is whichever comes first: one quarterly
                    // interval after the previous row's R2B, or one annual interval after the last
                    // full completion. For example, with MDSQuarterly 92, MDSAnnual 366, a
                    // previous R2B of Mar 1 and dtLastComp of Jan 10, the candidates are May 31
                    // and Jan 10 of the next year, so May 31 is used.
                    dtR2B = ((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1) > dtLastComp.AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"]) - 1) ? dtLastComp.AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"]) - 1) : ((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1);
                    // The annual ARD sits MDSAnnualARD days before whichever completion date was
                    // chosen.
                    dtARD = dtR2B.AddDays(-Convert.ToDouble(drFAC["MDSAnnualARD"]));
                    if (dtARD >= new DateTime(2010, 10, 1)) return;

                    dr = dt.NewRow();
                    dr["AssessmentType"] = "Annual Assessment";
                    dr["xMDSPrimaryReasonID"] = 2;
                    dr["R2B"] = dtR2B;
                    dr["ARD"] = dtARD;
                    // The annual's VB2 is 14 days after its ARD, unlike the admission's, which is
                    // fixed from the begin date.
                    dr["VB2"] = ((DateTime)dr["ARD"]).AddDays(14);
                    dr["VB4"] = ((DateTime)dr["VB2"]).AddDays(7);
                    dr["SubmissionDate"] = ((DateTime)dr["VB4"]).AddDays(31);

                    dt.Rows.Add(dr);

                    drLast = dr;
                    // The next annual is measured from this annual's VB2, not from its R2B.
                    dtLastComp = (DateTime)dr["VB2"];
                    // The annual adds the quarterly interval to the day count, not MDSAnnual.
                    iTotalDays += Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1;
                    // Resetting to 0 lets the next loop pass add up to three more quarterlies
                    // before the next annual.
                    iQuarterly = 0;
                }
            }
        }

        /// <summary>
        /// Determine the schedule.
        /// </summary>
        private void RefreshSchedule()
		{
            // Configuration problems from both halves are collected here and shown once at the
            // end.
            string s = "";
            // Clear removes rows only. The columns, and the table name the grid style maps to,
            // stay.
            dt.Clear();

            DataRow drLast = null;
            // MinValue marks that no begin date was found and leads to the error message below.
            DateTime dtVELLABEXBeginDate = DateTime.MinValue;
            // False means resume from the last entered VELLABEX row. True means start the chain at
            // its first type.
            bool bStartVELLABEX = false;
            bool bReentry = false;
            // bError and bOBRAError only decide whether the collected message is shown. Each half
            // of the method still runs its own checks.
            bool bError = false;
            bool bOBRAError = false;
            // Set only when the first discharge row found has reason 7 or 8. Only then can a new
            // Medicare span be detected.
            bool bIsDischargeTracking = false;
            bool bNewMedicareSpan = false;
            // Both span dates stay MinValue when there is no span row or a value is null. The
            // VELLABEX tests treat an end of MinValue after a known begin as an open span.
            DateTime dtMedicareBeginDate = DateTime.MinValue;
            DateTime dtMedicareEndDate = DateTime.MinValue;

            try
            {
                // Parsing a blank or invalid picker throws, so the episode's stored date is used
                // instead. Only a date the user typed sets bStartVELLABEX, and that forces a fresh
                // chain.
                dtVELLABEXBeginDate = DateTime.Parse(dtpVELLABEXBeginDate.Text);
                // With a typed date, the search for the last entered VELLABEX row below is skipped
                // entirely.
                bStartVELLABEX = true;
            }
            catch
            {
                try
                {
                    // The first Episode row supplies the fallback. A missing row or null value
                    // throws and is swallowed, leaving MinValue.
                    dtVELLABEXBeginDate = (DateTime)(ds.Tables["Episode"].Rows[0]["MDSPPSBeginDate"]);
                }
                catch
                {
                }
            }

            // A separate proxy fetches the episode's insurance span. Only the first
            // XREFInsuranceSpan row is used.
            Velreto.Server.MDS ws = new Velreto.Server.MDS();
            DataSet dsMedicareSpan = ws.GetMedicareSpan(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            DataRow drMedicareSpan;

            // With no span row, both Medicare dates stay MinValue.
            if (dsMedicareSpan.Tables["XREFInsuranceSpan"].Rows.Count > 0)
            {
                drMedicareSpan = dsMedicareSpan.Tables["XREFInsuranceSpan"].Rows[0];

                try
                {
                    // A null BeginDate throws on the cast, and MinValue is kept.
                    dtMedicareBeginDate = (DateTime)drMedicareSpan["BeginDate"];
                }
                catch
                {
                    
                }

                try
                {
                    // A null EndDate leaves MinValue, which the generator reads as a span with no
                    // end.
                    dtMedicareEndDate = (DateTime)drMedicareSpan["EndDate"];
                }
                catch
                {
                    
                }
            }


            // Every VELLABEX day and ARD setting must be present and non-zero, or no VELLABEX rows are
            // built. The DBNull test comes before each int cast so the cast never sees DBNull.
            if (ds.Tables["FacilityAttribute"].Rows[0]["MDS5Day"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS5Day"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS14Day"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS14Day"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS30Day"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS30Day"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS60Day"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS60Day"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS90Day"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS90Day"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS5DayARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS5DayARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS14DayARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS14DayARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS30DayARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS30DayARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS60DayARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS60DayARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDS90DayARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDS90DayARD"] == 0)
            {
                // The VELLABEX part ends here, but the OBRA part below still runs.
                bError = true;
                // The message is only collected here. It is shown after the grid is rebound at the
                // end.
                s += "MDS 5,14,30,60,90 day values for ARD and R2B must be set in facility requirements to generate VELLABEX schedule.  VELLABEX schedule will not be generated.\n";
            }
            else if (dtVELLABEXBeginDate == DateTime.MinValue && !bError)
            {
                // This is reached only when every setting passed, so a missing date is reported
                // only for a properly configured facility.
                bError = true;
                s += "No VELLABEX begin date found.  Please enter a VELLABEX begin date.\n";
            }
            else if (!bError)
            {
                //find the last VELLABEX assessment entered
                if (!bStartVELLABEX)
                {
                    // Rows are scanned in table order and the first qualifying row is taken as the
                    // most recent. The break depends on that order.
                    foreach (DataRow row in ds.Tables["MDS"].Rows)
                    {
                        // Rows whose parent is inactivated, and inactivated rows themselves, are
                        // left out of every scan in this method.
                        if (row["Parent"] != DBNull.Value 
                            && alInactivatedMDS.Contains((int)row["Parent"]))
                        { 
                        }
                        else if (alInactivatedMDS.Contains((int)row["MDSID"])) 
                        { 
                        } 
                        else
                        {
                            // Any of these VELLABEX types, or a row with reason 6, 7 or 8, is a
                            // candidate. The break below keeps the first one met in table order.
                            if ((int)row["xMDSAssessmentTypeID"] == 1
                                || (int)row["xMDSAssessmentTypeID"] == 2
                                || (int)row["xMDSAssessmentTypeID"] == 3
                                || (int)row["xMDSAssessmentTypeID"] == 4
                                || (int)row["xMDSAssessmentTypeID"] == 5
                                || (int)row["xMDSAssessmentTypeID"] == 7
                                || (int)row["xMDSPrimaryReasonID"] == 6
                                || (int)row["xMDSPrimaryReasonID"] == 7
                                || (int)row["xMDSPrimaryReasonID"] == 8)
                            {
                                // The chosen row is later read for its type, or for its reason and
                                // R4, to decide how the chain continues.
                                drLast = row;
                            }
                            // A reason 1 or 9 row also looks up the first discharge row in table
                            // order, to decide whether a new Medicare span began after that
                            // discharge.
                            if ((int)row["xMDSPrimaryReasonID"] == 9
                                || (int)row["xMDSPrimaryReasonID"] == 1)
                            {

                                // A reason 1 or 9 row becomes drLast even when its assessment type
                                // is not in the list above.
                                drLast = row;

                                //look for a discharge
                                DataRow drDischarge = null;

                                // The inner scan covers the whole MDS table again, not just the
                                // rows after the current one.
                                foreach (DataRow row2 in ds.Tables["MDS"].Rows)
                                {
                                    if (row2["Parent"] != DBNull.Value
                                        && alInactivatedMDS.Contains((int)row2["Parent"]))
                                    {
                                    }
                                    else if (alInactivatedMDS.Contains((int)row2["MDSID"])) 
                                    { 
                                    } 
                                    else if (row2["RecordType"].ToString() == "D")
                                    {
                                        // The discharge row is kept so its R4 can be compared with
                                        // the span begin date.
                                        drDischarge = row2;
                                        if ((int)row2["xMDSPrimaryReasonID"] == 7
                                            || (int)row2["xMDSPrimaryReasonID"] == 8)
                                        {
                                            // Discharge reasons other than 7 and 8 leave
                                            // bIsDischargeTracking false, so no new span is
                                            // detected.
                                            bIsDischargeTracking = true;
                                        }
                                        // Only the first active discharge in table order is
                                        // examined.
                                        break;
                                    }
                                }

                                if (bIsDischargeTracking)
                                {
                                    //if discharge occured before the begin of the new medicare span then bNewMedicareSpan = true
                                    if (drDischarge != null && dtMedicareBeginDate > (DateTime)drDischarge["R4"])
                                    {
                                        // Example: a discharge with R4 Mar 1 and a span beginning
                                        // Mar 20 set this flag, so the first rebuilt row is
                                        // labelled a 5 Day even for a reentry.
                                        bNewMedicareSpan = true;
                                    }
                                }
                            }

                            // Rows that match neither test leave drLast null, and the scan moves
                            // on to the next row.
                            if (drLast != null)
                            {
                                break;
                            }
                        }
                    }

                    if (drLast != null)
                    {
                        // After a reason 9 row, VELLABEX restarts from that row's A4A when A4A is set;
                        // otherwise the begin date found earlier is kept.
                        if ((int)drLast["xMDSPrimaryReasonID"] == 9)
                        {
                            try
                            {
                                dtVELLABEXBeginDate = (DateTime)drLast["A4A"];
                            }
                            catch
                            {
                            }
                            // A reason 9 row makes the first generated row a return rather than a
                            // 5 Day, unless a new span was found above.
                            bReentry = true;
                            bStartVELLABEX = true;
                        }
                        else if ((int)drLast["xMDSPrimaryReasonID"] == 7 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate)
                        {
                            //discharge tracking
                            bStartVELLABEX = true;
                            // A reason 7 row counts as a reentry only when its R4 is before the
                            // begin date. Otherwise the chain resumes after its type.
                            bReentry = true;
                        }
                        else if (((int)drLast["xMDSPrimaryReasonID"] == 1 && (int)drLast["xMDSAssessmentTypeID"] == 0)
                                || ((int)drLast["xMDSPrimaryReasonID"] == 8 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate)
                                || ((int)drLast["xMDSPrimaryReasonID"] == 6 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate))
                        {
                            // A reason 1 row with type 0, or a reason 6 or 8 row whose R4 is
                            // before the begin date, starts a fresh chain labelled 5 Day.
                            bStartVELLABEX = true;
                            bReentry = false;
                        }
                    }
                    else
                    {
                        // With no prior VELLABEX row, the chain starts from the beginning.
                        bStartVELLABEX = true;
                    }
                }

                // If none of the cases above matched, bStartVELLABEX is still false, and the
                // generator resumes after drLast's type instead of starting over.
                GenerateVELLABEXAssessments(drLast, dtVELLABEXBeginDate, dtMedicareBeginDate, dtMedicareEndDate, bStartVELLABEX, bReentry, bNewMedicareSpan);

                //schedule has been generated from the begin date.  end of schedule is the 
                //latest MDS sheduled date.
                DateTime dtLastScheduleDate = DateTime.MinValue;

                // The newest MDSScheduleDate among active rows marks how far stored assessments
                // already reach. Only census entries after it trigger a rebuild.
                foreach (DataRow row in ds.Tables["MDS"].Rows)
                {
                    if (row["Parent"] != DBNull.Value
                        && alInactivatedMDS.Contains((int)row["Parent"]))
                    {
                    }
                    else if (alInactivatedMDS.Contains((int)row["MDSID"])) 
                    { 
                    } 
                    else if (row["MDSScheduleDate"] != DBNull.Value && (DateTime)(row["MDSScheduleDate"]) > dtLastScheduleDate)
                    {
                        // Only MDSScheduleDate is compared here. A row with a null schedule date
                        // does not move the mark.
                        dtLastScheduleDate = (DateTime)(row["MDSScheduleDate"]);
                    }
                }


                //now we check for census activity and check if the schedule shoud be 
                //updated completely
                DataTable dttemp = null;

                // The census rebuild runs only when the facility flag is exactly 1, census rows
                // exist, and the first census row is later than that date.
                if (ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] != DBNull.Value
                    && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] == 1
                    && ds.Tables["CensusActivity"].Rows.Count > 0
                    && (DateTime)ds.Tables["CensusActivity"].Rows[0]["CensusDate"] > dtLastScheduleDate)
                {
                    // Census rows are walked from the last index down to 0. For each row, Rows[i +
                    // 1] is the one handled just before it; for the last index, reading it throws
                    // and the MDS table is searched instead.
                    for (int i = ds.Tables["CensusActivity"].Rows.Count - 1; i >= 0; i--)
                    {
                        // Each pass handles one census row and keeps the rows generated so far
                        // that fall before its date.
                        DataRow drCensus = ds.Tables["CensusActivity"].Rows[i];
                        // Copy then Clear leaves an empty table with the same schema, ready to
                        // receive the rows being kept.
                        dttemp = dt.Copy();
                        // Copy then Clear leaves an empty table with dt's columns. It is rebuilt
                        // for every census row.
                        dttemp.Clear();
                        // AcceptChanges commits the cleared state, so the table holds no pending
                        // deletions before rows are imported.
                        dttemp.AcceptChanges();

                        //recalculate the schedule when census data has been entered
                        if (((DateTime)drCensus["CensusDate"]).Date > dtLastScheduleDate.Date)
                        {
                            foreach (DataRow r in dt.Rows)
                            {
                                // Only generated rows whose ARD falls before the census date
                                // survive. Later rows are rebuilt below.
                                if (((DateTime)r["ARD"]).Date < ((DateTime)drCensus["CensusDate"]).Date)
                                {
                                    // ImportRow copies the row's values into dttemp. The original
                                    // row in dt is not moved.
                                    dttemp.ImportRow(r);
                                }
                            }
                            // dt is replaced by a new table instance. The grid is rebound from the
                            // final table at the end of this method.
                            dt = dttemp.Copy();
                            // The surviving rows are committed in the new dt, so the later
                            // Rows.Add calls start from a clean state.
                            dt.AcceptChanges();
                            // dttemp is emptied after its rows have been copied into dt.
                            dttemp.Clear();

                            if (dt.Rows.Count > 0)
                            {
                                // The last surviving row becomes drLast, so the chain can continue
                                // after it.
                                drLast = dt.Rows[dt.Rows.Count - 1];
                            }

                            //done with the deleting, now let's add new stuff
                            if ((int)drCensus["xSpanID"] == 9
                                || (int)drCensus["xSpanID"] == 1)
                            {
                                // drAfter is the event that follows this census entry, either the
                                // next census row or an MDS row.
                                DataRow drAfter = null;
                                bool bAfter = false;

                                //need to find out what the next record is
                                try
                                {
                                    drAfter = ds.Tables["CensusActivity"].Rows[i + 1];
                                    // bAfter records whether drAfter is a census row. Census rows
                                    // are tested on their discharge reason, MDS rows on their
                                    // primary reason.
                                    bAfter = true;
                                }
                                catch
                                {
                                    // The fallback takes the first active MDS row in table order
                                    // with a positive primary reason.
                                    foreach (DataRow row in ds.Tables["MDS"].Rows)
                                    {
                                        if (row["Parent"] != DBNull.Value
                                            && alInactivatedMDS.Contains((int)row["Parent"]))
                                        {
                                        }
                                        else if (alInactivatedMDS.Contains((int)row["MDSID"])) 
                                        { 
                                        } 
                                        else if (row["xMDSPrimaryReasonID"] != DBNull.Value && (int)row["xMDSPrimaryReasonID"] > 0)
                                        {
                                            drAfter = row;
                                            break;
                                        }
                                    }
                                }

                                //if this is a readmission or another reentry, or the medicare span 
                                //begins on or after the census date, then recalc VELLABEX part of schedule
                                if ((bAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != DBNull.Value && (int)drAfter["xMDSDischargeReasonID"] > 4)
                                    || (!bAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] > 5)
                                    || dtMedicareBeginDate >= (DateTime)drCensus["CensusDate"])
                                {
                                    // Starting the chain makes the generator ignore drLast and
                                    // begin at the first type again.
                                    bStartVELLABEX = true;

                                    if ((bAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != DBNull.Value && (int)drAfter["xMDSDischargeReasonID"] == 5)
                                        || (!bAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] > 6))
                                    {
                                        // Reentry is set for a following census row with discharge
                                        // reason 5, or a following MDS row with a reason above 6.
                                        bReentry = true;
                                    }
                                    else
                                    {
                                        bReentry = false;
                                    }

                                    // Clearing drLast does not affect the generator, because
                                    // bStartVELLABEX is true here and it reads drLast only when
                                    // the chain is off.
                                    drLast = null;

                                    // A span that begins strictly after the census day makes the
                                    // rebuilt first row a 5 Day.
                                    if (dtMedicareBeginDate.Date > ((DateTime)drCensus["CensusDate"]).Date)
                                    {
                                        // Once set, the flag stays true for the rest of this
                                        // refresh.
                                        bNewMedicareSpan = true;
                                    }
                                }

                                // The rebuild reuses the same VELLABEX begin date. Only the start,
                                // reentry and new-span flags change.
                                GenerateVELLABEXAssessments(drLast, dtVELLABEXBeginDate, dtMedicareBeginDate, dtMedicareEndDate, bStartVELLABEX, bReentry, bNewMedicareSpan);

                            }

                        }
                    }
                }

                // The VELLABEX summary shows dt's first row, which is the first row appended, not
                // necessarily the earliest ARD.
                if (dt.Rows.Count > 0)
                {
                    // A permission value below DisplayOnly shows the value; anything else shows a
                    // mask.
                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "VELLABEX Type", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // Each label asks CheckAccess separately, so a user may see the type but
                        // not the dates.
                        lblVELLABEXType.Text = dt.Rows[0]["AssessmentType"].ToString();
                    }
                    else
                    {
                        lblVELLABEXType.Text = "********";
                    }

                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "VELLABEX Submit By", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // The submission date is cast from the row, which every VELLABEX row sets.
                        lblVELLABEXSubmitBy.Text = ((DateTime)dt.Rows[0]["SubmissionDate"]).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        lblVELLABEXSubmitBy.Text = "********";
                    }

                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "VELLABEX Complete By", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // The complete-by label shows R2B, which the merge pass later compares as
                        // text to find labels that need updating.
                        lblVELLABEXCompleteBy.Text = ((DateTime)dt.Rows[0]["R2B"]).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        lblVELLABEXCompleteBy.Text = "********";
                    }
                }
            }

            #region OBRA

            //OBRA
            int iLastIndex = dt.Rows.Count;
            // iLastIndex, set just above, holds the row count the VELLABEX part left in dt. The
            // OBRA labels are filled only when dt grows past it, and they read the row at that
            // index.
            DateTime dtOBRABeginDate = DateTime.MinValue;
            // Stays MinValue when no full assessment is found. The annual cap is then counted from
            // that value.
            DateTime dtLastComp = DateTime.MinValue;
            bool bStartOBRA = false;

            try
            {
                // As with VELLABEX, only a typed OBRA date sets bStartOBRA; otherwise the episode's
                // stored date is the fallback.
                dtOBRABeginDate = DateTime.Parse(dtpOBRABeginDate.Text);
                // With a typed OBRA date, the chain starts with an admission from that date.
                bStartOBRA = true;
            }
            catch
            {
                try
                {
                    // The first Episode row supplies the stored OBRA date. A missing row or null
                    // value leaves MinValue.
                    dtOBRABeginDate = (DateTime)(ds.Tables["Episode"].Rows[0]["MDSOBRABeginDate"]);
                }
                catch
                {
                }
            }

            // Every OBRA interval and ARD setting must be present and non-zero, or no OBRA rows
            // are built.
            if (ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmission"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmission"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnualARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnualARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmissionARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmissionARD"] == 0
                || ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterlyARD"] == DBNull.Value
                || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterlyARD"] == 0)
            {
                // No OBRA rows are built. The VELLABEX rows already in dt are still shown.
                bOBRAError = true;
                s += "MDS admission, annual, quarterly values must be set in facility requirements to generate OBRA schedule.  OBRA schedule will not be generated.\n";
            }
            else if (dtOBRABeginDate == DateTime.MinValue && !bOBRAError)
            {
                // This is reported only when every OBRA setting passed.
                bOBRAError = true;
                s += "No OBRA begin date found.  Please enter OBRA begin date.\n";
            }
            else if (!bOBRAError)
            {
                // drLast is reset so the VELLABEX result does not carry over into the OBRA search.
                drLast = null;
                // bQuarterly records that the OBRA drLast is a reason 5 or 10 row found before any
                // full assessment.
                bool bQuarterly = false;
                // Counts reason 5 rows met before the scan stops. It is passed to the generator to
                // decide when the annual is due.
                int iQuarterly = 0;
                // Set when a reason 9 row finds that the first discharge row has reason 7.
                bool bReturnAnticipated = false;

                //find the completion date of the last full assessment
                foreach (DataRow row in ds.Tables["MDS"].Rows)
                {
                    if (row["Parent"] != DBNull.Value
                        && alInactivatedMDS.Contains((int)row["Parent"]))
                    {
                    }
                    else if (alInactivatedMDS.Contains((int)row["MDSID"]))
                    {
                    }
                    else if ((int)row["xMDSPrimaryReasonID"] == 1
                        || (int)row["xMDSPrimaryReasonID"] == 2
                        || (int)row["xMDSPrimaryReasonID"] == 3
                        || (int)row["xMDSPrimaryReasonID"] == 4)
                    {
                        try
                        {
                            // VB2 is preferred. A null VB2 throws on the cast, and R2B is used
                            // instead.
                            dtLastComp = (DateTime)row["VB2"];
                        }
                        catch
                        {
                            dtLastComp = (DateTime)row["R2B"];
                        }
                        // Example: if the first full assessment has VB2 Feb 3 and R2B Jan 28,
                        // dtLastComp is Feb 3. Only that first row in table order is used.
                        break;
                    }
                }

                //find the last OBRA assessment entered
                foreach (DataRow row in ds.Tables["MDS"].Rows)
                {
                    if (row["Parent"] != DBNull.Value
                        && alInactivatedMDS.Contains((int)row["Parent"]))
                    {
                    }
                    else if (alInactivatedMDS.Contains((int)row["MDSID"]))
                    {
                    }
                    else
                    {
                        if ((int)row["xMDSPrimaryReasonID"] == 1
                            || (int)row["xMDSPrimaryReasonID"] == 2
                            || (int)row["xMDSPrimaryReasonID"] == 3
                            || (int)row["xMDSPrimaryReasonID"] == 4
                            || (int)row["xMDSPrimaryReasonID"] == 6
                            || (int)row["xMDSPrimaryReasonID"] == 8)
                        {
                            // A full assessment only becomes drLast when no quarterly or earlier
                            // candidate was seen. The scan ends here either way.
                            if (!bQuarterly && drLast == null)
                            {
                                drLast = row;
                            }
                            break;
                        }

                        // A reason 9 row counts as the last OBRA row only when the first discharge
                        // row is not reason 7.
                        if ((int)row["xMDSPrimaryReasonID"] == 9 && !bQuarterly)
                        {
                            // The discharge search scans the whole MDS table and stops at the
                            // first active discharge row.
                            foreach (DataRow row2 in ds.Tables["MDS"].Rows)
                            {
                                if (row2["Parent"] != DBNull.Value
                                    && alInactivatedMDS.Contains((int)row2["Parent"]))
                                {
                                }
                                else if (alInactivatedMDS.Contains((int)row2["MDSID"]))
                                {
                                }
                                else if (row2["RecordType"].ToString() == "D")
                                {
                                    // Only a reason 7 discharge marks a return as anticipated.
                                    // Other discharge reasons let the reason 9 row become drLast.
                                    if ((int)row2["xMDSPrimaryReasonID"] == 7)
                                    {
                                        bReturnAnticipated = true;
                                    }
                                    break;
                                }
                            }

                            if (!bReturnAnticipated)
                            {
                                drLast = row;
                                // Restarting after a reentry discards the quarterlies counted so
                                // far.
                                iQuarterly = 0;
                                break;
                            }
                        }

                        if ((int)row["xMDSPrimaryReasonID"] == 7 && !bReturnAnticipated && !bQuarterly)
                        {
                            // A reason 7 row becomes drLast only when no quarterly came first and
                            // no anticipated return was found.
                            drLast = row;
                            break;
                        }

                        // Quarterlies seen before the first full assessment are counted, and the
                        // first of them becomes drLast.
                        if ((int)row["xMDSPrimaryReasonID"] == 5)
                        {
                            if (drLast == null)
                            {
                                drLast = row;
                                bQuarterly = true;
                            }
                            // Every reason 5 row met before the scan stops is counted, including
                            // those after drLast was set.
                            iQuarterly++;
                        }

                        if ((int)row["xMDSPrimaryReasonID"] == 10 && drLast == null)
                        {
                            // A reason 10 row is handled like the first quarterly, but it is not
                            // counted.
                            drLast = row;
                            bQuarterly = true;
                        }
                    }
                }

                if (drLast == null)
                {
                    // With nothing found, OBRA starts fresh with an admission from
                    // dtOBRABeginDate.
                    bStartOBRA = true;
                }

                // A reason 6 or 8 row whose R4 falls before the OBRA begin date restarts OBRA from
                // that begin date.
                if (drLast != null
                    && (((int)drLast["xMDSPrimaryReasonID"] == 6 && drLast["R4"] != DBNull.Value && (DateTime)drLast["R4"] < dtOBRABeginDate)
                    || ((int)drLast["xMDSPrimaryReasonID"] == 8 && drLast["R4"] != DBNull.Value && (DateTime)drLast["R4"] < dtOBRABeginDate)))
                {
                    // Clearing drLast here is required because the generator reads it in the
                    // quarterly test, even after an admission has been produced.
                    drLast = null;
                    bStartOBRA = true;
                }

                // The day count starts at zero for the first generator call. Census passes may
                // change it later.
                int iTotalDays = 0;
                // Rows are appended after the VELLABEX rows, so iLastIndex points at the first
                // OBRA row at this point.
                GenerateOBRAAssessments(drLast, iTotalDays, bStartOBRA, dtOBRABeginDate, dtLastComp, iQuarterly);

                DateTime dtLastScheduleDate = DateTime.MinValue;
                // The quarterly count from stored rows is kept so each census pass can recount
                // from the same base.
                int iQuarterlyTemp = iQuarterly;

                foreach (DataRow row in ds.Tables["MDS"].Rows)
                {
                    if (row["Parent"] != DBNull.Value
                        && alInactivatedMDS.Contains((int)row["Parent"]))
                    {
                    }
                    else if (alInactivatedMDS.Contains((int)row["MDSID"]))
                    {
                    }
                    else if (row["MDSScheduleDate"] != DBNull.Value && (DateTime)(row["MDSScheduleDate"]) > dtLastScheduleDate)
                    {
                        // This repeats the VELLABEX scan, because the OBRA part may run when the
                        // VELLABEX part was skipped by an error.
                        dtLastScheduleDate = (DateTime)(row["MDSScheduleDate"]);
                    }
                }

                DataTable dttemp = null;

                if (ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] != DBNull.Value
                    && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] == 1
                    && ds.Tables["CensusActivity"].Rows.Count > 0
                    && (DateTime)ds.Tables["CensusActivity"].Rows[0]["CensusDate"] > dtLastScheduleDate)
                {
                    for (int i = ds.Tables["CensusActivity"].Rows.Count - 1; i >= 0; i--)
                    {
                        // Census rows are taken from the last index down to 0, as in the VELLABEX
                        // pass.
                        DataRow drCensus = ds.Tables["CensusActivity"].Rows[i];
                        dttemp = dt.Copy();
                        dttemp.Clear();
                        dttemp.AcceptChanges();

                        if (((DateTime)drCensus["CensusDate"]).Date > dtLastScheduleDate.Date)
                        {
                            //re-add anything before change date
                            foreach (DataRow r in dt.Rows)
                            {
                                //assessments shoud be left, but not ones that were autoscheduled
                                if (((DateTime)r["ARD"]).Date < ((DateTime)drCensus["CensusDate"]).Date
                                    || (r["xMDSAssessmentTypeID"] != DBNull.Value && (int)r["xMDSAssessmentTypeID"] > 0))
                                {
                                    // Unlike the VELLABEX pass, every VELLABEX row (positive type)
                                    // is kept whatever its ARD, so only OBRA rows on or after the
                                    // census date are dropped.
                                    dttemp.ImportRow(r);
                                }
                            }
                            dt = dttemp.Copy();
                            dt.AcceptChanges();
                            dttemp.Clear();

                            // Each census pass recounts from the stored rows' total rather than
                            // carrying on from the previous pass.
                            iQuarterly = iQuarterlyTemp;

                            // The surviving generated rows add their quarterlies to the count, and
                            // any full assessment resets it to 0.
                            foreach (DataRow r in dt.Rows)
                            {
                                // Example: a stored count of 1 with surviving generated rows
                                // quarterly, admission, quarterly gives 2, then 0, then 1.
                                if (r["xMDSPrimaryReasonID"] != DBNull.Value && (int)r["xMDSPrimaryReasonID"] == 5)
                                {
                                    iQuarterly++;
                                }

                                if (r["xMDSPrimaryReasonID"] != DBNull.Value && ((int)r["xMDSPrimaryReasonID"] == 1 || (int)r["xMDSPrimaryReasonID"] == 2 || (int)r["xMDSPrimaryReasonID"] == 3 || (int)r["xMDSPrimaryReasonID"] == 4))
                                {
                                    iQuarterly = 0;
                                }
                            }

                            DataRow drReentry = null;
                            bool bFound = false;
                            bool bReentry2 = false;
                            // Walks back from the newest surviving generated OBRA row, skipping
                            // reason 7, to find where the chain continues.
                            for (int k = dt.Rows.Count - 1; k >= 0; k--)
                            {
                                // A null or zero assessment type marks an OBRA row. Reason 7 rows
                                // are passed over.
                                if ((dt.Rows[k]["xMDSAssessmentTypeID"] == DBNull.Value || (int)dt.Rows[k]["xMDSAssessmentTypeID"] == 0)
                                    && dt.Rows[k]["xMDSPrimaryReasonID"] != DBNull.Value
                                    && (int)dt.Rows[k]["xMDSPrimaryReasonID"] != 7)
                                {
                                    if ((int)dt.Rows[k]["xMDSPrimaryReasonID"] == 9)
                                    {

                                        // bReentry2 tells the fallback search below that the walk
                                        // stopped at a reentry row.
                                        bReentry2 = true;


                                        try
                                        {
                                            // When k is 0, reading k - 1 throws. The catch then
                                            // keeps that reentry row as drReentry and stops the
                                            // walk.
                                            if ((int)dt.Rows[k - 1]["xMDSPrimaryReasonID"] == 7
                                                || ((int)dt.Rows[k - 1]["xMDSPrimaryReasonID"] != 6
                                                && (int)dt.Rows[k - 1]["xMDSPrimaryReasonID"] != 8))
                                            {
                                                // When the preceding row is reason 7, or is neither
                                                // 6 nor 8, the walk goes further back to the newest
                                                // row that is not reason 6, 7, 8 or 9.
                                                for (int m = k - 1; m >= 0; m--)
                                                {
                                                    if ((dt.Rows[m]["xMDSAssessmentTypeID"] == DBNull.Value || (int)dt.Rows[m]["xMDSAssessmentTypeID"] == 0)
                                                        && dt.Rows[m]["xMDSPrimaryReasonID"] != DBNull.Value
                                                        && (int)dt.Rows[m]["xMDSPrimaryReasonID"] != 6
                                                        && (int)dt.Rows[m]["xMDSPrimaryReasonID"] != 7
                                                        && (int)dt.Rows[m]["xMDSPrimaryReasonID"] != 8
                                                        && (int)dt.Rows[m]["xMDSPrimaryReasonID"] != 9)
                                                    {
                                                        drLast = dt.Rows[m];
                                                        bFound = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When the preceding row is reason 6 or 8, the
                                                // reentry row itself becomes drLast with no
                                                // quarterlies counted.
                                                drLast = dt.Rows[k];
                                                iQuarterly = 0;
                                                bFound = true;
                                                break;
                                            }
                                        }
                                        catch
                                        {
                                            // The walk ends without setting bFound, so the
                                            // fallback search below still runs.
                                            drReentry = dt.Rows[k];
                                            break;
                                        }

                                    }
                                    else
                                    {
                                        // Any other qualifying OBRA row ends the walk as drLast.
                                        drLast = dt.Rows[k];
                                        bFound = true;
                                        break;
                                    }
                                }
                            }

                            // When no generated row qualifies, the stored MDS rows are searched in
                            // table order for the last care assessment.
                            if (!bFound)
                            {
                                //we need to go back into MDS for last CARE asssessment reason 
                                //since the above algorithm didn't find anything    

                                foreach (DataRow row in ds.Tables["MDS"].Rows)
                                {
                                    if (row["Parent"] != DBNull.Value
                                        && alInactivatedMDS.Contains((int)row["Parent"]))
                                    {
                                    }
                                    else if (alInactivatedMDS.Contains((int)row["MDSID"])) 
                                    { 
                                    } 
                                    else
                                    {
                                        if (bReentry2 || (int)row["xMDSPrimaryReasonID"] == 9)
                                        {
                                            if (row["xMDSPrimaryReasonID"] != DBNull.Value 
                                                && ((int)row["xMDSPrimaryReasonID"] == 7
                                                || ((int)row["xMDSPrimaryReasonID"] != 6
                                                && (int)row["xMDSPrimaryReasonID"] != 8)))
                                            {
                                                bReentry2 = false;
                                            }
                                            else if ((int)row["xMDSPrimaryReasonID"] == 9)
                                            {
                                                drReentry = row;
                                                bReentry2 = true;
                                            }
                                            else
                                            {
                                                // A reason 6 or 8 row met while a reentry is pending
                                                // makes drReentry the continuation point, and the
                                                // quarterly count is cleared.
                                                drLast = drReentry;
                                                iQuarterly = 0;
                                                break;
                                            }
                                        }

                                        // Otherwise the first active row with a positive reason
                                        // other than 7 or 9 becomes drLast.
                                        if (row["xMDSPrimaryReasonID"] != DBNull.Value
                                            && (int)row["xMDSPrimaryReasonID"] != 7
                                            && (int)row["xMDSPrimaryReasonID"] != 9
                                            && (int)row["xMDSPrimaryReasonID"] > 0)
                                        {
                                            drLast = row;
                                            break;
                                        }
                                    }
                                }
                            }


                            //now let's generate the stuff using the census activity
                            if ((int)drCensus["xSpanID"] == 100 || (int)drCensus["xSpanID"] == 4)
                            {
                                // Census discharges with a reason above 4 add a discharge tracking
                                // row. Reason 5 gives primary reason 7 and leaves drLast
                                // unchanged. Other reasons give primary reason 6 and make the row
                                // drLast, and its "D" record type then stops OBRA generation.
                                if (drCensus["xMDSDischargeReasonID"] != DBNull.Value 
                                    && (int)drCensus["xMDSDischargeReasonID"] > 4)
                                {
                                    // Discharge reasons 4 and below add no row. Nothing else is
                                    // generated for a discharge census entry.
                                    DataRow dr = dt.NewRow();
                                    if ((int)drCensus["xMDSDischargeReasonID"] == 5)
                                    {
                                        dr["xMDSPrimaryReasonID"] = 7;
                                    }
                                    else
                                    {
                                        dr["xMDSPrimaryReasonID"] = 6;
                                        drLast = dr;
                                    }

                                    dr["RecordType"] = "D";
                                    dr["AssessmentType"] = "Discharge Tracking";
                                    dr["ARD"] = (DateTime)drCensus["CensusDate"];
                                    // Worked example: a census date of Mar 10 gives R2B Mar 17 and
                                    // submission Apr 9.
                                    dr["R2B"] = ((DateTime)drCensus["CensusDate"]).AddDays(7);
                                    dr["SubmissionDate"] = ((DateTime)drCensus["CensusDate"]).AddDays(31);

                                    // The tracking row is appended after the kept rows, so it can
                                    // become the last row of dt.
                                    dt.Rows.Add(dr);
                                    // Resetting the day count lets a later restart cover a full
                                    // year again.
                                    iTotalDays = 0;
                                }
                            }
                            else if ((int)drCensus["xSpanID"] == 9
                                || (int)drCensus["xSpanID"] == 1)
                            {
                                DataRow drAfter = null;
                                bool bAfter = false;

                                //need to find out what the next record is
                                try
                                {
                                    // The following census row is Rows[i + 1] because the loop
                                    // runs from the last index down.
                                    drAfter = ds.Tables["CensusActivity"].Rows[i + 1];
                                    bAfter = true;
                                }
                                catch
                                {
                                    // The fallback takes the first active MDS row in table order
                                    // with a positive primary reason.
                                    foreach (DataRow row in ds.Tables["MDS"].Rows)
                                    {
                                        if (row["Parent"] != DBNull.Value
                                            && alInactivatedMDS.Contains((int)row["Parent"]))
                                        {
                                        }
                                        else if (alInactivatedMDS.Contains((int)row["MDSID"])) 
                                        { 
                                        } 
                                        else if (row["xMDSPrimaryReasonID"] != DBNull.Value && (int)row["xMDSPrimaryReasonID"] > 0)
                                        {
                                            drAfter = row;
                                            break;
                                        }
                                    }
                                }

                                // An admission or return followed by discharge reason 5, or by a
                                // reason 7 MDS row, adds a reentry tracking row. The chain is not
                                // restarted.
                                if ((bAfter && drAfter != null 
                                    && drAfter["xMDSDischargeReasonID"] != DBNull.Value 
                                    && (int)drAfter["xMDSDischargeReasonID"] == 5)
                                        || (!bAfter && drAfter != null 
                                        && (int)drAfter["xMDSPrimaryReasonID"] == 7))
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["xMDSPrimaryReasonID"] = 9;
                                    dr["AssessmentType"] = "Reentry Tracking";
                                    // Reentry tracking rows use the same 7 and 31 day offsets as
                                    // discharge tracking rows.
                                    dr["ARD"] = (DateTime)drCensus["CensusDate"];
                                    dr["R2B"] = ((DateTime)drCensus["CensusDate"]).AddDays(7);
                                    dr["SubmissionDate"] = ((DateTime)drCensus["CensusDate"]).AddDays(31);

                                    dt.Rows.Add(dr);
                                    // The count is reset so the generator call below can again
                                    // cover up to 367 days.
                                    iTotalDays = 0;

                                }
                                else if ((bAfter && drAfter != null 
                                    && drAfter["xMDSDischargeReasonID"] != DBNull.Value 
                                    && (int)drAfter["xMDSDischargeReasonID"] > 5)
                                    || (bAfter && drAfter != null 
                                    && (drAfter["xMDSDischargeReasonID"] == DBNull.Value
                                    || (int)drAfter["xMDSDischargeReasonID"] == 0))
                                    || (!bAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] != 7))
                                {
                                    // Any other following event restarts OBRA from the census date
                                    // with no quarterlies counted.
                                    drLast = null;
                                    bStartOBRA = true;
                                    iQuarterly = 0;
                                    dtOBRABeginDate = (DateTime)drCensus["CensusDate"];

                                }

                                // This runs for every admission or return census row. In the
                                // reentry case, drLast and bStartOBRA keep the values found above.
                                GenerateOBRAAssessments(drLast, iTotalDays, bStartOBRA, dtOBRABeginDate, dtLastComp, iQuarterly);
                            }
                        }
                    }
                }

                // The OBRA labels are filled only when at least one row was added after
                // iLastIndex.
                if (dt.Rows.Count > iLastIndex)
                {
                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "OBRA Type", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // Each OBRA label asks CheckAccess separately, as the VELLABEX labels do.
                        lblOBRAType.Text = dt.Rows[iLastIndex]["AssessmentType"].ToString();
                    }
                    else
                    {
                        lblOBRAType.Text = "********";
                    }

                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "OBRA Submit By", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // The submission date is cast from the row. Generated OBRA and tracking
                        // rows all set it.
                        lblOBRASubmitBy.Text = ((DateTime)dt.Rows[iLastIndex]["SubmissionDate"]).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        lblOBRASubmitBy.Text = "********";
                    }

                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Schedule", "OBRA Complete By", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) < (int)SecurityContext.Access.Disable)
                    {
                        // R2B is shown as the complete-by date and is compared as text during
                        // merging.
                        lblOBRACompleteBy.Text = ((DateTime)dt.Rows[iLastIndex]["R2B"]).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        lblOBRACompleteBy.Text = "********";
                    }
                }

            }
            #endregion

            // The grid is unbound before the merge pass changes dates in dt, and is rebound to one
            // of the new views at the end.
            dgSchedule.DataSource = null;

            int iMergeDays = 0;

            try
            {
                // When MDSMerge is null or absent, the cast throws and the value stays 0. With
                // ARDs sorted, ARD + 0 is never greater than the next ARD, so nothing merges.
                iMergeDays = (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSMerge"];
            }
            catch
            {
            }


            // This table has no xMDSAssessmentTypeID or A4A columns, so merged rows do not carry
            // them.
            DataTable dtTempSchedule = new DataTable("Schedule");
            // The table is named "Schedule" so ts2's column styles apply to the merged view.
            dtTempSchedule.Columns.Add("AssessmentType", typeof(String));
            dtTempSchedule.Columns.Add("ARD", typeof(DateTime));
            dtTempSchedule.Columns.Add("GraceDays", typeof(DateTime));
            dtTempSchedule.Columns.Add("SubmissionDate", typeof(DateTime));
            dtTempSchedule.Columns.Add("xMDSPrimaryReasonID", typeof(Int32));
            dtTempSchedule.Columns.Add("R2B", typeof(DateTime));
            dtTempSchedule.Columns.Add("VB2", typeof(DateTime));
            dtTempSchedule.Columns.Add("VB4", typeof(DateTime));
            dtTempSchedule.Columns.Add("RecordType", typeof(String));

            // drCurrent and drNext are neighbours in ARD order. drSchedule is the output row built
            // from them.
            DataRow drCurrent = null;
            DataRow drNext = null;
            DataRow drSchedule = null;
            // This copy is taken before merging shifts any dates. The unmerged view therefore
            // shows the dates as generated.
            DataTable dtTempSchedule2 = dt.Copy();
            // Merging walks rows in ARD order and compares each row only with the one right after
            // it.
            DataView dv = new DataView(dt, "", "ARD", DataViewRowState.CurrentRows);

            // Each pass writes one output row, so n rows with k merges give n - k rows. For
            // example, 5 rows with 2 merges give 3.
            for (int i = 0; i < dv.Count; i++)
            {
                bool bMerge = false;

                drCurrent = dv[i].Row;
                try
                {
                    // Past the last row, dv throws and drNext becomes null, which rules out a
                    // merge.
                    drNext = dv[i + 1].Row;
                }
                catch
                {
                    drNext = null;
                }

                // NewRow takes dtTempSchedule's columns. The row is filled below and added at the
                // end of the pass.
                drSchedule = dtTempSchedule.NewRow();
                // Two rows merge when the next ARD is strictly less than iMergeDays after the
                // current one, at least one is an OBRA row, and neither has a primary reason of 6
                // or above. For example, with 5 days, Jan 5 merges with Jan 9 but not with Jan 10.
                if (drNext != null
                    && ((DateTime)drCurrent["ARD"]).AddDays(Convert.ToDouble(iMergeDays)) > (DateTime)drNext["ARD"]
                    && (drCurrent["xMDSPrimaryReasonID"] != DBNull.Value || drNext["xMDSPrimaryReasonID"] != DBNull.Value)
                    && (drNext["xMDSPrimaryReasonID"] == DBNull.Value
                    || (int)drNext["xMDSPrimaryReasonID"] < 6)
                    && (drCurrent["xMDSPrimaryReasonID"] == DBNull.Value ||
                    ((int)drCurrent["xMDSPrimaryReasonID"] < 6)))
                {
                    // bMerge is read after this block to choose how VB2 and VB4 are set.
                    bMerge = true;
                    // Example: a 14 Day VELLABEX row followed by a quarterly gives "Medicare 14
                    // Day/Quarterly Assessment".
                    drSchedule["AssessmentType"] = drCurrent["AssessmentType"].ToString() + "/" + drNext["AssessmentType"].ToString();
                    // The next row is absorbed into this one, so it is skipped.
                    i++;

                    // When the summary labels were pointing at the absorbed row, they are moved to
                    // the earlier row's dates.
                    if (((DateTime)drNext["R2B"]).ToString("MM/dd/yyyy") == this.lblOBRACompleteBy.Text)
                    {
                        // The dates are compared as formatted text, so a label masked with
                        // asterisks never matches and stays masked.
                        lblOBRACompleteBy.Text = ((DateTime)drCurrent["R2B"]).ToString("MM/dd/yyyy");
                        lblOBRASubmitBy.Text = ((DateTime)drCurrent["SubmissionDate"]).ToString("MM/dd/yyyy");
                    }
                    else if (((DateTime)drNext["R2B"]).ToString("MM/dd/yyyy") == this.lblVELLABEXCompleteBy.Text)
                    {
                        // Only one label pair is updated. The OBRA test is made first.
                        lblVELLABEXCompleteBy.Text = ((DateTime)drCurrent["R2B"]).ToString("MM/dd/yyyy");
                        lblVELLABEXSubmitBy.Text = ((DateTime)drCurrent["SubmissionDate"]).ToString("MM/dd/yyyy");
                    }

                    DataRow drTemp = null;

                    //take the newer date and adjust dates of previous quarterly and annuals                
                    if (drNext["xMDSPrimaryReasonID"] != DBNull.Value 
                        && ((int)drNext["xMDSPrimaryReasonID"] == 1 || (int)drNext["xMDSPrimaryReasonID"] == 2
                        || (int)drNext["xMDSPrimaryReasonID"] == 5))
                    {

                        // If the absorbed row is an admission, annual or quarterly, every later
                        // admission, annual or quarterly is moved earlier by the gap between the
                        // two merged rows.
                        for (int j = i + 1; j < dv.Count; j++)
                        {
                            // VELLABEX rows have a null primary reason, so the cast throws and the row
                            // is left unchanged.
                            try
                            {
                                drTemp = dv[j].Row;

                                // Later admissions, annuals and quarterlies are shifted. Discharge
                                // and reentry tracking rows keep their dates.
                                if ((int)drTemp["xMDSPrimaryReasonID"] == 1
                                    || (int)drTemp["xMDSPrimaryReasonID"] == 2
                                    || (int)drTemp["xMDSPrimaryReasonID"] == 5)
                                {
                                    // This changes rows in dt itself, so the later rows in dv pick
                                    // up the shifted dates when they are reached.
                                    drTemp["R2B"] = ((DateTime)drTemp["R2B"]).AddDays(-((DateTime)drNext["R2B"]).Subtract((DateTime)drCurrent["R2B"]).Days);
                                    // Each date shifts by its own gap. Example: if the absorbed
                                    // row's ARD was 3 days after the current ARD, each later
                                    // quarterly's ARD moves 3 days earlier.
                                    drTemp["ARD"] = ((DateTime)drTemp["ARD"]).AddDays(-((DateTime)drNext["ARD"]).Subtract((DateTime)drCurrent["ARD"]).Days);
                                    drTemp["SubmissionDate"] = ((DateTime)drTemp["SubmissionDate"]).AddDays(-((DateTime)drNext["SubmissionDate"]).Subtract((DateTime)drCurrent["SubmissionDate"]).Days);

                                    if ((int)drTemp["xMDSPrimaryReasonID"] == 1
                                        || (int)drTemp["xMDSPrimaryReasonID"] == 2)
                                    {
                                        // For admissions and annuals, VB2 and VB4 are rebuilt from
                                        // the shifted ARD at 14 and then 7 days.
                                        drTemp["VB2"] = ((DateTime)drTemp["ARD"]).AddDays(14);
                                        drTemp["VB4"] = ((DateTime)drTemp["VB2"]).AddDays(7);
                                    }
                                }
                            }
                            catch
                            {
                            }



                        }
                    }
                }
                else
                {
                    // An unmerged row keeps its own type text unchanged.
                    bMerge = false;
                    drSchedule["AssessmentType"] = drCurrent["AssessmentType"];
                }

                // A merged row takes the earlier row's ARD, grace, submission, reason and R2B, so
                // the merged entry is due on the earlier dates.
                drSchedule["ARD"] = drCurrent["ARD"];
                drSchedule["GraceDays"] = drCurrent["GraceDays"];
                drSchedule["SubmissionDate"] = drCurrent["SubmissionDate"];
                drSchedule["xMDSPrimaryReasonID"] = drCurrent["xMDSPrimaryReasonID"];
                drSchedule["R2B"] = drCurrent["R2B"];
                // For a merged admission, its own VB2 is kept. Otherwise VB2 is recalculated as
                // the merged ARD + 14 days, and VB4 as VB2 + 7 days.
                if (drNext != null && drNext["VB2"] != DBNull.Value && bMerge)
                {
                    if ((int)drNext["xMDSPrimaryReasonID"] == 1)
                    {
                        // A merged admission keeps its own VB2, which counts from its begin date
                        // rather than from the ARD.
                        drSchedule["VB2"] = drNext["VB2"];
                    }
                    else
                    {
                        // Example: a merged ARD of Apr 10 gives VB2 Apr 24 and VB4 May 1.
                        drSchedule["VB2"] = ((DateTime)drSchedule["ARD"]).AddDays(14);
                    }
                }
                else
                {
                    // An unmerged row, or a merge whose next row has no VB2, keeps the current
                    // row's VB2.
                    drSchedule["VB2"] = drCurrent["VB2"];
                }
                if (drNext != null && drNext["VB4"] != DBNull.Value && bMerge)
                {
                    // VB4 follows the VB2 chosen above by 7 days.
                    drSchedule["VB4"] = ((DateTime)drSchedule["VB2"]).AddDays(7);
                }
                else
                {
                    // An unmerged row keeps its own VB4.
                    drSchedule["VB4"] = drCurrent["VB4"];
                }
                // RecordType comes from the earlier row, so a merged row is marked "D" only if
                // that row was a discharge.
                drSchedule["RecordType"] = drCurrent["RecordType"];

                // The output table is not sorted itself. The DataView below orders it by ARD.
                dtTempSchedule.Rows.Add(drSchedule);
            }

            // The checkbox only chooses which prepared table is shown. Both are always built.
            if (chkMerge.Checked)
            {
                // The DataView sorted by ARD shows rows in date order, whatever order they were
                // appended to the table.
                dgSchedule.DataSource = new DataView(dtTempSchedule, "", "ARD", DataViewRowState.CurrentRows);
            }
            else
            {
                // The unmerged view shows the copy taken before merging, with each row's own
                // generated dates.
                dgSchedule.DataSource = new DataView(dtTempSchedule2, "", "ARD", DataViewRowState.CurrentRows);
            }
  
            // All configuration messages are collected in one string and shown together after the
            // grid is bound.
            if (bError || bOBRAError)
            {
                // One message box lists every configuration problem found in both halves.
                MessageBox.Show(s);
            }
        }

        /// <summary>
        /// Display online help.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the merging topic of the local help file.
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "VELLABEX_Schedule.htm#Merging");
        }


	}
}
