/*
 * Lets a user browse, add, edit and delete care-plan meetings one calendar day at a time. Reload
 * fetches every meeting for the organisation unit into ds, shifts the times to facility time,
 * marks the meeting dates on the calendar and rebinds the contact combo. PopulateDateClick copies
 * the selected day's meetings into dt in time order and sets RowIndex and the page arrows.
 * PopulateUI then fills the form from dt at RowIndex and rebuilds the clinician and resident
 * tables that the attendee picker edits and Save sends. A successful Save, Cancel and Delete each
 * run Reload, SetDateSelected and PopulateDateClick in that order, and bResetRowIndex decides
 * whether the first meeting or a given meeting ends up selected. bEditMode and DisableUI keep the
 * form read-only except while adding or editing.
 */
#define TRACE

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Data;

using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.CarePlan
{
    public class PanelMeetingSetup : Velreto.Client.Common.CustomUserControl
    {


		#region Declarations
		/// <summary>
		/// The day whose meetings are listed. PopulateDateClick compares only its date part.
		/// </summary>
		private System.DateTime dtSelectedDateTime;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtLocation;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.CustomComboBox cmbAMPM;
		private System.Windows.Forms.TextBox txtTime;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.CustomComboBox cmbMeetingContact;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtNotes;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label label7;
        /// <summary>
        /// Holds the full server result, including the CPMeeting, CPClinicians, CPResidents and
        /// attendee tables. Each Reload replaces it.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Holds dtClinicians as its only table. This is the set Save sends, and Save adds a
        /// residents copy to it for the call.
        /// </summary>
        private DataSet dsClinicians = new DataSet("CPMeetingClinicians");
        private DataTable dtClinicians = new DataTable("CPMeetingClinicians");
        /// <summary>
        /// Holds dtResidents, the residents of the meeting being shown or edited.
        /// </summary>
        private DataSet dsResidents = new DataSet("CPMeetingResidents");
        private DataTable dtResidents = new DataTable("CPMeetingResidents");
		private System.Windows.Forms.Label lblSelectedMeeting;
		private System.Windows.Forms.Label lblMeetingPage;
		private Velreto.Client.Common.VelretoButton btnPrev;
		private Velreto.Client.Common.VelretoButton btnNext;
		private System.Windows.Forms.Label lblFirstPage;
		private System.Windows.Forms.Label lblLastPage;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// The selected day's meetings, sorted by time. RowIndex points into it.
		/// </summary>
		private DataTable dt;
		private DataRow drSelected;
		/// <summary>
		/// 0-based position in dt. It is -1 when the selected day has no meetings.
		/// </summary>
		private int RowIndex = 0;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// ID of the shown meeting. It is 0 when none is shown or a new meeting is being added, and
		/// Edit and Delete act only when it is above 0.
		/// </summary>
		private int MeetingID;
		private DataView dvMeetingContacts;
		/// <summary>
		/// True makes PopulateDateClick start at the first meeting. False keeps RowIndex, or moves
		/// it to a given meeting ID.
		/// </summary>
		private bool bResetRowIndex = true;
		/// <summary>
		/// True only between Add or Edit and the following Save or Cancel.
		/// </summary>
		private bool bEditMode;
		private Velreto.Client.Common.VelretoButton btnClinicians;
		private System.Windows.Forms.TextBox tbxClinicians;
		private Velreto.Client.Common.VelretoButton btnResidents;
		private System.Windows.Forms.TextBox tbxResidents;
		private System.Windows.Forms.Label label8;
		private Velreto.Client.Common.CalendarControl ctrlCalendar;
        /// <summary>
        /// The view that PopulateClinicians reads. It is built over a filtered copy of ds in
        /// PopulateUI, or over the picker's table after a pick.
        /// </summary>
        private DataView dvMeetingClinicians;
		private DataView dvMeetingResidents;
		#endregion

		#region Constructors
		public PanelMeetingSetup()
		{
			InitializeComponent();
			
			// cmb list items	
			cmbAMPM.Items.Add("");
			// The blank first item lets ClearUI and cmbAMPM_Leave tell "not chosen" apart from AM.
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		
		/// <summary>
		/// Lays out the calendar and the meeting navigation strip at the top and the meeting fields
		/// inside groupBox1. Edit and Delete start disabled until PopulateDateClick finds a
		/// meeting.
		/// </summary>
		private void InitializeComponent()
		{
			btnEdit = new Velreto.Client.Common.VelretoButton();
			btnDelete = new Velreto.Client.Common.VelretoButton();
			btnAdd = new Velreto.Client.Common.VelretoButton();
			label7 = new System.Windows.Forms.Label();
			btnCancel = new Velreto.Client.Common.VelretoButton();
			btnSave = new Velreto.Client.Common.VelretoButton();
			txtNotes = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			cmbMeetingContact = new Velreto.Client.Common.CustomComboBox();
			label5 = new System.Windows.Forms.Label();
			cmbAMPM = new Velreto.Client.Common.CustomComboBox();
			txtTime = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			dtpcDate = new Velreto.Client.Common.DateTimePickerCustom();
			txtLocation = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			txtTitle = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			lblSelectedMeeting = new System.Windows.Forms.Label();
			lblMeetingPage = new System.Windows.Forms.Label();
			btnPrev = new Velreto.Client.Common.VelretoButton();
			btnNext = new Velreto.Client.Common.VelretoButton();
			lblFirstPage = new System.Windows.Forms.Label();
			lblLastPage = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			btnResidents = new Velreto.Client.Common.VelretoButton();
			tbxResidents = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			btnClinicians = new Velreto.Client.Common.VelretoButton();
			tbxClinicians = new System.Windows.Forms.TextBox();
			ctrlCalendar = new Velreto.Client.Common.CalendarControl();
			groupBox1.SuspendLayout();
			SuspendLayout();
			
			btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnEdit.Enabled = false;
			btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnEdit.Icon = "edit_16";
			btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnEdit.Location = new System.Drawing.Point(591, 220);
			btnEdit.Name = "btnEdit";
			btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			btnEdit.Size = new System.Drawing.Size(75, 26);
			btnEdit.TabIndex = 3;
			btnEdit.Text = "Edit";
			btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnEdit.UseVisualStyleBackColor = false;
			btnEdit.Click += new System.EventHandler(btnEdit_Click);
			
			btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnDelete.Enabled = false;
			btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnDelete.Icon = "del_16";
			btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnDelete.Location = new System.Drawing.Point(672, 220);
			btnDelete.Name = "btnDelete";
			btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			btnDelete.Size = new System.Drawing.Size(75, 26);
			btnDelete.TabIndex = 4;
			btnDelete.Text = "Delete";
			btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnDelete.UseVisualStyleBackColor = false;
			btnDelete.Click += new System.EventHandler(btnDelete_Click);
			
			btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnAdd.Icon = "add_16";
			btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnAdd.Location = new System.Drawing.Point(510, 220);
			btnAdd.Name = "btnAdd";
			btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			btnAdd.Size = new System.Drawing.Size(75, 26);
			btnAdd.TabIndex = 5;
			btnAdd.Text = "Add";
			btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnAdd.UseVisualStyleBackColor = false;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			
			label7.Location = new System.Drawing.Point(384, 16);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(100, 16);
			label7.TabIndex = 15;
			label7.Text = "Clinicians";
			
			btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnCancel.Icon = "cancel_24";
			btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnCancel.Location = new System.Drawing.Point(696, 303);
			btnCancel.Name = "btnCancel";
			btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			btnCancel.Size = new System.Drawing.Size(80, 32);
			btnCancel.TabIndex = 10;
			btnCancel.Text = "Cancel";
			btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			
			btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnSave.Icon = "save_24";
			btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSave.Location = new System.Drawing.Point(610, 303);
			btnSave.Name = "btnSave";
			btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			btnSave.Size = new System.Drawing.Size(80, 32);
			btnSave.TabIndex = 9;
			btnSave.Text = "Save";
			btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			
			txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			txtNotes.Location = new System.Drawing.Point(9, 205);
			txtNotes.Multiline = true;
			txtNotes.Name = "txtNotes";
			txtNotes.Size = new System.Drawing.Size(768, 92);
			txtNotes.TabIndex = 8;
			
			label6.Location = new System.Drawing.Point(5, 186);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(100, 16);
			label6.TabIndex = 11;
			label6.Text = "Notes";
			
			cmbMeetingContact.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbMeetingContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbMeetingContact.Location = new System.Drawing.Point(8, 162);
			cmbMeetingContact.Name = "cmbMeetingContact";
			cmbMeetingContact.Size = new System.Drawing.Size(272, 21);
			cmbMeetingContact.TabIndex = 6;
			
			label5.Location = new System.Drawing.Point(6, 143);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(100, 16);
			label5.TabIndex = 9;
			label5.Text = "Meeting Contact";
			
			cmbAMPM.AccessibleName = "Admission Date";
			cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbAMPM.Location = new System.Drawing.Point(232, 74);
			cmbAMPM.Name = "cmbAMPM";
			cmbAMPM.Size = new System.Drawing.Size(48, 21);
			cmbAMPM.TabIndex = 4;
			cmbAMPM.Leave += new System.EventHandler(cmbAMPM_Leave);
			
			txtTime.AccessibleName = "Admission Date";
			txtTime.Location = new System.Drawing.Point(170, 75);
			txtTime.Name = "txtTime";
			txtTime.Size = new System.Drawing.Size(56, 20);
			txtTime.TabIndex = 3;
			txtTime.Leave += new System.EventHandler(txtTime_Leave);
			
			label4.Location = new System.Drawing.Point(167, 56);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(100, 16);
			label4.TabIndex = 6;
			label4.Text = "Begin Time";
			
			dtpcDate.Location = new System.Drawing.Point(8, 74);
			dtpcDate.LowCalendar = 0;
			dtpcDate.MonthOnly = false;
			dtpcDate.Name = "dtpcDate";
			dtpcDate.Size = new System.Drawing.Size(144, 24);
			dtpcDate.TabIndex = 2;
			
			txtLocation.Location = new System.Drawing.Point(8, 120);
			txtLocation.Name = "txtLocation";
			txtLocation.Size = new System.Drawing.Size(272, 20);
			txtLocation.TabIndex = 5;
			
			label3.Location = new System.Drawing.Point(5, 101);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(100, 16);
			label3.TabIndex = 3;
			label3.Text = "Location";
			
			label2.Location = new System.Drawing.Point(5, 55);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(100, 16);
			label2.TabIndex = 2;
			label2.Text = "Date";
			
			txtTitle.Location = new System.Drawing.Point(8, 32);
			txtTitle.Name = "txtTitle";
			txtTitle.Size = new System.Drawing.Size(352, 20);
			txtTitle.TabIndex = 0;
			
			label1.Location = new System.Drawing.Point(8, 16);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(100, 16);
			label1.TabIndex = 0;
			label1.Text = "Title";
			
			lblSelectedMeeting.Anchor = System.Windows.Forms.AnchorStyles.Top;
			lblSelectedMeeting.Location = new System.Drawing.Point(221, 221);
			lblSelectedMeeting.Name = "lblSelectedMeeting";
			lblSelectedMeeting.Size = new System.Drawing.Size(283, 24);
			lblSelectedMeeting.TabIndex = 9;
			lblSelectedMeeting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			lblMeetingPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			lblMeetingPage.Location = new System.Drawing.Point(121, 221);
			lblMeetingPage.Name = "lblMeetingPage";
			lblMeetingPage.Size = new System.Drawing.Size(56, 24);
			lblMeetingPage.TabIndex = 10;
			lblMeetingPage.Text = "Meetings";
			lblMeetingPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnPrev.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnPrev.Icon = "arrow_back_vista_24";
			btnPrev.Location = new System.Drawing.Point(32, 217);
			btnPrev.Name = "btnPrev";
			btnPrev.Size = new System.Drawing.Size(32, 32);
			btnPrev.TabIndex = 11;
			btnPrev.UseVisualStyleBackColor = false;
			btnPrev.Click += new System.EventHandler(btnPrev_Click);
			
			btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
			btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnNext.Icon = "arrow_fwd_vista_24";
			btnNext.Location = new System.Drawing.Point(183, 217);
			btnNext.Name = "btnNext";
			btnNext.Size = new System.Drawing.Size(32, 32);
			btnNext.TabIndex = 12;
			btnNext.UseVisualStyleBackColor = false;
			btnNext.Click += new System.EventHandler(btnNext_Click);
			
			lblFirstPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			lblFirstPage.Location = new System.Drawing.Point(70, 227);
			lblFirstPage.Name = "lblFirstPage";
			lblFirstPage.Size = new System.Drawing.Size(24, 12);
			lblFirstPage.TabIndex = 13;
			lblFirstPage.Text = "label8";
			lblFirstPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			lblLastPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			lblLastPage.Location = new System.Drawing.Point(100, 227);
			lblLastPage.Name = "lblLastPage";
			lblLastPage.Size = new System.Drawing.Size(24, 12);
			lblLastPage.TabIndex = 14;
			lblLastPage.Text = "label8";
			lblLastPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
			label9.Location = new System.Drawing.Point(89, 221);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(16, 24);
			label9.TabIndex = 15;
			label9.Text = "of";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			groupBox1.Controls.Add(btnResidents);
			groupBox1.Controls.Add(tbxResidents);
			groupBox1.Controls.Add(label8);
			groupBox1.Controls.Add(btnClinicians);
			groupBox1.Controls.Add(tbxClinicians);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(txtTitle);
			groupBox1.Controls.Add(cmbAMPM);
			groupBox1.Controls.Add(dtpcDate);
			groupBox1.Controls.Add(txtTime);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(txtLocation);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(cmbMeetingContact);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(txtNotes);
			groupBox1.Controls.Add(btnSave);
			groupBox1.Controls.Add(btnCancel);
			groupBox1.Location = new System.Drawing.Point(3, 256);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(784, 341);
			groupBox1.TabIndex = 16;
			groupBox1.TabStop = false;
			
			btnResidents.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnResidents.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnResidents.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnResidents.Icon = "";
			btnResidents.Location = new System.Drawing.Point(735, 119);
			btnResidents.Name = "btnResidents";
			btnResidents.Size = new System.Drawing.Size(41, 23);
			btnResidents.TabIndex = 21;
			btnResidents.Text = "...";
			btnResidents.UseVisualStyleBackColor = false;
			btnResidents.Click += new System.EventHandler(btnResidents_Click);
			
			tbxResidents.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			tbxResidents.Location = new System.Drawing.Point(387, 121);
			tbxResidents.Multiline = true;
			tbxResidents.Name = "tbxResidents";
			tbxResidents.Size = new System.Drawing.Size(342, 60);
			tbxResidents.TabIndex = 20;
			
			label8.Location = new System.Drawing.Point(384, 101);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(100, 16);
			label8.TabIndex = 19;
			label8.Text = "Residents";
			
			btnClinicians.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnClinicians.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnClinicians.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnClinicians.Icon = "";
			btnClinicians.Location = new System.Drawing.Point(735, 34);
			btnClinicians.Name = "btnClinicians";
			btnClinicians.Size = new System.Drawing.Size(41, 23);
			btnClinicians.TabIndex = 18;
			btnClinicians.Text = "...";
			btnClinicians.UseVisualStyleBackColor = false;
			btnClinicians.Click += new System.EventHandler(btnClinicians_Click);
			
			tbxClinicians.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			tbxClinicians.Location = new System.Drawing.Point(387, 36);
			tbxClinicians.Multiline = true;
			tbxClinicians.Name = "tbxClinicians";
			tbxClinicians.Size = new System.Drawing.Size(342, 60);
			tbxClinicians.TabIndex = 16;
			
			ctrlCalendar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			ctrlCalendar.BackColor = System.Drawing.SystemColors.HighlightText;
			ctrlCalendar.FirstDate = new System.DateTime(0);
			ctrlCalendar.Location = new System.Drawing.Point(32, 8);
			ctrlCalendar.Name = "ctrlCalendar";
			ctrlCalendar.Size = new System.Drawing.Size(715, 203);
			ctrlCalendar.TabIndex = 17;
			ctrlCalendar.Vertical = 0;
			ctrlCalendar.CalendarControl_DateClick += new Velreto.Client.Common.CalendarControl.SelectedDateClick(this.ctrlCalendar_CalendarControl_DateClick);
			
			Controls.Add(ctrlCalendar);
			Controls.Add(groupBox1);
			Controls.Add(label9);
			Controls.Add(lblLastPage);
			Controls.Add(lblFirstPage);
			Controls.Add(btnNext);
			Controls.Add(btnPrev);
			Controls.Add(lblMeetingPage);
			Controls.Add(lblSelectedMeeting);
			Controls.Add(btnAdd);
			Controls.Add(btnDelete);
			Controls.Add(btnEdit);
			Name = "PanelMeetingSetup";
			Size = new System.Drawing.Size(800, 600);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
		#endregion

		#region ICustomInterface Members
		///<summary>Initialize</summary>
		public void Initialize()
		{
			// The cached security context supplies the access check here, and the OrgUnitID and
			// key used by every server call in this class.
			SecurityContext sc = (SecurityContext)(Cache.GetCacheObject("SecurityContext"));

			// set panel visible
			if (sc.CheckAccess("Careplan Meeting Setup","",0,true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			else
				this.Visible = true;

			//Initialize Calendar
			ctrlCalendar.Initialize("Scheduled Meeting Dates", System.Drawing.Color.Tan, "Muliple Scheduled Meeting Dates", System.Drawing.Color.Salmon, true);
			// Today is the first day listed, so the panel opens on today's meetings.
			dtSelectedDateTime = System.DateTime.Now;
			// The calendar is built starting one month before today.
			Reload(System.DateTime.Now.AddMonths(-1));
			// ClearUI builds the empty attendee tables and blanks the fields before any meeting is
			// loaded.
			ClearUI();
			// The selected date must be set before PopulateDateClick, which filters meetings by
			// dtSelectedDateTime.
			ctrlCalendar.SetDateSelected(System.DateTime.Now);

			// bResetRowIndex starts true, so the first call opens today at its first meeting. On a
			// day without meetings the form stays blank.
			PopulateDateClick(0);

			// The form opens locked, and only Add or Edit unlocks it.
			DisableUI(true);

			bEditMode = false;

			// initialize usercontrol
			this.Visible = true;
		}

        /// <summary>CheckEditMode</summary>
        public bool CheckEditMode()
        {
            // This screen always reports that it is not in edit mode.
            return false;
        }
		#endregion

		#region Methods
        /// <summary>PopulateUI</summary>
		private void PopulateUI()
		{
            // Clear UI
            ClearUI();

			// RowIndex is -1 when the selected day has no meetings.
			if (RowIndex > -1)
			{
				// get selected dataview
				drSelected = dt.Rows[RowIndex];

				//Set Label
                lblSelectedMeeting.Text = drSelected["Title"].ToString();

				// get ID
				MeetingID = Int32.Parse(drSelected["CPMeetingID"].ToString());

                // fill UI
				txtTitle.Text = drSelected["Title"].ToString();
				txtLocation.Text = drSelected["Location"].ToString();
				// "hh" is the 12-hour clock and the AM/PM half goes to cmbAMPM. For example, 14:05
				// shows as "02:05" with "PM".
				DateTime time = DateTime.Parse(drSelected["MeetingDateTime"].ToString());
				dtpcDate.Text = time.ToString("MM/dd/yyyy");
				txtTime.Text = time.ToString("hh:mm");
				cmbAMPM.Text = time.Hour>=12?"PM":"AM";
				// This selects the contact by ClinicianID, which is the ValueMember that Reload
				// binds.
				cmbMeetingContact.SelectedValue = Int32.Parse(drSelected["MeetingContactID"].ToString());
				txtNotes.Text = drSelected["Notes"].ToString();
				

                // Clinicians
                dvMeetingClinicians = new DataView(ds.Tables["CPMeetingClinicians"].Copy(), "CPMeetingID=" + MeetingID.ToString(), "ClinicianName", DataViewRowState.CurrentRows);
                // Each row of the filtered, name-sorted copy is added to the table that ClearUI
                // just placed in dsClinicians. That table is what the picker opens with and what
                // Save sends.
                foreach (DataRowView dr in dvMeetingClinicians)
                {
                    DataRow clinicianDr = dsClinicians.Tables["CPMeetingClinicians"].NewRow();
                    clinicianDr["CPMeetingID"] = MeetingID;
                    clinicianDr["ClinicianID"] = (int)dr["ClinicianID"];
                    clinicianDr["ClinicianName"] = dr["ClinicianName"].ToString();
                    dsClinicians.Tables["CPMeetingClinicians"].Rows.Add(clinicianDr);
                }
				// AcceptChanges marks the loaded rows as unchanged, so only later picks count as
				// edits.
				dsClinicians.AcceptChanges();
				// The text box is filled from dvMeetingClinicians, the view over the copy, not
				// from dsClinicians.
				PopulateClinicians();
                
                // Residents
                dvMeetingResidents = new DataView(ds.Tables["CPMeetingResidents"].Copy(), "CPMeetingID=" + MeetingID.ToString(), "ResidentName", DataViewRowState.CurrentRows);
                // Resident rows also carry EpisodeID, which the residents table from ClearUI has a
                // column for.
                foreach (DataRowView dr in dvMeetingResidents)
                {
                    DataRow resDr = dsResidents.Tables["CPMeetingResidents"].NewRow();
                    resDr["CPMeetingID"] = MeetingID;
                    resDr["ResidentID"] = (int)dr["ResidentID"];
                    resDr["EpisodeID"] = (int)dr["EpisodeID"];
                    resDr["ResidentName"] = dr["ResidentName"].ToString();
                    dsResidents.Tables["CPMeetingResidents"].Rows.Add(resDr);
                }
                dsResidents.AcceptChanges();
				PopulateResidents();

				// A filled form is still read-only, and Edit is needed to change it.
				DisableUI(true);
			}
			else
			{
				// With no row the form stays cleared and locked. MeetingID 0 makes Edit and Delete
				// do nothing.
				DisableUI(true);
				MeetingID = 0;
			}
		}//PopulateUI

        /// <summary>PopulateClinicians</summary>
		private void PopulateClinicians()
		{
			// The box is cleared first, so each call rebuilds the text from the whole view. For
			// names X and Y it ends as "X; Y".
			tbxClinicians.Clear();
			foreach (DataRowView drv in dvMeetingClinicians)
			{
				// Names are joined with "; ", with no separator before the first.
				if (tbxClinicians.Text == "")
					tbxClinicians.Text = drv["ClinicianName"].ToString();
				else
					tbxClinicians.Text += "; " + drv["ClinicianName"].ToString();
			}
		}//PopulateClinicians

        /// <summary>PopulateResidents</summary>
		private void PopulateResidents()
		{
			// Same rebuild as PopulateClinicians, over dvMeetingResidents in ResidentName order.
			tbxResidents.Clear();
			foreach (DataRowView drv in dvMeetingResidents)
			{
				if (tbxResidents.Text == "")
					tbxResidents.Text = drv["ResidentName"].ToString();
				else
					tbxResidents.Text += "; " + drv["ResidentName"].ToString();
			}
		}//PopulateResidents

        /// <summary>btnNext_Click</summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Moves one meeting forward within the selected day.
			NextMeeting();
		}//btnNext_Click

        /// <summary>NextMeeting</summary>
		private void NextMeeting()
		{
			// Next
			RowIndex += 1;

			// This relies on btnNext being disabled on the last row, so RowIndex stays within dt.
			drSelected = dt.Rows[RowIndex];
			lblSelectedMeeting.Text = drSelected["Title"].ToString();
			MeetingID = Int32.Parse(drSelected["CPMeetingID"].ToString());

			// Set Label
			lblFirstPage.Text = (RowIndex+1).ToString();

			// set nav
			if(RowIndex == (dt.Rows.Count - 1))
			{
				// With 3 meetings, reaching RowIndex 2 turns Next off.
				btnNext.Enabled = false;
			}
			// After a forward step RowIndex is at least 1, so there is always an earlier meeting.
			btnPrev.Enabled = true;

			// Populate
			PopulateUI();
		}//NextMeeting

        /// <summary>btnPrev_Click</summary>
		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			// Moves one meeting back within the selected day.
			PrevMeeting();
		}//btnPrev_Click
        
        /// <summary>PrevMeeting</summary>
		private void PrevMeeting()
		{
			// Previous
			RowIndex -= 1;

			// This relies on btnPrev being disabled on the first row, so RowIndex never drops
			// below 0.
			drSelected = dt.Rows[RowIndex];
			lblSelectedMeeting.Text = drSelected["Title"].ToString();
			MeetingID = Int32.Parse(drSelected["CPMeetingID"].ToString());

			// Set Label
			lblFirstPage.Text = (RowIndex+1).ToString();

			// set nav
			if(RowIndex == 0)
			{
				// Prev goes off once the first meeting of the day is reached.
				btnPrev.Enabled = false;
			}
			// After a backward step a later meeting always exists.
			btnNext.Enabled = true;

			// Populate
			PopulateUI();
		}//PrevMeeting

        /// <summary>ClearUI</summary>
		private void ClearUI()
		{
			// A new table is made on each clear because the attendee picker may hand back its own
			// table. A table can also sit in only one DataSet.
			dtClinicians = new DataTable("CPMeetingClinicians");
			// These columns match what PopulateUI copies in for each clinician.
			dtClinicians.Columns.Add("CPMeetingID", typeof(System.Int32));
			dtClinicians.Columns.Add("ClinicianID", typeof(System.Int32));
			dtClinicians.Columns.Add("ClinicianName", typeof(System.String));
			// Clearing the collection also drops any residents copy that a successful Save left in
			// dsClinicians.
			dsClinicians.Tables.Clear();
			dsClinicians.Tables.Add(dtClinicians);

			dtResidents = new DataTable("CPMeetingResidents");
			dtResidents.Columns.Add("CPMeetingID", typeof(System.Int32));
			dtResidents.Columns.Add("ResidentID", typeof(System.Int32));
			dtResidents.Columns.Add("EpisodeID", typeof(System.Int32));
			dtResidents.Columns.Add("ResidentName", typeof(System.String));
			dsResidents.Tables.Clear();
			dsResidents.Tables.Add(dtResidents);

			txtTitle.Text = "";
			txtLocation.Text = "";
			dtpcDate.Text = "";
			// -1 leaves AM/PM empty. Save and IsValid then treat an entered time as AM.
			cmbAMPM.SelectedIndex = -1;
			// Index 0 picks the first contact in ClinicianName order, so a new meeting starts with
			// a contact already chosen.
			cmbMeetingContact.SelectedIndex = 0;
			tbxClinicians.Text = "";
			tbxResidents.Text = "";
			txtNotes.Text = "";
			txtTime.Text = "";
			lblSelectedMeeting.Text = "";
		}//ClearUI

        /// <summary>DisableUI</summary>
		private void DisableUI(bool bFlag)
		{
			// True locks the form for viewing, and false opens it for Add or Edit.
			txtTitle.ReadOnly = bFlag;
			txtLocation.ReadOnly = bFlag;
			// ReadOnly keeps text fields selectable while locked, but the combos and attendee
			// buttons are disabled outright.
			dtpcDate.SetReadOnly(bFlag);
			cmbAMPM.Enabled = !bFlag;
			cmbMeetingContact.Enabled = !bFlag;
			tbxClinicians.Enabled = !bFlag;
			tbxResidents.Enabled = !bFlag;
			btnResidents.Enabled = !bFlag;
			btnClinicians.Enabled = !bFlag;
			txtTime.ReadOnly = bFlag;
			txtNotes.ReadOnly = bFlag;

			// Save and Cancel work only while the form is unlocked.
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
		}//DisableUI

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// MeetingID 0 is what Save passes to UpdateMeeting for a new meeting.
			MeetingID = 0;
			DisableUI(false);
			ClearUI();

			// set other ui
			ctrlCalendar.Enabled = false;
			btnAdd.Enabled = false;
			bResetRowIndex = true;

			// set var
			bEditMode = true;
			// The arrows are off while the form is open, so RowIndex cannot change under an
			// unsaved meeting.
			btnNext.Enabled = false;
			btnPrev.Enabled = false;

			// This pre-fills the new meeting with the date chosen on the calendar.
			if(ctrlCalendar.SelectedDate.Date.GetType() == DateTime.Now.GetType())
				dtpcDate.Text = ctrlCalendar.SelectedDate.ToString("MM/dd/yyyy");
		}

		/// <summary>
		/// Drops the open edit. It reloads from the server and shows the selected day again, at the
		/// meeting that was being viewed.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel asks for confirmation only while adding or editing.
			if(bEditMode && System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure you wish to discard your changes?","Discard Changes?",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question))
				return;

			ClearUI();
			// The calendar is rebuilt from its current FirstDate, so it stays on the same span.
			Reload(ctrlCalendar.FirstDate);
			ctrlCalendar.SetDateSelected(dtSelectedDateTime);
			// bResetRowIndex false keeps the meeting being viewed selected after the reload.
			bResetRowIndex = false;
			PopulateDateClick(MeetingID);
			// Edit and Delete are not set here. PopulateDateClick has already set them from the
			// day's meeting count.
			ctrlCalendar.Enabled = true;
			btnAdd.Enabled = true;

			// set var
			bEditMode = false;
		}//btnCancel_Click

		/// <summary>
		/// Validates, sends the meeting and its attendees to the server, then reloads and reselects
		/// the saved meeting. On failure the form stays open.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// IsValid shows its own message on failure, and the form stays open.
			if(IsValid())
			{
                // Title and location are sent with apostrophes removed, while notes are sent as
                // typed. dsClinicians carries the clinician table and, for this call, a copy of
                // the resident table.
                Velreto.ServerProxy.Careplan meetingProxy = new Velreto.Server.Careplan();

				// The meeting time is built as "date time AMPM" text; an empty time becomes
				// midnight and an empty AM/PM becomes AM. For example, "09:30" with "PM" gives
				// 9:30 PM. It is then converted from facility time to server time, the reverse of
				// the conversion in Reload.
				DateTime dt = Common.CommonFunctions.TZConvertDate(DateTime.Parse(dtpcDate.Text + " " + (txtTime.Text.Length == 0 ? "12:00:00 AM" : txtTime.Text + " " + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text))),"facility","server");
                
                // Add Residents to the ds
                dsClinicians.Tables.Add(dtResidents.Copy());


               
                // Update Meeting
                int newMeetingID = meetingProxy.UpdateMeeting(txtTitle.Text.Replace("'","").ToString(), 
                    dt, 
                    txtLocation.Text.Replace("'", "").ToString(), 
                    (int)cmbMeetingContact.SelectedValue, 
                    txtNotes.Text, 
                    ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID, 
                    this.MeetingID,
                    dsClinicians,
                    ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
                               
                // A positive ID means the save went through. With bResetRowIndex false,
                // PopulateDateClick looks for this ID so the saved meeting stays selected.
                if (newMeetingID > 0)
                {
                    // Reload runs with bResetRowIndex already false, so the page counters are kept
                    // until PopulateDateClick sets them for the saved ID.
                    bResetRowIndex = false;
                    Reload(ctrlCalendar.FirstDate);
                    ClearUI();
                    ctrlCalendar.SetDateSelected(dtSelectedDateTime);
                    PopulateDateClick(newMeetingID);
                }
                else
                {
                    // The residents copy is taken back out so a retried Save can add it again. A
                    // second table named CPMeetingResidents would make the Add fail.
                    dsClinicians.Tables.Remove("CPMeetingResidents");
                    System.Windows.Forms.MessageBox.Show("The meeting could not be saved.");
                    return;
                }
				// Only the success path reaches here. The failure branch returns with the form
				// still unlocked.
				ctrlCalendar.Enabled = true;
				btnAdd.Enabled = true;
				btnEdit.Enabled = true;				
				btnDelete.Enabled = true;				
				
				// set var
				bEditMode = false;
			}
		}//btnSave_Click
        
        /// <summary>Reload</summary>
		private void Reload(System.DateTime dtDate)
		{
			// Rebuilds ds, the calendar marks and the contact list, with the calendar drawn from
			// dtDate.
			Velreto.ServerProxy.Careplan cpp = new Velreto.Server.Careplan();

			// get dataset
			this.ds = new DataSet();
			// All meetings for the organisation unit are fetched, with their clinician, resident
			// and attendee tables.
			this.ds = cpp.MeetingSelect(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID, 0, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            
			// TIMEZONE CORRECTION
            Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility");

			// populate calendar
			ctrlCalendar.ClearSelectedDates();
			// On a reset the page counters and arrows are cleared. PopulateDateClick sets them
			// again.
			if (bResetRowIndex)
			{
				lblFirstPage.Text = "0";
				lblLastPage.Text = "0";
				btnNext.Enabled = false;
				btnPrev.Enabled = false;
			}
			// Marks are added after the timezone shift, so they fall on the same days that
			// PopulateDateClick compares.
			foreach(DataRow dr in ds.Tables["CPMeeting"].Rows)
			{
				ctrlCalendar.AddSelectedDate(DateTime.Parse(dr["MeetingDateTime"].ToString()));
			}

			// BuildCalendar runs after every date is added, so it draws with the full set of
			// marks.
			ctrlCalendar.BuildCalendar(dtDate);	

			// clinician for chairperson dropdown
			ds.Tables["CPClinicians"].PrimaryKey = new DataColumn[] {ds.Tables["CPClinicians"].Columns["ClinicianID"]};
			// A copy is bound, so the combo is not tied to the ds that the next Reload replaces.
			dvMeetingContacts = new DataView(ds.Tables["CPClinicians"].Copy(), "", "ClinicianName", DataViewRowState.CurrentRows);

			// Content combobox
			cmbMeetingContact.DataSource = null;
			// The source is nulled first so the old binding is dropped before the new view is
			// bound.
			cmbMeetingContact.DataSource = dvMeetingContacts;
			cmbMeetingContact.DisplayMember = "ClinicianName";
			// PopulateUI's SelectedValue and Save's int cast of SelectedValue both depend on
			// ClinicianID being the value member.
			cmbMeetingContact.ValueMember = "ClinicianID";

		}//Reload

        /// <summary>IsValid</summary>
		private bool IsValid()
		{
			// Checks title, date and time, and contact. It shows one box listing every problem and
			// returns whether all passed.
			bool bIsValid = true;
			string strResult = "";

			// All failures are gathered into one message instead of stopping at the first.
			if (txtTitle.Text.Trim().Length == 0)
			{
				bIsValid = false;
                strResult += "Title is required.\n";
			}
			
            // A date or time that DateTime.Parse cannot read ends in the catch, for example a time
            // of "25:00".
            try
            {
                if (dtpcDate.Text.Trim().Length == 0)
                {
                    bIsValid = false;
                    strResult += "Date and Time are required.\n";
                }
                else
                {
                    // This parse only checks the text. It uses the same format that Save uses.
                    DateTime temp = DateTime.Parse(dtpcDate.Text + " " + (txtTime.Text.Length == 0 ? "12:00:00 AM" : txtTime.Text + " " + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text)));
                }
            }
            catch
            {
                bIsValid = false;
                strResult += "Invalid Date and Time.\n";
            }

			// With DropDownList style, -1 means no contact is chosen.
			if(cmbMeetingContact.SelectedIndex < 0)
			{
				bIsValid = false;
                strResult += "Meeting Contact is required.\n";
			}

			// Messages are joined by newlines. A blank title with no contact gives two lines.
			if(!bIsValid)
				System.Windows.Forms.MessageBox.Show(strResult);

			return bIsValid;

		}//IsValid
        
        /// <summary>btnDelete_Click</summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// MeetingID is 0 when no meeting is selected, so Delete then does nothing.
			if(MeetingID > 0)
			{
				// Answering No leaves the meeting and the screen as they were.
				if(System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure that you want to delete the selected meeting?","Delete Item?",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question))
				{
					bResetRowIndex = false;
					return;
				}			
                
                // Delete That Meeting
				Velreto.ServerProxy.Careplan cpp = new Velreto.Server.Careplan();

				// A negative result means the meeting is linked to other data. The screen reloads
				// either way.
				if(cpp.DeleteMeeting(MeetingID,((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey())<0)
				{
					System.Windows.Forms.MessageBox.Show("This meeting is associated with existing data.");
				}
				
				// After a delete the day reopens at its first remaining meeting. When none remain,
				// RowIndex becomes -1 and the form stays blank.
				ClearUI();
				bResetRowIndex = true;
				Reload(ctrlCalendar.FirstDate);
				ctrlCalendar.SetDateSelected(dtSelectedDateTime);
				PopulateDateClick(0);
			}
		}
        
        /// <summary>btnEdit_Click</summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Edit keeps MeetingID, so Save updates this meeting instead of adding one.
			if(MeetingID > 0)
			{
				// set ui
				DisableUI(false);
				ctrlCalendar.Enabled = false;
				btnAdd.Enabled = false;
				btnEdit.Enabled = false;				
				btnDelete.Enabled = false;				
				// False makes the later Save or Cancel return to this same meeting.
				bResetRowIndex = false;
				
				// set var
				bEditMode = true;
				btnNext.Enabled = false;
				btnPrev.Enabled = false;
			}
		}
        
        /// <summary>PopulateDateClick</summary>
		private void PopulateDateClick(int MeetingID)
		{
            // Current lbl page count
			int iDTCount = 0;

            // clear datatable
			this.dt = new DataTable();
			// Clone copies only the schema of CPMeeting, so dt starts empty with the same columns.
			this.dt = ds.Tables["CPMeeting"].Clone();
			// The view is sorted by MeetingDateTime, so the pages of a day run in time order.
			DataView dv = new DataView(ds.Tables["CPMeeting"], "", "MeetingDateTime", DataViewRowState.CurrentRows);
			// Matching rows are copied one field at a time into dt in view order, so dt is sorted
			// by time.
			foreach(DataRowView dr in dv)
			{
				DateTime dtRow = DateTime.Parse(dr["MeetingDateTime"].ToString());
				// Only the date parts are compared, so every meeting on the selected day matches
				// whatever its time.
				DateTime dtTemp = new DateTime(dtRow.Year, dtRow.Month, dtRow.Day);
				DateTime dtSelected = new DateTime(dtSelectedDateTime.Year, dtSelectedDateTime.Month, dtSelectedDateTime.Day);

				if(DateTime.Compare(dtTemp, dtSelected) == 0)
				{
					// When the loop ends, iDTCount equals dt.Rows.Count and becomes the "of"
					// total.
					iDTCount += 1;
					DataRow dtRtmp = dt.NewRow();
					dtRtmp["CPMeetingID"] = (int)dr["CPMeetingID"];
					dtRtmp["MeetingDateTime"] = DateTime.Parse(dr["MeetingDateTime"].ToString());
					dtRtmp["Title"] = dr["Title"];
					dtRtmp["Location"] = dr["Location"];
					dtRtmp["Notes"] = dr["Notes"];
					dtRtmp["MeetingContactID"] = (int)dr["MeetingContactID"];


                    dt.Rows.Add(dtRtmp);
				}
			}

			// set lbl
			lblLastPage.Text = iDTCount.ToString();

			// set visible rows and edit mode
			if(iDTCount > 0)
			{
				// A fresh date selection always starts at the first meeting. Otherwise the current
				// RowIndex is kept, or it is moved to the row of the given meeting ID.
				if(bResetRowIndex)
				{
					// With a reset, a day with 1 meeting shows "1 of 1" with both arrows off. With
					// 3 meetings it shows "1 of 3" with only Next on.
					RowIndex = 0;
					lblFirstPage.Text = "1";
					btnEdit.Enabled = true;
					btnDelete.Enabled = true;
					btnPrev.Enabled = false;
					if(iDTCount > 1)
					{
						btnNext.Enabled = true;
					}
					else
					{
						btnNext.Enabled = false;
					}
				}
				else
				{
					btnEdit.Enabled = true;
					btnDelete.Enabled = true;
					if(dt.Rows.Count > 0)
					{
						// When the ID is 0, RowIndex is left as it was.
						if(MeetingID > 0)
						{
							// compare and set lable
							int iTempIndex = 0;
							for(int i=0;i<dt.Rows.Count;i++)
							{
								if((int)dt.Rows[iTempIndex]["CPMeetingID"] == MeetingID)
								{
									break;
								}
								else
								{
									iTempIndex = i;
								}
							}

							RowIndex = iTempIndex;
						}
					}

					// set lbl page
					int currentIndex = RowIndex+1;
					// The arrows follow the position. With 3 meetings, RowIndex 0 enables only
					// Next, 1 enables both and 2 enables only Prev, and a single meeting disables
					// both.
					lblFirstPage.Text = currentIndex.ToString();

					// check for last page
					if(iDTCount == 1)
					{
						btnNext.Enabled = false;
						btnPrev.Enabled = false;
					}
					else if(iDTCount > 1 && RowIndex == 0)
					{
						btnNext.Enabled = true;
						btnPrev.Enabled = false;
					}
					else if(iDTCount > 1 && (RowIndex + 1) < iDTCount && RowIndex > 0)
					{
						btnNext.Enabled = true;
						btnPrev.Enabled = true;
					}
					else if(iDTCount > 1 && (RowIndex + 1) == iDTCount)
					{
						btnNext.Enabled = false;
						btnPrev.Enabled = true;
					}
				}

			}
			// No Rows
			else
			{
				// -1 is the value PopulateUI checks to skip loading a row.
				RowIndex = -1;
				lblFirstPage.Text = "0";
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
				btnNext.Enabled = false;
				btnPrev.Enabled = false;
			}


			// PopulateUI reads dt at RowIndex. RowIndex -1 (no meetings on the day) leaves the
			// form cleared and MeetingID at 0.
			PopulateUI();
		}//PopulateDateClick
        
        /// <summary>txtTime_Leave</summary>
		private void txtTime_Leave(object sender, System.EventArgs e)
		{
			// Text is reformatted only when Common.Format.CheckTime accepts it. Other text is left
			// as typed.
			if(Common.Format.CheckTime(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = Common.Format.TextTime(((TextBox)sender).Text);
			}
		}//txtTime_Leave

        /// <summary>cmbAMPM_Leave</summary>
		private void cmbAMPM_Leave(object sender, System.EventArgs e)
		{
			// Index 0 is the blank entry, so leaving the box blank picks AM.
			if(((ComboBox)sender).SelectedIndex == 0)
				((ComboBox)sender).SelectedIndex = 1;
		}//cmbAMPM_Leave
        
        /// <summary>ctrlCalendar_CalendarControl_DateClick</summary>
		private void ctrlCalendar_CalendarControl_DateClick(object CalendarControl, Velreto.Client.Common.SelectedDateEventArgs SDArgs)
		{
			// MeetingID is zeroed first, so it stays 0 when the clicked day has no meetings.
			// Otherwise PopulateUI sets it from the first row.
			MeetingID = 0;

			// The clicked date becomes the day that PopulateDateClick filters on.
			dtSelectedDateTime = SDArgs.dt;
			// A calendar click always opens the day at its first meeting.
			bResetRowIndex = true;
			
			PopulateDateClick(0);
		}//ctrlCalendar_CalendarControl_DateClick

        /// <summary>btnClinicians_Click</summary>
		private void btnClinicians_Click(object sender, System.EventArgs e)
		{
			frmMeetingAttendeeSelect frmS = new frmMeetingAttendeeSelect();
			// The first argument is 0 here and 1 for residents. The current selection is passed so
			// the picker opens with it.
			frmS.Initialize(0, MeetingID, ds.Tables["CPClinicians"], dtClinicians);
			frmS.ShowDialog(this);
			// On OK the picker's dtSelected becomes dtClinicians and the only table in
			// dsClinicians, which is what Save sends. On any other result the previous selection
			// stays.
			if(frmS.DialogResult == DialogResult.OK)
			{
				//set dt
				this.dtClinicians = frmS.dtSelected;

				// replace dataset
				dsClinicians.Tables.Clear();
				dsClinicians.Tables.Add(dtClinicians);

				// create clinician lists
				dvMeetingClinicians = new DataView(dtClinicians, "", "ClinicianName", DataViewRowState.CurrentRows);

				// populate UI
				PopulateClinicians();
			}
		}//btnClinicians_Click

        /// <summary>btnResidents_Click</summary>
		private void btnResidents_Click(object sender, System.EventArgs e)
		{
			// Works like btnClinicians_Click, but for residents.
			frmMeetingAttendeeSelect frmS = new frmMeetingAttendeeSelect();
			// Residents are chosen from the CPResidents table loaded by Reload.
			frmS.Initialize(1, MeetingID, ds.Tables["CPResidents"], dtResidents);
			frmS.ShowDialog(this);
			// On OK the picked residents replace dtResidents, and Save sends a copy of that table.
			if(frmS.DialogResult == DialogResult.OK)
			{
				//set dt
				this.dtResidents = frmS.dtSelected;

				// replace dataset
				dsResidents.Tables.Clear();
				dsResidents.Tables.Add(dtResidents);

				// create resident lists
				dvMeetingResidents = new DataView(dtResidents, "", "ResidentName", DataViewRowState.CurrentRows);

				// populate UI
				PopulateResidents();
			}
		}//btnResidents_Click
		#endregion



    }//class




}
