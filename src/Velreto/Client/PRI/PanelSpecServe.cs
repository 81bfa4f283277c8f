/*
 * A Windows Forms panel that shows and edits one record of physical and occupational therapy
 * levels, days, hours, minutes per week and the physician-visit count. Initialize checks access,
 * loads a DataSet through the server object, fills the two level lists once, copies the first
 * "PRI" row into the controls with SetUpPanel, and leaves the panel read-only. Edit unlocks the
 * fields. Save validates them, writes them back into that same row and sends the DataSet when it
 * has changes. Cancel reloads the row into the controls. The three buttons read
 * Tables["PRI"].Rows[0], so Initialize must succeed before any of them is used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;

using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	public class PanelSpecServe : Velreto.Client.Common.CustomUserControl, iPRISetup
	{
		/// <summary>
		/// Holds the record loaded by Initialize. The first row of its "PRI" table is read by
		/// SetUpPanel and written by btnSave_Click, so it is the panel's only copy of the record
		/// between loads.
		/// </summary>
		System.Data.DataSet dsPRISpecs=new DataSet();
		/// <summary>
		/// Server object used both to load the record (GetPRISpec) and to send it back
		/// (SetPRISpec).
		/// </summary>
		Velreto.Server.PRI objPRI=new Velreto.Server.PRI();
		private System.Windows.Forms.GroupBox grpNumVisit;
		private System.Windows.Forms.TextBox txtNumVisits;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpPhy;
		private System.Windows.Forms.GroupBox grpPT;
		private System.Windows.Forms.TextBox txtPTMinWeek;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtPTHours;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPTDays;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.CheckBoxList ChkBoxPTLevel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpOT;
		private System.Windows.Forms.TextBox txtOTMinWeek;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtOTHours;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtOTDays;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CheckBoxList ChkBoxOTLevel;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Set from the Initialize argument after the access check passes.
		/// </summary>
		private int PRIID;
		/// <summary>
		/// When true, MakeReadOnly disables the Edit button, so the panel cannot enter edit mode.
		/// </summary>
		private bool AlwaysReadOnly;
		/// <summary>
		/// True only between MakeWrite and the next MakeReadOnly, which covers a save, a confirmed
		/// cancel or a new Initialize.
		/// </summary>
		private bool DataChanged;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label lblTarget;
		private System.ComponentModel.Container components = null;

		public PanelSpecServe()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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
	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpNumVisit = new System.Windows.Forms.GroupBox();
			this.txtNumVisits = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.grpPhy = new System.Windows.Forms.GroupBox();
			this.grpPT = new System.Windows.Forms.GroupBox();
			this.ChkBoxPTLevel = new Velreto.Client.Common.CheckBoxList();
			this.txtPTHours = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPTMinWeek = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtPTDays = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.grpOT = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.ChkBoxOTLevel = new Velreto.Client.Common.CheckBoxList();
			this.txtOTHours = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtOTMinWeek = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtOTDays = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.lblTarget = new System.Windows.Forms.Label();
			this.grpNumVisit.SuspendLayout();
			this.grpPhy.SuspendLayout();
			this.grpPT.SuspendLayout();
			this.grpOT.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpNumVisit
			// 
			this.grpNumVisit.Controls.Add(this.txtNumVisits);
			this.grpNumVisit.Controls.Add(this.label2);
			this.grpNumVisit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpNumVisit.Location = new System.Drawing.Point(128, 704);
			this.grpNumVisit.Name = "grpNumVisit";
			this.grpNumVisit.Size = new System.Drawing.Size(504, 80);
			this.grpNumVisit.TabIndex = 2;
			this.grpNumVisit.TabStop = false;
			this.grpNumVisit.Text = "28. Number of Physician Visits";
			// 
			// txtNumVisits
			// 
			this.txtNumVisits.AccessibleName = "Visits Number";
			this.txtNumVisits.Location = new System.Drawing.Point(8, 48);
			this.txtNumVisits.MaxLength = 2;
			this.txtNumVisits.Name = "txtNumVisits";
			this.txtNumVisits.Size = new System.Drawing.Size(48, 21);
			this.txtNumVisits.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(480, 32);
			this.label2.TabIndex = 0;
			this.label2.Text = @"Enter only the number of visits during the past four weeks that adhere to the patient need and documentation qualifiers in the instructions. Exclude visits by psychiatrists.";
			// 
			// grpPhy
			// 
			this.grpPhy.Controls.Add(this.grpPT);
			this.grpPhy.Controls.Add(this.label1);
			this.grpPhy.Controls.Add(this.grpOT);
			this.grpPhy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpPhy.Location = new System.Drawing.Point(128, 32);
			this.grpPhy.Name = "grpPhy";
			this.grpPhy.Size = new System.Drawing.Size(504, 664);
			this.grpPhy.TabIndex = 1;
			this.grpPhy.TabStop = false;
			this.grpPhy.Text = "27. Physical and Occupational Therapies";
			// 
			// grpPT
			// 
			this.grpPT.Controls.Add(this.ChkBoxPTLevel);
			this.grpPT.Controls.Add(this.txtPTHours);
			this.grpPT.Controls.Add(this.label5);
			this.grpPT.Controls.Add(this.txtPTMinWeek);
			this.grpPT.Controls.Add(this.label7);
			this.grpPT.Controls.Add(this.txtPTDays);
			this.grpPT.Controls.Add(this.label11);
			this.grpPT.Controls.Add(this.label6);
			this.grpPT.Location = new System.Drawing.Point(8, 56);
			this.grpPT.Name = "grpPT";
			this.grpPT.Size = new System.Drawing.Size(488, 304);
			this.grpPT.TabIndex = 0;
			this.grpPT.TabStop = false;
			this.grpPT.Text = "A. Physical Therapy (P.T.)";
			// 
			// ChkBoxPTLevel
			// 
			this.ChkBoxPTLevel.AccessibleName = "PT Level";
			this.ChkBoxPTLevel.AutoScroll = true;
			this.ChkBoxPTLevel.BackColor = System.Drawing.SystemColors.Window;
			this.ChkBoxPTLevel.EnableInside = true;
			this.ChkBoxPTLevel.HasChanged = false;
			this.ChkBoxPTLevel.LabelSize = 3;
			this.ChkBoxPTLevel.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
			this.ChkBoxPTLevel.Location = new System.Drawing.Point(8, 24);
			this.ChkBoxPTLevel.Name = "ChkBoxPTLevel";
			this.ChkBoxPTLevel.Size = new System.Drawing.Size(456, 192);
			this.ChkBoxPTLevel.TabIndex = 0;
			// 
			// txtPTHours
			// 
			this.txtPTHours.AccessibleName = "PT Hours";
			this.txtPTHours.Location = new System.Drawing.Point(144, 272);
			this.txtPTHours.MaxLength = 2;
			this.txtPTHours.Name = "txtPTHours";
			this.txtPTHours.Size = new System.Drawing.Size(55, 21);
			this.txtPTHours.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 224);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(448, 40);
			this.label5.TabIndex = 0;
			this.label5.Text = @"Enter the current number of days and time (hours and minutes) per week that each therapy is provided. Enter zero if at #1 level above. Read instructions as to qualifiers in counting days and time.";
			// 
			// txtPTMinWeek
			// 
			this.txtPTMinWeek.AccessibleName = "PT Min Week";
			this.txtPTMinWeek.Location = new System.Drawing.Point(272, 272);
			this.txtPTMinWeek.MaxLength = 2;
			this.txtPTMinWeek.Name = "txtPTMinWeek";
			this.txtPTMinWeek.Size = new System.Drawing.Size(55, 21);
			this.txtPTMinWeek.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(104, 272);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "Hours:";
			// 
			// txtPTDays
			// 
			this.txtPTDays.AccessibleName = "PT Days";
			this.txtPTDays.Location = new System.Drawing.Point(40, 272);
			this.txtPTDays.MaxLength = 2;
			this.txtPTDays.Name = "txtPTDays";
			this.txtPTDays.Size = new System.Drawing.Size(55, 21);
			this.txtPTDays.TabIndex = 1;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(208, 272);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "Min/Week:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 272);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Days:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = @"Read instructions and qualifiers. Exclude rehabilitative nurses and other specialized therapists (For example, speech therapist). Enter the level, days and time (hours and minutes) per week.";
			// 
			// grpOT
			// 
			this.grpOT.Controls.Add(this.label13);
			this.grpOT.Controls.Add(this.ChkBoxOTLevel);
			this.grpOT.Controls.Add(this.txtOTHours);
			this.grpOT.Controls.Add(this.label8);
			this.grpOT.Controls.Add(this.label9);
			this.grpOT.Controls.Add(this.txtOTMinWeek);
			this.grpOT.Controls.Add(this.label10);
			this.grpOT.Controls.Add(this.txtOTDays);
			this.grpOT.Controls.Add(this.label12);
			this.grpOT.Location = new System.Drawing.Point(8, 368);
			this.grpOT.Name = "grpOT";
			this.grpOT.Size = new System.Drawing.Size(488, 288);
			this.grpOT.TabIndex = 1;
			this.grpOT.TabStop = false;
			this.grpOT.Text = "B. Occupational Therapy (O.T.)";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 256);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(40, 16);
			this.label13.TabIndex = 13;
			this.label13.Text = "Days:";
			// 
			// ChkBoxOTLevel
			// 
			this.ChkBoxOTLevel.AccessibleName = "OT Level";
			this.ChkBoxOTLevel.AutoScroll = true;
			this.ChkBoxOTLevel.BackColor = System.Drawing.SystemColors.Window;
			this.ChkBoxOTLevel.EnableInside = true;
			this.ChkBoxOTLevel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ChkBoxOTLevel.HasChanged = false;
			this.ChkBoxOTLevel.LabelSize = 3;
			this.ChkBoxOTLevel.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
			this.ChkBoxOTLevel.Location = new System.Drawing.Point(16, 24);
			this.ChkBoxOTLevel.Name = "ChkBoxOTLevel";
			this.ChkBoxOTLevel.Size = new System.Drawing.Size(456, 176);
			this.ChkBoxOTLevel.TabIndex = 0;
			// 
			// txtOTHours
			// 
			this.txtOTHours.AccessibleName = "OT Hours";
			this.txtOTHours.Location = new System.Drawing.Point(160, 256);
			this.txtOTHours.MaxLength = 2;
			this.txtOTHours.Name = "txtOTHours";
			this.txtOTHours.Size = new System.Drawing.Size(55, 21);
			this.txtOTHours.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(224, 256);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "Min/Week:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(120, 256);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 16);
			this.label9.TabIndex = 9;
			this.label9.Text = "Hours:";
			// 
			// txtOTMinWeek
			// 
			this.txtOTMinWeek.AccessibleName = "OT Min Week";
			this.txtOTMinWeek.Location = new System.Drawing.Point(288, 256);
			this.txtOTMinWeek.MaxLength = 2;
			this.txtOTMinWeek.Name = "txtOTMinWeek";
			this.txtOTMinWeek.Size = new System.Drawing.Size(55, 21);
			this.txtOTMinWeek.TabIndex = 3;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 208);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(448, 40);
			this.label10.TabIndex = 0;
			this.label10.Text = @"Enter the current number of days and time (hours and minutes) per week that each therapy is provided. Enter zero if at #1 level above. Read instructions as to qualifiers in counting days and time.";
			// 
			// txtOTDays
			// 
			this.txtOTDays.AccessibleName = "OT Days";
			this.txtOTDays.Location = new System.Drawing.Point(56, 256);
			this.txtOTDays.MaxLength = 2;
			this.txtOTDays.Name = "txtOTDays";
			this.txtOTDays.Size = new System.Drawing.Size(55, 21);
			this.txtOTDays.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(24, 224);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 16);
			this.label12.TabIndex = 7;
			this.label12.Text = "Days:";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(466, 790);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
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
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(552, 790);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// lblTarget
			// 
			this.lblTarget.Location = new System.Drawing.Point(94, 0);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(100, 23);
			this.lblTarget.TabIndex = 41;
			// 
			// PanelSpecServe
			// 
			this.AccessibleName = "PRI Specialized Services";
			this.Controls.Add(this.lblTarget);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpNumVisit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpPhy);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PanelSpecServe";
			this.Size = new System.Drawing.Size(755, 848);
			this.grpNumVisit.ResumeLayout(false);
			this.grpNumVisit.PerformLayout();
			this.grpPhy.ResumeLayout(false);
			this.grpPT.ResumeLayout(false);
			this.grpPT.PerformLayout();
			this.grpOT.ResumeLayout(false);
			this.grpOT.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Interface
		/// <summary>
		/// Returns true when the record was loaded and the panel is left read-only. Returns false
		/// when the user's access level is too low.
		/// </summary>
		public bool Initialize (int PRIID,bool AlwaysReadOnly)
		{
			// The old data is cleared before the access check, so a denied user is never left with
			// the previous record.
			dsPRISpecs.Clear();
			int AccessLevel;
			// Access is checked for the current episode, which is taken from the cached
			// ClientContext.
			AccessLevel=((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Specialized Services","",((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID ,true);
			// Access levels above 2 hide the whole panel and return false without loading data, so
			// PRIID and AlwaysReadOnly keep their earlier values.
			if (AccessLevel>(int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible =false;
				return false;
			}
			
			this.AlwaysReadOnly=AlwaysReadOnly;
			this.PRIID=PRIID;
			// The load uses the same cached episode id plus a key freshly generated from the
			// cached SecurityContext.
			dsPRISpecs= objPRI.GetPRISpec(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// The level lists are filled only on the first Initialize, so later calls do not add
			// duplicate items. Values "1" to "4" are what gets stored in V27ALevel and V27BLevel.
			// Rows with an empty value and the flag set to true continue the text of the item
			// above them.
			if (ChkBoxPTLevel.Count==0)
			{
				ChkBoxPTLevel.ListType =CheckBoxListType.Exclusive;
				ChkBoxPTLevel.LabelSize=2;
				ChkBoxPTLevel.AddItem("Does not receive.",false,false,"1","1");
				ChkBoxPTLevel.AddItem("Maintenance Program - Requires and is currently receiving physical and/or",false,false,"2","2");
				ChkBoxPTLevel.AddItem("occupational therapy to help stabilize or slow functional deterioration.",true,false,""," ");
				ChkBoxPTLevel.AddItem("Restorative Therapy - Requires and is currently receiving physical and/or",false,false,"3","3");
				ChkBoxPTLevel.AddItem("occupational therapy for four or more consecutive weeks.",true,false,""," ");
				ChkBoxPTLevel.AddItem("Receives therapy, but does not fulfill the qualifiers stated in the",false,false,"4","4");
				ChkBoxPTLevel.AddItem("instructions. (For example, restorative therapy given or to be given",true,false,""," ");
				ChkBoxPTLevel.AddItem("for only two weeks).",true,false,""," ");

				ChkBoxOTLevel.ListType =CheckBoxListType.Exclusive;
				ChkBoxOTLevel.LabelSize=2;
				ChkBoxOTLevel.AddItem("Does not receive.",false,false,"1","1");
				ChkBoxOTLevel.AddItem("Maintenance Program - Requires and is currently receiving physical and/or",false,false,"2","2");
				ChkBoxOTLevel.AddItem("occupational therapy to help stabilize or slow functional deterioration.",true,false,""," ");
				ChkBoxOTLevel.AddItem("Restorative Therapy - Requires and is currently receiving physical and/or",false,false,"3","3");
				ChkBoxOTLevel.AddItem("occupational therapy for four or more consecutive weeks.",true,false,""," ");
				ChkBoxOTLevel.AddItem("Receives therapy, but does not fulfill the qualifiers stated in the",false,false,"4","4");
				ChkBoxOTLevel.AddItem("instructions. (For example, restorative therapy given or to be given",true,false,""," ");
				ChkBoxOTLevel.AddItem("for only two weeks).",true,false,""," ");
			}
			// Values are copied into the controls first and the controls are locked afterwards.
			// MakeReadOnly also clears DataChanged, so a reload always starts outside edit mode.
			SetUpPanel();
			MakeReadOnly();
			return true;

		}
		/// <summary>
		/// This reports edit mode rather than a real comparison of values. MakeWrite sets the flag
		/// and MakeReadOnly clears it.
		/// </summary>
		public bool GetDataChanged()
		{
			return DataChanged;
		}

		#endregion
		#region FUNCTIONS
		/// <summary>
		/// Puts every input into view-only mode and disables Save and Cancel. SetPanelSecurity runs
		/// after Edit is enabled and before the AlwaysReadOnly check, so AlwaysReadOnly gets the
		/// last word on the Edit button.
		/// </summary>
		private void MakeReadOnly()
		{
			btnEdit.Enabled =true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"PRI Specialized Services");
			if (AlwaysReadOnly==true)
			{
				btnEdit.Enabled =false;
			}
			
			// The level lists are locked through EnableInside, while the text boxes use ReadOnly,
			// so the text stays visible but cannot be typed into.
			ChkBoxPTLevel.EnableInside=false;
			txtPTDays.ReadOnly=true;
			txtPTHours.ReadOnly=true;
			txtPTMinWeek.ReadOnly=true;
			ChkBoxOTLevel.EnableInside=false;
			txtOTDays.ReadOnly=true;
			txtOTHours.ReadOnly=true;
			txtOTMinWeek.ReadOnly=true;
			txtNumVisits.ReadOnly=true;
			btnSave.Enabled=false;
			btnCancel.Enabled=false;
			DataChanged=false;
		}

		/// <summary>
		/// Reverses MakeReadOnly: it unlocks every input and enables Save and Cancel.
		/// SetPanelSecurity is applied after the unlocking, so it acts on the editable state, and
		/// Edit is then disabled while editing is in progress.
		/// </summary>
		private void MakeWrite()
		{

			ChkBoxPTLevel.EnableInside=true;
			txtPTDays.ReadOnly=false;
			txtPTHours.ReadOnly=false;
			txtPTMinWeek.ReadOnly=false;
			ChkBoxOTLevel.EnableInside=true;
			txtOTDays.ReadOnly=false;
			txtOTHours.ReadOnly=false;
			txtOTMinWeek.ReadOnly=false;
			txtNumVisits.ReadOnly=false;
			btnSave.Enabled=true;
			btnCancel.Enabled=true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"PRI Specialized Services");
			
			btnEdit.Enabled =false;
			lblTarget.Focus();
			DataChanged=true;

		}

		/// <summary>
		/// Copies the first row of dsPRISpecs into the controls. Initialize calls it after loading,
		/// and btnCancel_Click calls it to throw away unsaved edits.
		/// </summary>
		private void SetUpPanel()
		{
			DataRow dr;
			// This expects GetPRISpec to return a "PRI" table with at least one row. If the table
			// is missing or empty, this line throws.
			dr=dsPRISpecs.Tables["PRI"].Rows[0];

			// A DBNull level reads as "" here, and then all four choices are unchecked, so data
			// from a previous record does not show through.
			if (dr["V27ALevel"].ToString()!="")
			{
				// The stored level is passed as the item value. For example, "3" selects the
				// "Restorative Therapy" item, because the continuation rows carry an empty value.
				ChkBoxPTLevel.SetChecked(dr["V27ALevel"].ToString(),true);
			}
			else
				for (int i=1;i<=4;i++)
				{
					ChkBoxPTLevel.SetChecked(i.ToString(),false);
				}
			
			if (dr["V27BLevel"].ToString()!="")
			{
				ChkBoxOTLevel.SetChecked(dr["V27BLevel"].ToString(),true);
			}
			else
				for (int i=1;i<=4;i++)
				{
					ChkBoxOTLevel.SetChecked(i.ToString(),false);
				}
			
			// Each column goes through ToString, so a DBNull value shows as an empty box rather
			// than raising an error.
			txtPTDays.Text =dr["V27ADays"].ToString();
			txtPTHours.Text =dr["V27AHours"].ToString();
			txtPTMinWeek.Text =dr["V27AMin"].ToString();
			txtOTDays.Text =dr["V27BDays"].ToString();
			txtOTHours.Text =dr["V27BHours"].ToString();
			txtOTMinWeek.Text =dr["V27BMin"].ToString();
			txtNumVisits.Text =dr["V28"].ToString();
		}

		/// <summary>
		/// Returns one message for each non-numeric field, or an empty list when all fields pass. A
		/// blank field is allowed and is later saved as DBNull.
		/// </summary>
		private ArrayList IsValid()
		{
			// The checks run in screen order, P.T. first, then O.T., then visits, so the error
			// dialog lists problems in that order.
			ArrayList ret=new ArrayList();
			ret.Clear();
			
			// Text is trimmed before both the length test and the numeric test. For example, "  "
			// counts as blank and passes, while "1a" is reported whenever Format.StringNumeric
			// returns false for it.
			if (txtPTDays.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtPTDays.Text.Trim())==false)
				{
					ret.Add("Invalid P.T. days.");
				}


			}
			if (txtPTHours.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtPTHours.Text.Trim())==false)
				{
					ret.Add("Invalid P.T. hours.");
				}


			}
		
			if (txtPTMinWeek.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtPTMinWeek.Text.Trim())==false)
				{
					ret.Add("Invalid P.T. minutes.");
				}


			}			
			

			if (txtOTDays.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtOTDays.Text.Trim())==false)
				{
					ret.Add("Invalid O.T. days.");
				}


			}
			if (txtOTHours.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtOTHours.Text.Trim())==false)
				{
					ret.Add("Invalid O.T. hours.");
				}


			}
		
			if (txtOTMinWeek.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtOTMinWeek.Text.Trim())==false)
				{
					ret.Add("Invalid O.T. minutes.");
				}


			}		
			

			if (txtNumVisits.Text.Trim().Length >0)
			{
				if(Format.StringNumeric(txtNumVisits.Text.Trim())==false)
				{
					ret.Add("Invalid number of physician visits.");
				}


			}					

			return ret;
		}

		#endregion

		#region EVENTS
		/// <summary>
		/// Focus goes to the P.T. level list after MakeWrite has unlocked it.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			MakeWrite();
			ChkBoxPTLevel.Focus();

		}
		/// <summary>
		/// Validates the inputs, copies them into the loaded row, sends the DataSet to the server
		/// when something changed, and then locks the panel.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList rets=new ArrayList();
			string errors="";
			rets.Clear();
			DataRow dr;
			// The row is fetched before validation, so a missing "PRI" table or an empty one
			// throws here even if the inputs are valid.
			dr=dsPRISpecs.Tables["PRI"].Rows[0];

			rets=IsValid();
			// If any field is invalid, the row is not touched and the panel stays in edit mode.
			if (rets.Count >0)
			{
				foreach (string ret in rets)
				{
					// The messages are joined into one dialog text. For example, two errors give
					// "Invalid P.T. days.\nInvalid O.T. hours.\n".
					errors=errors + ret + "\n";
				}
				MessageBox.Show(errors,"Error found!",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// BeginEdit and EndEdit bracket every column write below, so the row takes all the new
			// values together at EndEdit.
			dr.BeginEdit();
			ArrayList alTemp=ChkBoxPTLevel.GetChecked();
			if (alTemp.Count >0)
			{
				// The lists allow only one choice, so the first checked value is the level. When
				// nothing is checked, the column is stored as null.
				dr["V27ALevel"]=alTemp[0];			
			}
			else
			{
				dr["V27ALevel"]=System.DBNull.Value;  
			}
		alTemp.Clear();
			// The list returned for P.T. is cleared first, and then alTemp is pointed at a fresh
			// result for O.T.
			alTemp=ChkBoxOTLevel.GetChecked();
			if (alTemp.Count >0)
			{
				dr["V27BLevel"]=alTemp[0];			
			}
			else
			{
				dr["V27BLevel"]=System.DBNull.Value; 				

			}
			// A blank field fails int.Parse and becomes DBNull. Because MaxLength is 2, any value
			// that passes validation fits in 0 to 99. For example, "7" is saved as 7 and "" is
			// saved as null.
			try{dr["V27ADays"]=int.Parse(txtPTDays.Text.Trim());}catch{dr["V27ADays"]=System.DBNull.Value;}
			try{dr["V27AHours"]=int.Parse(txtPTHours.Text.Trim());}catch{dr["V27AHours"]=System.DBNull.Value;}
			try{dr["V27AMin"]=int.Parse(txtPTMinWeek.Text.Trim());}catch{dr["V27AMin"]=System.DBNull.Value;}			
			try{dr["V27BDays"]=int.Parse(txtOTDays.Text.Trim());}catch{dr["V27BDays"]=System.DBNull.Value;}
			try{dr["V27BHours"]=int.Parse(txtOTHours.Text.Trim());}catch{dr["V27BHours"]=System.DBNull.Value;}
			try{dr["V27BMin"]=int.Parse(txtOTMinWeek.Text.Trim());}catch{dr["V27BMin"]=System.DBNull.Value;}			
			try{dr["V28"]=int.Parse(txtNumVisits.Text.Trim());}catch{dr["V28"]=System.DBNull.Value;}
			// V29A and V29B are set to 0 on every save, whatever they held before.
			dr["V29A"]=0;
			dr["V29B"]=0;    
			dr.EndEdit();
			// The server is called only when the DataSet reports changes. The key comes fresh from
			// GenerateKey on every call.
			if (dsPRISpecs.HasChanges()==true)
			{
				objPRI.SetPRISpec(dsPRISpecs, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			// The panel returns to read-only mode even when nothing was sent.
			MakeReadOnly();

		}
		/// <summary>
		/// Only a Yes answer reloads the row and locks the panel. A No answer leaves the panel in
		/// edit mode with the typed values kept.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Yes is the default button, so pressing Enter in this dialog discards the changes.
			if (MessageBox.Show("Are you sure you want to discard your changes?","Discharge Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// dsPRISpecs is written only by a successful save, so reloading from it brings
				// back the last loaded or saved values.
				SetUpPanel();
				MakeReadOnly();
			}

		}

		#endregion
	}
}
