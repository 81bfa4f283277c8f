/*
 * Shows and edits the correction attestation items of one MDS record. Initialize checks access,
 * fetches a DataSet from the MDS web service, clears and refills the controls, and then puts the
 * whole panel in read-only mode. Edit unlocks only the reason list that matches the saved AT2
 * action, plus the name and date fields. Save writes the controls back into row 0 of the "MDS"
 * table, sends only the changed rows, and reloads the panel when the service returns 0. Initialize
 * must run before any other method, because they all read ds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client;
using System.Data;
using System.Data.SqlClient;
using Velreto.Client.MDSReport;
using Velreto.Client.Dashboard;
using System.Web.Services.Protocols;
using System.Security.Cryptography;

namespace Velreto.Client.MDS
{
	public class PanelCorrectionAttestation : MDSTabBase, Velreto.Client.MDS.iMDSTab
	{
		private VelretoButton btnEdit;
		private GroupBox grpCorrectionAttestation;
		private GroupBox grpAT1;
		private TextBox txtAT1;
		private GroupBox grpAT2;
		private Label lblAT21;
		private Label lblAT22;
		private GroupBox grpAT3;
		private CheckBoxList cblAT3;
		private GroupBox grpAT4;
		private CheckBoxList cblAT4;
		private GroupBox grpCorrectionAttestationContd;
		private GroupBox grpAT5;
		private GroupBox grpAT6;
		private DateTimePickerCustom dtpAT6;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the "MDS" and "FacilityAttribute" tables returned by the service and is replaced
		/// on every Initialize; Save edits its MDS row in place so that GetChanges can pick up the
		/// edits.
		/// </summary>
		private DataSet ds;
		private CustomComboBox cmbAT2;
		private Label lblAT5A;
		private TextBox txtAT5A;
		private Label lblAT5B;
		private TextBox txtAT5B;
		private Label lblAT5C;
		private TextBox txtAT5C;
		private TextBox txtAT4Other;
		private Label label2;
		private TextBox txtAT3Other;
		private Label label1;

		/// <summary>
		/// Returned through VisitedName as the key that the containing form uses to look up this
		/// panel's visited flag.
		/// </summary>
		private string visitedname = "VisitedCorrectionAttestation";

		public PanelCorrectionAttestation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Add options to cmbAT2
			DataTable dt = new DataTable("xAT2");
			dt.Columns.Add("xAT2ID", typeof(int));
			dt.Columns.Add("Description", typeof(string));	
	
			// The row with value 0 and an empty description is the blank choice that ClearUI
			// selects by index 0.
			dt.Rows.Add(new object[] {0, ""});
			dt.Rows.Add(new object[] {1, "Modify"});
			dt.Rows.Add(new object[] {2, "Inactivate"});

			// PopulateUI sets SelectedValue, which is matched against the xAT2ID column named
			// here.
			cmbAT2.ValueMember = "xAT2ID";
			cmbAT2.DisplayMember = "Description";
			cmbAT2.DataSource = dt;

			// Add item to cblAT3
			cblAT3.ListType = CheckBoxListType.RadioButtons;
			// Setting ListType above overrides the designer's CheckButtons, so only one reason can
			// be picked. The fourth argument is the item value; PopulateUI checks an item by
			// passing the bit index as this string, so values must stay "0" to "4".
			cblAT3.AddItem("Transcription Error", false, false, "0", @"a.");
			cblAT3.AddItem("Data entry error", false, false, "1", @"b.");
			cblAT3.AddItem("Software product error", false, false, "2", @"c.");
			cblAT3.AddItem("Item coding error", false, false, "3", @"d.");
			cblAT3.AddItem("Other error", false, false, "4", @"e.");
			
			// Add items to cblAT4
			cblAT4.ListType = CheckBoxListType.RadioButtons;
			// The AT4 values "0" to "3" follow the same bit-index rule as AT3.
			cblAT4.AddItem("Test record submitted as production record", false, false, "0", @"a.");			
			cblAT4.AddItem("Event did not occur", false, false, "1", @"b.");
			cblAT4.AddItem("Inadvertant submission of inappropriate record", false, false, "2", @"c.");			
			cblAT4.AddItem("Other reason requiring inactivation", false, false, "3", @"d.");
		}

		#region Public Properties
		/// <summary>
		/// This tab contributes no MDS section names.
		/// </summary>
		public string [] MDSSections
		{
			get{return new string[0];}
		}

		public string VisitedName
		{
			get{return visitedname;}
		}


		#endregion

		#region Disposing
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpCorrectionAttestation = new System.Windows.Forms.GroupBox();
			this.grpAT4 = new System.Windows.Forms.GroupBox();
			this.txtAT4Other = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cblAT4 = new Velreto.Client.Common.CheckBoxList();
			this.grpAT3 = new System.Windows.Forms.GroupBox();
			this.txtAT3Other = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cblAT3 = new Velreto.Client.Common.CheckBoxList();
			this.grpAT2 = new System.Windows.Forms.GroupBox();
			this.cmbAT2 = new Velreto.Client.Common.CustomComboBox();
			this.lblAT22 = new System.Windows.Forms.Label();
			this.lblAT21 = new System.Windows.Forms.Label();
			this.grpAT1 = new System.Windows.Forms.GroupBox();
			this.txtAT1 = new System.Windows.Forms.TextBox();
			this.grpCorrectionAttestationContd = new System.Windows.Forms.GroupBox();
			this.grpAT6 = new System.Windows.Forms.GroupBox();
			this.dtpAT6 = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpAT5 = new System.Windows.Forms.GroupBox();
			this.txtAT5C = new System.Windows.Forms.TextBox();
			this.lblAT5C = new System.Windows.Forms.Label();
			this.txtAT5B = new System.Windows.Forms.TextBox();
			this.lblAT5B = new System.Windows.Forms.Label();
			this.txtAT5A = new System.Windows.Forms.TextBox();
			this.lblAT5A = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpCorrectionAttestation.SuspendLayout();
			this.grpAT4.SuspendLayout();
			this.grpAT3.SuspendLayout();
			this.grpAT2.SuspendLayout();
			this.grpAT1.SuspendLayout();
			this.grpCorrectionAttestationContd.SuspendLayout();
			this.grpAT6.SuspendLayout();
			this.grpAT5.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpCorrectionAttestation
			// 
			this.grpCorrectionAttestation.Controls.Add(this.grpAT4);
			this.grpCorrectionAttestation.Controls.Add(this.grpAT3);
			this.grpCorrectionAttestation.Controls.Add(this.grpAT2);
			this.grpCorrectionAttestation.Controls.Add(this.grpAT1);
			this.grpCorrectionAttestation.Location = new System.Drawing.Point(8, 40);
			this.grpCorrectionAttestation.Name = "grpCorrectionAttestation";
			this.grpCorrectionAttestation.Size = new System.Drawing.Size(360, 552);
			this.grpCorrectionAttestation.TabIndex = 1;
			this.grpCorrectionAttestation.TabStop = false;
			this.grpCorrectionAttestation.Text = "Correction Attestation Section";
			// 
			// grpAT4
			// 
			this.grpAT4.Controls.Add(this.txtAT4Other);
			this.grpAT4.Controls.Add(this.label2);
			this.grpAT4.Controls.Add(this.cblAT4);
			this.grpAT4.Location = new System.Drawing.Point(8, 376);
			this.grpAT4.Name = "grpAT4";
			this.grpAT4.Size = new System.Drawing.Size(344, 168);
			this.grpAT4.TabIndex = 3;
			this.grpAT4.TabStop = false;
			this.grpAT4.Text = "AT4. Reasons for Inactivation";
			// 
			// txtAT4Other
			// 
			this.txtAT4Other.AccessibleName = "AT4 Other";
			this.txtAT4Other.Location = new System.Drawing.Point(136, 136);
			this.txtAT4Other.Name = "txtAT4Other";
			this.txtAT4Other.Size = new System.Drawing.Size(200, 20);
			this.txtAT4Other.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "If other, please specify";
			// 
			// cblAT4
			// 
			this.cblAT4.AccessibleName = "AT4";
			this.cblAT4.AutoScroll = true;
			this.cblAT4.BackColor = System.Drawing.SystemColors.Window;
			this.cblAT4.EnableInside = true;
			this.cblAT4.HasChanged = false;
			this.cblAT4.LabelSize = 3;
			this.cblAT4.ListType = Velreto.Client.Common.CheckBoxListType.CheckButtons;
			this.cblAT4.Location = new System.Drawing.Point(8, 16);
			this.cblAT4.Name = "cblAT4";
			this.cblAT4.Size = new System.Drawing.Size(328, 112);
			this.cblAT4.TabIndex = 0;
			// 
			// grpAT3
			// 
			this.grpAT3.Controls.Add(this.txtAT3Other);
			this.grpAT3.Controls.Add(this.label1);
			this.grpAT3.Controls.Add(this.cblAT3);
			this.grpAT3.Location = new System.Drawing.Point(8, 192);
			this.grpAT3.Name = "grpAT3";
			this.grpAT3.Size = new System.Drawing.Size(344, 184);
			this.grpAT3.TabIndex = 2;
			this.grpAT3.TabStop = false;
			this.grpAT3.Text = "AT3. Reasons for Modification";
			// 
			// txtAT3Other
			// 
			this.txtAT3Other.AccessibleName = "AT3 Other";
			this.txtAT3Other.Location = new System.Drawing.Point(136, 152);
			this.txtAT3Other.Name = "txtAT3Other";
			this.txtAT3Other.Size = new System.Drawing.Size(200, 20);
			this.txtAT3Other.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "If other, please specify";
			// 
			// cblAT3
			// 
			this.cblAT3.AccessibleName = "AT3";
			this.cblAT3.AutoScroll = true;
			this.cblAT3.BackColor = System.Drawing.SystemColors.Window;
			this.cblAT3.EnableInside = true;
			this.cblAT3.HasChanged = false;
			this.cblAT3.LabelSize = 3;
			this.cblAT3.ListType = Velreto.Client.Common.CheckBoxListType.CheckButtons;
			this.cblAT3.Location = new System.Drawing.Point(8, 16);
			this.cblAT3.Name = "cblAT3";
			this.cblAT3.Size = new System.Drawing.Size(328, 128);
			this.cblAT3.TabIndex = 0;
			// 
			// grpAT2
			// 
			this.grpAT2.Controls.Add(this.cmbAT2);
			this.grpAT2.Controls.Add(this.lblAT22);
			this.grpAT2.Controls.Add(this.lblAT21);
			this.grpAT2.Location = new System.Drawing.Point(8, 64);
			this.grpAT2.Name = "grpAT2";
			this.grpAT2.Size = new System.Drawing.Size(344, 128);
			this.grpAT2.TabIndex = 1;
			this.grpAT2.TabStop = false;
			this.grpAT2.Text = "AT2. Action Requested";
			// 
			// cmbAT2
			// 
			this.cmbAT2.AccessibleName = "AT2";
			this.cmbAT2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAT2.Location = new System.Drawing.Point(240, 16);
			this.cmbAT2.Name = "cmbAT2";
			this.cmbAT2.Size = new System.Drawing.Size(96, 21);
			this.cmbAT2.TabIndex = 1;
			// 
			// lblAT22
			// 
			this.lblAT22.Location = new System.Drawing.Point(8, 72);
			this.lblAT22.Name = "lblAT22";
			this.lblAT22.Size = new System.Drawing.Size(264, 48);
			this.lblAT22.TabIndex = 2;
			this.lblAT22.Text = "2. INACTIVE record in error.  (Do NOT submit an assessment or tracking form.  Subm" +
				"it the correction request only.  Skip to item AT4.)";
			// 
			// lblAT21
			// 
			this.lblAT21.Location = new System.Drawing.Point(8, 16);
			this.lblAT21.Name = "lblAT21";
			this.lblAT21.Size = new System.Drawing.Size(232, 56);
			this.lblAT21.TabIndex = 0;
			this.lblAT21.Text = "1. MODIFY record in error (Attach and submit a COMPLETE assessment or tracking for" +
				"m.  Do NOT submit the corrected items ONLY.  Proceed to item AT3 below.)";
			// 
			// grpAT1
			// 
			this.grpAT1.Controls.Add(this.txtAT1);
			this.grpAT1.Location = new System.Drawing.Point(8, 16);
			this.grpAT1.Name = "grpAT1";
			this.grpAT1.Size = new System.Drawing.Size(344, 48);
			this.grpAT1.TabIndex = 0;
			this.grpAT1.TabStop = false;
			this.grpAT1.Text = "AT1. Attestation Sequence Number";
			// 
			// txtAT1
			// 
			this.txtAT1.AccessibleName = "AT1";
			this.txtAT1.Location = new System.Drawing.Point(240, 16);
			this.txtAT1.Name = "txtAT1";
			this.txtAT1.Size = new System.Drawing.Size(96, 20);
			this.txtAT1.TabIndex = 0;
			// 
			// grpCorrectionAttestationContd
			// 
			this.grpCorrectionAttestationContd.Controls.Add(this.grpAT6);
			this.grpCorrectionAttestationContd.Controls.Add(this.grpAT5);
			this.grpCorrectionAttestationContd.Location = new System.Drawing.Point(376, 40);
			this.grpCorrectionAttestationContd.Name = "grpCorrectionAttestationContd";
			this.grpCorrectionAttestationContd.Size = new System.Drawing.Size(376, 552);
			this.grpCorrectionAttestationContd.TabIndex = 2;
			this.grpCorrectionAttestationContd.TabStop = false;
			this.grpCorrectionAttestationContd.Text = "Correction Attestation Section Continued";
			// 
			// grpAT6
			// 
			this.grpAT6.Controls.Add(this.dtpAT6);
			this.grpAT6.Location = new System.Drawing.Point(8, 80);
			this.grpAT6.Name = "grpAT6";
			this.grpAT6.Size = new System.Drawing.Size(360, 48);
			this.grpAT6.TabIndex = 1;
			this.grpAT6.TabStop = false;
			this.grpAT6.Text = "AT6. Attestation Date";
			// 
			// dtpAT6
			// 
			this.dtpAT6.AccessibleName = "AT6";
			this.dtpAT6.Location = new System.Drawing.Point(16, 16);
			this.dtpAT6.LowCalendar = 0;
			this.dtpAT6.MonthOnly = false;
			this.dtpAT6.Name = "dtpAT6";
			this.dtpAT6.Size = new System.Drawing.Size(136, 24);
			this.dtpAT6.TabIndex = 0;
			// 
			// grpAT5
			// 
			this.grpAT5.Controls.Add(this.txtAT5C);
			this.grpAT5.Controls.Add(this.lblAT5C);
			this.grpAT5.Controls.Add(this.txtAT5B);
			this.grpAT5.Controls.Add(this.lblAT5B);
			this.grpAT5.Controls.Add(this.txtAT5A);
			this.grpAT5.Controls.Add(this.lblAT5A);
			this.grpAT5.Location = new System.Drawing.Point(8, 16);
			this.grpAT5.Name = "grpAT5";
			this.grpAT5.Size = new System.Drawing.Size(360, 64);
			this.grpAT5.TabIndex = 0;
			this.grpAT5.TabStop = false;
			this.grpAT5.Text = "AT5. Attesting Individual Name";
			// 
			// txtAT5C
			// 
			this.txtAT5C.AccessibleName = "AT5C";
			this.txtAT5C.Location = new System.Drawing.Point(288, 32);
			this.txtAT5C.MaxLength = 5;
			this.txtAT5C.Name = "txtAT5C";
			this.txtAT5C.Size = new System.Drawing.Size(56, 20);
			this.txtAT5C.TabIndex = 5;
			// 
			// lblAT5C
			// 
			this.lblAT5C.Location = new System.Drawing.Point(288, 16);
			this.lblAT5C.Name = "lblAT5C";
			this.lblAT5C.Size = new System.Drawing.Size(48, 16);
			this.lblAT5C.TabIndex = 4;
			this.lblAT5C.Text = "c. (Title)";
			// 
			// txtAT5B
			// 
			this.txtAT5B.AccessibleName = "AT5B";
			this.txtAT5B.Location = new System.Drawing.Point(144, 32);
			this.txtAT5B.MaxLength = 18;
			this.txtAT5B.Name = "txtAT5B";
			this.txtAT5B.Size = new System.Drawing.Size(136, 20);
			this.txtAT5B.TabIndex = 3;
			// 
			// lblAT5B
			// 
			this.lblAT5B.Location = new System.Drawing.Point(144, 16);
			this.lblAT5B.Name = "lblAT5B";
			this.lblAT5B.Size = new System.Drawing.Size(72, 16);
			this.lblAT5B.TabIndex = 2;
			this.lblAT5B.Text = "b. (Last)";
			// 
			// txtAT5A
			// 
			this.txtAT5A.AccessibleName = "AT5A";
			this.txtAT5A.Location = new System.Drawing.Point(16, 32);
			this.txtAT5A.MaxLength = 12;
			this.txtAT5A.Name = "txtAT5A";
			this.txtAT5A.Size = new System.Drawing.Size(112, 20);
			this.txtAT5A.TabIndex = 1;
			// 
			// lblAT5A
			// 
			this.lblAT5A.Location = new System.Drawing.Point(16, 16);
			this.lblAT5A.Name = "lblAT5A";
			this.lblAT5A.Size = new System.Drawing.Size(48, 16);
			this.lblAT5A.TabIndex = 0;
			this.lblAT5A.Text = "a. (First)";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(586, 600);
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
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(672, 600);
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
			// PanelCorrectionAttestation
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpCorrectionAttestationContd);
			this.Controls.Add(this.grpCorrectionAttestation);
			this.Controls.Add(this.btnEdit);
			this.DoubleBuffered = true;
			this.Name = "PanelCorrectionAttestation";
			this.Size = new System.Drawing.Size(760, 632);
			this.grpCorrectionAttestation.ResumeLayout(false);
			this.grpAT4.ResumeLayout(false);
			this.grpAT4.PerformLayout();
			this.grpAT3.ResumeLayout(false);
			this.grpAT3.PerformLayout();
			this.grpAT2.ResumeLayout(false);
			this.grpAT1.ResumeLayout(false);
			this.grpAT1.PerformLayout();
			this.grpCorrectionAttestationContd.ResumeLayout(false);
			this.grpAT6.ResumeLayout(false);
			this.grpAT5.ResumeLayout(false);
			this.grpAT5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Panel Events

		/// <summary>
		/// Returns false with the panel hidden when the access check fails; otherwise it reloads
		/// everything for the given MDS ID. Cancel and a successful save call it again to discard
		/// edits and return to read-only mode.
		/// </summary>
		public override bool Initialize(int pMDSID) 
		{
			base.Initialize(pMDSID);

			// Access levels above 2 hide the panel and stop loading; callers must check the false
			// result.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Correction Attestation", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			else
				Visible = true;

			// Rows[0] of the MDS table is read without a count check here and in edit and save,
			// while PopulateUI does check the count.
			ds = wsMDS.GetMDSCorrectionAttestation(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				
			ClearUI();
			// Clearing before populating keeps checks and text from an earlier load, since
			// PopulateUI only sets items that are present.
			PopulateUI();
			// Read-only applies to the whole control tree, which also sets editmode to false.
			SetReadOnly(Controls, true);

			((TabPage)Parent).AutoScrollPosition = new Point(0,0);

			// Disable edit button as locked
			if(ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value)
				if((int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 &&
					(int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
					btnEdit.Enabled = false;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Correction Attestation");

			// At this point the panel is loaded and read-only, with Edit disabled when
			// SubmissionStatus is 3 and the facility's MDSEnableLocking is 1.
			return true;
		}

		/// <summary>
		/// Walks the control tree and sets each editable control to the given mode; controls of
		/// other types are left as they are, but their children are still visited.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{			
		foreach(Control c in coll)
		{	
				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}

				if(c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}

				if(c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}

				if(c is Button)
				{
					// The button with this name keeps its state in both modes.
					if(((Button)c).Name == "btnDashboard")
						continue;

					// Save and Cancel are usable only in edit mode; every other button does the
					// opposite, so Edit is enabled in read-only mode.
					if(((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
						c.Enabled = !bFlag;
					else
						((Button)c).Enabled = bFlag;
				}

				if(c is CheckBoxList)
				{
					((CheckBoxList)c).EnableInside = !bFlag;
					((CheckBoxList)c).TabStop = !bFlag;
				}

				// Recursion reaches controls nested inside the group boxes.
				SetReadOnly(c.Controls, bFlag);
		}

		// The flag is set after the walk so that it reflects the final mode, which Cancel reads to
		// decide whether to ask before discarding.
		editmode = !bFlag;
	}

		/// <summary>
		/// Resets every item to empty, so that values from an earlier record cannot survive a
		/// reload.
		/// </summary>
		private void ClearUI()
		{
			txtAT1.Text = "";

			cmbAT2.SelectedIndex = 0;

			cblAT3.ClearChecked();
			txtAT3Other.Text = "";

			cblAT4.ClearChecked();
			txtAT4Other.Text = "";


			txtAT5A.Text = "";
			txtAT5B.Text = "";
			txtAT5C.Text = "";

			dtpAT6.ClearDate();

		}

		/// <summary>
		/// An empty MDS table leaves every control as ClearUI left it.
		/// </summary>
		public void PopulateUI()
		{	
			if(ds.Tables["MDS"].Rows.Count > 0)
			{	
				DataRow r = ds.Tables["MDS"].Rows[0];

				// A DBNull value becomes an empty string through ToString, so null text columns
				// show as blank.
				txtAT1.Text = r["AT1"].ToString();

				// The combo's value column holds 0 (blank), 1 (Modify) and 2 (Inactivate); the
				// stored AT2 value selects the matching row, and edit mode later treats only 1 as
				// Modify.
				cmbAT2.SelectedValue = r["AT2"];

				if (r["AT3"] != DBNull.Value)
					for (int i = 0; i <= 30; i++)
					{
						// Each set bit i in the stored mask checks the item whose value is i, so a
						// mask of 5 checks "a." and "c.". Bits 0 to 30 cover every positive int
						// bit; only 0 to 4 match an item here.
						if (BinaryFormat.IsSetB(Convert.ToInt32(r["AT3"]), i))
						{
							cblAT3.SetChecked(i.ToString(), true);
						}
					}

				txtAT3Other.Text = r["AT3Other"].ToString();
					
				if (r["AT4"] != DBNull.Value)
					for (int i = 0; i <= 30; i++)
					{
						if (BinaryFormat.IsSetB(Convert.ToInt32(r["AT4"]), i))
						{
							cblAT4.SetChecked(i.ToString(), true);
						}
					}

				txtAT4Other.Text = r["AT4Other"].ToString();

				txtAT5A.Text = r["AT5A"].ToString();

				txtAT5B.Text = r["AT5B"].ToString();

				txtAT5C.Text = r["AT5C"].ToString();


				// A null or non-date AT6 leaves the picker cleared by ClearUI.
				try
				{
					// The picker receives the date as month/day/year text, the same form Save
					// parses back.
					dtpAT6.Text = ((DateTime)r["AT6"]).ToString("MM/dd/yyyy");
				}
				catch{}
			}
		}
		#endregion

		#region Buttons
		/// <summary>
		/// Unlocks fields one by one instead of calling SetReadOnly(false), so AT1 and AT2 stay
		/// read-only. For example, a saved AT2 of 2 unlocks AT4 and leaves AT3 locked.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{	
			// AT2 is read from the loaded row, not from the combo, so only the reason list that
			// matches the saved action is unlocked; any value other than 1 unlocks AT4. A null AT2
			// throws on this cast.
			if ((int)ds.Tables["MDS"].Rows[0]["AT2"] == 1)
			{
				cblAT3.EnableInside = true;
				cblAT3.TabStop = true;

				txtAT3Other.ReadOnly = false;
				txtAT3Other.TabStop = true;
			}
			else
			{
				cblAT4.EnableInside = true;
				cblAT4.TabStop = true;

				txtAT4Other.ReadOnly = false;
				txtAT4Other.TabStop = true;

			}

			txtAT5A.ReadOnly = false;
			txtAT5A.TabStop = true;

			txtAT5B.ReadOnly = false;
			txtAT5B.TabStop = true;

			txtAT5C.ReadOnly = false;
			txtAT5C.TabStop = true;

			dtpAT6.SetReadOnly(false);
			dtpAT6.TabStop = true;

			// These three lines do for the buttons what SetReadOnly(false) would have done.
			btnEdit.Enabled = false;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;

			editmode = true;		

			((TabPage)Parent).AutoScrollPosition = new Point(0,0);

			// Focuses whichever reason list the first test unlocked.
			if ((int)ds.Tables["MDS"].Rows[0]["AT2"] == 1)
			{
				cblAT3.Focus();
			}
			else
			{
				cblAT4.Focus();
			}

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Correction Attestation");

		}

		/// <summary>
		/// Asks for confirmation only while editing; in read-only mode it simply reloads.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
			}
			// Reloading from the service throws away unsaved edits, including those made in the
			// DataSet row.
			Initialize(MDSID);

			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
		}

		/// <summary>
		/// Only AT6 is checked; each failure adds one line to errString, and all lines are shown in
		/// a single message box.
		/// </summary>
		private bool IsValid()
		{
			bool b = true;
			string errString;
			errString = "";

			// An empty date must pass CheckValidDate for the save to clear AT6, since the save
			// code handles an empty picker.
			if (!dtpAT6.CheckValidDate() || dtpAT6.IsFuture())
			{
				errString += "AT6 Invalid\n";
				b = false;
			}


			if (!b)
				MessageBox.Show(errString, "Error: MDS");

			return b;
		}

		/// <summary>
		/// Copies every editable control into the loaded row, then sends the changes and reloads on
		/// success. AT1 and AT2 are not written back.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(!IsValid())
				return;

			DataRow r = ds.Tables["MDS"].Rows[0];
			// BeginEdit and EndEdit group all the field writes into one edit of the row.
			r.BeginEdit();

			// AT3
			ArrayList checklist;
			// Both masks start at 0, so an empty selection stores 0 and clears any earlier
			// reasons.
			int code1 = 0;
			int code2 = 0;
			checklist = cblAT3.GetCheckBoxes();
			for (int i = 0; i < checklist.Count; i++)
			{
				// SetBit fills two accumulators, but only the first is written to the row.
				cblAT3[Convert.ToInt32(checklist[i])].SetBit(ref code1, ref code2, Convert.ToInt32(checklist[i]));
			}
			r["AT3"] = code1;
			r["AT3Other"] = txtAT3Other.Text;

			// AT4
			int code3 = 0;
			int code4 = 0;
			checklist = cblAT4.GetCheckBoxes();
			for (int i = 0; i < checklist.Count; i++)
			{
				cblAT4[Convert.ToInt32(checklist[i])].SetBit(ref code3, ref code4, Convert.ToInt32(checklist[i]));
			}
			r["AT4"] = code3;
			r["AT4Other"] = txtAT4Other.Text;

			// Names are trimmed before they are stored; the "other" reasons are stored as typed.
			r["AT5A"] = txtAT5A.Text.Trim();

			r["AT5B"] = txtAT5B.Text.Trim();

			r["AT5C"] = txtAT5C.Text.Trim();

			// A blank picker stores DBNull, so the date can be cleared.
			if (dtpAT6.Text.Trim().Length == 0)
				r["AT6"] = DBNull.Value;
			else
			{
				try
				{
					// If the text does not parse, the previous AT6 value stays in the row.
					r["AT6"] = DateTime.Parse(dtpAT6.Text);
				}
				catch{}
			}

			r.EndEdit();

			// Only changed rows are sent; when nothing changed, no call is made and no message is
			// shown.
			if(ds.HasChanges())
			{
				// GetChanges sends only the modified rows, and the security key is generated fresh
				// for this call.
				int ret = wsMDS.SetMDSCorrectionAttestation(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// A return of 0 means success; the panel reloads and then marks the tab as
				// visited.
				if(ret == 0)
				{
					Initialize(MDSID);
					TabVisited();
				}
				else
				{
					// On failure the row keeps its edits and the panel stays in edit mode, so
					// pressing Save again resends the same changes.
					MessageBox.Show("There was a problem saving your changes.", "Error: MDS Correction Attestation");
				}
			}
		}
        #endregion
	}
}
