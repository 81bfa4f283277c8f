/*
 * Loads, shows and saves the MDS section T and W answers for one record. Initialize checks access,
 * fetches the record into ds from wsMDS, builds the combo lists on first use, clears and fills the
 * controls, then locks them and decides whether Edit is allowed. Edit unlocks the inputs. Save
 * validates them, writes them into the first MDS row of ds, sends only the changes and reloads
 * through Initialize. Cancel also reloads through Initialize. The ds field and the editmode flag
 * are the state shared between these handlers, and every handler expects Initialize to have run
 * first.
 */
using System;
using System.Data;
using System.Web;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.MDS;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// MDS Section S/T/W
	/// </summary>
	public class PanelVELLABEXTabS : Velreto.Client.MDS.MDSTabBase, iMDSTab
	{
		#region Private Controls
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.GroupBox grpT;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;

		/// <summary>
		/// Replaced on each Initialize with the service result. Save edits its MDS table row 0 in
		/// place and sends only the changed part, so the row must not be refilled between reading
		/// the controls and saving.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.TextBox txtT3B;
		private System.Windows.Forms.TextBox txtT3A;
		private System.Windows.Forms.TextBox txtT1D;
		private System.Windows.Forms.TextBox txtT1C;
		private Velreto.Client.Common.CustomComboBox cmbT1B;
		private System.Windows.Forms.GroupBox grpW;
		private System.Windows.Forms.GroupBox grpW1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtW1;
		private System.Windows.Forms.GroupBox grpW2;
		private System.Windows.Forms.Label label8;
		private Velreto.Client.Common.CustomComboBox cmbW2a;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.CustomComboBox cmbW2b;
		private System.Windows.Forms.GroupBox grpW3;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.CustomComboBox cmbW3a;
		private Velreto.Client.Common.CustomComboBox cmbW3b;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label17;
		private Velreto.Client.Common.VelretoButton btnDashboard;
		/// <summary>
		/// Stays null here, which is why Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// This is the name returned by VisitedName for this tab.
		/// </summary>
		string visitedname = "VisitedS";

		/// <summary>
		/// Only lays out the controls; the combo lists stay empty until Initialize builds them.
		/// </summary>
		public PanelVELLABEXTabS()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A new array is built on each read, so a caller that changes it cannot alter what the tab
		/// reports next time.
		/// </summary>
		public string[] MDSSections
		{
			get
			{
				// This tab covers sections T and W.
				string[] arr = {"T","W"};
				return arr;
			}
		}

		public string VisitedName
		{
			get
			{
				return visitedname;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from a finalizer.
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
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpT = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtT3B = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtT3A = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtT1D = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtT1C = new System.Windows.Forms.TextBox();
            this.cmbT1B = new Velreto.Client.Common.CustomComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.grpW = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.grpW3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbW3b = new Velreto.Client.Common.CustomComboBox();
            this.cmbW3a = new Velreto.Client.Common.CustomComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpW2 = new System.Windows.Forms.GroupBox();
            this.cmbW2b = new Velreto.Client.Common.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbW2a = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grpW1 = new System.Windows.Forms.GroupBox();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.grpT.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpW.SuspendLayout();
            this.grpW3.SuspendLayout();
            this.grpW2.SuspendLayout();
            this.grpW1.SuspendLayout();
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
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(672, 765);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(586, 765);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpT
            // 
            this.grpT.Controls.Add(this.groupBox5);
            this.grpT.Controls.Add(this.groupBox8);
            this.grpT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpT.Location = new System.Drawing.Point(8, 40);
            this.grpT.Name = "grpT";
            this.grpT.Size = new System.Drawing.Size(370, 288);
            this.grpT.TabIndex = 2;
            this.grpT.TabStop = false;
            this.grpT.Text = "Section T";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtT3B);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.txtT3A);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(5, 224);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(360, 56);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "3. Case Mix Group";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(232, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "State";
            // 
            // txtT3B
            // 
            this.txtT3B.AccessibleName = "T3B";
            this.txtT3B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3B.Location = new System.Drawing.Point(280, 24);
            this.txtT3B.MaxLength = 5;
            this.txtT3B.Name = "txtT3B";
            this.txtT3B.Size = new System.Drawing.Size(64, 20);
            this.txtT3B.TabIndex = 3;
            this.txtT3B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(32, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Medicare";
            // 
            // txtT3A
            // 
            this.txtT3A.AccessibleName = "T3A";
            this.txtT3A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3A.Location = new System.Drawing.Point(96, 24);
            this.txtT3A.MaxLength = 5;
            this.txtT3A.Name = "txtT3A";
            this.txtT3A.Size = new System.Drawing.Size(64, 20);
            this.txtT3A.TabIndex = 1;
            this.txtT3A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.txtT1D);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.txtT1C);
            this.groupBox8.Controls.Add(this.cmbT1B);
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(5, 24);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(360, 200);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "1. Special Treatments and Procedures";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(264, 56);
            this.label14.TabIndex = 9;
            this.label14.Text = "d. Through day 15, provide an estimate of the number of therapy minutes (across t" +
                "he therapies)  when at least 1 therapy service can be expected to have been deli" +
                "vered.";
            // 
            // txtT1D
            // 
            this.txtT1D.AccessibleName = "T1D";
            this.txtT1D.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT1D.Location = new System.Drawing.Point(280, 136);
            this.txtT1D.MaxLength = 4;
            this.txtT1D.Name = "txtT1D";
            this.txtT1D.Size = new System.Drawing.Size(64, 20);
            this.txtT1D.TabIndex = 10;
            this.txtT1D.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(264, 48);
            this.label15.TabIndex = 7;
            this.label15.Text = "c. Through day 15, provide an estimate of the number of days when at least 1 ther" +
                "apy service can be expected to have been delivered.";
            // 
            // txtT1C
            // 
            this.txtT1C.AccessibleName = "T1C";
            this.txtT1C.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT1C.Location = new System.Drawing.Point(280, 80);
            this.txtT1C.MaxLength = 2;
            this.txtT1C.Name = "txtT1C";
            this.txtT1C.Size = new System.Drawing.Size(64, 20);
            this.txtT1C.TabIndex = 8;
            this.txtT1C.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbT1B
            // 
            this.cmbT1B.AccessibleName = "T1B";
            this.cmbT1B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbT1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT1B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbT1B.Location = new System.Drawing.Point(280, 16);
            this.cmbT1B.Name = "cmbT1B";
            this.cmbT1B.Size = new System.Drawing.Size(64, 21);
            this.cmbT1B.TabIndex = 6;
            this.cmbT1B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(272, 56);
            this.label16.TabIndex = 5;
            this.label16.Text = "b. Ordered Therapies - Has physician ordered any of the following therapies to be" +
                "gin in FIRST 14 days of stay - physical therapy, occupational therapy, or speech" +
                " pathology service?";
            // 
            // grpW
            // 
            this.grpW.Controls.Add(this.label17);
            this.grpW.Controls.Add(this.grpW3);
            this.grpW.Controls.Add(this.grpW2);
            this.grpW.Controls.Add(this.grpW1);
            this.grpW.Location = new System.Drawing.Point(382, 40);
            this.grpW.Name = "grpW";
            this.grpW.Size = new System.Drawing.Size(370, 401);
            this.grpW.TabIndex = 5;
            this.grpW.TabStop = false;
            this.grpW.Text = "Section W";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(4, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(360, 32);
            this.label17.TabIndex = 3;
            this.label17.Text = "If the ARD of this assessment or the discharge date of this discharge tracking fo" +
                "rm is between July 1 and September 30, skip to W3.";
            // 
            // grpW3
            // 
            this.grpW3.Controls.Add(this.label11);
            this.grpW3.Controls.Add(this.cmbW3b);
            this.grpW3.Controls.Add(this.cmbW3a);
            this.grpW3.Controls.Add(this.label10);
            this.grpW3.Location = new System.Drawing.Point(4, 272);
            this.grpW3.Name = "grpW3";
            this.grpW3.Size = new System.Drawing.Size(360, 120);
            this.grpW3.TabIndex = 2;
            this.grpW3.TabStop = false;
            this.grpW3.Text = "3. Pneumococcal Vaccine";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(336, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "b. If PPV not received, state reason:";
            // 
            // cmbW3b
            // 
            this.cmbW3b.AccessibleName = "W3b";
            this.cmbW3b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3b.Location = new System.Drawing.Point(8, 88);
            this.cmbW3b.Name = "cmbW3b";
            this.cmbW3b.Size = new System.Drawing.Size(344, 21);
            this.cmbW3b.TabIndex = 2;
            this.cmbW3b.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbW3a
            // 
            this.cmbW3a.AccessibleName = "W3a";
            this.cmbW3a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3a.Location = new System.Drawing.Point(8, 40);
            this.cmbW3a.Name = "cmbW3a";
            this.cmbW3a.Size = new System.Drawing.Size(344, 21);
            this.cmbW3a.TabIndex = 1;
            this.cmbW3a.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(328, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "a. Is the resident\'s PPV status up to date?";
            // 
            // grpW2
            // 
            this.grpW2.Controls.Add(this.cmbW2b);
            this.grpW2.Controls.Add(this.label9);
            this.grpW2.Controls.Add(this.cmbW2a);
            this.grpW2.Controls.Add(this.label8);
            this.grpW2.Location = new System.Drawing.Point(4, 128);
            this.grpW2.Name = "grpW2";
            this.grpW2.Size = new System.Drawing.Size(360, 136);
            this.grpW2.TabIndex = 1;
            this.grpW2.TabStop = false;
            this.grpW2.Text = "2. Influenza Vaccine";
            // 
            // cmbW2b
            // 
            this.cmbW2b.AccessibleName = "W2b";
            this.cmbW2b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2b.Location = new System.Drawing.Point(8, 104);
            this.cmbW2b.Name = "cmbW2b";
            this.cmbW2b.Size = new System.Drawing.Size(344, 21);
            this.cmbW2b.TabIndex = 3;
            this.cmbW2b.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(312, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "b. If Influenza vaccine not received, state reason:";
            // 
            // cmbW2a
            // 
            this.cmbW2a.AccessibleName = "W2a";
            this.cmbW2a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2a.Location = new System.Drawing.Point(8, 56);
            this.cmbW2a.Name = "cmbW2a";
            this.cmbW2a.Size = new System.Drawing.Size(344, 21);
            this.cmbW2a.TabIndex = 1;
            this.cmbW2a.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(344, 32);
            this.label8.TabIndex = 0;
            this.label8.Text = "a. Did the resident receive the Influenza vaccine in this facility for this year\'" +
                "s Influenza season (October 1 through March 31)?";
            // 
            // grpW1
            // 
            this.grpW1.Controls.Add(this.txtW1);
            this.grpW1.Controls.Add(this.label7);
            this.grpW1.Location = new System.Drawing.Point(4, 24);
            this.grpW1.Name = "grpW1";
            this.grpW1.Size = new System.Drawing.Size(360, 56);
            this.grpW1.TabIndex = 0;
            this.grpW1.TabStop = false;
            this.grpW1.Text = "1. National Provider Number";
            // 
            // txtW1
            // 
            this.txtW1.AccessibleName = "W1";
            this.txtW1.Location = new System.Drawing.Point(248, 24);
            this.txtW1.MaxLength = 10;
            this.txtW1.Name = "txtW1";
            this.txtW1.ReadOnly = true;
            this.txtW1.Size = new System.Drawing.Size(100, 20);
            this.txtW1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 24);
            this.label7.TabIndex = 0;
            this.label7.Text = "Enter for all assessments and tracking forms, if available.";
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDashboard.Icon = "graph_24";
            this.btnDashboard.Location = new System.Drawing.Point(718, 8);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(34, 33);
            this.btnDashboard.TabIndex = 33;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Visible = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // PanelVELLABEXTabS
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpW);
            this.Controls.Add(this.grpT);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "PanelVELLABEXTabS";
            this.Size = new System.Drawing.Size(760, 805);
            this.grpT.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpW.ResumeLayout(false);
            this.grpW3.ResumeLayout(false);
            this.grpW2.ResumeLayout(false);
            this.grpW1.ResumeLayout(false);
            this.grpW1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		#region Overrides
		/// <summary>
		/// Initializes page
		/// </summary>
		/// <returns>Returns true if user has access</returns>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);

			// A CheckAccess result above 2 hides the whole tab and returns false, so the caller
			// learns the user has no access and nothing is loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS VELLABEX S","", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;

			//Set "Dashboard" Button Visibility
			if ((((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1))
			{
				// The button is shown only when care charts are enabled. SetReadOnly skips it, so
				// the Enabled value set here survives Edit and Save.
				btnDashboard.Visible = true;
				System.Collections.Generic.List<int> sections = new System.Collections.Generic.List<int>();
				// These section IDs must match the ones sent in btnDashboard_Click, or the enabled
				// state and the dashboard shown will not agree.
				if (grpT.Visible) sections.Add(22);
				if (grpW.Visible) sections.Add(25);
				btnDashboard.Enabled = Velreto.Client.MDS.MDSDashboardHelper.HasDashboards(sections);		
			}


			//Get MDS Data
			this.ds = wsMDS.GetMDSSectionS(this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Rows.Find below only works once the MDSNA table has a primary key, so this must run
			// before the combo lists are built.
			DataTable dtNA = ds.Tables["MDSNA"];
			dtNA.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };

			// The combo lists are built only on the first Initialize. Later calls, such as after
			// Save or Cancel, reuse them, so whether an NA entry appears is fixed by the MDSNA
			// data seen on first load.
			if (cmbT1B.Items.Count == 0)
			{//Initialize UI

				// Both locals are reused for all five lists, but each combo gets its own new
				// DataTable as its data source.
				DataTable dt;
				DataRow dr;

				dt = new DataTable("xT1B");
				dt.Columns.Add("xT1BID", typeof(System.Int32));
				dt.Columns.Add("Description", typeof(System.String));
				// The blank -1 row must stay first, because ClearUI and PopulateUI fall back to
				// SelectedIndex 0 to mean no answer.
				dt.Rows.Add(new object[] { -1, ""});
				dt.Rows.Add(new object[] { 0, "0. No"});
				dt.Rows.Add(new object[] { 1, "1. Yes"});
				// The NA entry, value -2, is offered only when the MDSNA row with this ID exists
				// and its Enable is 1.
				dr = ds.Tables["MDSNA"].Rows.Find(83);
				if (dr != null && (int)dr["Enable"] == 1)
				{
					dt.Rows.Add(new object[] { -2, "NA"});
				}
				// ValueMember must name the Int32 column so that SelectedValue yields an int,
				// which IsValid and Save cast directly.
				cmbT1B.ValueMember = "xT1BID";
				cmbT1B.DisplayMember = "Description";
				cmbT1B.DataSource = dt;

				dt = new DataTable("xW2a");
				dt.Columns.Add("xW2aID", typeof(System.Int32));
				dt.Columns.Add("Description", typeof(System.String));
				dt.Rows.Add(new object[] { -1, ""});
				dt.Rows.Add(new object[] { 0, "0. No (If No, go to item W2b)"});
				dt.Rows.Add(new object[] { 1, "1. Yes (If Yes, go to item W3)"});
				// IDs 106 to 109 play the same role for W2a, W2b, W3a and W3b as ID 83 does for
				// T1B.
				dr = ds.Tables["MDSNA"].Rows.Find(106);
				if (dr != null && (int)dr["Enable"] == 1)
				{
					dt.Rows.Add(new object[] { -2, "NA"});
				}
				cmbW2a.ValueMember = "xW2aID";
				cmbW2a.DisplayMember = "Description";
				cmbW2a.DataSource = dt;

				dt = new DataTable("xW2b");
				dt.Columns.Add("xW2bID", typeof(System.Int32));
				dt.Columns.Add("Description", typeof(System.String));
				dt.Rows.Add(new object[] { -1, ""});
				// W2b codes start at 1 and have no 0 entry, unlike the yes/no lists.
				dt.Rows.Add(new object[] { 1, "1. Not in facility during this year's flu season"});
				dt.Rows.Add(new object[] { 2, "2. Received outside of this facility"});
				dt.Rows.Add(new object[] { 3, "3. Not eligible"});
				dt.Rows.Add(new object[] { 4, "4. Offered and declined"});
				dt.Rows.Add(new object[] { 5, "5. Not offered"});
				dt.Rows.Add(new object[] { 6, "6. Inability to obtain vaccine"});
				dr = ds.Tables["MDSNA"].Rows.Find(107);
				if (dr != null && (int)dr["Enable"] == 1)
				{
					dt.Rows.Add(new object[] { -2, "NA"});
				}
				cmbW2b.ValueMember = "xW2bID";
				cmbW2b.DisplayMember = "Description";
				cmbW2b.DataSource = dt;

				dt = new DataTable("xW3a");
				dt.Columns.Add("xW3aID", typeof(System.Int32));
				dt.Columns.Add("Description", typeof(System.String));
				dt.Rows.Add(new object[] { -1, ""});
				dt.Rows.Add(new object[] { 0, "0. No (If No, go to item W3b)"});
				dt.Rows.Add(new object[] { 1, "1. Yes (If Yes, skip item W3b)"});
				dr = ds.Tables["MDSNA"].Rows.Find(108);
				if (dr != null && (int)dr["Enable"] == 1)
				{
					dt.Rows.Add(new object[] { -2, "NA"});
				}
				cmbW3a.ValueMember = "xW3aID";
				cmbW3a.DisplayMember = "Description";
				cmbW3a.DataSource = dt;

				dt = new DataTable("xW3b");
				dt.Columns.Add("xW3bID", typeof(System.Int32));
				dt.Columns.Add("Description", typeof(System.String));
				dt.Rows.Add(new object[] { -1, ""});
				dt.Rows.Add(new object[] { 1, "1. Not eligible"});
				dt.Rows.Add(new object[] { 2, "2. Offered and declined"});
				dt.Rows.Add(new object[] { 3, "3. Not Offered"});
				dr = ds.Tables["MDSNA"].Rows.Find(109);
				if (dr != null && (int)dr["Enable"] == 1)
				{
					dt.Rows.Add(new object[] { -2, "NA"});
				}
				cmbW3b.ValueMember = "xW3bID";
				cmbW3b.DisplayMember = "Description";
				cmbW3b.DataSource = dt;
			}

			// Clear first so a field whose column is null does not keep the value from an earlier
			// record, then fill, then lock everything until Edit is pressed.
			ClearUI();
			PopulateUI();
			// Locking enables Edit and disables Save and Cancel. The checks below can then turn
			// Edit off again, so they must run after this call, or the lock would re-enable Edit.
			SetReadOnly(this.Controls, true);			
			((System.Windows.Forms.TabPage)this.Parent).AutoScrollPosition = new System.Drawing.Point(0,0);

			//Set Edit buttons
			#region AT info
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
			{
				// Any one of the three conditions is enough to block editing; none of them turns
				// Edit back on.
				this.btnEdit.Enabled = false;
			}
			if (ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value &&
				(int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)					//complete mds
			{
				this.btnEdit.Enabled = false;
			}
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value && 
				(int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && 
				(int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)				//matrix validation
			{
				this.btnEdit.Enabled = false;
			}			
			#endregion AT info
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS VELLABEX S");
			// Reaching here means the user has access, and the record is loaded and locked.
			return true;
		}
		#endregion
		#region Load functions
		/// <summary>
		/// Reads only MDS row 0. A stored value is selected by ID, for example W3a stored as 0
		/// selects "0. No (If No, go to item W3b)", while a null falls back to the blank first row.
		/// Column lookups such as "W2a" and "W2A" match because DataRow column names are looked up
		/// case-insensitively.
		/// </summary>
		private void PopulateUI()
		{
			DataRow dr = ds.Tables["MDS"].Rows[0];
			// ToString on a DBNull yields an empty string, so the text boxes need no null check.
			txtW1.Text = dr["W1"].ToString();
			if (dr["W2a"] != System.DBNull.Value)
				cmbW2a.SelectedValue = dr["W2A"];
			else
				cmbW2a.SelectedIndex = 0;
			if (dr["W2b"] != System.DBNull.Value)
				cmbW2b.SelectedValue = dr["W2b"];
			else
				cmbW2b.SelectedIndex = 0;
			if (dr["W3a"] != System.DBNull.Value)
				cmbW3a.SelectedValue = dr["W3a"];
			else
				cmbW3a.SelectedIndex = 0;
			if (dr["W3b"] != System.DBNull.Value)
				cmbW3b.SelectedValue = dr["W3b"];
			else
				cmbW3b.SelectedIndex = 0;
			if (dr["T1B"] != System.DBNull.Value)
				cmbT1B.SelectedValue = dr["T1B"];
			else
				cmbT1B.SelectedIndex = 0;
			txtT1C.Text = dr["T1C"].ToString();
			txtT1D.Text = dr["T1D"].ToString();
			txtT3A.Text = dr["T3A"].ToString();
			txtT3B.Text = dr["T3B"].ToString();
		}
		/// <summary>
		/// Index 0 is the blank -1 row in every combo list, so this shows every answer as
		/// unanswered.
		/// </summary>
		private void ClearUI()
		{
			txtW1.Text = "";
			cmbW2a.SelectedIndex = 0;
			cmbW2b.SelectedIndex = 0;
			cmbW3a.SelectedIndex = 0;
			cmbW3b.SelectedIndex = 0;
			cmbT1B.SelectedIndex = 0;
			txtT1C.Text = "";
			txtT1D.Text = "";
			txtT3A.Text = "";
			txtT3B.Text = "";
		}
		#endregion Load functions
		#region Save Functions
		/// <summary>
		/// Shows every error in one message box and returns true only if all checks pass. Save
		/// writes nothing when this returns false.
		/// </summary>
		private bool IsValid()
		{
			bool bIsValid = true;
			string sMessage = "";

			DataRow dr = ds.Tables["MDS"].Rows[0];

			//T1C
			if (txtT1C.Text.Trim().Length > 0)
			{
				// T1C must be a whole number from 0 to 15. For example, "16" or "-1" is rejected,
				// and an empty box is allowed and saved as null.
				bool isNumeric = true;
				// Convert.ToInt32 throws on text such as "7.5" or "abc", which is caught here. The
				// range check is skipped in that case, so each box adds at most one message.
				try { Convert.ToInt32(txtT1C.Text); }
				catch { isNumeric = false; bIsValid = false; sMessage += "Invalid number of therapy days\n"; }
				
				if (isNumeric)
				{
                    if ((Convert.ToInt32(txtT1C.Text) > 15) || (Convert.ToInt32(txtT1C.Text) < 0))
					{
						bIsValid = false;
						sMessage += "Invalid number of therapy days\n";
					}
				}
			}

			//T1D
			if (txtT1D.Text.Trim().Length > 0)
			{
				// T1D must be a whole number from 0 to 9999, which matches the MaxLength of 4. An
				// empty box is allowed.
				bool isNumeric = true;
				try { Convert.ToInt32(txtT1D.Text); }
				catch { isNumeric = false; bIsValid = false; sMessage += "Invalid therapy minutes\n"; }
				
				if (isNumeric)
				{
                    if ((Convert.ToInt32(txtT1D.Text) > 9999) || (Convert.ToInt32(txtT1D.Text) < 0))
					{
						bIsValid = false;
						sMessage += "Invalid number of therapy minutes\n";
					}
				}
			}

			//W2a/W2b
			if ((int)cmbW2a.SelectedValue == -2)
			{
				if (!((int)cmbW2b.SelectedValue == -2))
				{
					bIsValid = false;
					sMessage += "W2b must be NA when W2a is NA\n";
				}
			}

			//W3a/W3b
			if ((int)cmbW3a.SelectedValue == -2)
			{
				if (!((int)cmbW3b.SelectedValue == -2))
				{
					bIsValid = false;
					sMessage += "W3b must be NA when W3a is NA\n";
				}
			}

			// All errors are collected first and shown together in one message box.
			if (!bIsValid)
			{
				MessageBox.Show(sMessage, "Error: MDS Section S/T/W");
			}

			return bIsValid;
		}
		#endregion Save Functions
		#region Button Events
		/// <summary>
		/// Security is applied again after unlocking, so the unlock cannot enable a control that
		/// the user's rights keep disabled.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			((System.Windows.Forms.TabPage)this.Parent).AutoScrollPosition = new System.Drawing.Point(0,0);
			cmbT1B.Focus();
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS VELLABEX S");
		}
		/// <summary>
		/// This walks the control tree recursively. Passing true locks the inputs, enables Edit and
		/// disables Save and Cancel, and passing false does the reverse.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{	
			foreach (System.Windows.Forms.Control ctl in coll)
			{
				//Types of controls: TextBox, CustomComboBox, DateTimePickerCustom, CheckBoxList, Button
				if (ctl is TextBox && ((TextBox)ctl).Name != "txtW1")
				{
					((TextBox)ctl).ReadOnly = bFlag;
					((TextBox)ctl).TabStop = !bFlag;
				}
				// Combos are disabled rather than made read-only, so they cannot be changed while
				// locked.
				if (ctl is CustomComboBox)
				{
					((CustomComboBox)ctl).Enabled = !bFlag;
				}
				if (ctl is DateTimePickerCustom)
				{
					((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
					ctl.TabStop = !bFlag;
				}
				if (ctl is Button)
				{
                    // The dashboard button keeps the state Initialize gave it.
                    if (((Button)ctl).Name == "btnDashboard")
                    {
                        continue;
                    }

					// Save and Cancel take the opposite state from the other buttons, so in edit
					// mode Edit is off and Save and Cancel are on.
					if (((Button)ctl).Name == "btnSave" || ((Button)ctl).Name == "btnCancel")
					{
						ctl.Enabled = !bFlag;
					}
					else
					{
						((Button)ctl).Enabled = bFlag;
					}
				}
				if (ctl is CheckBoxList)
				{
					((CheckBoxList)ctl).EnableInside = !bFlag;
					((CheckBoxList)ctl).TabStop = !bFlag;
				}
				// The recursion reaches nested group boxes. For example, txtT1C sits inside
				// groupBox8, which sits inside grpT.
				SetReadOnly(ctl.Controls, bFlag);
			}
			// Cancel reads editmode to decide whether to ask before discarding changes.
			editmode = !bFlag;

			// T3A and T3B are set read-only after the recursion, so they stay read-only even in
			// edit mode.
			txtT3A.ReadOnly = true;
			txtT3B.ReadOnly = true;
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				if (DialogResult.No ==
					MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Answering No keeps the edits on screen and stays in edit mode.
					return;
				}
			}
			// Cancel discards edits by reloading the record from the service, not by undoing them
			// locally.
			this.Initialize(this.MDSID);
			((System.Windows.Forms.TabPage)this.Parent).AutoScrollPosition = new System.Drawing.Point(0,0);
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				DataRow dr = ds.Tables["MDS"].Rows[0];
				// A3A decides whether the W2 influenza answers are stored, so it must be a valid date.
				DateTime A3A;
				// A null A3A gives an empty string, which fails TryParse. The save then stops
				// before any field is written.
				if (!DateTime.TryParse(dr["A3A"].ToString(), out A3A))
				{
					MessageBox.Show("A3a must be a valid date before Section W can be saved.\n", "Error: MDS Section S/T/W");
					return;
				}
				// Between BeginEdit and EndEdit, an empty T1C or T1D becomes DBNull through the
				// catch. IsValid has already rejected non-empty text that is not a number.
				dr.BeginEdit();

				//T1B
				dr["T1B"] = cmbT1B.SelectedValue;
				//T1C
				try { dr["T1C"] = Convert.ToInt32(txtT1C.Text); }
				catch { dr["T1C"] = System.DBNull.Value; }
				//T1D
				try { dr["T1D"] = Convert.ToInt32(txtT1D.Text); }
				catch { dr["T1D"] = System.DBNull.Value; }
				//W1
				dr["W1"] = txtW1.Text;

				//W2a
				if (A3A.Month >= 10 || A3A.Month <= 6)
				{
					// Months October through June keep the W2 answers. For example, an A3A of 15
					// August has month 8, so both W2 columns are stored as -1 whatever was
					// selected, matching the skip rule in the label17 text.
					dr["W2A"] = cmbW2a.SelectedValue;
					// When W2a is Yes, W2B is stored as -1 regardless of the W2b selection.
					if ((int)cmbW2a.SelectedValue == 1)//yes
						dr["W2B"] = -1;
					else
						dr["W2B"] = cmbW2b.SelectedValue;
				}
				else
				{
					dr["W2A"] = -1;
					dr["W2B"] = -1;
				}
				//W3a
				dr["W3A"] = cmbW3a.SelectedValue;
				// When W3a is Yes, W3B is stored as -1 in the same way.
				if ((int)cmbW3a.SelectedValue == 1)//yes
					dr["W3B"] = -1;
				else
					dr["W3B"] = cmbW3b.SelectedValue;

				// The W3 answers are written for every date, unlike W2.
				dr.EndEdit();
				// Only changed rows are sent. If nothing changed, no call is made and the tab
				// stays in edit mode.
				if (ds.HasChanges())
				{
					// GetChanges holds only the modified rows, so the service receives the edited
					// MDS row and not the lookup tables. A new security key is generated for each
					// call.
					int iRtn = wsMDS.SetMDSSectionS(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// A return of 0 means success. The tab then reloads, which relocks it, and
					// marks the tab visited. Any other value leaves the edits on screen.
					if (iRtn == 0)
					{
						// Initialize replaces ds with a fresh copy before the tab is marked
						// visited.
						this.Initialize(this.MDSID);
						TabVisited();

					}
					else
					{
						// On failure the row keeps its pending changes, so a later Save sends them
						// again along with any new edits.
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section S/T");
					}
				}
			}
		}
		#endregion Button Events

        /// <summary>
        /// Sends the same section IDs that Initialize used to enable the button, along with the
        /// parent form's assessment reference date.
        /// </summary>
        private void btnDashboard_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<int> sections = new System.Collections.Generic.List<int>();
            if (grpT.Visible) sections.Add(22);
            if (grpW.Visible) sections.Add(25);
            MDSDashboardHelper.ShowMDSDashboard(sections, pnlParentForm.AssessmentReferenceDate);
        }

        /// <summary>
        /// Entering any answer field shows that item's previous answer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            this.ShowPreviousAnswer(sender);
        }
	}
}
