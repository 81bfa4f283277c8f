using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using Velreto.Client.Census;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Tab for MDS sections H and I. Each Initialize reloads the record, shows it read-only, and
	/// gates the Edit button on submission state and record locking.
	/// </summary>
	public class PanelVELLABEXTabH : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		/// <summary>
		/// Holds the record fetched by the latest Initialize. PopulateUI reads row 0 of its MDS
		/// table, and btnSave_Click edits that same row so that GetChanges picks it up.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.GroupBox grpH;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox grpI;
		private System.Windows.Forms.GroupBox groupBox6;
		private Velreto.Client.Common.CheckBoxList cblH2;
		private Velreto.Client.Common.VelretoButton btnCodeB;
		private Velreto.Client.Common.VelretoButton btnCodeA;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtI3BC;
		private System.Windows.Forms.TextBox txtI3AC;
		private System.Windows.Forms.TextBox txtI3BD;
		private System.Windows.Forms.TextBox txtI3AD;
		private Velreto.Client.Common.CustomComboBox cmbH1B;
		private Velreto.Client.Common.CustomComboBox cmbH1A;
		private Velreto.Client.Common.CheckBoxList cblI2;
		private Velreto.Client.Common.CheckBoxList cblH3;
		private Velreto.Client.Common.CheckBoxList cblI1;
		private Velreto.Client.Common.VelretoButton btnDashboard;
      
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the name of the Code button whose search dialog is open, or is empty when none is
        /// open. btnCode_Click sets and clears it, and OnSetDiagnosis reads it.
        /// </summary>
        private string strButtonName = "";
        /// <summary>
        /// VisitedName returns this value, and nothing in this class assigns it again.
        /// </summary>
        private string visitedname = "VisitedH";   

		public PanelVELLABEXTabH()
		{
			// This builds the controls but leaves the combo boxes and checkbox lists without
			// items; the first Initialize call fills them.
			InitializeComponent();
		}

        #region Tab Base
        /// <summary>
        /// The two section letters this tab covers, in display order.
        /// </summary>
        public string[] MDSSections
        {
            get
            {
                // A fresh array per call keeps callers from changing the section list that later
                // calls see.
                string[] t = new string[2];
                t[0] = "H";
                t[1] = "I";
                return t;
            }
        }

        public string VisitedName
        {
            get { return (visitedname); }
        }  
        #endregion

		protected override void Dispose( bool disposing )
		{
			// The container is released only on a managed dispose, but the base call runs in both
			// cases.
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
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(8, 320);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(368, 96);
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
            this.cblH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblH2.HasChanged = false;
            this.cblH2.LabelSize = 3;
            this.cblH2.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
            this.cblH2.Location = new System.Drawing.Point(8, 16);
            this.cblH2.Name = "cblH2";
            this.cblH2.Size = new System.Drawing.Size(352, 72);
            this.cblH2.TabIndex = 0;
            this.cblH2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbH1B
            // 
            this.cmbH1B.AccessibleName = "H1B";
            this.cmbH1B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbH1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbH1B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbH1B.ItemHeight = 16;
            this.cmbH1B.Location = new System.Drawing.Point(322, 240);
            this.cmbH1B.Name = "cmbH1B";
            this.cmbH1B.Size = new System.Drawing.Size(40, 22);
            this.cmbH1B.TabIndex = 8;
            this.cmbH1B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(5, 240);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(310, 53);
            this.label15.TabIndex = 7;
            this.label15.Text = "b. Bladder Continence - Control of urinary bladder function (if dribbles, volume" +
                " insufficient to soak through underpants), with appliance (e.g. foley) of contin" +
                "ence programs, if employed";
            // 
            // cmbH1A
            // 
            this.cmbH1A.AccessibleName = "H1A";
            this.cmbH1A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbH1A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbH1A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbH1A.ItemHeight = 16;
            this.cmbH1A.Location = new System.Drawing.Point(322, 200);
            this.cmbH1A.Name = "cmbH1A";
            this.cmbH1A.Size = new System.Drawing.Size(40, 22);
            this.cmbH1A.TabIndex = 6;
            this.cmbH1A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(5, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(309, 28);
            this.label18.TabIndex = 5;
            this.label18.Text = "a. Bowel Continence - Control of bowel movement, with appliance or bowel continen" +
                "ce programs, if employed";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(6, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(345, 28);
            this.label19.TabIndex = 1;
            this.label19.Text = "1. Usually Continent - BLADDER, incontinent episodes once a week or less; BOWEL, " +
                "less than weekly";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 304);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Continence Self-Control Categories";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(355, 30);
            this.label9.TabIndex = 4;
            this.label9.Text = "4. Incontinent - Had inadequate control BLADDER, multiple daily episodes; BOWEL, " +
                "all (or almost all) of the time";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(353, 44);
            this.label7.TabIndex = 3;
            this.label7.Text = "3. Frequently Incontinent - BLADDER, tended to be incontinent daily, but some con" +
                "trol present (e.g. on day shift); BOWEL, 2-3 times a week";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 416);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 152);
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
            this.cblH3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblH3.HasChanged = false;
            this.cblH3.LabelSize = 3;
            this.cblH3.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
            this.cblH3.Location = new System.Drawing.Point(8, 24);
            this.cblH3.Name = "cblH3";
            this.cblH3.Size = new System.Drawing.Size(352, 120);
            this.cblH3.TabIndex = 0;
            this.cblH3.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
            this.btnCancel.Location = new System.Drawing.Point(672, 1005);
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
            this.btnSave.Location = new System.Drawing.Point(586, 1005);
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
            this.grpH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpH.Location = new System.Drawing.Point(8, 40);
            this.grpH.Name = "grpH";
            this.grpH.Size = new System.Drawing.Size(384, 960);
            this.grpH.TabIndex = 1;
            this.grpH.TabStop = false;
            this.grpH.Text = "Section H";
            // 
            // grpI
            // 
            this.grpI.Controls.Add(this.groupBox6);
            this.grpI.Controls.Add(this.groupBox5);
            this.grpI.Controls.Add(this.groupBox3);
            this.grpI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpI.Location = new System.Drawing.Point(392, 40);
            this.grpI.Name = "grpI";
            this.grpI.Size = new System.Drawing.Size(360, 960);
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
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(8, 856);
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
            this.btnCodeB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCodeB.Icon = "";
            this.btnCodeB.Location = new System.Drawing.Point(286, 62);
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
            this.btnCodeA.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCodeA.Icon = "";
            this.btnCodeA.Location = new System.Drawing.Point(286, 38);
            this.btnCodeA.Name = "btnCodeA";
            this.btnCodeA.Size = new System.Drawing.Size(50, 23);
            this.btnCodeA.TabIndex = 5;
            this.btnCodeA.Text = "Code";
            this.btnCodeA.UseVisualStyleBackColor = false;
            this.btnCodeA.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "b.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "a.";
            // 
            // txtI3BC
            // 
            this.txtI3BC.AccessibleName = "I3B";
            this.txtI3BC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtI3AC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtI3BD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtI3BD.Location = new System.Drawing.Point(24, 64);
            this.txtI3BD.Name = "txtI3BD";
            this.txtI3BD.Size = new System.Drawing.Size(168, 20);
            this.txtI3BD.TabIndex = 7;
            this.txtI3BD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtI3AD
            // 
            this.txtI3AD.AccessibleName = "I3A";
            this.txtI3AD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtI3AD.Location = new System.Drawing.Point(24, 40);
            this.txtI3AD.Name = "txtI3AD";
            this.txtI3AD.Size = new System.Drawing.Size(168, 20);
            this.txtI3AD.TabIndex = 3;
            this.txtI3AD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(200, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Code";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(24, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Description";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cblI2);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(8, 600);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(344, 256);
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
            this.cblI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblI2.HasChanged = false;
            this.cblI2.LabelSize = 3;
            this.cblI2.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
            this.cblI2.Location = new System.Drawing.Point(8, 16);
            this.cblI2.Name = "cblI2";
            this.cblI2.Size = new System.Drawing.Size(328, 232);
            this.cblI2.TabIndex = 0;
            this.cblI2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cblI1);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 584);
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
            this.cblI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblI1.HasChanged = false;
            this.cblI1.LabelSize = 3;
            this.cblI1.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
            this.cblI1.Location = new System.Drawing.Point(8, 16);
            this.cblI1.Name = "cblI1";
            this.cblI1.Size = new System.Drawing.Size(328, 560);
            this.cblI1.TabIndex = 0;
            this.cblI1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
            // PanelVELLABEXTabH
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpI);
            this.Controls.Add(this.grpH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelVELLABEXTabH";
            this.Size = new System.Drawing.Size(760, 1045);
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
		/// <summary>
		/// Returns false and hides the tab when the user's access level for "MDS VELLABEX H" is above 2.
		/// Otherwise it reloads the data and leaves the panel read-only.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			// The base call runs before anything else, including the access check, and its return
			// value is ignored.
			base.Initialize(pMDSID);

			// Any level numerically greater than AccessLevel.READ_WRITE hides the panel and
			// returns here, before the web service is called, so no data is fetched for a hidden
			// tab.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS VELLABEX H", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			// Visible is set on every call, so a tab hidden by an earlier call comes back once
			// access allows it.
			this.Visible = true;

			// When care charts are on, the dashboard button is shown, but it is enabled only if a
			// dashboard exists for the visible sections.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
			{ 
				// With care charts off, the button keeps its designer setting Visible = false.
				// With both groups visible the list becomes [10, 11], and with both hidden it is
				// empty.
				btnDashboard.Visible = true;
				List<int> mdssections = new List<int>();
				if(grpH.Visible)
					mdssections.Add(10);
				if(grpI.Visible)
					mdssections.Add(11);

				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(mdssections);
			}

            // The dataset is fetched again on every call, so Cancel and Save both show server data
            // afterwards.
            this.ds = wsMDS.GetMDSSectionH(this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The rows of this table decide, list by list, whether an NA choice exists. They are
            // looked up by xMDSNAID values 43, 44, 45, 47 and 48.
            DataTable dtMDSNA = ds.Tables["MDSNA"];
            // Rows.Find below needs this primary key on xMDSNAID, or it throws.
            dtMDSNA.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };
 
			// Only populate the comboboxes once
			if (cblH2.Count == 0)
			{
				// The list options come from a fixed set of rows. The blank -1 row sits at index
				// 0, which ClearUI and PopulateUI select when there is no value.
				System.Data.DataTable dtH1 = new DataTable("xH1");
				// The only test is whether cblH2 is empty, so dtH1 and all lists are built on the
				// first call and reused afterwards. MDSNA values fetched by later calls do not
				// change the options.
				dtH1.Columns.Add("xH1ID", typeof(Int32));
				dtH1.Columns.Add("Description", typeof(string));
				dtH1.Rows.Add(new object[] {-1, ""});
				dtH1.Rows.Add(new object[] { 0, "0" });
				dtH1.Rows.Add(new object[] { 1, "1" });
				dtH1.Rows.Add(new object[] { 2, "2" });
				dtH1.Rows.Add(new object[] { 3, "3" });
				dtH1.Rows.Add(new object[] { 4, "4" });

				// The NA choice (value -2) is offered only when MDSNA row 43 exists and has Enable
				// equal to 1.
				DataRow dr = ds.Tables["MDSNA"].Rows.Find(43);
				// The cast needs Enable to hold a boxed Int32. A missing row, or any other value,
				// leaves H1 without the NA row.
				if (dr != null && (int)dr["Enable"] == 1)
					dtH1.Rows.Add(new object[] { -2, "NA" });

				// ValueMember and DisplayMember are set before DataSource, so both are in place
				// when the binding attaches.
				cmbH1A.ValueMember = "xH1ID";
				cmbH1A.DisplayMember = "Description";
				cmbH1A.DataSource = dtH1;    

				cmbH1B.ValueMember = "xH1ID";
				cmbH1B.DisplayMember = "Description";
				// cmbH1B gets its own BindingContext because it shares dtH1 with cmbH1A. Without
				// it, both combos would follow one currency position, and picking a value in one
				// would change the other.
				cmbH1B.BindingContext = new System.Windows.Forms.BindingContext();
				cmbH1B.DataSource = dtH1;

                // For each list, an MDSNA row with Enable equal to 0 switches the list to NoNA. A
                // missing row leaves the designer's MultiSelect type in place.
                dr = ds.Tables["MDSNA"].Rows.Find(44);
                if (dr != null && (int) dr["Enable"] == 0)
					cblH2.ListType = CheckBoxListType.NoNA;
				cblH2.LabelSize = 2;
				// The fourth argument is the bit index stored in the database mask, and the fifth
				// is the label shown. The gaps (for example, 3 then 8 in H3) keep each item on its
				// fixed bit.
				cblH2.AddItem("Diarrhea", false, false, "2", "c.");
                // H2 has items only on bits 2 and 3, so checking both gives a value mask of 4 + 8
                // = 12.
                cblH2.AddItem("Fecal impaction", false, false, "3", "d."); 

				dr = ds.Tables["MDSNA"].Rows.Find(45);
				if (dr != null && (int)dr["Enable"] == 0)
					cblH3.ListType = CheckBoxListType.NoNA;
				cblH3.LabelSize = 2;
				cblH3.AddItem("Any scheduled toileting plan", false, false, "0", "a.");
				cblH3.AddItem("Bladder retaining program", false, false, "1", "b.");
				cblH3.AddItem("External (condom) catheter", false, false, "2", "c.");
				cblH3.AddItem("Indwelling catheter", false, false, "3", "d.");
				// Ostomy sits on bit 8, which is mask value 256.
				cblH3.AddItem("Ostomy present", false, false, "8", "i.");

				dr = ds.Tables["MDSNA"].Rows.Find(47);
				if (dr != null && (int)dr["Enable"] == 0)
					cblI1.ListType = CheckBoxListType.NoNA;
				cblI1.LabelSize = 3;
				// I1 values run past 30. Values 0 to 30 are stored in I1A, and 31 and above in
				// I1B; see PopulateUI and btnSave_Click.
				cblI1.AddItem("Diabetes mellitus", false, false, "0", "a.");
				cblI1.AddItem("Arteriosclerotic heart disease (ASHD)", false, false, "3", "d.");
				cblI1.AddItem("Congestive heart failure", false, false, "5", "f.");
				cblI1.AddItem("Peripheral vascular disease", false, false, "9", "j.");
				cblI1.AddItem("Hip fracture", false, false, "12", "m.");
				cblI1.AddItem("Aphasia", false, false, "17", "r.");
				cblI1.AddItem("Cerebral palsy", false, false, "18", "s.");
				cblI1.AddItem("Cerebrovascular accident (stroke)", false, false, "19", "t.");
				cblI1.AddItem("Hemiplegia/Hemiparesis", false, false, "21", "v.");
				cblI1.AddItem("Multiple sclerosis", false, false, "22", "w.");
				cblI1.AddItem("Paraplegia", false, false, "23", "x.");
				cblI1.AddItem("Quadriplegia", false, false, "25", "z.");
				// Depression, key 30, is the highest item that is stored in I1A.
				cblI1.AddItem("Depression", false, false, "30", "ee.");
				// Key 31 (ff.) maps to bit 0 of I1B and key 34 (ii.) to bit 3, because
				// btnSave_Click subtracts 31 and PopulateUI adds it back.
				cblI1.AddItem("Manic depression (bipolar disease)", false, false, "31", "ff.");
				cblI1.AddItem("Schizophrenia", false, false, "32", "gg.");
				cblI1.AddItem("Asthma", false, false, "33", "hh.");
				cblI1.AddItem("Emphysema/COPD", false, false, "34", "ii.");

				dr = ds.Tables["MDSNA"].Rows.Find(48);
				if (dr != null && (int)dr["Enable"] == 0)
					cblI2.ListType = CheckBoxListType.NoNA;
				cblI2.LabelSize = 2;
				cblI2.AddItem("Antibiotic resistant infection (e.g. Methicillin resistant staph)", false, false, "0", "a.");
				cblI2.AddItem("Clostridium difficile (c. diff.)", false, false, "1", "b.");
				cblI2.AddItem("Conjunctivitis", false, false, "2", "c.");
				cblI2.AddItem("HIV infection", false, false, "3", "d.");
				cblI2.AddItem("Pneumonia", false, false, "4", "e.");
				cblI2.AddItem("Respiratory infection", false, false, "5", "f.");
				cblI2.AddItem("Septicemia", false, false, "6", "g.");
				cblI2.AddItem("Sexually transmitted disease", false, false, "7", "h.");
				cblI2.AddItem("Tuberculosis", false, false, "8", "i.");
				cblI2.AddItem("Urinary tract infection in last 30 days", false, false, "9", "j.");
				cblI2.AddItem("Viral hepatitis", false, false, "10", "k.");
				cblI2.AddItem("Wound infection", false, false, "11", "l.");
				// NONE OF THE ABOVE is an ordinary item on bit 12 and is saved like any other
				// infection.
				cblI2.AddItem("NONE OF THE ABOVE", false, false, "12", "m.");
			}

			// The order matters: clear the old state, fill from the fresh row, then lock.
			// Populating without clearing would leave boxes checked from the previous load.
			ClearUI();
			PopulateUI();
			// Read-only mode also enables Edit, so the submission checks below must run after this
			// call to be able to disable it again.
			SetReadOnly(this.Controls, true);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
			
			// Edit stays disabled once the assessment has a submission date, when AT2 is 2, or
			// when the submission status is 3 and the facility enables MDS locking.
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
				btnEdit.Enabled = false;
			
			// AT2 and SubmissionStatus are tested for null before their int casts. Each check can
			// only disable Edit and never enables it.
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
				btnEdit.Enabled = false;
			
			// Because of the && order, MDSEnableLocking is read only when the status is 3. It is
			// cast without a null test, so FacilityAttribute row 0 must exist and hold a value
			// there.
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3
                && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
				btnEdit.Enabled = false;
			
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS VELLABEX H");
			// This method returns false only from the access check above.
			return true;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Index 0 is the blank -1 row of dtH1, so this needs the lists built in Initialize. It
		/// also discards any text typed in edit mode.
		/// </summary>
		private void ClearUI()
		{
			cmbH1A.SelectedIndex = 0;
			cmbH1B.SelectedIndex = 0;

			cblH2.ClearChecked();
			cblH3.ClearChecked();
			cblI1.ClearChecked();
			cblI2.ClearChecked();

			txtI3AD.Text = "";
			txtI3AC.Text = "";
			txtI3BD.Text = "";
			txtI3BC.Text = "";
		}
		
		/// <summary>
		/// A null column leaves its control as ClearUI set it. Bit lists load only when both the
		/// value mask and its NA mask are non-null.
		/// </summary>
		private void PopulateUI()
		{
			// Only row 0 is read, so a result with no MDS row throws here and in Initialize.
			DataRow dr = this.ds.Tables["MDS"].Rows[0];

			// SelectedValue is matched against the xH1ID column, so a stored -2 can show NA only
			// when dtH1 received the NA row.
			if (dr["H1A"] != DBNull.Value)
				cmbH1A.SelectedValue = dr["H1A"];
			else
				cmbH1A.SelectedIndex = 0;

			if (dr["H1B"] != DBNull.Value)
				cmbH1B.SelectedValue = dr["H1B"];
			else
				cmbH1B.SelectedIndex = 0;

			if (dr["H2"] != DBNull.Value && dr["H2N"] != DBNull.Value)
			{
				// Masks cover bits 0 to 30. An NA bit wins over the checked bit for the same item,
				// so an item is never shown both NA and checked.
				for (int i = 0; i < 31; i++)
				{
                    // For example, with H2N = 4 and H2 = 12, bit 2 is set in both, so item 2 shows
                    // NA; bit 3 is set only in H2, so item 3 is checked.
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["H2N"]), i))
                        cblH2.SetNA(i.ToString(), true);
					else if (BinaryFormat.IsSetB(Convert.ToInt32(dr["H2"]), i))
						cblH2.SetChecked(i.ToString(), true);
				}
			}


			if (dr["H3"] != DBNull.Value && dr["H3N"] != DBNull.Value)
			{
                for (int i = 0; i < 31; i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["H3N"]), i))
                        cblH3.SetNA(i.ToString(), true);
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(dr["H3"]), i))
                        cblH3.SetChecked(i.ToString(), true);
                }
			}

			// I1A item keys equal their bit index, from 0 to 30.
			if (dr["I1A"] != DBNull.Value && dr["I1AN"] != DBNull.Value)
			{
                for (int i = 0; i < Convert.ToInt32(31); i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I1AN"]), i))
                        cblI1.SetNA(i.ToString(), true);
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I1A"]), i))
                        cblI1.SetChecked(i.ToString(), true);
                }
			}
			
			// Bit i of I1B and I1BN maps to item key i + 31, so bit 2 is item 33 (hh.).
			if (dr["I1B"] != DBNull.Value && dr["I1BN"] != DBNull.Value)
			{
                for (int i = 0; i < Convert.ToInt32(31); i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I1BN"]), i))
                        cblI1.SetNA((i + 31).ToString(), true);
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I1B"]), i))
                        cblI1.SetChecked((i + 31).ToString(), true);
                }
			}

			// I2 items occupy bits 0 to 12.
			if (dr["I2"] != DBNull.Value && dr["I2N"] != DBNull.Value)
			{
                for (int i = 0; i < 31; i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I2N"]), i))
                        cblI2.SetNA(i.ToString(), true);
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(dr["I2"]), i))
                        cblI2.SetChecked(i.ToString(), true);
                }
			}

			// The description is loaded only alongside a non-null code.
			if (dr["I3A"] != DBNull.Value)
			{
				txtI3AC.Text = dr["I3A"].ToString();
				// A null description becomes an empty string, because DBNull.ToString returns "".
				txtI3AD.Text = dr["I3AD"].ToString();
			}

			if (dr["I3B"] != DBNull.Value)
			{
				txtI3BC.Text = dr["I3B"].ToString();
				txtI3BD.Text = dr["I3BD"].ToString();
			}
		}		
		
		/// <summary>
		/// Blank codes are skipped. A non-blank code is rejected when the server returns a negative
		/// value. All errors are gathered into one message box.
		/// </summary>
		private bool IsValid()
		{
			bool valid = true;
			string errmsg = "";

            // One client serves both checks. A blank code makes no server call.
            Velreto.Server.Client ws = new Velreto.Server.Client();
            var r = -1;
            if (txtI3AC.Text.Trim().Length > 0)
            {
                r = ws.CheckDiagnosisCode(txtI3AC.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Any negative result marks the code invalid; zero or a positive result passes.
                if (r < 0)
                {
                    valid = false;
                    errmsg += "Invalid Diagnosis Code A\n";
                }
            }
            if (txtI3BC.Text.Trim().Length > 0)
            {
                r = ws.CheckDiagnosisCode(txtI3BC.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                if (r < 0)
                {
                    valid = false;
                    errmsg += "Invalid Diagnosis Code B\n";
                }
            }
            
			// Both codes are checked before the box is shown, so the message can read "Invalid
			// Diagnosis Code A" and "Invalid Diagnosis Code B" on two lines.
			if (!valid)
			{
				System.Windows.Forms.MessageBox.Show(errmsg, "Error: MDS Section H/I");
			}
			return valid;
		}
		#endregion
		
		#region Event Handlers
		#region Save, Cancel, Edit buttons
		/// <summary>
		/// This unlocks the controls and then reapplies panel security, so rights can still disable
		/// controls that edit mode enabled.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
			// Focus moves to H1A only after the controls are enabled, because a disabled combo box
			// cannot take focus.
			cmbH1A.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS VELLABEX H");
		}
		
		/// <summary>
		/// Walks the control tree recursively. In read-only mode, Save, Cancel and the Code buttons
		/// are disabled and every other button, such as Edit, is enabled; edit mode reverses this.
		/// The dashboard button is skipped so that Initialize alone controls it.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			foreach (Control locControl in coll)
			{
				// These are separate if statements rather than else-if, so a control that matches
				// several types receives each treatment.
				if (locControl is TextBox)
				{
					((TextBox)locControl).ReadOnly = bFlag;
					((TextBox)locControl).TabStop = !bFlag;
				}
				if (locControl is CustomComboBox)
				{
					((CustomComboBox)locControl).Enabled = !bFlag;
				}
				if (locControl is DateTimePickerCustom)
				{
					((DateTimePickerCustom)locControl).SetReadOnly(bFlag);
					locControl.TabStop = !bFlag;
				}
				if (locControl is Button)
				{
					// continue also skips the recursive call for this button's children.
					if (((Button)locControl).Name == "btnDashboard") 
						continue;
					if (((Button)locControl).Name == "btnSave" ||
						((Button)locControl).Name == "btnCancel" ||
						((Button)locControl).Name == "btnCodeA" ||
						((Button)locControl).Name == "btnCodeB")
						locControl.Enabled = !bFlag;
					else
						((Button)locControl).Enabled = bFlag;
				}
				if (locControl is CheckBoxList)
				{
					((CheckBoxList)locControl).EnableInside = !bFlag;
					((CheckBoxList)locControl).TabStop = !bFlag;
				}

				// The recursion reaches controls inside grpH, grpI and their group boxes. A
				// control without children adds nothing.
				SetReadOnly(locControl.Controls, bFlag);
			}
			// Every recursive call assigns this, and all calls get the same flag, so the final
			// value is always !bFlag.
			editmode = !bFlag;
		}
		
		/// <summary>
		/// Confirms before discarding edits, then reloads from the server. Unsaved edits are lost
		/// because Initialize refetches.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// editmode is true only after SetReadOnly(..., false), so in read-only mode Cancel
			// reloads without asking.
			if (editmode)
			{
				if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
					System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
				{
					return;
				}
			}
			
			// Initialize ends with SetReadOnly(..., true), which also sets editmode back to false.
			this.Initialize(this.MDSID);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
		}

        /// <summary>
        /// The H1 values are written as the combo values, so the blank row stores -1 and NA stores
        /// -2.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Invalid codes stop the save before the row is touched, so ds stays as it was.
            if (IsValid())
            {
                DataRow dr = ds.Tables["MDS"].Rows[0];
                // BeginEdit and EndEdit group all of the assignments below into one row change.
                dr.BeginEdit();

                // SelectedValue is the boxed xH1ID integer from dtH1.
                dr["H1A"] = cmbH1A.SelectedValue;
                dr["H1B"] = cmbH1B.SelectedValue;

                ArrayList a;
                int code;
                int na;

                // code and na are reset before each list, because SetBit adds to them through ref.
                code = 0;
                na = 0;
                // GetCheckBoxes returns item keys. Each key serves both as the indexer argument
                // and as the bit index.
                a = cblH2.GetCheckBoxes();
                for (var i = 0; i < a.Count; i++)
                {
                    // SetBit on each item fills both the value mask and the NA mask at the item's
                    // own bit index.
                    cblH2[Convert.ToInt32(a[i])].SetBit(ref code, ref na, Convert.ToInt32(a[i]));
                }
				dr["H2N"] = na;
				dr["H2"] = code;

                code = 0;
                na = 0;
                a = cblH3.GetCheckBoxes();
                for (var i = 0; i < a.Count; i++)
                {
                    cblH3[Convert.ToInt32(a[i])].SetBit(ref code, ref na, Convert.ToInt32(a[i]));
                }
				dr["H3N"] = na;
				dr["H3"] = code;

                // I1A, I1AN
                code = 0;
                na = 0;
                // GetCheckBoxes is called once for each I1 mask, and each pass keeps only its own
                // key range.
                a = cblI1.GetCheckBoxes();
                for (var i = 0; i < a.Count; i++)
                {
                    // Only items 0 to 30 fit in I1A's bits 0 to 30.
                    if (Convert.ToInt32(a[i]) < 31)
                        cblI1[Convert.ToInt32(a[i])].SetBit(ref code, ref na, Convert.ToInt32(a[i]));
                }
				dr["I1A"] = code;
				dr["I1AN"] = na;

                // I1B, I1BN
                code = 0;
                na = 0;
                a = cblI1.GetCheckBoxes();
                for (var i = 0; i < a.Count; i++)
                {
                    // For example, key 33 (hh.) goes to bit 33 - 31 = 2 of I1B.
                    if (Convert.ToInt32(a[i]) > 30)
                        cblI1[Convert.ToInt32(a[i])].SetBit(ref code, ref na, Convert.ToInt32(a[i]) - 31);
                }
				dr["I1B"] = code;
				dr["I1BN"] = na;

				// I2
				code = 0;
				na = 0;
				a = cblI2.GetCheckBoxes();
				for (var i = 0; i < a.Count; i++)
				{
                    cblI2[Convert.ToInt32(a[i])].SetBit(ref code, ref na, Convert.ToInt32(a[i]));
				}
				dr["I2N"] = na;
				dr["I2"] = code;

				// A blank code stores null for both the code and its description, so a description
				// typed without a code is dropped.
				if (txtI3AC.Text.Trim().Length > 0)
				{
					// The code and description are stored as typed; Trim is used only for the
					// blank test.
					dr["I3A"] = txtI3AC.Text;
					dr["I3AD"] = txtI3AD.Text;
				}
				else
				{
					dr["I3A"] = DBNull.Value;
					dr["I3AD"] = DBNull.Value;
				}
				if (txtI3BC.Text.Trim().Length > 0)
				{
					dr["I3B"] = txtI3BC.Text;
					dr["I3BD"] = txtI3BD.Text;
				}
				else
				{
					dr["I3B"] = DBNull.Value;
					dr["I3BD"] = DBNull.Value;
				}

				dr.EndEdit();

				// Only changed rows are sent. When nothing changed, the save is skipped and the
				// tab stays in edit mode.
				if (this.ds.HasChanges())
				{
					int err = 0;
					// On a non-zero result, ds keeps the edited row and its pending change, so
					// another Save sends it again.
					err = wsMDS.SetMDSSectionH(this.ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// Zero means success. The tab is then reloaded read-only and marked as
					// visited; any other value leaves the edits on screen.
					if (err == 0)
					{
						this.Initialize(this.MDSID);
                        // TabVisited runs only after a successful save, once the reload has
                        // finished.
                        this.TabVisited();
					}
					else
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section H/I", 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

        private void btnCode_Click(object sender, EventArgs e)
        {
            // Records which Code button opened the search. OnSetDiagnosis uses it to choose which
            // pair of text boxes to fill, and it is reset after the modal dialog closes.
            strButtonName = ((Button)sender).Name;
            // A new search form is created for each click. The handler is attached before
            // ShowDialog, so selections made while the dialog is open reach OnSetDiagnosis.
            FormSearchDiagnosis f = new FormSearchDiagnosis();
            f.SetDiagnosis += new DiagnosisEventHandler(this.OnSetDiagnosis);
			f.Initialize();
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this.ParentForm);
            // ShowDialog blocks until the dialog closes, so this reset follows every selection
            // made in it.
            strButtonName = "";
        }

        private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
        {
            // Any other name, including the empty string after the dialog closes, ignores the
            // result.
            switch (strButtonName)
            {
                // Code A fills the upper pair of text boxes, and code B fills the lower pair.
                case "btnCodeA":
                    txtI3AC.Text = e.Code;
                    txtI3AD.Text = e.Description;
                    break;

                case "btnCodeB":
                    txtI3BC.Text = e.Code;
                    txtI3BD.Text = e.Description;
                    break;
            }
            
        }

        private void btnDashboard_Click(object sender, EventArgs e)
        {
			// Sections follow the same visibility rule as in Initialize.
			List<int> mdssections = new List<int>();
			// Control.Visible reads false while any parent is hidden, so this list reflects what
			// is displayed at the time of the click.
			if(grpH.Visible)
				mdssections.Add(10);
			if(grpI.Visible)
				mdssections.Add(11);
            
			MDSDashboardHelper.ShowMDSDashboard(mdssections, pnlParentForm.AssessmentReferenceDate);
        }

        /// <summary>
        /// Every answer control's Enter event is wired here, so focusing any of them passes that
        /// control to ShowPreviousAnswer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            ShowPreviousAnswer(sender);
        }
		#endregion
	}
}
