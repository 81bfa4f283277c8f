/*
 * Shows an episode's diagnosis rows in a rank-ordered grid and edits one row at a time in the form
 * below it. Initialize loads the data through GetData, builds the grid columns on its first call,
 * binds a view filtered on xDiagnosisVersionID 2, and applies security. Every save, delete and
 * rank change calls Initialize again, so the whole panel reloads from the server each time.
 * Selecting a row runs PopulateUI, which fills the form and looks the code up in the tabular XML
 * to enable the warning links. Save runs IsValid first, which checks the dates, the billable list
 * and date overlap, then sends the changed rows and queues an EMR event. The fields editmode,
 * Action, midxCurrentRow and mblnSuspendCellChange let the current-cell handler and the edit
 * buttons work together, and Initialize must run before anything else because it sets sContext,
 * CurrentClient, dvDiagnosis and xdICD10.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Velreto.Client.PrintDoc;
using Velreto.Client.ClientCaller;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.EMR;
namespace Velreto.Client.Census
{
	/// <summary>
	/// Panel for maintaining the ICD-10 diagnoses of an episode.
	/// </summary>
	public class PanelDiagnosisICD10 : Velreto.Client.Common.CustomUserControl, iDiagnosis
	{
		/// <summary>
		/// The grid bound to dvDiagnosis. Its BindingContext position is what every handler treats
		/// as the current row.
		/// </summary>
		private Velreto.Client.Common.DataGridViewCustom dgDiagnosis;
		private System.ComponentModel.Container components;
		private Velreto.Server.Client c;
		/// <summary>
		/// Holds the EpisodeDiagnosis and Clinician tables returned by GetDiagnosis. It is replaced
		/// each time Initialize runs.
		/// </summary>
		private DataSet dsDiagnosis;
		/// <summary>
		/// The default view of EpisodeDiagnosis, filtered and sorted by Rank. Every row index used
		/// in this class, including the indexes sent for ranking, is a position in this view.
		/// </summary>
		private DataView dvDiagnosis;
		DataTable dtDiagnosis = new DataTable();
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpAddEdit;
		/// <summary>
		/// Used for rank changes through SetDiagnosisRank.
		/// </summary>
		private Velreto.Server.Span objSpan = new Velreto.Server.Span();
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtDescription;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Holds "Add", "Edit" or empty. Save uses it to choose between a new row and the current
		/// one, IsValid uses it to decide whether to skip the row being edited, and it is sent as
		/// EditType in the queue event.
		/// </summary>
		String Action = "";
		/// <summary>
		/// Grid row index captured on mouse down and read again on drop.
		/// </summary>
		int intRowDragBegin;
		int intRowDragEnd;
		private Velreto.Client.Common.VelretoButton btnCode;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblClinician;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblBeginDate;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.VelretoButton btnSave;
		/// <summary>
		/// Episode context, whose EpisodeID is passed to every load, save and rank call.
		/// </summary>
		private ClientContext CurrentClient;
		/// <summary>
		/// While true, dgDiagnosis_OnCurrentCellChanged ignores position changes.
		/// </summary>
		private bool mblnSuspendCellChange;
		/// <summary>
		/// Index of the row last loaded into the form. Int32.MinValue means none, so any real
		/// position counts as a change.
		/// </summary>
		private int midxCurrentRow = Int32.MinValue;
		/// <summary>
		/// ID of the row to reselect after a reload. Save sets it from the returned key, and delete
		/// resets it to zero.
		/// </summary>
		private int iDiagnosisID;
		private Velreto.Client.Common.VelretoButton btnHelp;
		private Velreto.Client.Common.VelretoButton btnDown;
		private Velreto.Client.Common.VelretoButton btnUp;
		private Velreto.Client.Common.VelretoButton btnNotes;
		private Velreto.Client.Common.VelretoButton btnPrint;
		/// <summary>
		/// True while the form fields are unlocked. SetReadOnly sets it to the opposite of its
		/// argument.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Tabular code XML, reloaded on every Initialize and searched for //diag/name nodes.
		/// </summary>
		private XmlDocument xdICD10;
		string icd10Code = "";
		/// <summary>
		/// The longest prefix of the stored code, of at least three characters, that PopulateUI
		/// found as a name node.
		/// </summary>
		string CodeForDoc = "";
		/// <summary>
		/// The uppercased code that passed validation. Save writes it into ICD10Code, and it is
		/// cleared at the start of IsValid.
		/// </summary>
		private string DiagCode;
		private string DiagDescription;
		/// <summary>
		/// Name text returned by the search form. When it is not empty, it is preferred over the
		/// code for the node lookup.
		/// </summary>
		private string DiagXPath;
		private SecurityContext sContext;
		DataView dvClinicians;
		private System.Windows.Forms.GroupBox grpDiagnosisTypes;
		private System.Windows.Forms.CheckBox chkPrimary;
		private System.Windows.Forms.CheckBox chkDischarge;
		private System.Windows.Forms.CheckBox chkAdmission;
		private System.Windows.Forms.CheckBox chkDoNotBill;
		private System.Windows.Forms.CheckBox chkMedicare;
		private System.Windows.Forms.CheckBox chkHistorical;
		private System.Windows.Forms.CheckBox chkInterim;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel llCodeFirst;
		private System.Windows.Forms.LinkLabel llExcludes2;
		private System.Windows.Forms.LinkLabel llCodeAlso;
		private System.Windows.Forms.LinkLabel llUseAdditional;
		private System.Windows.Forms.LinkLabel llExcludes1;
		private System.Data.DataView dvActiveClinicians;
		/// <summary>
		/// Time of the last automatic scroll during a drag, used to scroll at most once per second.
		/// </summary>
		DateTime LastScroll = DateTime.Now;
		/// <summary>
		/// True while PopulateUI writes stored values into the form.
		/// </summary>
		bool InRefresh = false;
		/// <summary>
		/// Diag node of the current code, or null. EnableLinkLabels reads it.
		/// </summary>
		private XmlNode xnDiag;
		/// <summary>
		/// Billable-code list, loaded once and shared through the cache.
		/// </summary>
		private DataSet dsICD10;
		/// <summary>
		/// Sent as OriginalICD9 in the save event. Add resets it to empty.
		/// </summary>
		private string OldICD9 = "";
		/// <summary>
		/// Comma list of checked diagnosis types built by BuildStatusString.
		/// </summary>
		private string Status = "";
		/// <summary>
		/// Passed to SetDiagnosisRank. It is the same value 2 used by the view filter and written
		/// into new rows.
		/// </summary>
		private int xDiagnosisVersionID = 2;
		
		/// <summary>
		/// Builds only the controls. Initialize must be called before any data member is used.
		/// </summary>
		public PanelDiagnosisICD10(){
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			this.btnNotes = new Velreto.Client.Common.VelretoButton();
			this.btnDown = new Velreto.Client.Common.VelretoButton();
			this.btnUp = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.llCodeFirst = new System.Windows.Forms.LinkLabel();
			this.llExcludes2 = new System.Windows.Forms.LinkLabel();
			this.llCodeAlso = new System.Windows.Forms.LinkLabel();
			this.llUseAdditional = new System.Windows.Forms.LinkLabel();
			this.llExcludes1 = new System.Windows.Forms.LinkLabel();
			this.chkDoNotBill = new System.Windows.Forms.CheckBox();
			this.grpDiagnosisTypes = new System.Windows.Forms.GroupBox();
			this.chkMedicare = new System.Windows.Forms.CheckBox();
			this.chkHistorical = new System.Windows.Forms.CheckBox();
			this.chkInterim = new System.Windows.Forms.CheckBox();
			this.chkPrimary = new System.Windows.Forms.CheckBox();
			this.chkDischarge = new System.Windows.Forms.CheckBox();
			this.chkAdmission = new System.Windows.Forms.CheckBox();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnCode = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.dgDiagnosis = new Velreto.Client.Common.DataGridViewCustom();
			this.grpAddEdit.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpDiagnosisTypes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Icon = "print_24";
			this.btnPrint.Location = new System.Drawing.Point(299, 288);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.ReadOnlyDisabled = false;
			this.btnPrint.Size = new System.Drawing.Size(32, 32);
			this.btnPrint.TabIndex = 37;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnNotes
			// 
			this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNotes.Icon = "note_yellow_19";
			this.btnNotes.Location = new System.Drawing.Point(261, 288);
			this.btnNotes.Name = "btnNotes";
			this.btnNotes.ReadOnlyDisabled = false;
			this.btnNotes.Size = new System.Drawing.Size(32, 32);
			this.btnNotes.TabIndex = 36;
			this.btnNotes.UseVisualStyleBackColor = false;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// btnDown
			// 
			this.btnDown.AccessibleName = "Rank";
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDown.Icon = "arrow_dn_14";
			this.btnDown.Location = new System.Drawing.Point(746, 36);
			this.btnDown.Name = "btnDown";
			this.btnDown.ReadOnlyDisabled = false;
			this.btnDown.Size = new System.Drawing.Size(32, 24);
			this.btnDown.TabIndex = 35;
			this.btnDown.UseVisualStyleBackColor = false;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.AccessibleName = "Rank";
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUp.Icon = "arrow_up_14";
			this.btnUp.Location = new System.Drawing.Point(746, 8);
			this.btnUp.Name = "btnUp";
			this.btnUp.ReadOnlyDisabled = false;
			this.btnUp.Size = new System.Drawing.Size(32, 24);
			this.btnUp.TabIndex = 34;
			this.btnUp.UseVisualStyleBackColor = false;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddEdit.Controls.Add(this.groupBox1);
			this.grpAddEdit.Controls.Add(this.chkDoNotBill);
			this.grpAddEdit.Controls.Add(this.grpDiagnosisTypes);
			this.grpAddEdit.Controls.Add(this.btnHelp);
			this.grpAddEdit.Controls.Add(this.dtpEndDate);
			this.grpAddEdit.Controls.Add(this.dtpBeginDate);
			this.grpAddEdit.Controls.Add(this.btnCancel);
			this.grpAddEdit.Controls.Add(this.btnSave);
			this.grpAddEdit.Controls.Add(this.lblNotes);
			this.grpAddEdit.Controls.Add(this.txtNotes);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.txtCode);
			this.grpAddEdit.Controls.Add(this.lblEndDate);
			this.grpAddEdit.Controls.Add(this.lblCode);
			this.grpAddEdit.Controls.Add(this.lblDescription);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Controls.Add(this.btnCode);
			this.grpAddEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpAddEdit.Location = new System.Drawing.Point(8, 317);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(770, 245);
			this.grpAddEdit.TabIndex = 4;
			this.grpAddEdit.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.llCodeFirst);
			this.groupBox1.Controls.Add(this.llExcludes2);
			this.groupBox1.Controls.Add(this.llCodeAlso);
			this.groupBox1.Controls.Add(this.llUseAdditional);
			this.groupBox1.Controls.Add(this.llExcludes1);
			this.groupBox1.Location = new System.Drawing.Point(584, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(180, 90);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Code Validation Warnings";
			// 
			// llCodeFirst
			// 
			this.llCodeFirst.AutoSize = true;
			this.llCodeFirst.Enabled = false;
			this.llCodeFirst.Location = new System.Drawing.Point(9, 23);
			this.llCodeFirst.Name = "llCodeFirst";
			this.llCodeFirst.Size = new System.Drawing.Size(56, 13);
			this.llCodeFirst.TabIndex = 20;
			this.llCodeFirst.TabStop = true;
			this.llCodeFirst.Text = "Code First";
			this.llCodeFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCodeFirst_LinkClicked);
			// 
			// llExcludes2
			// 
			this.llExcludes2.AutoSize = true;
			this.llExcludes2.Enabled = false;
			this.llExcludes2.Location = new System.Drawing.Point(106, 43);
			this.llExcludes2.Name = "llExcludes2";
			this.llExcludes2.Size = new System.Drawing.Size(58, 13);
			this.llExcludes2.TabIndex = 19;
			this.llExcludes2.TabStop = true;
			this.llExcludes2.Text = "Excludes 2";
			this.llExcludes2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExcludes2_LinkClicked);
			// 
			// llCodeAlso
			// 
			this.llCodeAlso.AutoSize = true;
			this.llCodeAlso.Enabled = false;
			this.llCodeAlso.Location = new System.Drawing.Point(9, 63);
			this.llCodeAlso.Name = "llCodeAlso";
			this.llCodeAlso.Size = new System.Drawing.Size(55, 13);
			this.llCodeAlso.TabIndex = 18;
			this.llCodeAlso.TabStop = true;
			this.llCodeAlso.Text = "Code Also";
			this.llCodeAlso.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCodeAlso_LinkClicked);
			// 
			// llUseAdditional
			// 
			this.llUseAdditional.AutoSize = true;
			this.llUseAdditional.Enabled = false;
			this.llUseAdditional.Location = new System.Drawing.Point(9, 43);
			this.llUseAdditional.Name = "llUseAdditional";
			this.llUseAdditional.Size = new System.Drawing.Size(75, 13);
			this.llUseAdditional.TabIndex = 17;
			this.llUseAdditional.TabStop = true;
			this.llUseAdditional.Text = "Use Additional";
			this.llUseAdditional.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUseAdditional_LinkClicked);
			// 
			// llExcludes1
			// 
			this.llExcludes1.AutoSize = true;
			this.llExcludes1.Enabled = false;
			this.llExcludes1.Location = new System.Drawing.Point(106, 23);
			this.llExcludes1.Name = "llExcludes1";
			this.llExcludes1.Size = new System.Drawing.Size(58, 13);
			this.llExcludes1.TabIndex = 16;
			this.llExcludes1.TabStop = true;
			this.llExcludes1.Text = "Excludes 1";
			this.llExcludes1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExcludes1_LinkClicked);
			// 
			// chkDoNotBill
			// 
			this.chkDoNotBill.AutoSize = true;
			this.chkDoNotBill.Location = new System.Drawing.Point(310, 95);
			this.chkDoNotBill.Name = "chkDoNotBill";
			this.chkDoNotBill.Size = new System.Drawing.Size(74, 17);
			this.chkDoNotBill.TabIndex = 7;
			this.chkDoNotBill.Text = "Do Not Bill";
			this.chkDoNotBill.UseVisualStyleBackColor = true;
			// 
			// grpDiagnosisTypes
			// 
			this.grpDiagnosisTypes.Controls.Add(this.chkMedicare);
			this.grpDiagnosisTypes.Controls.Add(this.chkHistorical);
			this.grpDiagnosisTypes.Controls.Add(this.chkInterim);
			this.grpDiagnosisTypes.Controls.Add(this.chkPrimary);
			this.grpDiagnosisTypes.Controls.Add(this.chkDischarge);
			this.grpDiagnosisTypes.Controls.Add(this.chkAdmission);
			this.grpDiagnosisTypes.Location = new System.Drawing.Point(302, 16);
			this.grpDiagnosisTypes.Name = "grpDiagnosisTypes";
			this.grpDiagnosisTypes.Size = new System.Drawing.Size(238, 76);
			this.grpDiagnosisTypes.TabIndex = 6;
			this.grpDiagnosisTypes.TabStop = false;
			this.grpDiagnosisTypes.Text = "Diagnosis Type(s)";
			// 
			// chkMedicare
			// 
			this.chkMedicare.AutoSize = true;
			this.chkMedicare.Location = new System.Drawing.Point(88, 53);
			this.chkMedicare.Name = "chkMedicare";
			this.chkMedicare.Size = new System.Drawing.Size(69, 17);
			this.chkMedicare.TabIndex = 5;
			this.chkMedicare.Text = "Medicare";
			this.chkMedicare.UseVisualStyleBackColor = true;
			// 
			// chkHistorical
			// 
			this.chkHistorical.AutoSize = true;
			this.chkHistorical.Location = new System.Drawing.Point(8, 35);
			this.chkHistorical.Name = "chkHistorical";
			this.chkHistorical.Size = new System.Drawing.Size(69, 17);
			this.chkHistorical.TabIndex = 1;
			this.chkHistorical.Text = "Historical";
			this.chkHistorical.UseVisualStyleBackColor = true;
			// 
			// chkInterim
			// 
			this.chkInterim.AutoSize = true;
			this.chkInterim.Location = new System.Drawing.Point(88, 35);
			this.chkInterim.Name = "chkInterim";
			this.chkInterim.Size = new System.Drawing.Size(60, 17);
			this.chkInterim.TabIndex = 4;
			this.chkInterim.Text = "Interim";
			this.chkInterim.UseVisualStyleBackColor = true;
			// 
			// chkPrimary
			// 
			this.chkPrimary.AutoSize = true;
			this.chkPrimary.Location = new System.Drawing.Point(8, 17);
			this.chkPrimary.Name = "chkPrimary";
			this.chkPrimary.Size = new System.Drawing.Size(62, 17);
			this.chkPrimary.TabIndex = 0;
			this.chkPrimary.Text = "Primary";
			this.chkPrimary.UseVisualStyleBackColor = true;
			// 
			// chkDischarge
			// 
			this.chkDischarge.AutoSize = true;
			this.chkDischarge.Location = new System.Drawing.Point(8, 53);
			this.chkDischarge.Name = "chkDischarge";
			this.chkDischarge.Size = new System.Drawing.Size(73, 17);
			this.chkDischarge.TabIndex = 2;
			this.chkDischarge.Text = "Discharge";
			this.chkDischarge.UseVisualStyleBackColor = true;
			// 
			// chkAdmission
			// 
			this.chkAdmission.AutoSize = true;
			this.chkAdmission.Location = new System.Drawing.Point(88, 17);
			this.chkAdmission.Name = "chkAdmission";
			this.chkAdmission.Size = new System.Drawing.Size(73, 17);
			this.chkAdmission.TabIndex = 3;
			this.chkAdmission.Text = "Admission";
			this.chkAdmission.UseVisualStyleBackColor = true;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(546, 25);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 30);
			this.btnHelp.TabIndex = 8;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "End Date";
			this.dtpEndDate.Location = new System.Drawing.Point(168, 32);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(128, 24);
			this.dtpEndDate.TabIndex = 2;
			this.dtpEndDate.DateChanged += new System.EventHandler(this.dtpEndDate_DateChanged);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(8, 32);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(136, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(682, 203);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(596, 203);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(8, 147);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(112, 16);
			this.lblNotes.TabIndex = 13;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNotes.Location = new System.Drawing.Point(8, 166);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(582, 69);
			this.txtNotes.TabIndex = 9;
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbClinician.ItemHeight = 16;
			this.cmbClinician.Location = new System.Drawing.Point(8, 75);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(277, 22);
			this.cmbClinician.TabIndex = 3;
			// 
			// lblClinician
			// 
			this.lblClinician.Location = new System.Drawing.Point(8, 59);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(88, 13);
			this.lblClinician.TabIndex = 6;
			this.lblClinician.Text = "Clinician";
			// 
			// txtCode
			// 
			this.txtCode.AccessibleName = "Code";
			this.txtCode.Location = new System.Drawing.Point(8, 118);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(67, 21);
			this.txtCode.TabIndex = 4;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(168, 16);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 16);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "End Date";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 102);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(48, 16);
			this.lblCode.TabIndex = 8;
			this.lblCode.Text = "Code";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(81, 102);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 16);
			this.lblDescription.TabIndex = 10;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Description";
			this.txtDescription.Enabled = false;
			this.txtDescription.Location = new System.Drawing.Point(81, 118);
			this.txtDescription.MaxLength = 40;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(643, 21);
			this.txtDescription.TabIndex = 6;
			this.txtDescription.TabStop = false;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(8, 16);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(72, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnCode
			// 
			this.btnCode.AccessibleName = "Code Button";
			this.btnCode.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCode.Icon = "search_24";
			this.btnCode.Location = new System.Drawing.Point(730, 112);
			this.btnCode.Name = "btnCode";
			this.btnCode.ReadOnlyDisabled = false;
			this.btnCode.Size = new System.Drawing.Size(32, 30);
			this.btnCode.TabIndex = 5;
			this.btnCode.UseVisualStyleBackColor = false;
			this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 291);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = true;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 291);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = true;
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 291);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = true;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// dgDiagnosis
			// 
			this.dgDiagnosis.AccessibleName = "PanelDiagnosis";
			this.dgDiagnosis.AllowUserToAddRows = false;
			this.dgDiagnosis.AllowUserToDeleteRows = false;
			this.dgDiagnosis.AllowUserToResizeRows = false;
			this.dgDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgDiagnosis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgDiagnosis.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgDiagnosis.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgDiagnosis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgDiagnosis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgDiagnosis.EnableHeadersVisualStyles = false;
			this.dgDiagnosis.EpisodeNumber = "";
			this.dgDiagnosis.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgDiagnosis.IsKeyStrokeEnabled = false;
			this.dgDiagnosis.KeyStrokeSearchField = "";
			this.dgDiagnosis.Location = new System.Drawing.Point(8, 8);
			this.dgDiagnosis.MultipleEpisodes = false;
			this.dgDiagnosis.MultiSelect = false;
			this.dgDiagnosis.Name = "dgDiagnosis";
			this.dgDiagnosis.PanelName = "";
			this.dgDiagnosis.ReadOnly = true;
			this.dgDiagnosis.RowHeadersVisible = false;
			this.dgDiagnosis.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgDiagnosis.RowTemplate.Height = 18;
			this.dgDiagnosis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDiagnosis.Size = new System.Drawing.Size(732, 274);
			this.dgDiagnosis.TabIndex = 0;
			this.dgDiagnosis.TabStop = false;
			this.dgDiagnosis.CurrentCellChanged += new System.EventHandler(this.dgDiagnosis_OnCurrentCellChanged);
			this.dgDiagnosis.Sorted += new System.EventHandler(this.dgDiagnosis_Sorted);
			this.dgDiagnosis.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragDrop);
			this.dgDiagnosis.DragOver += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragOver);
			this.dgDiagnosis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgDiagnosis_MouseDown);
			// 
			// PanelDiagnosisICD10
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.grpAddEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgDiagnosis);
			this.Name = "PanelDiagnosisICD10";
			this.Size = new System.Drawing.Size(786, 574);
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpDiagnosisTypes.ResumeLayout(false);
			this.grpDiagnosisTypes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Reports whether the edit form is open. It returns the same value as CheckEditMode.
		/// </summary>
		public bool EditMode
		{
			get
			{
				return editmode;
			}
		}
		/// <summary>
		/// Takes the episode from the client context held in the cache.
		/// </summary>
		public bool Initialize()
		{
            return Initialize((ClientContext)Cache.GetCacheObject("ClientContext"));
		}
		/// <summary>
		/// Loads and binds everything for the given episode and returns true when the panel is
		/// shown.
		/// </summary>
		public bool Initialize(ClientContext cc){
			// Handles Data and UI
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			// Clears the suspension flag and the remembered row, so the PopulateUI call below
			// counts as a fresh load.
			mblnSuspendCellChange = false;
			midxCurrentRow = Int32.MinValue;
			CurrentClient = cc;
			// Access levels above 2 hide the panel and stop initialization. Only level 2 allows
			// drag ranking.
			if(sContext.CheckAccess("Diagnosis","",CurrentClient.EpisodeID,true) > (int)AccessLevel.READ_WRITE){
				this.Visible = false;
				return false;
			}else{
				this.Visible = true;
			}
			
			Cursor.Current = Cursors.WaitCursor;
			xdICD10 = new XmlDocument();
			// The XML is read from disk on every call, including the reloads after each save,
			// delete and rank move.
			xdICD10.Load(Application.StartupPath + "\\icd10Tabular.xml");
				
			// The Notes button is hidden only when progress-note access is NO_ACCESS.
			btnNotes.Visible = !(sContext.CheckAccess("Diagnosis","Progress Note",0,false) == (int)AccessLevel.NO_ACCESS);

			// Insert a refresh widget
			string EventData = EMR.Common.BuildEventData("",CurrentClient.EpisodeID);
			EMR.Common.InsertQueue((int)EMR.enumEMRQueue.EMRFileRefresh,EventData);

			c = new Velreto.Server.Client();
			// RefreshData assigns a new dataset, and the views built below are made from it.
			dsDiagnosis = null;
			RefreshData();
			// Initialize runs again after every save, delete and rank change. Columns are built
			// only on the first call so they are not duplicated.
			if(dgDiagnosis.Columns.Count==0){
				dgDiagnosis.RowHeadersVisible = false;
				dgDiagnosis.AutoGenerateColumns= false;
				dgDiagnosis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				// The drop target starts enabled only at READ_WRITE episode access. The rank check
				// further down can turn it off again.
				dgDiagnosis.AllowDrop = (sContext.CheckAccess("Diagnosis","",CurrentClient.EpisodeID,true) == (int)AccessLevel.READ_WRITE);
				dgDiagnosis.PanelName = "Diagnosis";

				// Each column is bound by DataPropertyName, because AutoGenerateColumns is off.
				// FillWeight sets its share of the width once Fill mode is switched on below.
				DataGridViewColumnCustom dgcRank = new DataGridViewColumnCustom();
				dgcRank.DataPropertyName = "Rank";
				dgcRank.HeaderText = "Rank";
				dgcRank.MinimumWidth=37;
				dgcRank.FillWeight = 1F;
				dgDiagnosis.AddGridColumn(dgcRank);

				DataGridViewNotesColumn dgcFlag = new DataGridViewNotesColumn();
				dgcFlag.DataPropertyName = "HasNotes";
				dgcFlag.HeaderText = "Note";
				dgcFlag.MinimumWidth = 37;
				dgcFlag.FillWeight = 1F;
				dgDiagnosis.AddGridColumn(dgcFlag);

				DataGridViewShortDateColumn	dgcBeginDate = new DataGridViewShortDateColumn();
				dgcBeginDate.DataPropertyName = "OnsetDate";
				dgcBeginDate.HeaderText = "Begin Date";
				dgcBeginDate.MinimumWidth=70;
				dgcBeginDate.FillWeight = 5F;
				dgDiagnosis.AddGridColumn(dgcBeginDate);

				DataGridViewColumnCustom dgcCode = new DataGridViewColumnCustom();
				dgcCode.DataPropertyName = "ICD10Code";
				dgcCode.HeaderText = "Code";
				dgcCode.MinimumWidth=60;
				dgcCode.FillWeight = 4F;
				dgDiagnosis.AddGridColumn(dgcCode);

				DataGridViewColumnCustom dgcDesc = new DataGridViewColumnCustom();
				dgcDesc.DataPropertyName = "DiagnosisDescription";
				dgcDesc.HeaderText = "Description";
				dgcDesc.MinimumWidth=230;
				dgcDesc.FillWeight = 40F;
				dgDiagnosis.AddGridColumn(dgcDesc);

				DataGridViewColumnCustom dgcType = new DataGridViewColumnCustom();
				dgcType.DataPropertyName = "Status";
				dgcType.HeaderText = "Type";
				dgcType.MinimumWidth=70;
				dgcType.FillWeight = 5F;
				dgDiagnosis.AddGridColumn(dgcType);

				// DoNotBill uses the same column type as the note flag, with its own image index
				// and no header text.
				DataGridViewNotesColumn dgcDNB = new DataGridViewNotesColumn();
				dgcDNB.DataPropertyName = "DoNotBill";
				dgcDNB.MinimumWidth=15;
				dgcDNB.FillWeight = 1F;
				dgcDNB.ImageIndex = 4;
				dgDiagnosis.AddGridColumn(dgcDNB);

				DataGridViewShortDateColumn dgcEndDate = new DataGridViewShortDateColumn();
				dgcEndDate.DataPropertyName = "ExacerbationDate";
				dgcEndDate.HeaderText = "End Date";
				dgcEndDate.MinimumWidth=70;
				dgcEndDate.FillWeight = 5F;
				dgDiagnosis.AddGridColumn(dgcEndDate);

				DataGridViewColumnCustom dgcClinician = new DataGridViewColumnCustom();
				dgcClinician.DataPropertyName = "ClinicianName";
				dgcClinician.HeaderText = "Clinician";
				dgcClinician.MinimumWidth=133;
				dgcClinician.FillWeight = 30F;
				dgDiagnosis.AddGridColumn(dgcClinician);
				// Sorting is disabled so the rows always stay in Rank order. The indexes passed to
				// SetDiagnosisRank depend on that order.
				foreach(DataGridViewColumn dgc in dgDiagnosis.Columns){
					dgc.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

			}
			dvDiagnosis = dsDiagnosis.Tables["EpisodeDiagnosis"].DefaultView;
			// Shows only rows with xDiagnosisVersionID 2, the value Add writes into new rows.
			dvDiagnosis.RowFilter = "xDiagnosisVersionID = 2";
			dvDiagnosis.Sort = "Rank";
			dgDiagnosis.DataSource = dvDiagnosis;
			
			// Fill sizing is switched on only after the columns exist, because it was set to None
			// while they were added.
			dgDiagnosis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgDiagnosis.AutoResizeColumns();
			// The active-only view is used for Add. The full list is bound by default so existing
			// rows with inactive clinicians still show a name.
			dvActiveClinicians = new DataView(dsDiagnosis.Tables["Clinician"],"ActiveStatus > -1 AND OrgUnitID = "  + sContext.OrgUnitID.ToString() ,"ActiveStatus DESC, ClinicianName",DataViewRowState.CurrentRows);
			dvClinicians = new DataView(dsDiagnosis.Tables["Clinician"],"OrgUnitID = "  + sContext.OrgUnitID.ToString() ,"ActiveStatus DESC, ClinicianName",DataViewRowState.CurrentRows);

			// Binds the full clinician list, including inactive clinicians, for viewing.
			// btnAdd_Click swaps in the active-only view.
			cmbClinician.DataSource = dvClinicians;
			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";

			// ClearUI empties the form before SetReadOnly locks it. PopulateUI then refills it
			// from the current position.
			ClearUI();
			SetReadOnly(true);
			// Without READ_WRITE rank access, drag ranking is turned off whatever the episode
			// access is.
			if(sContext.CheckAccess("Diagnosis","Rank",0,false) != (int)AccessLevel.READ_WRITE){
				dgDiagnosis.AllowDrop =false;
			}
			// Security is applied again so that it takes precedence over the enabled states set
			// above.
			sContext.SetPanelSecurity(this.Controls,"Diagnosis");
			PopulateUI();
			// After a save, reselects the saved row by its ID. Otherwise the first row is selected
			// when any exist.
			if(iDiagnosisID!=0){
				for(int i = 0;i < dvDiagnosis.Count;i++){
					if(Convert.ToInt32(dvDiagnosis[i]["EpisodeDiagnosisID"]) == iDiagnosisID){
						// Only the binding position is moved. If the ID is not in the view, the
						// position stays where binding left it.
						dgDiagnosis.BindingContext[dvDiagnosis].Position = i;
						break;
					}
				}
			}else if(dvDiagnosis.Count > 0){
				dgDiagnosis.SelectGridRowByIndex(0);
			}
			Cursor.Current = Cursors.Default;			

			return true;
		}
		/// <summary>
		/// Fetches a new dataset for CurrentClient's episode. The views built on the old dataset
		/// are rebuilt only by Initialize.
		/// </summary>
		private void RefreshData()
		{
			GetData gdClient = new GetData();
			dsDiagnosis = gdClient.GetDiagnosis(CurrentClient.EpisodeID);
		}
		/// <summary>
		/// Collects every failure into one message shown once, and returns true only if all checks
		/// pass. As side effects it sets Status and, on success, DiagCode and the uppercased
		/// txtCode.
		/// </summary>
		public bool IsValid()
		{
			bool blnIsValid = true;
			string strErrorMessage = "";
			DiagCode = "";

			// Empty text means no begin date was entered. CheckValidDate is only consulted when
			// the text is not empty.
			if(dtpBeginDate.Text.Length == 0)
			{
				blnIsValid = false;
				strErrorMessage += "Begin Date Required\n";
			}
			else if(!dtpBeginDate.CheckValidDate())
			{
				blnIsValid = false;
				strErrorMessage += "Invalid Begin Date\n";
			}

			// Must be blank or a valid date...
			if(dtpEndDate.Text.Length > 0 && !dtpEndDate.CheckValidDate())
			{
				blnIsValid = false;
				strErrorMessage += "Invalid End Date\n";
			}

			if(dtpBeginDate.Text.Length > 0 && dtpEndDate.Text.Length > 0)
			{
				try
				{
					// Parse failures are ignored here because the invalid date has already been
					// reported above.
					DateTime d1 = DateTime.Parse(dtpBeginDate.Text);
					DateTime d2 = DateTime.Parse(dtpEndDate.Text);
					if(d1>d2)
					{
						blnIsValid = false;
						strErrorMessage += "Begin Date Must Be Earlier Than End Date\n";
					}
				}
				catch{}
			}
			// Date/time checks
			if(strErrorMessage.Length == 0)
			{
				try
				{
					// The future is judged against local time shifted by Cache.tsOffset. A parse
					// failure is ignored, because date errors were already caught above.
					if(DateTime.Parse(dtpBeginDate.Text)>DateTime.Now + Cache.tsOffset)
					{
						blnIsValid = false;
						strErrorMessage += "Begin Date must not be in the future\n";
					}
				}
				catch{}

				try
				{
					if(dtpEndDate.Text.Length > 0 && DateTime.Parse(dtpEndDate.Text)>DateTime.Now + Cache.tsOffset)
					{
						blnIsValid = false;
						strErrorMessage += "End Date must not be in the future\n";
					}
				}
				catch{}
			}
			// Status is kept for the queue event built after a successful save.
			Status = BuildStatusString();

			// A missing code adds its own message even when the date checks failed.
			if(txtCode.Text.Length == 0)
			{
				blnIsValid = false;
				strErrorMessage += "Code Required\n";
			}
			else
			{
				// The billable lookup runs only when every earlier check passed, because
				// IsICD10Billable parses the begin date without a guard.
				if(blnIsValid == true)
				{
					string Message = IsICD10Billable(txtCode.Text.ToUpper());
					if(Message.Length > 0)
					{
						strErrorMessage += Message;
						blnIsValid = false;
					}
					else
					{
						// The uppercased code is written back, so the overlap check below and the
						// saved row both use upper case.
						txtCode.Text = txtCode.Text.ToUpper();
						DiagCode = txtCode.Text;
					}
				}
			}
			if(blnIsValid == true)
			{
				// Position of the row being edited, used to skip it when Action is "Edit".
				int intRowNumber = dgDiagnosis.BindingContext[dvDiagnosis].Position;
				// Every row with version 2 in the underlying table is checked, using an exact,
				// case-sensitive match on the code.
				foreach(DataRow dr in dvDiagnosis.Table.Select("xDiagnosisVersionID = 2"))
				{
					if(string.Compare(dr["ICD10Code"].ToString(),txtCode.Text.ToString()) == 0)
					{
						// In Add mode every row with the same code is compared. When editing, the
						// row being edited is skipped by its EpisodeDiagnosisID.
						if(Action == "Add" || (int)dr["EpisodeDiagnosisID"] != (int)dvDiagnosis[intRowNumber]["EpisodeDiagnosisID"])
						{
							// Diagnosis code may exist more than once - check date overlap
							DateTime dtOnset = (DateTime)dr["OnsetDate"];
							DateTime dtEndDate;
							// The begin date is safe to parse here, because it passed validation
							// above.
							DateTime dtStart = DateTime.Parse(dtpBeginDate.Text);
							DateTime dtEnd;
							if(dr["ExacerbationDate"] != System.DBNull.Value)
							{
								// Dates must not overlap
								dtEndDate = (DateTime)dr["ExacerbationDate"];
								if(dtpEndDate.Text.Length == 0)
								{
									// An open-ended new entry collides with a closed existing one
									// unless it begins after that entry's end date. Existing 01/01
									// to 01/31 with new 02/01 open passes, but a new 01/31 open
									// does not.
									if(DateTime.Compare(dtStart,dtEndDate) <= 0)
									{
										strErrorMessage += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break;
									}
								}
								else
								{
									dtEnd = DateTime.Parse(dtpEndDate.Text);
									// Ranges are inclusive at both ends. They overlap when the new
									// begin falls inside the existing range, the new end falls
									// inside it, or the new range covers it. Existing 01/01 to
									// 01/31 against new 01/31 to 02/10 is rejected.
									if(DateTime.Compare(dtStart,dtOnset) >= 0 && DateTime.Compare(dtStart,dtEndDate) <= 0 ||
										DateTime.Compare(dtEnd,dtOnset) >= 0 && DateTime.Compare(dtEnd,dtEndDate) <= 0 ||
										DateTime.Compare(dtStart,dtOnset) <= 0 && DateTime.Compare(dtEnd,dtEndDate) >= 0)
									{
										strErrorMessage += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break;
									}
								}
							}
							else
							{
								// Two open-ended entries with the same code always overlap.
								if(dtpEndDate.Text.Length == 0)
								{
									strErrorMessage += "Identical diagnosis codes cannot have overlapping dates.\n";
									blnIsValid = false;
									break;
								}
								else
								{
									dtEnd = DateTime.Parse(dtpEndDate.Text);
									// An open-ended existing entry collides with any new range
									// ending on or after its onset.
									if(DateTime.Compare(dtOnset,dtEnd) <= 0)
									{
										strErrorMessage += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break;
									}
								}
							}
						}
					}
				}
			}
			if(blnIsValid == false)
			{
			    // All collected messages are shown together, one per line.
			    MessageBox.Show(strErrorMessage,"Error: Diagnosis");
			}
			return blnIsValid;
		}
		
		/// <summary>
		/// true locks the form and enables Add, Edit, Delete and the rank buttons. false opens the
		/// form for typing and enables Save and Cancel.
		/// </summary>
		public void SetReadOnly(bool b)
		{
			dtpBeginDate.SetReadOnly(b);
			dtpBeginDate.TabStop = !b;
			dtpEndDate.SetReadOnly(b);
			dtpEndDate.TabStop = !b;
			cmbClinician.Enabled = !b;
			cmbClinician.TabStop = !b;
			txtCode.ReadOnly = b;
			txtCode.TabStop = !b;
			txtNotes.ReadOnly = b;
			txtNotes.TabStop = !b;
			// Add is the opposite of Save, so only one of them is usable at a time.
			btnAdd.Enabled = b;
			btnAdd.TabStop = b;
			btnSave.Enabled = !b;
			btnSave.TabStop = !b;
			btnCancel.Enabled = !b;
			btnCancel.TabStop = !b;
			btnCode.Enabled = !b;
			btnCode.TabStop = !b;
			grpDiagnosisTypes.Enabled = !b;
			chkDoNotBill.Enabled = !b;
			// Primary cannot be set on an entry with an end date. This mirrors
			// dtpEndDate_DateChanged so a freshly opened editor starts in the same state.
			if(dtpEndDate.Text != "")
				chkPrimary.Enabled = false;
			else
				chkPrimary.Enabled = true;

			// Position is -1 when the view is empty or nothing is bound, which disables every row
			// action.
			int i = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if(i > -1)
			{
				btnEdit.Enabled = b;
				btnEdit.TabStop = b;
				btnDelete.Enabled = b;
				btnDelete.TabStop = b;
				// Rank buttons work only in read-only mode, with rank access 2, and not at the top
				// or bottom row.
				btnUp.Enabled = (b && i > 0 && sContext.CheckAccess("Diagnosis","Rank",0,false) == (int)AccessLevel.READ_WRITE);
				btnDown.Enabled = (b && i < dvDiagnosis.Count - 1 && sContext.CheckAccess("Diagnosis","Rank",0,false) == (int)AccessLevel.READ_WRITE);
			}
			else
			{
				btnEdit.Enabled = false;
				btnEdit.TabStop = false;
				btnDelete.Enabled = false;
				btnDelete.TabStop = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
			}

			editmode = !b;
			// Clears the suspension flag, so grid clicks are handled again after any mode change.
			mblnSuspendCellChange = false;
			sContext.SetPanelSecurity(this.Controls,"Diagnosis");
		}
		#region DragEvents
		/// <summary>
		/// Always offers Move, so a drop is accepted anywhere over the grid.
		/// </summary>
		private void dgDiagnosis_DragOver(object obj, DragEventArgs dro)
		{
			dro.Effect = DragDropEffects.Move;
			if(LastScroll.AddSeconds(1) < DateTime.Now){
				// Scrolls at most once per second, and only while the pointer is within 20 pixels
				// of the grid's top or bottom edge.
				if(dro.Y < dgDiagnosis.RectangleToScreen(dgDiagnosis.DisplayRectangle).Y + 20){
					dgDiagnosis.ScrollUp();
				}else{
					if(dro.Y > dgDiagnosis.RectangleToScreen(dgDiagnosis.DisplayRectangle).Y + dgDiagnosis.Height - 20){
						dgDiagnosis.ScrollDown();
					}
				}
				LastScroll = DateTime.Now;
			}

		}
		/// <summary>
		/// Ranking uses only the row indexes intRowDragBegin and intRowDragEnd. It sends the
		/// change, queues a refresh and reloads the panel.
		/// </summary>
		private void dgDiagnosis_DragDrop(object obj, DragEventArgs dea)
		{
			DataRow dr = (DataRow)dea.Data.GetData(typeof(DataRow));

			
			// Converts the drop point into coordinates relative to the grid before hit-testing.
			System.Drawing.Point client = this.PointToClient(new System.Drawing.Point(dea.X-dgDiagnosis.Location.X, dea.Y-dgDiagnosis.Location.Y));
			DataGridView.HitTestInfo hti = dgDiagnosis.HitTest(client.X, client.Y);
			intRowDragEnd = hti.RowIndex;
			// reset if dragged to same place or the one before the row dragged.
			int intRowDistance = intRowDragBegin-intRowDragEnd;
			// A distance of 0 is a drop on the same row, and -1 is a drop on the row just below
			// it. Both leave the order unchanged, so nothing is sent.
			if(intRowDistance == 0 || intRowDistance == -1){
				return;
			}else{
				// A drop past the last row gives RowIndex -1 with hit type None and is treated as
				// moving to the end.
				if(intRowDragEnd == -1 && hti.Type.ToString() == "None"){
					intRowDragEnd = dvDiagnosis.Count;
				}
			}
			// A RowIndex of -1 with any other hit type, such as the header, sends no rank change
			// but still reloads.
			if(intRowDragEnd != -1){
				// Moving a row down targets the index just above the drop row, because the dragged
				// row's own slot shifts the rest up. Dragging row 1 onto row 4 sets its rank index
				// to 3, while dragging row 4 onto row 1 keeps 1.
				if(intRowDragBegin < intRowDragEnd){
					objSpan.SetDiagnosisRank(CurrentClient.EpisodeID,xDiagnosisVersionID,intRowDragBegin,intRowDragEnd-1,sContext.GenerateKey());
				}else{
					objSpan.SetDiagnosisRank(CurrentClient.EpisodeID,xDiagnosisVersionID,intRowDragBegin,intRowDragEnd,sContext.GenerateKey());
				}
				string Event = EMR.Common.BuildEventData("",CurrentClient.EpisodeID);
				EMR.Common.InsertQueue((int)EMR.enumEMRQueue.RefreshDiagnosis,Event);
			}
			Initialize(CurrentClient);
		}
		/// <summary>
		/// Any press on a row records its index and starts a modal drag. DragDrop reads that index
		/// when the drop lands.
		/// </summary>
		private void dgDiagnosis_MouseDown(object obj, MouseEventArgs mea)
		{
			// Must have the mousedown event to capture coordinates of the event in relation to the control
			DataGridView.HitTestInfo hti = dgDiagnosis.HitTest(mea.X, mea.Y);
			int intIndex = hti.RowIndex;
			if(intIndex > -1)
			{
				intRowDragBegin = intIndex;
				DataRow dr = dvDiagnosis[BindingContext[dvDiagnosis].Position].Row;
				DoDragDrop(dr,DragDropEffects.Move);
			}
		}
		#endregion
		/// <summary>
		/// Same value as the EditMode property.
		/// </summary>
		public bool CheckEditMode()
		{
			return editmode;
		}
		/// <summary>
		/// Opens an empty form for a new entry. Action is set after ClearUI because ClearUI resets
		/// it.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// New entries may only name active clinicians. Initialize restores the full list
			// afterwards.
			cmbClinician.DataSource = dvActiveClinicians;

			ClearUI();
			SetReadOnly(false);
			OldICD9 = "";

			sContext.SetPanelSecurity(this.Controls,"Diagnosis");

			Action = "Add";
			// Clears the selection and the remembered row, so clicking any row afterwards counts
			// as a change and asks before discarding the new entry.
			dgDiagnosis.ClearSelection();
			midxCurrentRow = Int32.MinValue;
		}
		/// <summary>
		/// Empties every field, unchecks every type box, disables all warning links and clears
		/// Action. It leaves the lock state to SetReadOnly.
		/// </summary>
		private void ClearUI()
		{
			dtpBeginDate.ClearDate();
			dtpEndDate.ClearDate();

			// Resets the clinician binding position before clearing the selection, so the combo
			// shows no clinician.
			cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;

			cmbClinician.SelectedIndex = -1;
			txtCode.Text = "";
			txtDescription.Text = "";
			txtNotes.Text = "";
			chkAdmission.Checked = false;
			chkPrimary.Checked = false;
			chkInterim.Checked = false;
			chkHistorical.Checked = false;
			chkDischarge.Checked = false;
			chkMedicare.Checked = false;
			chkDoNotBill.Checked = false;
			llCodeAlso.Enabled = false;
			llCodeFirst.Enabled = false;
			llExcludes1.Enabled = false;
			llExcludes2.Enabled = false;
			llUseAdditional.Enabled = false;
			Action = "";
		}
		/// <summary>
		/// Only acts while editing, and only after the user confirms. Otherwise the form is left as
		/// it is.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(editmode)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					Action = "";
					// The position is read before the form is reset, so the same row can be
					// selected again.
					int intRow=dgDiagnosis.BindingContext[dvDiagnosis].Position;
					// Read-only mode is restored before repopulating, so the fields reload from
					// the stored row and the selection is kept.
					SetReadOnly(true);
					PopulateUI();
					dgDiagnosis.SelectGridRowByIndex(intRow);
				}
			}
		}
		private void btnCode_Click(object sender, System.EventArgs e)
		{
			DisplayIndex();
		}
		/// <summary>
		/// Opens the modal code search. A choice comes back through OnSetDiagnosis before
		/// ShowDialog returns.
		/// </summary>
		private void DisplayIndex()
		{
			FormSearchICD10Diagnosis f = new FormSearchICD10Diagnosis();
			f.SetDiagnosis+= new DiagnosisICD10EventHandler(OnSetDiagnosis);
			// The current code text seeds the search form, and a picked entry returns through
			// OnSetDiagnosis.
			f.Initialize(xdICD10, txtCode.Text);
			f.Visible = false;
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(this.Parent);
		}

		/// <summary>
		/// Fills the code and description from the search result and finds its XML node, so the
		/// warning links match the chosen code.
		/// </summary>
		private void OnSetDiagnosis(object sender, DiagnosisICD10EventArgs e)
		{

			icd10Code = e.Code;
			DiagDescription = e.Description;
			DiagXPath = e.xPath;
			txtCode.Text = icd10Code;
			txtDescription.Text = DiagDescription;
			try
			{
				if(DiagXPath != "")
				{
					// A code with no matching name node makes ParentNode throw, and the catch then
					// sets xnDiag to null, which disables every warning link.
					xnDiag = xdICD10.SelectSingleNode("//diag/name[text()='" + DiagXPath + "']").ParentNode;
				}
				else
				{
					xnDiag = xdICD10.SelectSingleNode("//diag/name[text()='" + icd10Code + "']").ParentNode;
				}
			}
			catch
			{
				xnDiag = null;
			}

			EnableLinkLabels();
		}

		/// <summary>
		/// Saves only when IsValid passes. It writes the form into a new or existing row, sends the
		/// changed rows, then queues an event and reloads on success.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				// Suspends the current-cell handler while the row is added to the table and the
				// grid rebinds. Without it the handler would repopulate or prompt mid-save.
				mblnSuspendCellChange = true;
				DataRow drDiagnosisOld;
				if(Action == "Add")
				{
					// The new row has ID 0 and version 2, and is added to the table before its
					// fields are filled.
					drDiagnosisOld = dsDiagnosis.Tables["EpisodeDiagnosis"].NewRow();
					drDiagnosisOld.BeginEdit();
					drDiagnosisOld["EpisodeDiagnosisID"]= 0;
					drDiagnosisOld["EpisodeID"]= CurrentClient.EpisodeID;
					drDiagnosisOld["xDiagnosisVersionID"] = 2;
					dsDiagnosis.Tables["EpisodeDiagnosis"].Rows.Add(drDiagnosisOld);
				}
				else
				{
					// The row at the current position is the one opened by Edit.
					drDiagnosisOld = dvDiagnosis[dgDiagnosis.BindingContext[dvDiagnosis].Position].Row;
					drDiagnosisOld.BeginEdit();
				}
				// The begin date passed validation, so this parse succeeds.
				drDiagnosisOld["OnsetDate"] = DateTime.Parse(dtpBeginDate.Text);
				try
				{
					// A blank or unparsable end date is stored as DBNull.
					drDiagnosisOld["ExacerbationDate"] = DateTime.Parse(dtpEndDate.Text);
				}
				catch
				{
					drDiagnosisOld["ExacerbationDate"] = System.DBNull.Value;
				}
				try
				{
					drDiagnosisOld["ClinicianID"] = cmbClinician.SelectedValue;
				}
				catch
				{
					// When no clinician value can be stored, ClinicianID falls back to 0.
					drDiagnosisOld["ClinicianID"] = 0;
				}
				// xDiagnosisID is cleared on every save, and the code is stored in ICD10Code
				// instead.
				drDiagnosisOld["xDiagnosisID"] = System.DBNull.Value;
				drDiagnosisOld["ICD10Code"] = DiagCode;
				// Each check box is stored as 1 or 0, which PopulateUI reads back with an int
				// cast.
				if(chkAdmission.Checked == true)
					drDiagnosisOld["isAdmission"] = 1;
				else
					drDiagnosisOld["isAdmission"] = 0;

				if(chkPrimary.Checked == true)
					drDiagnosisOld["isPrimary"] = 1;
				else
					drDiagnosisOld["isPrimary"] = 0;

				if(chkInterim.Checked == true)
					drDiagnosisOld["isInterim"] = 1;
				else
					drDiagnosisOld["isInterim"] = 0;

				if(chkHistorical.Checked == true)
					drDiagnosisOld["isHistorical"] = 1;
				else
					drDiagnosisOld["isHistorical"] = 0;

				if(chkDischarge.Checked == true)
					drDiagnosisOld["isDischarge"] = 1;
				else
					drDiagnosisOld["isDischarge"] = 0;

				if(chkMedicare.Checked == true)
					drDiagnosisOld["isMedicare"] = 1;
				else
					drDiagnosisOld["isMedicare"] = 0;

				if(chkDoNotBill.Checked == true)
					drDiagnosisOld["DoNotBill"] = 1;
				else
					drDiagnosisOld["DoNotBill"] = 0;

				drDiagnosisOld["Notes"] = txtNotes.Text;
				// A blank or whitespace-only description is stored as DBNull.
				if(txtDescription.Text.Trim().Length == 0)
					drDiagnosisOld["DiagnosisDescription"]= System.DBNull.Value;
				else
					drDiagnosisOld["DiagnosisDescription"] = txtDescription.Text; 

				// Ends the edit, so the row counts as a change for HasChanges below.
				drDiagnosisOld.EndEdit();

				c = new Velreto.Server.Client();
				// When nothing changed, the current diagnosis ID stands in as the key, so the
				// success path still runs.
				int intKey = iDiagnosisID;
				try{
					if(dsDiagnosis.HasChanges()){
						// Only pending changes are sent. A returned key above zero counts as
						// success and becomes the row reselected after reload.
						intKey = ((Velreto.ServerProxy.Client)c).SetDiagnosis(dsDiagnosis.GetChanges(),sContext.GenerateKey());
					}
				}catch(Exception ex){
					frmUnityError FormUnityError = new frmUnityError();
					FormUnityError.Initialize(ex);
					FormUnityError.ShowDialog();
					// Edit mode is cleared before reloading so the unsaved local row is replaced
					// by fresh data and no discard prompt appears.
					editmode = false;
					Initialize(CurrentClient);
					return;
				}
				// The suspension is lifted before the result is checked. The failure branch below
				// suspends again around RejectChanges.
				mblnSuspendCellChange = false;
				if(intKey > 0)
				{
					((ClientContext)Cache.GetCacheObject("ClientContext")).OrderInfo = null;
					iDiagnosisID = intKey;
					//Insert into the EMR Queue for processing of documents
					//DiagnosisTypeID = 0: Episode Diagnosis
					//DiagnosisTypeID = 1: Prebill Diagnosis
					string Event = EMR.Common.BuildEventData("DocumentID=" + iDiagnosisID.ToString() +
						",DocumentTypeID=15" +
						",DiagnosisTypeID=0" +
						",DiagnosisType=" + Status.Replace(",","") +
						",EditType=" + Action +
						",ICD9=" + txtCode.Text +
						",OriginalICD9=" + OldICD9,
						CurrentClient.EpisodeID);
					EMR.Common.InsertQueue((int)EMR.enumEMRQueue.Diagnosis,Event);

					editmode = false;
					// Reloading reselects the saved row through iDiagnosisID.
					Initialize(CurrentClient);
					return;

				}else{
					mblnSuspendCellChange = true;
					// A key of zero or less undoes every pending change in the table, including a
					// newly added row, while cell changes are suspended.
					dsDiagnosis.Tables["EpisodeDiagnosis"].RejectChanges();
					mblnSuspendCellChange = false;
					MessageBox.Show("There was a problem saving your changes.","Error: Diagnosis");
				}
			}
		}
		/// <summary>
		/// Unlocks the form for the row at the current position. Save later reads that same
		/// position.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(false);
			Action= "Edit";
		}
		/// <summary>
		/// Deletes the current row after confirmation. A nonzero result from DeleteDiagnosis is
		/// reported as an error and leaves the panel as it is.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int intCurPos =BindingContext[dvDiagnosis].Position;
			if(intCurPos > -1 && DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected record?","Delete Record?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
			{
				c = new Velreto.Server.Client();
				int intIsError=0;
				try{
					intIsError =c.DeleteDiagnosis((int)dvDiagnosis[intCurPos]["EpisodeDiagnosisID"],sContext.GenerateKey());
				}catch(Exception ex){
					frmUnityError FormUnityError = new frmUnityError();
					FormUnityError.Initialize(ex);
					FormUnityError.ShowDialog();
					// After an exception the panel is reloaded and no delete event is queued.
					Initialize(CurrentClient);
					return;
				}
				if(intIsError != 0)
				{
					MessageBox.Show("There was an error deleting the record.","Error: Diagnosis");
					return;
				}
				((ClientContext)Cache.GetCacheObject("ClientContext")).OrderInfo = null;
				// The event is built from the deleted row before Initialize reloads the view,
				// since the row is gone afterwards.
				string Event = EMR.Common.BuildEventData("DocumentTypeID=15" +
						",DocumentID=" + dvDiagnosis[intCurPos]["EpisodeDiagnosisID"].ToString() +
						",DiagnosisType=" + dvDiagnosis[intCurPos]["Status"].ToString().Replace(",","") +
						",DiagnosisTypeID=0" +
						",ICD9=" + dvDiagnosis[intCurPos]["Code"].ToString(),
						CurrentClient.EpisodeID);
				EMR.Common.InsertQueue((int)EMR.enumEMRQueue.DeleteDiagnosis,Event);

				// Zero makes Initialize select the first row instead of the deleted one.
				iDiagnosisID = 0;
				Initialize(CurrentClient);
			}
		}
		/// <summary>
		/// Fills the form from the row at the current position. With no row, it only updates the
		/// rank buttons and the remembered index.
		/// </summary>
		private void PopulateUI()
		{
			InRefresh = true;
			int intCurrentRow=dgDiagnosis.BindingContext[dvDiagnosis].Position;
			CodeForDoc = "";
			if(intCurrentRow>-1)
			{
				DataRowView drv = dvDiagnosis[intCurrentRow];
				icd10Code = drv["ICD10Code"].ToString();
				txtCode.Text = icd10Code;
				string CodeTemp = icd10Code;
				// Trims one trailing character per pass until a //diag/name node matches, never
				// testing below three characters. If A1234 is not listed but A123 is, CodeForDoc
				// becomes A123. If nothing down to three characters matches, CodeForDoc is left as
				// the first two characters.
				for(int j = CodeTemp.Length; j >= 3; j--)
				{
					if(xdICD10.SelectSingleNode("//diag/name[text()='" + CodeTemp + "']") != null)
					{
						break;
					}
					else
					{
						CodeTemp = CodeTemp.Substring(0,CodeTemp.Length-1);
					}
				}
				CodeForDoc = CodeTemp;

				txtDescription.Text = drv["DiagnosisDescription"].ToString();
				txtNotes.Text = drv["Notes"].ToString();
				try
				{
					// CodeForDoc is empty only when the stored code is empty. Either lookup that
					// finds no node throws on ParentNode, and the catch sets xnDiag to null.
					if(CodeForDoc == "")
						xnDiag = xdICD10.SelectSingleNode("//diag/name[text()='" + icd10Code.ToUpper() + "']").ParentNode;
					else
						xnDiag = xdICD10.SelectSingleNode("//diag/name[text()='" + CodeForDoc + "']").ParentNode;
				}
				catch
				{
					xnDiag = null;
				}
				EnableLinkLabels();
				// Dates are written back as MM/dd/yyyy text.
				dtpBeginDate.Text = ((DateTime)drv["OnsetDate"]).ToString("MM/dd/yyyy");
				try
				{
					// A DBNull end date fails the cast and leaves the field blank.
					dtpEndDate.Text = ((DateTime)drv["ExacerbationDate"]).ToString("MM/dd/yyyy");
				}
				catch
				{
					dtpEndDate.Text = "";
				}
				try
				{
					cmbClinician.SelectedValue = drv["ClinicianID"];
				}
				catch
				{
					// A ClinicianID missing from the list resets the clinician binding and clears
					// the selection.
					cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;
					cmbClinician.SelectedValue = -1;
				}
				// The flag columns are cast to int, and only the value 1 checks a box.
				if((int)drv["isAdmission"] == 1)
					chkAdmission.Checked = true;
				else
					chkAdmission.Checked = false;

				if((int)drv["isPrimary"] == 1)
					chkPrimary.Checked = true;
				else
					chkPrimary.Checked = false;

				if((int)drv["isInterim"] == 1)
					chkInterim.Checked = true;
				else
					chkInterim.Checked = false;

				if((int)drv["isHistorical"] == 1)
					chkHistorical.Checked = true;
				else
					chkHistorical.Checked = false;

				if((int)drv["isDischarge"] == 1)
					chkDischarge.Checked = true;
				else
					chkDischarge.Checked = false;
				
				if((int)drv["isMedicare"] == 1)
					chkMedicare.Checked = true;
				else
					chkMedicare.Checked = false;

				if((int)drv["DoNotBill"] == 1)
					chkDoNotBill.Checked = true;
				else
					chkDoNotBill.Checked = false;
			}
			// These states depend only on the row. SetReadOnly, which usually follows, also
			// applies the lock state and rank access.
			btnUp.Enabled = (intCurrentRow > 0);
			btnDown.Enabled = (intCurrentRow < dvDiagnosis.Count - 1);
			// Storing the row here stops the current-cell handler from treating this position as a
			// new change.
			midxCurrentRow = intCurrentRow;
			InRefresh = false;
		}

		/// <summary>
		/// Returns true when the node, or any ancestor below the ICD10CM.tabular element, has a
		/// child matching the relative path NodeToFind. A null node returns false.
		/// </summary>
		private bool NodeHasChildren(XmlNode xn, string NodeToFind)
		{
			if(xn != null)
			{
				// Climbs from the diagnosis node through its ancestors up to the ICD10CM.tabular
				// root. A note on any enclosing category therefore enables the link for the code
				// beneath it.
				while(xn.Name != "ICD10CM.tabular")
				{
					if(xn.SelectSingleNode(NodeToFind) != null)
					{
						return true;
					}
					else
					{
						xn = xn.ParentNode;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Enables each warning link when the current node or one of its ancestors holds the
		/// matching note, and disables it otherwise. A null xnDiag disables all five.
		/// </summary>
		private void EnableLinkLabels()
		{
			if(NodeHasChildren(xnDiag,"./excludes1") == false)
			{
				llExcludes1.Enabled = false;
			}
			else
			{
				llExcludes1.Enabled = true;
			}

			if(NodeHasChildren(xnDiag,"./excludes2") == false)
			{
				llExcludes2.Enabled = false;
			}
			else
			{
				llExcludes2.Enabled = true;
			}

			if(NodeHasChildren(xnDiag,"./codeFirst") == false)
			{
				llCodeFirst.Enabled = false;
			}
			else
			{
				llCodeFirst.Enabled = true;
			}

			if(NodeHasChildren(xnDiag,"./codeAlso") == false)
			{
				llCodeAlso.Enabled = false;
			}
			else
			{
				llCodeAlso.Enabled = true;
			}

			if(NodeHasChildren(xnDiag,"./useAdditionalCode") == false)
			{
				llUseAdditional.Enabled = false;
			}
			else
			{
				llUseAdditional.Enabled = true;
			}	
		}

		/// <summary>
		/// Reselects the current row after a sort so the selection stays visible.
		/// </summary>
		private void dgDiagnosis_Sorted(object sender, EventArgs e)
		{
			if(dgDiagnosis.CurrentRow != null)
				dgDiagnosis.SelectGridRowByIndex(dgDiagnosis.CurrentRow.Index);
		}
		/// <summary>
		/// Loads the newly selected row into the form. While editing, it first asks whether to
		/// discard the unsaved changes.
		/// </summary>
		private void dgDiagnosis_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			int intCurrentRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			// Reacts only to a real row change outside a save. During editing, answering No
			// reselects the previous row under suspension, so this handler does not run again for
			// that move.
			if(!mblnSuspendCellChange && intCurrentRow != midxCurrentRow){
				if(editmode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question)){
					mblnSuspendCellChange = true;
					dgDiagnosis.SelectGridRowByIndex(midxCurrentRow);
					mblnSuspendCellChange = false;
				}else{
					// Reached when not editing or when the user agrees to discard. The new row is
					// loaded, and the form is locked again.
					editmode = false;
					PopulateUI();
					SetReadOnly(true);
				}
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm",HelpNavigator.Topic,"Assign_a_Diagnosis_for_a_Resident.htm#DiagnosisType");
		}

		/// <summary>
		/// Moves the current row one place down, or says it is already last.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			int intCurPos = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if(intCurPos < dvDiagnosis.Count - 1)
			{
				MoveGridItem(intCurPos,1);
			}
			else
			{
				MessageBox.Show("This diagnosis is already ranked last");
			}
		}

		/// <summary>
		/// Moves the current row one place up, or says it is already first.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			int intCurPos = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if(intCurPos > 0)
			{
				MoveGridItem(intCurPos,-1);
			}
			else
			{
				MessageBox.Show("This diagnosis is already ranked first");
			}
		}		
      

		/// <summary>
		/// Sends a rank change from CurPos to CurPos + Direction, queues a refresh and reloads. It
		/// then selects the row whose Rank is NewPos + 1, treating Rank as the one-based position.
		/// Moving index 2 up gives NewPos 1, so the row with Rank 2 is selected.
		/// </summary>
		private void MoveGridItem(int CurPos, int Direction)
		{
			Cursor.Current = Cursors.WaitCursor;

			int NewPos = CurPos + Direction; 
			//move
			objSpan.SetDiagnosisRank(CurrentClient.EpisodeID,xDiagnosisVersionID,CurPos,NewPos,sContext.GenerateKey());
			//Queue
			string EventData = EMR.Common.BuildEventData("",CurrentClient.EpisodeID);
			EMR.Common.InsertQueue((int)EMR.enumEMRQueue.RefreshDiagnosis,EventData);
			//Refresh
			Initialize(CurrentClient);
			//Position Grid
			PositionGrid(NewPos+1);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Selects the first row whose Rank equals the given value. If none matches, the grid is
		/// left with no selection.
		/// </summary>
		private void PositionGrid(int Rank)
		{
			dgDiagnosis.ClearSelection();
			for(int i = 0; i < dvDiagnosis.Count; i++)
			{
				if(Convert.ToInt32(dvDiagnosis[i]["Rank"]) == Rank)
				{
					dgDiagnosis.SelectGridRowByIndex(i);
					return;
				}
			}
		}
		/// <summary>
		/// The comments form opens read-only unless progress-note access is READ_WRITE.
		/// </summary>
		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			Velreto.Client.CarePlan.frmComments f = new Velreto.Client.CarePlan.frmComments();
			f.Initialize((int)Velreto.Client.EMR.Common.DocumentType.Diagnosis,CurrentClient,!(sContext.CheckAccess("Diagnosis","Progress Note",0,false) == (int)AccessLevel.READ_WRITE));
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// Prints the grid with a header holding the episode number and resident name from the
		/// cached context. An empty view only shows a message.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if(dvDiagnosis.Count > 0)
			{
                ClientContext cc = (ClientContext)Cache.GetCacheObject("ClientContext");
				PrintDataGrid f = new PrintDataGrid();
				f.PrintTime = true;
				f.Initialize(dgDiagnosis,dvDiagnosis,"Diagnosis","Episode #: " + cc.EpisodeNumber + "   Resident Name: " + cc.LastName + ", " +  cc.FirstName + " " + cc.MiddleName,string.Empty);
				f.Show();
			}
			else
			{
				MessageBox.Show("There are no rows in the grid.");
			}
		}

		private string BuildStatusString()
		{
			// Letters are always added in the order A, P, I, H, D, M, whatever order the boxes
			// were checked in.
			string Status = "";
			if(chkAdmission.Checked)
				Status += "A,";
			if(chkPrimary.Checked)
				Status += "P,";
			if(chkInterim.Checked)
				Status += "I,";
			if(chkHistorical.Checked)
				Status += "H,";
			if(chkDischarge.Checked)
				Status += "D,";
			if(chkMedicare.Checked)
				Status += "M,";
			// Drops the trailing comma, so Admission plus Primary gives A,P. Do Not Bill is never
			// part of Status.
			if(Status.Length > 0)
				Status = Status.Substring(0,Status.Length-1);

			return Status;
		}

		/// <summary>
		/// All five warning links just reopen the code search.
		/// </summary>
		private void llExcludes1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DisplayIndex();
		}

		private void llExcludes2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DisplayIndex();		
		}

		private void llCodeFirst_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DisplayIndex();
		}

		private void llUseAdditional_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DisplayIndex();
		}

		private void llCodeAlso_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DisplayIndex();
		}

		/// <summary>
		/// Returns an empty string when the code is billable for the dates in the form, and an
		/// error message otherwise. The begin date must already be valid. On success it may fill
		/// the description from the list.
		/// </summary>
		private string IsICD10Billable(string Code)
		{
			string strError = "";
			DateTime EndDate;
			DateTime BeginDate = DateTime.Parse(dtpBeginDate.Text);

			//Open up the XML file into a dataset
			if(dsICD10 == null)
			{
				// The list is read from disk only when the cache has no entry yet, and is then
				// stored there for later use.
				if(Cache.CheckCacheExists("xICD10Billable") == false)
				{
					dsICD10 = new DataSet();
					dsICD10.ReadXml(Application.StartupPath +  "\\xICD10Billable.xml");
					Cache.AddtoCache("xICD10Billable","",-1);
					Cache.SetCacheObject("xICD10Billable", dsICD10);
				}
				else
				{
					dsICD10 = (DataSet)Cache.GetCacheObject("xICD10Billable");
				}
			}
			if(dtpEndDate.Text.Length > 0)
			{
				EndDate = DateTime.Parse(dtpEndDate.Text);
			}
			else
			{
				// With no end date, billability is checked against the current date.
				EndDate = DateTime.Now;
			}
            // The code must match exactly, with single quotes doubled (a'b becomes A''B). A list
            // row qualifies only if its StartDate is no later than the end date, and either equals
            // 10/1/2015 or is no later than the begin date. Its EndDate must also be null or no
            // earlier than the end date. Rows with StartDate 10/1/2015 therefore pass even when
            // the begin date is earlier. Newest StartDate sorts first.
            DataView dv = new DataView(dsICD10.Tables[0],"Code='" + Code.ToUpper().Replace("'","''") + "' AND (StartDate = '10/1/2015' OR StartDate <= '" + BeginDate.ToString("MM/dd/yyyy") + "') AND StartDate <= '" + EndDate.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + EndDate.ToString("MM/dd/yyyy") + "')","StartDate DESC", DataViewRowState.CurrentRows);
			// No matching row means the code is rejected for these dates. Otherwise dv[0] is the
			// row with the newest StartDate.
			if(dv.Count == 0)
			{
				strError = "The Diagnosis Code chosen is not a billable code for the dates selected\n";
			}
			else
			{
				// The description comes from the billable list only when none was already set, for
				// example by the code search.
				if(txtDescription.Text.Length == 0)
				{
					txtDescription.Text = dv[0]["Description"].ToString();
				}
			}
			
			return strError;
		}

		/// <summary>
		/// Disables Primary whenever an end date is entered, and unchecks it with a message if it
		/// was checked. Clearing the end date enables Primary again.
		/// </summary>
		private void dtpEndDate_DateChanged(object sender, System.EventArgs e)
		{
			// InRefresh is set while PopulateUI fills stored values. Loading a row with an end
			// date then neither warns nor unchecks Primary.
			if(!InRefresh)
			{
				if(dtpEndDate.Text != "")
				{
					chkPrimary.Enabled = false;
					if(chkPrimary.Checked)
					{
						MessageBox.Show("A diagnosis with an end date cannot be the primary diagnois, the system will remove this indicator");
						chkPrimary.CheckState = CheckState.Unchecked;
					}
				}
				else
				{
					chkPrimary.Enabled = true;
				}
			}
		}
	}	
}
