/*
 * Runs a modal quick-entry dialog that records up to ten service charge lines for one episode
 * within a billing batch. The caller calls Initialize, which copies the episode and batch context
 * into public fields, loads the group defaults from the server, binds the group and clinician
 * lists, sets the service date and builds ten ServiceQuickControl rows through BuildEntry. The
 * rows live in htControls, keyed 0 to 9, and every handler reaches them by that index. Changing
 * the group resets each row's service, changing the header date pushes that date to every row, and
 * each row's quantity event recomputes the totals. Save runs IsValid, then sends each row that has
 * minutes to the server one call at a time, and leaves the result in Saved for the caller.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using Velreto.Client.Common;
using Velreto.Client.Census;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for frmServiceEntry.
	/// </summary>
	public class frmServiceEntry : System.Windows.Forms.Form
	{
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.TextBox txtSearch;
		private Velreto.Client.Common.VelretoButton btnSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtResidentName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtEpisodeNum;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cmbServiceGroup;
		private System.Windows.Forms.CheckBox chkRestorative;
		private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtNotes;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Data.DataSet dsDefaults;
		private Velreto.Client.Common.VelretoButton btnHelp;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.Label label11;
		public Velreto.Client.Common.DateTimePickerCustom dtpcMServiceDate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkAssessment;
		private System.Windows.Forms.CheckBox chkConcurrent;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label12;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Initialize reads the first ServiceChargeBatchSingle row of this batch dataset for the
        /// default date, clinician, service and notes.
        /// </summary>
        public DataSet dsBatch;
		/// <summary>
		/// A value of zero or less makes IsValid stop at "Episode required" before any row is
		/// checked. btnSearch_Click replaces it.
		/// </summary>
		public int EpisodeID;
		public string ResidentName;
		public string EpisodeNumber;
		/// <summary>
		/// IsValid reads EpisodeBegin.Value, so it must hold a value by the time a row with minutes
		/// is validated. A null EpisodeEnd leaves the episode without an end.
		/// </summary>
		public SqlDateTime EpisodeBegin;
		public SqlDateTime EpisodeEnd;
		/// <summary>
		/// Only 1 checks chkRestorative. After a save it holds 1 or 0 from the checkbox.
		/// </summary>
		public int Restorative;
		public bool FacilityAssessment;
		/// <summary>
		/// Supplies the Service table used for the group list and for each row's own service list.
		/// </summary>
		private DataSet dsService;
		/// <summary>
		/// -1 means nothing was sent. It stays that way when the dialog is cancelled.
		/// </summary>
		public int Saved=-1;
		/// <summary>
		/// Gates cmbServiceGroup_SelectedIndexChanged so that binding and preselecting groups
		/// during Initialize do not touch rows.
		/// </summary>
		private bool Initialized = false;
        /// <summary>
        /// Written into every detail row sent by btnSave_Click.
        /// </summary>
        private int BatchID;
		/// <summary>
		/// Maps int keys 0 to 9 to the row controls. Lookups by any other key return null.
		/// </summary>
		private Hashtable htControls = new Hashtable();
		/// <summary>
		/// Set in Initialize and passed to each row by BuildEntry. After a save it holds the date
		/// of the last line sent.
		/// </summary>
		public DateTime ServiceDate;
		/// <summary>
		/// An empty string selects the batch default date. Any other value must parse with
		/// Convert.ToDateTime.
		/// </summary>
		private string dateAdd;
		/// <summary>
		/// Reset to 0 by Initialize. Set from chkConcurrent for each line saved.
		/// </summary>
		public int Concurrent = 0;

		/// <summary>
		/// Only the controls are built here. Initialize must run before the dialog is used, because
		/// it creates dsDefaults and the rows in htControls.
		/// </summary>
		public frmServiceEntry()
		{
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceEntry));
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtResidentName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEpisodeNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbServiceGroup = new Velreto.Client.Common.CustomComboBox();
            this.chkRestorative = new System.Windows.Forms.CheckBox();
            this.lblService = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpcMServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label4 = new System.Windows.Forms.Label();
            this.chkAssessment = new System.Windows.Forms.CheckBox();
            this.chkConcurrent = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(530, 513);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(19, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(232, 20);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSearch.Icon = "search_16";
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(257, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnSearch.ReadOnlyDisabled = false;
            this.btnSearch.Size = new System.Drawing.Size(75, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Resident Name";
            // 
            // txtResidentName
            // 
            this.txtResidentName.Location = new System.Drawing.Point(19, 57);
            this.txtResidentName.Name = "txtResidentName";
            this.txtResidentName.ReadOnly = true;
            this.txtResidentName.Size = new System.Drawing.Size(232, 20);
            this.txtResidentName.TabIndex = 24;
            this.txtResidentName.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(254, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Episode #";
            // 
            // txtEpisodeNum
            // 
            this.txtEpisodeNum.Location = new System.Drawing.Point(257, 57);
            this.txtEpisodeNum.Name = "txtEpisodeNum";
            this.txtEpisodeNum.ReadOnly = true;
            this.txtEpisodeNum.Size = new System.Drawing.Size(160, 20);
            this.txtEpisodeNum.TabIndex = 25;
            this.txtEpisodeNum.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "Service Group";
            // 
            // cmbServiceGroup
            // 
            this.cmbServiceGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceGroup.Location = new System.Drawing.Point(19, 99);
            this.cmbServiceGroup.Name = "cmbServiceGroup";
            this.cmbServiceGroup.Size = new System.Drawing.Size(232, 21);
            this.cmbServiceGroup.TabIndex = 6;
            this.cmbServiceGroup.SelectedIndexChanged += new System.EventHandler(this.cmbServiceGroup_SelectedIndexChanged);
            // 
            // chkRestorative
            // 
            this.chkRestorative.Location = new System.Drawing.Point(423, 50);
            this.chkRestorative.Name = "chkRestorative";
            this.chkRestorative.Size = new System.Drawing.Size(88, 16);
            this.chkRestorative.TabIndex = 3;
            this.chkRestorative.Text = "Restorative";
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(16, 128);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(43, 13);
            this.lblService.TabIndex = 9;
            this.lblService.Text = "Service";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(206, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Quantity";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Minutes";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(490, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Service Date";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(160, 388);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Total:";
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point(278, 388);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(66, 16);
            this.lblMinutes.TabIndex = 17;
            this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(206, 388);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(66, 16);
            this.lblQuantity.TabIndex = 16;
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 416);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(16, 435);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(594, 72);
            this.txtNotes.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(444, 513);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(512, 50);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 32);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmbClinician
            // 
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Location = new System.Drawing.Point(257, 99);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(192, 21);
            this.cmbClinician.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(254, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.TabIndex = 27;
            this.label11.Text = "Clinician";
            // 
            // dtpcMServiceDate
            // 
            this.dtpcMServiceDate.Location = new System.Drawing.Point(413, 12);
            this.dtpcMServiceDate.LowCalendar = ((byte)(0));
            this.dtpcMServiceDate.MonthOnly = false;
            this.dtpcMServiceDate.Name = "dtpcMServiceDate";
            this.dtpcMServiceDate.Size = new System.Drawing.Size(128, 24);
            this.dtpcMServiceDate.TabIndex = 2;
            this.dtpcMServiceDate.DateChanged += new System.EventHandler(this.dtpcMServiceDate_DateChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(338, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "Service Date";
            // 
            // chkAssessment
            // 
            this.chkAssessment.AutoSize = true;
            this.chkAssessment.Location = new System.Drawing.Point(456, 101);
            this.chkAssessment.Name = "chkAssessment";
            this.chkAssessment.Size = new System.Drawing.Size(100, 17);
            this.chkAssessment.TabIndex = 8;
            this.chkAssessment.Text = "CR Assessment";
            this.chkAssessment.UseVisualStyleBackColor = true;
            // 
            // chkConcurrent
            // 
            this.chkConcurrent.Location = new System.Drawing.Point(423, 72);
            this.chkConcurrent.Name = "chkConcurrent";
            this.chkConcurrent.Size = new System.Drawing.Size(88, 16);
            this.chkConcurrent.TabIndex = 4;
            this.chkConcurrent.Text = "Concurrent\r\n";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(350, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Modifier";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(420, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Modifier";
            // 
            // frmServiceEntry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(622, 551);
            this.ControlBox = false;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkConcurrent);
            this.Controls.Add(this.chkAssessment);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpcMServiceDate);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbClinician);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.chkRestorative);
            this.Controls.Add(this.cmbServiceGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEpisodeNum);
            this.Controls.Add(this.txtResidentName);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmServiceEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Entry";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// dsAdd is optional in effect. When its ServiceChargeDetailSingle table has a first row,
		/// that row's ClinicianID overrides the batch default clinician, and any failure to read it
		/// is ignored.
		/// </summary>
		public void Initialize(int EpisodeID, string ResidentName, string EpisodeNumber, SqlDateTime EpisodeBegin, SqlDateTime EpisodeEnd, System.Data.DataSet dsBatch, 
			int Restorative, bool FacilityAssessment, DataSet dsService, int BatchID, string dateAdd, DataSet dsAdd)
		{
		    // Initialized stays false until the rows are built, so setting the group list and the
		    // default group below does not make cmbServiceGroup_SelectedIndexChanged reset rows
		    // that do not exist yet.
		    Initialized = false;
			this.dsBatch = dsBatch;
			this.EpisodeID = EpisodeID;
			this.ResidentName = ResidentName;
			this.EpisodeNumber = EpisodeNumber;
			this.EpisodeBegin = EpisodeBegin;
			this.EpisodeEnd = EpisodeEnd;
			this.Restorative = Restorative;
			this.FacilityAssessment = FacilityAssessment;
			this.dsService = dsService;
			this.BatchID = BatchID;
			this.dateAdd = dateAdd;
			Concurrent = 0;
			// Any value other than 1, including 0 or negative values, leaves the box unchecked.
			if (this.Restorative == 1)
				chkRestorative.Checked = true;
			else
				chkRestorative.Checked = false;
			chkConcurrent.Checked = false;
			// The CR Assessment box starts from the caller's flag, while Concurrent always starts
			// cleared.
			chkAssessment.Checked = this.FacilityAssessment;

			// The server call returns the ServiceGroupDefault table, keyed by the current security
			// context. BuildEntry and the group handler filter that table by ServiceGroupID.
			Velreto.Server.Maintenance serverMaintenance = new Velreto.Server.Maintenance();

			//Get the lists of defaults 
			dsDefaults = serverMaintenance.ServiceGroupDefaultSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
			txtResidentName.Text = this.ResidentName;
			txtEpisodeNum.Text = this.EpisodeNumber;

			// Only these filtered Service rows are offered as groups, sorted by name. ServiceID
			// becomes the group id read back through SelectedValue.
			DataView dv = new DataView(dsService.Tables["Service"], "ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0", "ServiceIDName", DataViewRowState.CurrentRows);
			// Binding the data source can raise SelectedIndexChanged, which is ignored while
			// Initialized is false.
			cmbServiceGroup.DataSource = dv;
			cmbServiceGroup.ValueMember = "ServiceID";
			cmbServiceGroup.DisplayMember="ServiceIDName";

			DataRow dr = null;
			// This assumes the batch dataset holds at least one row.
			dr = dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0];

			// An empty dateAdd means no date was picked on the calling form, so the batch default
			// service date is used.
			if (dateAdd == "")	// if none passed in, use batch default
				ServiceDate = Convert.ToDateTime(dr["DefaultServiceDate"]);
			else	// else use selected date from form
				ServiceDate = Convert.ToDateTime(dateAdd);

			// This can raise DateChanged before any rows exist. dtpcMServiceDate_DateChanged
			// guards against that with the htControls count.
			dtpcMServiceDate.Text = ServiceDate.ToString("MM/dd/yyyy");

			// Lists only the clinicians of the user's org unit, sorted by ActiveStatus descending,
			// then by name. btnSave_Click treats the item at index 0 as no clinician.
			DataView dv1 = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], 
				"OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),
				"ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbClinician.DataSource = dv1;
			cmbClinician.ValueMember="ClinicianID";
			cmbClinician.DisplayMember = "ClinicianName";
			// A missing or DBNull default clinician makes the cast throw. The exception is
			// swallowed, and the list keeps its current selection.
			try{cmbClinician.SelectedValue = (int)dr["DefaultClinicianID"];}catch{}

			// if passed add date and clinician come from there instead of batch defaults
			try{cmbClinician.SelectedValue = (int)dsAdd.Tables["ServiceChargeDetailSingle"].Rows[0]["ClinicianID"];}catch{}

			// The default service preselects its parent group. Because Initialized is still false,
			// this does not trigger a row reset.
			if ((int)dr["DefaultServiceID"] > 0) 
				// Get Group in which the default is found
				try
				{
					// The default service row's ParentID is the group to select. When no row
					// matches, the group list is left as it is.
					DataRow[] drs = dsService.Tables["Service"].Select("ServiceID=" + dr["DefaultServiceID"].ToString(),"", DataViewRowState.CurrentRows);
					if (drs.GetLength(0) > 0)
					{
						cmbServiceGroup.SelectedValue = (int)drs[0]["ParentID"];
					}
				}
				catch{}
			// The batch default notes are shared by every line saved from this dialog.
			txtNotes.Text = dr["DefaultNotes"].ToString();

			// This runs after the group is chosen, so the new rows start with that group's
			// defaults.
			BuildEntry();
			// Reset so that a cancel after this point reports -1 to the caller, even when the form
			// object is reused.
			Saved = -1;
		    Initialized = true;
		}

		/// <summary>
		/// Rebuilds the ten row controls from scratch. Each row is placed under the Service header,
		/// given the dataset, group, default service and current ServiceDate, and wired to
		/// UpdateQuantity.
		/// </summary>
		public void BuildEntry()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Rows from an earlier Initialize are removed first. Keys must stay the ints 0 to 9,
			// because every loop below looks rows up by index.
			foreach (object entry in htControls.Keys)
			{
				this.Controls.Remove((ServiceQuickControl)htControls[entry]);
			}
			htControls.Clear();

			// Default to no defaults
			int GroupID = 0;
			int ServiceID = 0;
			// A null or missing selection makes the cast throw, which leaves GroupID at 0.
			try{GroupID = (int)cmbServiceGroup.SelectedValue;}catch{}

			// Sorting by ServiceName makes dv[i] the i-th default in name order. This matches the
			// order used by cmbServiceGroup_SelectedIndexChanged.
			DataView dv = new DataView(dsDefaults.Tables["ServiceGroupDefault"],
			"ServiceGroupID=" + GroupID.ToString(), "ServiceName", DataViewRowState.CurrentRows);

			// Rows start 4 px below the bottom of the Service header label.
			int Top = lblService.Top + lblService.Height + 4;

			int tabIndex = 9;

			for (int i=0;i<10;i++)
			{
				ServiceQuickControl se = new ServiceQuickControl();
				// Rows stack under the Service header with a 2 px gap. At a row height of 24, row
				// 3 sits at Top + 78.
				se.Location = new Point(lblService.Left, Top + (se.Height+2) * i);
				// With no group, ServiceID stays 0, meaning no default. With a group, row i gets
				// the i-th default by name. Rows past the last default get -1; for example, a
				// group with 3 defaults fills rows 0 to 2, and rows 3 to 9 get -1.
				if (GroupID > 0)
				{
					ServiceID = -1;
					try{ServiceID = (int)dv[i]["ServiceID"];}catch{}
				}
				se.Initialize(dsService,GroupID,ServiceID,ServiceDate.ToString("MM/dd/yyy"));
				// Each row reports quantity changes here, so the totals follow every edit.
				se.OnUpdateQuantity += new ServiceQuickControl.UpdateQuantityEventHandler(UpdateQuantity);
				this.Controls.Add(se);
			  
				se.TabIndex = tabIndex+1;
				// The key is the loop index, which gives the 0 to 9 keys every other loop relies
				// on.
				htControls.Add(i, se);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// A confirmed cancel closes the dialog without touching Saved, so the caller still sees
		/// -1.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				Close();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// The typed text goes to FormClientSearch, and its SearchContext carries the chosen
			// episode back.
			FormClientSearch formClientSearch = new FormClientSearch(txtSearch.Text, true);
			// The search dialog opens only when building the search from the typed text has not
			// already produced an episode.
			if (formClientSearch.SearchContext.EpisodeID == 0)
			{
				formClientSearch.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				formClientSearch.ShowDialog(this);
			}
			// Only a positive EpisodeID replaces the current episode. Cancelling the search keeps
			// the current one.
			if (formClientSearch.SearchContext.EpisodeID > 0)
			{
				EpisodeID = formClientSearch.SearchContext.EpisodeID;
				txtEpisodeNum.Text = formClientSearch.SearchContext.EpisodeNumber;
				// The name shown and the name kept in ResidentName use the same "Last , First"
				// form.
				txtResidentName.Text = formClientSearch.SearchContext.LastName + " , " + formClientSearch.SearchContext.FirstName;
				EpisodeNumber = formClientSearch.SearchContext.EpisodeNumber;
				ResidentName = formClientSearch.SearchContext.LastName + " , " + formClientSearch.SearchContext.FirstName;
				EpisodeBegin = formClientSearch.SearchContext.EpisodeBegin;
				EpisodeEnd = formClientSearch.SearchContext.EpisodeEnd;
				// The search box is cleared only after a successful pick, so failed text stays
				// there for editing.
				txtSearch.Text = "";
			}
		}

		/// <summary>
		/// Applies a newly chosen group to the existing rows. It does nothing until Initialize has
		/// finished.
		/// </summary>
		private void cmbServiceGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				this.Cursor= System.Windows.Forms.Cursors.WaitCursor;
				int GroupID = 0;
				int ServiceID = 0;
				// No selection leaves GroupID at 0, which resets every row with no default
				// service.
				try{GroupID = (int)cmbServiceGroup.SelectedValue;}catch{}

				DataView dv = new DataView(dsDefaults.Tables["ServiceGroupDefault"],
					"ServiceGroupID=" + GroupID.ToString(), "ServiceName", DataViewRowState.CurrentRows);

				// The existing rows are reset rather than rebuilt, using the same default rule as
				// BuildEntry.
				for (int i=0;i<10;i++)
				{
					// With no group, ServiceID keeps its starting 0 for every row. With a group,
					// it is set again on each pass, so a row without a default gets -1.
					if (GroupID > 0)
					{
						ServiceID = -1;
						try{ServiceID = (int)dv[i]["ServiceID"];}catch{}
					}
					((ServiceQuickControl)htControls[i]).ResetService(dsService, GroupID, ServiceID);
				}
				this.Cursor= System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Returns true only when an episode is set, no row reports an error, and the user accepts
		/// every out-of-episode warning.
		/// </summary>
		private bool IsValid()
		{
			StringBuilder sb = new StringBuilder();

			// Rows are checked only once an episode is set. Each row's message is appended, and
			// all of them are shown together.
			if (EpisodeID <= 0)
				sb.AppendLine("Episode required");
			else
			for(int i=0;i<10;i++)
			{
				ServiceQuickControl se = (ServiceQuickControl)htControls[i];
				// Rows are numbered from 1 in their messages. An empty string means the row
				// passed.
				string err = se.IsValid(i+1);
				if (err.Length == 0)
				{
					// Only rows with minutes count as entries. The date check runs only on rows
					// that passed their own validation.
					if (se.txtMinutes.Text.Length > 0)
					{
						// The lower bound allows one day of slack. With a begin of 03/10 00:00, a
						// date of 03/09 passes and 03/08 warns. A null EpisodeEnd leaves the
						// episode open, with no upper bound. Answering No cancels the whole save.
						if (DateTime.Compare(EpisodeBegin.Value.AddDays(-1), DateTime.Parse(se.dtpcServiceDate.Text) ) > 0 || 
							(!(EpisodeEnd.IsNull) && DateTime.Compare(EpisodeEnd.Value, DateTime.Parse(se.dtpcServiceDate.Text)) < 0)) 
						{
							// Warning if date is outside of Episode
							if(MessageBox.Show("Warning: The service date is outside of the Resident’s Episode. Would you like to proceed?",
								"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
								return false;
						}
					}
				}
				// An empty err adds nothing, so sb only grows when an error or the missing episode
				// is found.
				sb.Append(err);
			}

			// Every collected message is shown in one box, and the save does not proceed.
			if (sb.Length > 0) 
			{
				MessageBox.Show(sb.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Recomputes both totals across all ten rows on every change, counting only rows with
		/// minutes. For example, rows holding 2 and 30 and 1 and 15 show totals of 3 and 45.
		/// </summary>
		private void UpdateQuantity(object sender, System.EventArgs e)
		{
			int totalQuantity = 0;
			int totalMinutes = 0;

			for(int i=0;i<10;i++)
			{
				ServiceQuickControl se = (ServiceQuickControl)htControls[i];
				// Rows without minutes are left out of the totals. A quantity or minutes value
				// that does not parse is skipped rather than failing.
				if (se.txtMinutes.Text.Length > 0)
				{
					try{totalQuantity = totalQuantity + Convert.ToInt32(se.txtQuantity.Text);}
					catch{}
					try{totalMinutes = totalMinutes + Convert.ToInt32(se.txtMinutes.Text);}
					catch{}
				}

			}
			// The labels always show full sums, never running deltas.
			lblMinutes.Text = totalMinutes.ToString();
			lblQuantity.Text = totalQuantity.ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				this.Cursor= System.Windows.Forms.Cursors.WaitCursor;

				//Build dataset of details
				DataSet dsDetail = new DataSet("DetailDS");
				// The schema is built once per save, and the same table is reused for every line
				// sent.
				DataTable dtDetail = new DataTable("DetailRecord");
				dtDetail.Columns.Add(new DataColumn("ServiceChargeDetailID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("BatchID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("EpisodeID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("ServiceDate", typeof(System.DateTime)));
				dtDetail.Columns.Add(new DataColumn("ServiceTime", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("ServiceID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Description", typeof(System.String)));
				dtDetail.Columns.Add(new DataColumn("Quantity", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Amount", typeof(System.Decimal)));
				dtDetail.Columns.Add(new DataColumn("OverrideInsuranceID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("OverrideLOC", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Diagnosis1", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Diagnosis2", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("RecordStatus", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("ClinicianID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Notes", typeof(System.String))); 
				dtDetail.Columns.Add(new DataColumn("DiagDesc1", typeof(System.String)));
				dtDetail.Columns.Add(new DataColumn("DiagDesc2", typeof(System.String)));
				dtDetail.Columns.Add(new DataColumn("UserName", typeof(System.String)));
				dtDetail.Columns.Add(new DataColumn("OverRideUser", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("xHCPCSModifierID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Restorative", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("CRFlag", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("EMRScheduleID", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("EMRScheduleDate", typeof(System.DateTime)));
				dtDetail.Columns.Add(new DataColumn("ApptFlag", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("xHCPCSModifierID2", typeof(System.Int32)));
				dtDetail.Columns.Add(new DataColumn("Concurrent", typeof(System.Int32)));
				dsDetail.Tables.Add(dtDetail);
		
				// Each filled row goes to the server in its own call. A failed or refused line
				// does not stop the loop, and lines already sent stay saved. This local shadows
				// the field, so the caller only sees the result of the last line sent.
				int Saved = 0;
				for(int i=0;i<10;i++)
				{
					ServiceQuickControl se = (ServiceQuickControl)htControls[i];
					if (se.txtMinutes.Text.Length > 0)
					{
						// The table is cleared each time, so every call carries exactly one row,
						// and Rows[0] below is that row.
						dsDetail.Tables["DetailRecord"].Clear();
						DataRow drDetail = dsDetail.Tables["DetailRecord"].NewRow();
						
						drDetail["ServiceChargeDetailID"] = 0;
						drDetail["BatchID"] = BatchID;
						drDetail["EpisodeID"] = EpisodeID;
						// After saving, the public ServiceDate, Restorative, FacilityAssessment
						// and Concurrent fields hold the values of the last line sent.
						ServiceDate = DateTime.Parse(se.dtpcServiceDate.Text);
						drDetail["ServiceDate"] = DateTime.Parse(se.dtpcServiceDate.Text);
						// These conversions depend on the row's own IsValid having accepted the
						// minutes and quantity text.
						drDetail["ServiceTime"] = Convert.ToInt32(se.txtMinutes.Text);
						drDetail["ServiceID"] = se.cmbService.SelectedValue;
						drDetail["Quantity"] = Convert.ToInt32(se.txtQuantity.Text);
						drDetail["Amount"] = 0;
						// Both modifier values are cast straight from each row's combo boxes.
						drDetail["xHCPCSModifierID"] = (int)se.cmbModifier.SelectedValue;
						// The header checkboxes apply to every line. Their values are also copied
						// to the public fields for the caller.
						drDetail["Restorative"] = chkRestorative.Checked?1:0;
						Restorative = chkRestorative.Checked?1:0;
						drDetail["CRFlag"] = chkAssessment.Checked?1:0;
						FacilityAssessment = chkAssessment.Checked;
						drDetail["Concurrent"] = chkConcurrent.Checked?1:0;
						Concurrent = chkConcurrent.Checked?1:0;
						drDetail["EMRScheduleID"] = System.DBNull.Value;
						drDetail["EMRScheduleDate"] = DateTime.MinValue;
						drDetail["ApptFlag"] = System.DBNull.Value;
						drDetail["OverrideInsuranceID"] = -1;
						drDetail["OverrideLOC"] = -1;
						drDetail["Diagnosis1"] = 0;
						drDetail["Diagnosis2"] = 0;
						drDetail["RecordStatus"] = 0;
						// Index 0, like no selection, is sent as -1.
						if (cmbClinician.SelectedIndex > 0)
							drDetail["ClinicianID"] = (int)cmbClinician.SelectedValue ;
						else
							drDetail["ClinicianID"] = -1 ;
						drDetail["Notes"] = txtNotes.Text ;
						drDetail["DiagDesc1"] = "";
						drDetail["DiagDesc2"] = "";
						// The user name comes from the cached security context, like the key
						// passed to the server.
						drDetail["UserName"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
						drDetail["OverRideUser"] = 0;
						drDetail["xHCPCSModifierID2"] = (int)se.cmbModifier2.SelectedValue;

						dsDetail.Tables["DetailRecord"].Rows.Add(drDetail);
						Saved = 0;
						CommonFunctions.TZProcessDataSet(dsDetail, "server", "server");
						Velreto.Server.Billing serverDetail = new Velreto.Server.Billing();
						Saved = serverDetail.ServiceChargeDetailUpdate(dsDetail, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						// After this message the loop goes on to the next row. Later lines may
						// still be sent and return their own codes.
						if (Saved == -3)
							MessageBox.Show("This batch is no longer valid for adding items.");
						else if (Saved == -2)
						{
							// -2 means another user holds the batch. Taking control resends the
							// same row with OverRideUser set to 1. Declining leaves this line
							// unsaved.
							if(MessageBox.Show("Another User has control of this batch. Would you like to take control?", 
								"Service Charge Batch",	MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
							{
								dsDetail.Tables["DetailRecord"].Rows[0]["OverRideUser"] = 1;
								Saved = serverDetail.ServiceChargeDetailUpdate(dsDetail, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
							}
						}
					}
				}
				// This is 0 when no row had minutes. The dialog closes whatever the server
				// returned.
				this.Saved = Saved;
				// Closing here also covers the case where the last server result was an error
				// code.
				this.Cursor= System.Windows.Forms.Cursors.Default;
				Close();
			}
		}

		/// <summary>
		/// Opens the compiled help file at the quick entry topic's Restorative anchor.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,"help/6NHelp.chm", System.Windows.Forms.HelpNavigator.Topic, "Quick_Entry_of_Batch_Details.htm#Restorative");
		}

		/// <summary>
		/// Also fires when Initialize sets the picker text. On the first Initialize no rows exist
		/// yet, and on a later one the old rows get the date before BuildEntry replaces them.
		/// </summary>
		private void dtpcMServiceDate_DateChanged(object sender, System.EventArgs e)
		{
			// The picker date is pushed to all ten rows, overriding dates chosen per row.
			if (htControls.Count > 0)
				for(int i=0;i<10;i++)
				{
					((ServiceQuickControl)htControls[i]).ResetServiceDate(dtpcMServiceDate.Text);
				}
		}

	} // End class
} // End namespace
