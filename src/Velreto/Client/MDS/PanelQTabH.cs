using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.Census;
using System.Collections.Generic;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// MDSID, wsMDS, editmode, pnlParentForm, TabVisited and ShowPreviousAnswer are not declared in
	/// this class, so they come from MDSTabBase or its ancestors.
	/// </summary>
	public class PanelQTabH : MDSTabBase, iMDSTab
	{
		#region Windows Form Variables
		private System.Windows.Forms.GroupBox groupBox4;
		private CheckBoxList cblH2;
		private System.Windows.Forms.Label label15;
		private CustomComboBox cmbH1B;
		private System.Windows.Forms.Label label18;
		private CustomComboBox cmbH1A;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox2;
		private CheckBoxList cblH3;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.GroupBox grpH;
		private System.Windows.Forms.GroupBox grpI;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private Velreto.Client.Common.VelretoButton btnCodeB;
		private Velreto.Client.Common.VelretoButton btnCodeA;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The C text boxes hold diagnosis codes, capped at 10 characters by the designer, and the
		/// D boxes hold their descriptions; the A and B pairs map to columns I3A/I3AD and I3B/I3BD.
		/// </summary>
		private System.Windows.Forms.TextBox txtI3BC;
		private System.Windows.Forms.TextBox txtI3AC;
		private System.Windows.Forms.TextBox txtI3BD;
		private System.Windows.Forms.TextBox txtI3AD;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Replaced on every Initialize call. Row 0 of its MDS table is the only row read by
		/// PopulateUI and written by btnSave_Click, and its MDSNA and FacilityAttribute tables
		/// drive the NA options and the locking check.
		/// </summary>
		private System.Data.DataSet ds;
		private CheckBoxList cblI2;
		private CheckBoxList cblI1;
		private VelretoButton btnDashboard;
		#endregion

		#region Constructor / Destructor

		public PanelQTabH()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Each get builds a new two-element array, so a caller that changes the returned array
		/// does not affect later calls.
		/// </summary>
		public string[] MDSSections
		{
			get
			{
				string[] sections = new string[2];
				sections[0] = "H";
				sections[1] = "I";
				return sections;
			}
		}

		#endregion
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Nothing in this class assigns a different value, so VisitedName always returns this
		/// fixed key.
		/// </summary>
		private string visitedname = "VisitedH";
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
			if( disposing )
			{
				if (components != null) 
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
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cblH2 = new Velreto.Client.Common.CheckBoxList();
            this.cmbH1B = new Velreto.Client.Common.CustomComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbH1A = new Velreto.Client.Common.CustomComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cblH3 = new Velreto.Client.Common.CheckBoxList();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpH = new System.Windows.Forms.GroupBox();
            this.grpI = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnCodeB = new Velreto.Client.Common.VelretoButton();
            this.btnCodeA = new Velreto.Client.Common.VelretoButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtI3BC = new System.Windows.Forms.TextBox();
            this.txtI3AC = new System.Windows.Forms.TextBox();
            this.txtI3BD = new System.Windows.Forms.TextBox();
            this.txtI3AD = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cblI2 = new Velreto.Client.Common.CheckBoxList();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cblI1 = new Velreto.Client.Common.CheckBoxList();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpH.SuspendLayout();
            this.grpI.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cblH2);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox4.Location = new System.Drawing.Point(8, 320);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(368, 128);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "2. Bowel Elimination Pattern";
            // 
            // cblH2
            // 
            this.cblH2.AccessibleName = "H2";
            this.cblH2.AutoScroll = true;
            this.cblH2.BackColor = System.Drawing.SystemColors.Window;
            this.cblH2.EnableInside = true;
            this.cblH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cblH2.HasChanged = false;
            this.cblH2.LabelSize = 3;
            this.cblH2.ListType = Velreto.Client.Common.CheckBoxListType.MultipleItems;
            this.cblH2.Location = new System.Drawing.Point(8, 16);
            this.cblH2.Name = "cblH2";
            this.cblH2.Size = new System.Drawing.Size(352, 104);
            this.cblH2.TabIndex = 0;
            this.cblH2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbH1B
            // 
            this.cmbH1B.AccessibleName = "H1B";
            this.cmbH1B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbH1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbH1B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbH1B.ItemHeight = 16;
            this.cmbH1B.Location = new System.Drawing.Point(304, 240);
            this.cmbH1B.Name = "cmbH1B";
            this.cmbH1B.Size = new System.Drawing.Size(56, 22);
            this.cmbH1B.TabIndex = 8;
            this.cmbH1B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label15.Location = new System.Drawing.Point(5, 240);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(291, 53);
            this.label15.TabIndex = 7;
            this.label15.Text = "b. Bladder Continence - Control of urinary bladder function (if dribbles, volume " +
                "insufficient to soak through underpants), with appliance (e.g. foley) of contine" +
                "nce programs, if employed";
            // 
            // cmbH1A
            // 
            this.cmbH1A.AccessibleName = "H1A";
            this.cmbH1A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbH1A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbH1A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbH1A.ItemHeight = 16;
            this.cmbH1A.Location = new System.Drawing.Point(304, 200);
            this.cmbH1A.Name = "cmbH1A";
            this.cmbH1A.Size = new System.Drawing.Size(56, 22);
            this.cmbH1A.TabIndex = 6;
            this.cmbH1A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label18.Location = new System.Drawing.Point(5, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(291, 32);
            this.label18.TabIndex = 5;
            this.label18.Text = "a. Bowel Continence - Control of bowel movement, with appliance or bowel continen" +
                "ce programs, if employed";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label19.Location = new System.Drawing.Point(6, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(345, 28);
            this.label19.TabIndex = 1;
            this.label19.Text = "1. Usually Continent - BLADDER, incontinent episodes once a week or less; BOWEL, " +
                "less than weekly";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.Location = new System.Drawing.Point(6, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(348, 30);
            this.label20.TabIndex = 0;
            this.label20.Text = "0. Continent - Complete control (includes use of indwelling urinary catheter or o" +
                "stomy device that does not leak urine or stool)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbH1B);
            this.groupBox1.Controls.Add(this.cmbH1A);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 304);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Continence Self-Control Categories";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.Location = new System.Drawing.Point(6, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(355, 30);
            this.label9.TabIndex = 4;
            this.label9.Text = "4. Incontinent - Had inadequate control BLADDER, multiple daily episodes; BOWEL, " +
                "all (or almost all) of the time";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.Location = new System.Drawing.Point(6, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(353, 44);
            this.label7.TabIndex = 3;
            this.label7.Text = "3. Frequently Incontinent - BLADDER, tended to be incontinent daily, but some con" +
                "trol present (e.g. on day shift); BOWEL, 2-3 times a week";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new System.Drawing.Point(6, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(348, 29);
            this.label8.TabIndex = 2;
            this.label8.Text = "2. Occasionally Incontinent - BLADDER, 2 or more times a week but not daily; BOWE" +
                "L, once a week";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cblH3);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox2.Location = new System.Drawing.Point(8, 448);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 200);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "3. Appliances and Programs";
            // 
            // cblH3
            // 
            this.cblH3.AccessibleName = "H3";
            this.cblH3.AutoScroll = true;
            this.cblH3.BackColor = System.Drawing.SystemColors.Window;
            this.cblH3.EnableInside = true;
            this.cblH3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cblH3.HasChanged = false;
            this.cblH3.LabelSize = 3;
            this.cblH3.ListType = Velreto.Client.Common.CheckBoxListType.MultipleItems;
            this.cblH3.Location = new System.Drawing.Point(8, 24);
            this.cblH3.Name = "cblH3";
            this.cblH3.Size = new System.Drawing.Size(352, 168);
            this.cblH3.TabIndex = 0;
            this.cblH3.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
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
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(672, 949);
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
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(586, 949);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpH
            // 
            this.grpH.Controls.Add(this.groupBox4);
            this.grpH.Controls.Add(this.groupBox1);
            this.grpH.Controls.Add(this.groupBox2);
            this.grpH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpH.Location = new System.Drawing.Point(8, 40);
            this.grpH.Name = "grpH";
            this.grpH.Size = new System.Drawing.Size(384, 904);
            this.grpH.TabIndex = 1;
            this.grpH.TabStop = false;
            this.grpH.Text = "Section H";
            // 
            // grpI
            // 
            this.grpI.Controls.Add(this.groupBox6);
            this.grpI.Controls.Add(this.groupBox5);
            this.grpI.Controls.Add(this.groupBox3);
            this.grpI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpI.Location = new System.Drawing.Point(392, 40);
            this.grpI.Name = "grpI";
            this.grpI.Size = new System.Drawing.Size(360, 904);
            this.grpI.TabIndex = 2;
            this.grpI.TabStop = false;
            this.grpI.Text = "Section I";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnCodeB);
            this.groupBox6.Controls.Add(this.btnCodeA);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.txtI3BC);
            this.groupBox6.Controls.Add(this.txtI3AC);
            this.groupBox6.Controls.Add(this.txtI3BD);
            this.groupBox6.Controls.Add(this.txtI3AD);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox6.Location = new System.Drawing.Point(8, 800);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(344, 96);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3. Other Current or More Detailed Diagnosis and ICD-9 Codes";
            // 
            // btnCodeB
            // 
            this.btnCodeB.AccessibleName = "I3B";
            this.btnCodeB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCodeB.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCodeB.Icon = "";
            this.btnCodeB.Location = new System.Drawing.Point(288, 62);
            this.btnCodeB.Name = "btnCodeB";
            this.btnCodeB.Size = new System.Drawing.Size(50, 23);
            this.btnCodeB.TabIndex = 9;
            this.btnCodeB.Text = "Code";
            this.btnCodeB.UseVisualStyleBackColor = false;
            this.btnCodeB.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCodeA
            // 
            this.btnCodeA.AccessibleName = "I3A";
            this.btnCodeA.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCodeA.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCodeA.Icon = "";
            this.btnCodeA.Location = new System.Drawing.Point(288, 38);
            this.btnCodeA.Name = "btnCodeA";
            this.btnCodeA.Size = new System.Drawing.Size(50, 23);
            this.btnCodeA.TabIndex = 5;
            this.btnCodeA.Text = "Code";
            this.btnCodeA.UseVisualStyleBackColor = false;
            this.btnCodeA.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "b.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "a.";
            // 
            // txtI3BC
            // 
            this.txtI3BC.AccessibleName = "I3B";
            this.txtI3BC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtI3BC.Location = new System.Drawing.Point(200, 64);
            this.txtI3BC.MaxLength = 10;
            this.txtI3BC.Name = "txtI3BC";
            this.txtI3BC.Size = new System.Drawing.Size(80, 20);
            this.txtI3BC.TabIndex = 8;
            this.txtI3BC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtI3AC
            // 
            this.txtI3AC.AccessibleName = "I3A";
            this.txtI3AC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtI3AC.Location = new System.Drawing.Point(200, 40);
            this.txtI3AC.MaxLength = 10;
            this.txtI3AC.Name = "txtI3AC";
            this.txtI3AC.Size = new System.Drawing.Size(80, 20);
            this.txtI3AC.TabIndex = 4;
            this.txtI3AC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtI3BD
            // 
            this.txtI3BD.AccessibleName = "I3B";
            this.txtI3BD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtI3BD.Location = new System.Drawing.Point(24, 64);
            this.txtI3BD.Name = "txtI3BD";
            this.txtI3BD.Size = new System.Drawing.Size(168, 20);
            this.txtI3BD.TabIndex = 7;
            this.txtI3BD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtI3AD
            // 
            this.txtI3AD.AccessibleName = "I3A";
            this.txtI3AD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtI3AD.Location = new System.Drawing.Point(24, 40);
            this.txtI3AD.Name = "txtI3AD";
            this.txtI3AD.Size = new System.Drawing.Size(168, 20);
            this.txtI3AD.TabIndex = 3;
            this.txtI3AD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(200, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Code";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.Location = new System.Drawing.Point(24, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Description";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cblI2);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox5.Location = new System.Drawing.Point(8, 464);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(344, 336);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "2. Infections";
            // 
            // cblI2
            // 
            this.cblI2.AccessibleName = "I2";
            this.cblI2.AutoScroll = true;
            this.cblI2.BackColor = System.Drawing.SystemColors.Window;
            this.cblI2.EnableInside = true;
            this.cblI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cblI2.HasChanged = false;
            this.cblI2.LabelSize = 3;
            this.cblI2.ListType = Velreto.Client.Common.CheckBoxListType.MultipleItems;
            this.cblI2.Location = new System.Drawing.Point(8, 16);
            this.cblI2.Name = "cblI2";
            this.cblI2.Size = new System.Drawing.Size(328, 312);
            this.cblI2.TabIndex = 0;
            this.cblI2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cblI1);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 448);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "1. Diseases ";
            // 
            // cblI1
            // 
            this.cblI1.AccessibleName = "I1";
            this.cblI1.AutoScroll = true;
            this.cblI1.BackColor = System.Drawing.SystemColors.Window;
            this.cblI1.EnableInside = true;
            this.cblI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cblI1.HasChanged = false;
            this.cblI1.LabelSize = 3;
            this.cblI1.ListType = Velreto.Client.Common.CheckBoxListType.MultipleItems;
            this.cblI1.Location = new System.Drawing.Point(8, 16);
            this.cblI1.Name = "cblI1";
            this.cblI1.Size = new System.Drawing.Size(328, 424);
            this.cblI1.TabIndex = 0;
            this.cblI1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDashboard.Icon = "graph_24";
            this.btnDashboard.Location = new System.Drawing.Point(718, 8);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(34, 33);
            this.btnDashboard.TabIndex = 33;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Visible = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // PanelQTabH
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpI);
            this.Controls.Add(this.grpH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelQTabH";
            this.Size = new System.Drawing.Size(760, 989);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpH.ResumeLayout(false);
            this.grpI.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Initialize

		public override bool Initialize( int pMDSID ) 
		{
			// Called first; the rest of this method reads MDSID rather than pMDSID, including the
			// reload calls made from Cancel and Save.
			base.Initialize(pMDSID);

			// An access level above 2 hides the whole tab and reports failure to the caller, so
			// nothing is loaded for that user.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Quarterly H", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false; return false;
			} 
			else 
			{
				this.Visible = true;
				// The dashboard button appears only when care charts are enabled, and stays
				// disabled unless some dashboard exists for the visible sections (10 for H, 11 for
				// I).
				if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
				{
					btnDashboard.Visible = true;
					List<int> sectionRids = new List<int>();
					if (grpH.Visible) sectionRids.Add(10);
					if (grpI.Visible) sectionRids.Add(11);
					btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(sectionRids);

				}
				
				// Assigning a fresh dataset here is what throws away any unsaved edits when Cancel
				// or a successful save calls Initialize again.
				ds = wsMDS.GetMDSSectionH(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				DataTable t = ds.Tables["MDSNA"];
				// The key on xMDSNAID is what lets Rows.Find look up MDSNA settings by id below.
				t.PrimaryKey = new DataColumn[]{ ds.Tables["MDSNA"].Columns["xMDSNAID"]};
				// The lists and combo sources are built only on the first call; Initialize runs
				// again after Cancel and after each save, and rebuilding would add duplicate
				// items.
				if(cblH2.Count == 0) 
				{
					// This table feeds both H1 combos. The -1 row with empty text sits at index 0
					// and is the blank choice that ClearUI selects. Values 0 to 4 match the five
					// category labels shown above the combos.
					DataTable H1tbl = new DataTable("xH1");
					H1tbl.Columns.Add("xH1ID",typeof(int));
					H1tbl.Columns.Add("Description",typeof(string));
					H1tbl.Rows.Add(new object[]{-1,""});
					H1tbl.Rows.Add(new object[]{0,"0"});
					H1tbl.Rows.Add(new object[]{1,"1"});
					H1tbl.Rows.Add(new object[]{2,"2"});
					H1tbl.Rows.Add(new object[]{3,"3"});
					H1tbl.Rows.Add(new object[]{4,"4"});
					// The NA entry (-2) for H1 is offered only when MDSNA row 43 exists with
					// Enable equal to 1.
					DataRow row = ds.Tables["MDSNA"].Rows.Find(43);
					if(row != null && (int)row["Enable"] == 1) H1tbl.Rows.Add(new object[]{-2,"NA"});
					cmbH1A.ValueMember = "xH1ID";
					cmbH1A.DisplayMember = "Description";
					cmbH1A.DataSource = H1tbl;

					cmbH1B.ValueMember = "xH1ID";
					cmbH1B.DisplayMember = "Description";
					// A separate BindingContext keeps cmbH1B from sharing a currency position with
					// cmbH1A, which is bound to the same table; without it, picking a value in one
					// combo would move the other.
					cmbH1B.BindingContext = new BindingContext();
					cmbH1B.DataSource = H1tbl;

					// Rows 44, 45, 47 and 48 work the opposite way from row 43: an Enable of 0
					// narrows the matching list to single-item mode.
					row = ds.Tables["MDSNA"].Rows.Find(44);
					// When MDSNA row 44 is present with Enable equal to 0, H2 switches to
					// single-item mode; a missing row leaves the designer's multiple-item mode.
					if(row != null && (int)row["Enable"] == 0 ) 
					{
						cblH2.ListType = CheckBoxListType.SingleItem;
					}

					cblH2.LabelSize = 2;
					// Each key matches its letter's position in the alphabet (c=2, d=3, e=4), and
					// the key is the bit position in H2/H2N, so no item in this list uses
					// positions 0 or 1.
					cblH2.AddItem("Diarrhea", false, false, "2", "c.");
					cblH2.AddItem("Fecal impaction", false, false, "3", "d.");
					cblH2.AddItem("NONE OF THE ABOVE", false, false, "4", "e.");

					row = ds.Tables["MDSNA"].Rows.Find(45);
					if(row != null && (int)row["Enable"] == 0 ) 
					{
						cblH3.ListType = CheckBoxListType.SingleItem;
					}
					cblH3.LabelSize = 2;
					// The jump from key 3 to key 8 follows the letters: d is position 3 and i is
					// position 8, so each answer keeps its letter's bit in H3.
					cblH3.AddItem("Any scheduled toileting plan",false, false, "0", "a.");
					cblH3.AddItem("Bladder retaining program", false, false, "1", "b.");
					cblH3.AddItem("External (condom) catheter", false, false, "2", "c.");
					cblH3.AddItem("Indwelling catheter", false, false, "3", "d.");
					cblH3.AddItem("Ostomy present", false, false, "8", "i.");
					cblH3.AddItem("NONE OF THE ABOVE", false, false, "9", "j.");

					row = ds.Tables["MDSNA"].Rows.Find(47);
					if(row != null && (int)row["Enable"] == 0 ) 
					{
						cblI1.ListType = CheckBoxListType.SingleItem;
					}
					cblI1.LabelSize = 3;
					// Entries passed true with no key or letter, such as the uppercase group names
					// and the single-space rows, sit between the keyed diagnoses and carry no bit
					// position.
					cblI1.AddItem("ENDOCRINE/METABOLIC/NUTRITIONAL",true, false);
					cblI1.AddItem("Diabetes mellitus",false,false, "0", "a.");
					cblI1.AddItem(" ",true,false);
					cblI1.AddItem("MUSCULOSKELETAL",true, false);
					cblI1.AddItem("Hip fracture",false,false,"12","m.");
					cblI1.AddItem(" ",true,false);
					cblI1.AddItem("NEUROLOGICAL",true, false);
					cblI1.AddItem("Aphasia",false,false,"17","r.");
					cblI1.AddItem("Cerebral palsy",false,false,"18","s.");
					cblI1.AddItem("Cerebrovascular accident (stroke)",false,false,"19","t.");
					cblI1.AddItem("Hemiplegia/Hemiparesis",false,false,"21","v.");
					cblI1.AddItem("Multiple sclerosis",false,false,"22","w.");
					cblI1.AddItem("Quadriplegia",false,false,"25","z.");
					cblI1.AddItem(" ",true,false);
					cblI1.AddItem("PSYCHIATRIC/MOOD",true, false);
					// Double letters continue the count past z=25, so aa=26 through ee=30, the
					// last key that still fits the I1A mask.
					cblI1.AddItem("Depression",false,false,"30","ee.");
					// Key 31 is the first key beyond the I1A range. Save stores it as bit 0 of
					// I1B, and PopulateUI adds 31 back to reach this item again.
					cblI1.AddItem("Manic depression (bipolar disease)",false,false,"31","ff.");
					cblI1.AddItem(" ",true,false);
					cblI1.AddItem("NONE OF THE ABOVE",false,false,"43","rr.");

					row = ds.Tables["MDSNA"].Rows.Find(48);
					if(row != null && (int)row["Enable"] == 0 ) 
					{
						cblI2.ListType = CheckBoxListType.SingleItem;
					}
					cblI2.LabelSize = 2;
					// Keys 0 to 12 run in letter order from a to m, all within the 31 positions
					// that PopulateUI reads.
					cblI2.AddItem("Antibiotic resistant infection (e.g. Methicillin resistant staph)",false, false, "0", "a.");
					cblI2.AddItem("Clostridium difficile (c. diff.)",false,false,"1", "b.");
					cblI2.AddItem("Conjunctivitis",false,false,"2", "c.");
					cblI2.AddItem("HIV infection",false,false,"3", "d.");
					cblI2.AddItem("Pneumonia",false,false,"4", "e.");
					cblI2.AddItem("Respiratory infection",false,false,"5", "f.");
					cblI2.AddItem("Septicemia",false,false,"6", "g.");
					cblI2.AddItem("Sexually transmitted disease",false,false,"7", "h.");
					cblI2.AddItem("Tuberculosis",false,false,"8", "i.");
					cblI2.AddItem("Urinary tract infection in last 30 days",false,false,"9", "j.");
					cblI2.AddItem("Viral hepatitis",false,false,"10", "k.");
					cblI2.AddItem("Wound infection",false,false,"11", "l.");
					cblI2.AddItem("NONE OF THE ABOVE",false,false,"12", "m.");
				}

				// Clearing before populating matters because PopulateUI only sets checks and never
				// clears them, so answers from an earlier load would otherwise linger.
				ClearUI();
				PopulateUI();
				// The panel always opens read-only; edit mode is entered only through the Edit
				// button.
				SetReadOnly(this.Controls, true );

				// Each list's scroll is reset so a reload starts at the top of every list, not
				// where the previous record was left.
				cblH2.AutoScrollPosition = new Point(0,0);
				cblH3.AutoScrollPosition = new Point(0,0);
				cblI1.AutoScrollPosition = new Point(0,0);
				cblI2.AutoScrollPosition = new Point(0,0);
				((TabPage)Parent).AutoScrollPosition = new Point(0,0);
				// Check to see if this record is Submitted
				if (!(ds.Tables["MDS"].Rows[0]["SubmissionDate"] == DBNull.Value))
				{
					// Each of these three checks can only turn Edit off, so any one of them
					// (submitted, AT2 of 2, or exported with locking on) keeps the record
					// read-only.
					btnEdit.Enabled = false;
				}
				//if current record is a part of an arrow set, disable record
				if (!(ds.Tables["MDS"].Rows[0]["AT2"] == DBNull.Value) && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2 )
				{
					btnEdit.Enabled = false;
				}
				//if current record has been exported and locking is enabled
				if (!(ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == DBNull.Value) && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
				{
					btnEdit.Enabled = false;
				}

				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly H");
				// Reaching this point means the panel is visible and loaded; false is returned
				// only when the access check hides the panel.
				return true;
			}
		}

		/// <summary>
		/// SelectedIndex 0 relies on the combo sources already existing, because setting it on an
		/// empty combo throws. Initialize therefore builds the sources before it calls this method.
		/// </summary>
		private void ClearUI() 
		{
			cmbH1A.SelectedIndex = 0;
			cmbH1B.SelectedIndex = 0;
			cblH2.ClearChecked();
			cblH3.ClearChecked();
			cblI1.ClearChecked();
			cblI2.ClearChecked();
			txtI3AD.Text="";
			txtI3AC.Text="";
			txtI3BD.Text="";
			txtI3BC.Text="";

		}
		/// <summary>
		/// Reads only row 0 of the MDS table. Each checkbox question loads only when both its
		/// answer mask and its NA mask are non-null, so if either column of a pair is null, that
		/// question shows nothing.
		/// </summary>
		private void PopulateUI() 
		{
			DataRow currow = this.ds.Tables["MDS"].Rows[0];
			// A stored -2 has a matching entry only when the NA row was added to H1tbl.
			if(currow["H1A"] != DBNull.Value) cmbH1A.SelectedValue = currow["H1A"];
			else cmbH1A.SelectedIndex = 0;
			if(currow["H1B"] != DBNull.Value) cmbH1B.SelectedValue = currow["H1B"];
			else cmbH1B.SelectedIndex = 0;

			if(currow["H2"] != DBNull.Value && currow["H2N"] != DBNull.Value) 
			{
				// Bit positions 0 to 30 are read, one per item key; the NA mask is tested first,
				// so an item flagged NA is never also shown checked.
				for( int iPos = 0; iPos < 31; iPos++ ) 
				{
					// Example: if H2N has bit 4 set, the item with key "4", NONE OF THE ABOVE, is
					// marked NA, and bit 4 of H2 is then not consulted for it.
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["H2N"]), iPos) ) 
					{
						cblH2.SetNA(iPos.ToString(), true );
					} 
					else if( BinaryFormat.IsSetB(Convert.ToInt32(currow["H2"]), iPos) ) 
					{
						cblH2.SetChecked(iPos.ToString(), true );
					}
				}
			}
			if(currow["H3"] != DBNull.Value && currow["H3N"] != DBNull.Value) 
			{
				for( int iPos = 0; iPos < 31; iPos++ ) 
				{
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["H3N"]), iPos) ) 
					{
						cblH3.SetNA(iPos.ToString(), true );
					} 
					else if( BinaryFormat.IsSetB(Convert.ToInt32(currow["H3"]), iPos) ) 
					{
						cblH3.SetChecked(iPos.ToString(), true );
					}
				}
			}
			if(currow["I1A"] != DBNull.Value && currow["I1AN"] != DBNull.Value) 
			{
				for( int iPos = 0; iPos < 31; iPos++ ) 
				{
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I1AN"]), iPos) ) 
					{
						cblI1.SetNA(iPos.ToString(), true );
					} 
					else if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I1A"]), iPos) ) 
					{
						cblI1.SetChecked(iPos.ToString(), true );
					}
				}
			}
			if(currow["I1B"] != DBNull.Value && currow["I1BN"] != DBNull.Value) 
			{
				for( int iPos = 0; iPos < 31; iPos++ ) 
				{
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I1BN"]), iPos) ) 
					{
						// Unlike the other lists, the I1B loop has no else: a bit set in both I1BN
						// and I1B marks the box NA and then also checks it.
						cblI1.SetNA((iPos+31).ToString(), true );
					} 
					// Bit iPos maps back to key iPos+31. For example, bit 12 of I1B reloads key
					// 43, NONE OF THE ABOVE.
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I1B"]), iPos) ) 
					{
						cblI1.SetChecked((iPos+31).ToString(), true );
					}
				}
			}
			if(currow["I2"] != DBNull.Value && currow["I2N"] != DBNull.Value) 
			{
				for( int iPos = 0; iPos < 31; iPos++ ) 
				{
					if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I2N"]), iPos) ) 
					{
						cblI2.SetNA(iPos.ToString(), true );
					} 
					else if( BinaryFormat.IsSetB(Convert.ToInt32(currow["I2"]), iPos) ) 
					{
						cblI2.SetChecked(iPos.ToString(), true );
					}
				}
			}
			// Descriptions load only when a code exists; a description saved without a code is
			// never shown.
			if(currow["I3A"] != DBNull.Value) 
			{
				// A null description comes through as an empty string, because DBNull.ToString
				// returns one.
				this.txtI3AC.Text = currow["I3A"].ToString();
				this.txtI3AD.Text = currow["I3AD"].ToString();
			}
			if(currow["I3B"] != DBNull.Value) 
			{
				this.txtI3BC.Text = currow["I3B"].ToString();
				this.txtI3BD.Text = currow["I3BD"].ToString();
			}
		}

		/// <summary>
		/// btnSave_Click runs this before touching the row, so a rejected code leaves the dataset
		/// unchanged and the panel still in edit mode.
		/// </summary>
		private bool IsValid()
		{
			bool isvalid = true;
			string errmsg = "";

			Velreto.Server.Client wsSystemHelper = new Velreto.Server.Client();

			// Blank codes are skipped; both codes are checked before one message lists every
			// failure, and a negative server result means invalid.
			if(this.txtI3AC.Text.Trim().Length > 0)
			{
				// Trimming is used only for the emptiness test; the code is sent to the server
				// exactly as typed, surrounding spaces included.
				int result = wsSystemHelper.CheckDiagnosisCode(txtI3AC.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				if(result <0) 
				{
					isvalid = false;
					errmsg+="Invalid Diagnosis Code A\n";
				}

			}
			if(this.txtI3BC.Text.Trim().Length > 0)
			{
				int result = wsSystemHelper.CheckDiagnosisCode(txtI3BC.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				if(result <0) 
				{
					isvalid = false;
					errmsg+="Invalid Diagnosis Code B\n";
				}

			}

			if(!isvalid) 
			{
				MessageBox.Show(errmsg, "Error: MDS Section H/I");
			}
			return isvalid;
		}
		#endregion

		#region Edit / Save Events
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Security is reapplied after SetReadOnly, since SetReadOnly enables buttons without
			// regard to user rights.
			SetReadOnly(this.Controls, false );
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
			// Focus goes to the first H1 combo, which SetReadOnly has just enabled.
			cmbH1A.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly H");
		}

		/// <summary>
		/// True locks the inputs and false unlocks them. CheckBoxList controls are locked through
		/// EnableInside rather than Enabled.
		/// </summary>
		private void SetReadOnly( ControlCollection coll, bool bFlag )
		{
			foreach(Control c in coll) 
			{
				if(c is TextBox) 
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				// Combos have no read-only mode, so they are disabled instead, which also takes
				// them out of the tab order.
				if(c is CustomComboBox)	((CustomComboBox)c).Enabled = !bFlag;

				if(c is DateTimePickerCustom) 
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				// Save, Cancel and the code lookups are enabled only in edit mode, and other
				// buttons such as Edit only outside it; the dashboard button is left untouched.
				if(c is Button)
				{
					// The continue also skips the recursive call for this control, so nothing
					// nested inside the dashboard button is visited.
					if(((Button)c).Name == "btnDashboard") continue;
					if(((Button)c).Name=="btnSave" || ((Button)c).Name=="btnCancel" || ((Button)c).Name=="btnCodeA" || ((Button)c).Name=="btnCodeB")
					{
						c.Enabled = !bFlag;
					}
					else ((Button)c).Enabled = bFlag;
				}
				if(c is CheckBoxList) 
				{
					((CheckBoxList)c).EnableInside = !bFlag;
					((CheckBoxList)c).TabStop = !bFlag;
				}
				// The recursion reaches controls nested inside group boxes.
				SetReadOnly(c.Controls, bFlag);
			}
			// editmode follows the last top-level call, because the recursive calls set it as
			// well.
			this.editmode = !bFlag;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(editmode) 
			{
				// The prompt appears only in edit mode; pressing Cancel while read-only reloads
				// without asking.
				if(DialogResult.No == MessageBox.Show( "Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question )) return;
			}
			// Reloading from the server discards any unsaved edits in the dataset and returns the
			// panel to read-only.
			Initialize(MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);

		
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				DataRow currow = this.ds.Tables["MDS"].Rows[0];
				// BeginEdit and EndEdit group all the assignments into one edit of the row.
				// HasChanges then reflects the combined result.
				currow.BeginEdit();
				// The blank choice is saved as -1, not DBNull, so on reload PopulateUI selects it
				// by value rather than through the null branch.
				currow["H1A"] = cmbH1A.SelectedValue;
				currow["H1B"] = cmbH1B.SelectedValue;
				int H2 = 0;
				int H2N = 0;
				// GetCheckBoxes yields the item keys. Each key serves both as the indexer into the
				// list and as the bit position, and SetBit updates whichever of the two masks fits
				// that item's state.
				ArrayList al = cblH2.GetCheckBoxes();
				for( int i = 0; i < al.Count; i++ ) 
				{
					// The item key doubles as the bit position, so the key strings given in
					// Initialize must stay stable or saved answers land on the wrong item.
					cblH2[Convert.ToInt32(al[i])].SetBit(ref H2, ref H2N, Convert.ToInt32(al[i]));
				}
				currow["H2N"] = H2N;
				currow["H2"] = H2;

				int H3 = 0;
				int H3N = 0;
				al = cblH3.GetCheckBoxes();
				for( int i = 0; i < al.Count; i++ ) 
				{
					cblH3[Convert.ToInt32(al[i])].SetBit(ref H3, ref H3N, Convert.ToInt32(al[i]));
				}
				currow["H3N"] = H3N;
				currow["H3"] = H3;
			
				int I1A = 0;
				int I1AN = 0;
				al = cblI1.GetCheckBoxes();
				for( int i = 0; i < al.Count; i++ )
				{
					// Only keys 0 through 30 fit the first I1 bitmask, which keeps every bit index
					// inside the 31 bits read back by PopulateUI.
					if(Convert.ToInt32(al[i]) < 31 ) cblI1[Convert.ToInt32(al[i])].SetBit(ref I1A, ref I1AN, Convert.ToInt32(al[i]));
				}
				currow["I1A"] = I1A;
				currow["I1AN"] = I1AN;
				int I1B = 0;
				int I1BN = 0;
				// The same checked list is fetched again and split by key range, so I1A and I1B
				// are built from one selection.
				al = cblI1.GetCheckBoxes();
				for( int i = 0; i < al.Count; i++ ) 
				{
					// I1 items with keys 31 and up belong to the second bitmask; subtracting 31
					// maps key 31 to bit 0, so "Depression" (key 30) stays in I1A and key 43
					// becomes bit 12 of I1B.
					if(Convert.ToInt32(al[i]) > 30 ) cblI1[Convert.ToInt32(al[i])].SetBit(ref I1B, ref I1BN, Convert.ToInt32(al[i])-31);
				}
				currow["I1B"] = I1B;
				currow["I1BN"] = I1BN;

				int I2=0;
				int I2N=0;
				al = cblI2.GetCheckBoxes();
				for( int i = 0; i < al.Count; i++ ) 
				{
					cblI2[Convert.ToInt32(al[i])].SetBit(ref I2, ref I2N, Convert.ToInt32(al[i]));
				}
				currow["I2N"] = I2N;
				currow["I2"] = I2;
				// An empty code clears both the code and its description, so the description is
				// never stored without a code.
				if(txtI3AC.Text.Trim().Length > 0) 
				{
					currow["I3A"] = txtI3AC.Text;
					currow["I3AD"] = txtI3AD.Text;
				}
				else 
				{
					currow["I3A"] = DBNull.Value;
					currow["I3AD"] = DBNull.Value;
				}
				if(txtI3BC.Text.Trim().Length > 0) 
				{
					currow["I3B"] = txtI3BC.Text;
					currow["I3BD"] = txtI3BD.Text;
				}
				else 
				{
					currow["I3B"] = DBNull.Value;
					currow["I3BD"] = DBNull.Value;
				}

				currow.EndEdit();
				// The server is called only when something differs from the loaded row; a save
				// that changes nothing does not reload the panel or mark the tab visited.
				if(this.ds.HasChanges()) 
				{
					// GetChanges sends only the modified rows, together with a key from
					// GenerateKey, the same as the load call.
					int iRet = wsMDS.SetMDSSectionH(this.ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// A return of 0 counts as success; anything else keeps the user's edits on
					// screen.
					if(iRet == 0) 
					{
						Initialize(MDSID);
						// The tab is marked visited only after the reload succeeds, so a failed
						// save leaves the visited state as it was.
						TabVisited();
					} 
					else 
					{
						MessageBox.Show( "There was a problem saving your changes.", "Error: MDS Section H/I" );
					}
				}
			}
		}

		#endregion

		#region Search Codes
		/// <summary>
		/// This holds a name only while the search dialog is open; btnCode_Click sets it before
		/// showing the dialog and resets it afterwards.
		/// </summary>
		string strButtonName = "";
		private void btnCode_Click(object sender, System.EventArgs e)
		{
			// The sender's name is remembered so OnSetDiagnosis knows which row to fill. It is
			// reset after the modal dialog closes, so later events from the form are ignored.
			strButtonName = ((Button)sender).Name;
			FormSearchDiagnosis f = new FormSearchDiagnosis();
			// Each click creates a new search form and subscribes to it, so only that dialog's
			// events reach OnSetDiagnosis.
			f.SetDiagnosis+=new DiagnosisEventHandler(OnSetDiagnosis);
			f.Initialize();
			f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// ShowDialog blocks until the dialog closes, which is why strButtonName is still set
			// while SetDiagnosis is raised from inside it.
			f.ShowDialog(ParentForm);
			strButtonName = "";
		}

		private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
		{
			// Any name other than the two Code buttons matches no case, and the text boxes stay as
			// they are.
			switch(strButtonName) 
			{
				case "btnCodeA":
					this.txtI3AC.Text = e.Code;
					this.txtI3AD.Text = e.Description;
					break;
				case "btnCodeB":
					this.txtI3BC.Text = e.Code;
					this.txtI3BD.Text= e.Description;
					break;

			}
		}
		#endregion
		/// <summary>
		/// Uses the same section ids as Initialize (10 for H, 11 for I), together with the parent
		/// form's assessment reference date.
		/// </summary>
		private void btnDashboard_Click(object sender, EventArgs e)
		{
			List<int> sectionList = new List<int>();
			if (grpH.Visible) sectionList.Add(10);
			if (grpI.Visible) sectionList.Add(11);
			MDSDashboardHelper.ShowMDSDashboard(sectionList, pnlParentForm.AssessmentReferenceDate);
		}

		/// <summary>
		/// Every answer control's Enter event is wired here, so the focused control itself is
		/// passed to ShowPreviousAnswer.
		/// </summary>
		private void OnMDSFieldFocus(object sender, System.EventArgs e)
		{
			ShowPreviousAnswer(sender);
		}
	}
}
