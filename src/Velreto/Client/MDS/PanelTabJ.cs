/*
 * Shows and edits MDS sections J and K of one assessment as a scrolling user control. Initialize
 * checks access, loads a DataSet from wsMDS into the ds field, builds the answer lists on first
 * load, clears and refills every control, and then locks the tab read-only. Edit unlocks the
 * controls. Save validates height and weight, packs each checklist into a value mask and an NA
 * mask, writes everything into the single MDS row and sends only the changes; on success it
 * reloads through Initialize. Cancel also reloads through Initialize, so ds is shared by
 * Initialize, PopulateUI, IsValid and btnSave_Click, and Initialize must run before any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// The two iMDSTab members report which MDS sections this tab covers and the name used when the
	/// tab is marked visited; everything else is driven by Initialize and the button handlers.
	/// </summary>
	public class PanelTabJ : MDSTabBase, iMDSTab
	{
		private GroupBox groupBox4;
		private GroupBox groupBox7;
		private Label label1;
		private GroupBox groupBox1;
		private Label label3;
		private Label label4;
		private GroupBox groupBox2;
		private GroupBox groupBox3;

		/// <summary>
		/// Replaced by a fresh DataSet on every Initialize, so rows edited but not saved are
		/// dropped on reload. The code reads the tables MDS (row 0 only), MDSNA (looked up by
		/// xMDSNAID) and FacilityAttribute (row 0).
		/// </summary>
		private DataSet ds;
        /// <summary>
        /// Returned unchanged by VisitedName.
        /// </summary>
        private string visitedname = "VisitedJ";
		private VelretoButton btnEdit;
		/// <summary>
		/// Besides holding section J1, this list's item count is the first-load flag in Initialize:
		/// while it is empty, all answer tables and checkbox items are built.
		/// </summary>
		private CheckBoxList cblJ1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CheckBoxList cblJ3;
		private CustomComboBox cmbJ2B;
		private CustomComboBox cmbJ2A;
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
		private CheckBoxList cblJ4;
		private CheckBoxList cblJ5;
		private GroupBox grpJ;
		private GroupBox grpK;
		private GroupBox groupBox5;
		private GroupBox groupBox6;
		private GroupBox groupBox8;
		private GroupBox groupBox9;
		private GroupBox groupBox10;
		private GroupBox groupBox11;
		private Label label5;
		private Label label2;
		private CustomComboBox cmbK6B;
		private CustomComboBox cmbK6A;
		private CustomComboBox cmbK3B;
		private CustomComboBox cmbK3A;
		private Label label6;
		private Label label7;
		private CheckBoxList cblK5;
		private Label label8;
		private Label label9;
		private Label label10;
		private TextBox txtK2B;
		private TextBox txtK2A;
		private CheckBoxList cblK4;
		private CheckBoxList cblK1;
        private VelretoButton btnDashboard;

        /// <summary>
        /// Only creates and lays out the controls. The combo boxes have no data source and the
        /// checklists have no items until Initialize runs.
        /// </summary>
        public PanelTabJ()
		{
			InitializeComponent();
		}


        #region iMDSTab Members
        /// <summary>
        /// A new array is built on each call, so a caller that changes the returned array does not
        /// affect later calls.
        /// </summary>
        public string[] MDSSections
        {
            get
            {
                string[] s = { "J", "K" };
                return s;
            }
        }
        /// <summary>
        /// Exposes the fixed visitedname value.
        /// </summary>
        public string VisitedName
        {
            get
            {
                return visitedname;
            }
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls are released by the
			// base Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelTabJ));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cblJ1 = new Velreto.Client.Common.CheckBoxList();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cblJ3 = new Velreto.Client.Common.CheckBoxList();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbJ2B = new Velreto.Client.Common.CustomComboBox();
            this.cmbJ2A = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cblJ4 = new Velreto.Client.Common.CheckBoxList();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cblJ5 = new Velreto.Client.Common.CheckBoxList();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpJ = new System.Windows.Forms.GroupBox();
            this.grpK = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbK6B = new Velreto.Client.Common.CustomComboBox();
            this.cmbK6A = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbK3B = new Velreto.Client.Common.CustomComboBox();
            this.cmbK3A = new Velreto.Client.Common.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cblK5 = new Velreto.Client.Common.CheckBoxList();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtK2B = new System.Windows.Forms.TextBox();
            this.txtK2A = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cblK4 = new Velreto.Client.Common.CheckBoxList();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cblK1 = new Velreto.Client.Common.CheckBoxList();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpJ.SuspendLayout();
            this.grpK.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cblJ1);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(8, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(360, 408);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "1. Problem Conditions";
            // 
            // cblJ1
            // 
            this.cblJ1.AccessibleName = "J1";
            this.cblJ1.AutoScroll = true;
            this.cblJ1.BackColor = System.Drawing.SystemColors.Window;
            this.cblJ1.EnableInside = true;
            this.cblJ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblJ1.HasChanged = false;
            this.cblJ1.LabelSize = 3;
            this.cblJ1.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblJ1.Location = new System.Drawing.Point(8, 40);
            this.cblJ1.Name = "cblJ1";
            this.cblJ1.Size = new System.Drawing.Size(344, 360);
            this.cblJ1.TabIndex = 1;
            this.cblJ1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "INDICATORS OF FLUID STATUS";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cblJ3);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(8, 560);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(360, 264);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "3. Pain Site (If pain present, check all sites that apply in last 7 days)";
            // 
            // cblJ3
            // 
            this.cblJ3.AccessibleName = "J3";
            this.cblJ3.AutoScroll = true;
            this.cblJ3.BackColor = System.Drawing.SystemColors.Window;
            this.cblJ3.EnableInside = true;
            this.cblJ3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblJ3.HasChanged = false;
            this.cblJ3.LabelSize = 3;
            this.cblJ3.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblJ3.Location = new System.Drawing.Point(8, 32);
            this.cblJ3.Name = "cblJ3";
            this.cblJ3.Size = new System.Drawing.Size(344, 224);
            this.cblJ3.TabIndex = 0;
            this.cblJ3.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbJ2B);
            this.groupBox1.Controls.Add(this.cmbJ2A);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(8, 424);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 136);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "2. Pain Symptoms (Code the highest level of pain present in the last 7 days)";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "b. INTENSITY of pain";
            // 
            // cmbJ2B
            // 
            this.cmbJ2B.AccessibleName = "J2B";
            this.cmbJ2B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbJ2B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJ2B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJ2B.Location = new System.Drawing.Point(16, 104);
            this.cmbJ2B.Name = "cmbJ2B";
            this.cmbJ2B.Size = new System.Drawing.Size(328, 21);
            this.cmbJ2B.TabIndex = 3;
            this.cmbJ2B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbJ2A
            // 
            this.cmbJ2A.AccessibleName = "J2A";
            this.cmbJ2A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbJ2A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJ2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJ2A.Location = new System.Drawing.Point(16, 64);
            this.cmbJ2A.Name = "cmbJ2A";
            this.cmbJ2A.Size = new System.Drawing.Size(328, 21);
            this.cmbJ2A.TabIndex = 1;
            this.cmbJ2A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(288, 32);
            this.label3.TabIndex = 0;
            this.label3.Text = "a. FREQUENCY with which resident complains or shows evidence of pain";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cblJ4);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 824);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 160);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "4. Accidents (check all that apply)";
            // 
            // cblJ4
            // 
            this.cblJ4.AccessibleName = "J4";
            this.cblJ4.AutoScroll = true;
            this.cblJ4.BackColor = System.Drawing.SystemColors.Window;
            this.cblJ4.EnableInside = true;
            this.cblJ4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblJ4.HasChanged = false;
            this.cblJ4.LabelSize = 3;
            this.cblJ4.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblJ4.Location = new System.Drawing.Point(8, 24);
            this.cblJ4.Name = "cblJ4";
            this.cblJ4.Size = new System.Drawing.Size(344, 128);
            this.cblJ4.TabIndex = 0;
            this.cblJ4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cblJ5);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(8, 984);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 224);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "5. Stability of Conditions";
            // 
            // cblJ5
            // 
            this.cblJ5.AccessibleName = "J5";
            this.cblJ5.AutoScroll = true;
            this.cblJ5.BackColor = System.Drawing.SystemColors.Window;
            this.cblJ5.EnableInside = true;
            this.cblJ5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblJ5.HasChanged = false;
            this.cblJ5.LabelSize = 3;
            this.cblJ5.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblJ5.Location = new System.Drawing.Point(8, 24);
            this.cblJ5.Name = "cblJ5";
            this.cblJ5.Size = new System.Drawing.Size(336, 192);
            this.cblJ5.TabIndex = 0;
            this.cblJ5.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
            this.btnCancel.Location = new System.Drawing.Point(672, 1270);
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
            this.btnSave.Location = new System.Drawing.Point(586, 1270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpJ
            // 
            this.grpJ.Controls.Add(this.groupBox4);
            this.grpJ.Controls.Add(this.groupBox1);
            this.grpJ.Controls.Add(this.groupBox7);
            this.grpJ.Controls.Add(this.groupBox2);
            this.grpJ.Controls.Add(this.groupBox3);
            this.grpJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpJ.Location = new System.Drawing.Point(8, 40);
            this.grpJ.Name = "grpJ";
            this.grpJ.Size = new System.Drawing.Size(376, 1224);
            this.grpJ.TabIndex = 1;
            this.grpJ.TabStop = false;
            this.grpJ.Text = "Section J";
            // 
            // grpK
            // 
            this.grpK.Controls.Add(this.groupBox5);
            this.grpK.Controls.Add(this.groupBox6);
            this.grpK.Controls.Add(this.groupBox8);
            this.grpK.Controls.Add(this.groupBox9);
            this.grpK.Controls.Add(this.groupBox10);
            this.grpK.Controls.Add(this.groupBox11);
            this.grpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpK.Location = new System.Drawing.Point(384, 40);
            this.grpK.Name = "grpK";
            this.grpK.Size = new System.Drawing.Size(368, 1224);
            this.grpK.TabIndex = 2;
            this.grpK.TabStop = false;
            this.grpK.Text = "Section K";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.cmbK6B);
            this.groupBox5.Controls.Add(this.cmbK6A);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(8, 872);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(352, 160);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "6. Parenteral Intake";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 48);
            this.label5.TabIndex = 2;
            this.label5.Text = "b. Code the average fluid intake per day by IV or tube in last 7 days";
            // 
            // cmbK6B
            // 
            this.cmbK6B.AccessibleName = "K6B";
            this.cmbK6B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbK6B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbK6B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbK6B.Location = new System.Drawing.Point(200, 104);
            this.cmbK6B.Name = "cmbK6B";
            this.cmbK6B.Size = new System.Drawing.Size(144, 21);
            this.cmbK6B.TabIndex = 3;
            this.cmbK6B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbK6A
            // 
            this.cmbK6A.AccessibleName = "K6A";
            this.cmbK6A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbK6A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbK6A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbK6A.Location = new System.Drawing.Point(200, 24);
            this.cmbK6A.Name = "cmbK6A";
            this.cmbK6A.Size = new System.Drawing.Size(144, 21);
            this.cmbK6A.TabIndex = 1;
            this.cmbK6A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 56);
            this.label2.TabIndex = 0;
            this.label2.Text = "a. Code the proportion of total calories the resident received through parenteral or tube feeding in the last 7 days";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmbK3B);
            this.groupBox6.Controls.Add(this.cmbK3A);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(8, 352);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(352, 96);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3. Weight Change";
            // 
            // cmbK3B
            // 
            this.cmbK3B.AccessibleName = "K3B";
            this.cmbK3B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbK3B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbK3B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbK3B.Location = new System.Drawing.Point(240, 56);
            this.cmbK3B.Name = "cmbK3B";
            this.cmbK3B.Size = new System.Drawing.Size(96, 21);
            this.cmbK3B.TabIndex = 3;
            this.cmbK3B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbK3A
            // 
            this.cmbK3A.AccessibleName = "K3A";
            this.cmbK3A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbK3A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbK3A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbK3A.Location = new System.Drawing.Point(240, 16);
            this.cmbK3A.Name = "cmbK3A";
            this.cmbK3A.Size = new System.Drawing.Size(96, 21);
            this.cmbK3A.TabIndex = 1;
            this.cmbK3A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 32);
            this.label6.TabIndex = 0;
            this.label6.Text = "a. Weight loss - 5% or more in last 30 days, or 10% or more in last 180 days";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(208, 32);
            this.label7.TabIndex = 2;
            this.label7.Text = "b. Weight gain - 5% or more in last 30 days, or 10% or more in last 180 days";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cblK5);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(8, 648);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(352, 224);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "5. Nutritional Approach";
            // 
            // cblK5
            // 
            this.cblK5.AccessibleName = "K5";
            this.cblK5.AutoScroll = true;
            this.cblK5.BackColor = System.Drawing.SystemColors.Window;
            this.cblK5.EnableInside = true;
            this.cblK5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblK5.HasChanged = false;
            this.cblK5.LabelSize = 3;
            this.cblK5.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblK5.Location = new System.Drawing.Point(8, 24);
            this.cblK5.Name = "cblK5";
            this.cblK5.Size = new System.Drawing.Size(336, 192);
            this.cblK5.TabIndex = 0;
            this.cblK5.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtK2B);
            this.groupBox9.Controls.Add(this.txtK2A);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(8, 216);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(352, 136);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "2. Height and Weight";
            // 
            // txtK2B
            // 
            this.txtK2B.AccessibleName = "K2B";
            this.txtK2B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtK2B.Location = new System.Drawing.Point(240, 104);
            this.txtK2B.MaxLength = 3;
            this.txtK2B.Name = "txtK2B";
            this.txtK2B.Size = new System.Drawing.Size(96, 20);
            this.txtK2B.TabIndex = 4;
            this.txtK2B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtK2A
            // 
            this.txtK2A.AccessibleName = "K2A";
            this.txtK2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtK2A.Location = new System.Drawing.Point(72, 104);
            this.txtK2A.MaxLength = 2;
            this.txtK2A.Name = "txtK2A";
            this.txtK2A.Size = new System.Drawing.Size(100, 20);
            this.txtK2A.TabIndex = 2;
            this.txtK2A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(328, 72);
            this.label8.TabIndex = 0;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 1;
            this.label9.Text = "a. HT (in.)";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(176, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 16);
            this.label10.TabIndex = 3;
            this.label10.Text = "b. WT (lbs.)";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cblK4);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(8, 448);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(352, 200);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "4. Nutritional Problems";
            // 
            // cblK4
            // 
            this.cblK4.AccessibleName = "K4";
            this.cblK4.AutoScroll = true;
            this.cblK4.BackColor = System.Drawing.SystemColors.Window;
            this.cblK4.EnableInside = true;
            this.cblK4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblK4.HasChanged = false;
            this.cblK4.LabelSize = 3;
            this.cblK4.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblK4.Location = new System.Drawing.Point(8, 22);
            this.cblK4.Name = "cblK4";
            this.cblK4.Size = new System.Drawing.Size(336, 170);
            this.cblK4.TabIndex = 0;
            this.cblK4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cblK1);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(8, 16);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(352, 200);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "1. Oral Problems";
            // 
            // cblK1
            // 
            this.cblK1.AccessibleName = "K1";
            this.cblK1.AutoScroll = true;
            this.cblK1.BackColor = System.Drawing.SystemColors.Window;
            this.cblK1.EnableInside = true;
            this.cblK1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cblK1.HasChanged = false;
            this.cblK1.LabelSize = 3;
            this.cblK1.ListType = Velreto.Client.Common.CheckBoxListType.Boolean;
            this.cblK1.Location = new System.Drawing.Point(8, 24);
            this.cblK1.Name = "cblK1";
            this.cblK1.Size = new System.Drawing.Size(336, 168);
            this.cblK1.TabIndex = 0;
            this.cblK1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
            // PanelTabJ
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpK);
            this.Controls.Add(this.grpJ);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelTabJ";
            this.Size = new System.Drawing.Size(760, 1310);
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.grpJ.ResumeLayout(false);
            this.grpK.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns true when the tab is shown and loaded, false when access is denied. Cancel and a
		/// successful Save both call it again, so every step must be safe to repeat.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize (pMDSID);
            // An access level above 2 hides the whole tab and skips loading; the return value
            // tells the caller the tab is unavailable.
            if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Full J", "", ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
			{
				// From here on the tab is visible and loads data; the access check above is the
				// only path that returns false.
				Visible = true;

                // Handle Care Chart dashboard availability
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
                {
                    // The dashboard button is shown only when the care chart setting is 1, and it
                    // is enabled only if HasDashboards finds a dashboard for the collected groups.
                    btnDashboard.Visible = true;
                    List<int> gids = new List<int>();
                    // Dashboard group 12 belongs to section J and group 13 to section K. The same
                    // list is rebuilt in btnDashboard_Click, so the two must stay in step.
                    if (grpJ.Visible) gids.Add(12);
                    if (grpK.Visible) gids.Add(13);
                    btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(gids);
                }
                
                // Each call fetches a new copy from the service, so the data shown always comes
                // from the service rather than from earlier local edits.
                ds = wsMDS.GetMDSSectionJ(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                DataTable t = ds.Tables["MDSNA"];
                DataRow r;

                // Rows.Find below needs this key. It is set again on each load because ds is a new
                // DataSet each time.
                t.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };
                // The answer tables and checkbox items are built only on the first Initialize,
                // because Cancel and Save call Initialize again. Any NA option or list type read
                // from the MDSNA rows is therefore fixed at first load and is not refreshed on
                // later reloads.
                if (this.cblJ1.Count == 0)
                {
                    // Every combo table uses the same pattern: an int id column for ValueMember
                    // and a Description column for DisplayMember, with the blank -1 row first.
                    DataTable consciencetable = new DataTable("xJ2A");

                    consciencetable.Columns.Add("xJ2AID", typeof(int));
                    consciencetable.Columns.Add("Description", typeof(string));

                    // A -1 entry is placed at index 0 so that SelectedIndex = 0 in ClearUI and
                    // PopulateUI means unanswered. The -2 "NA" entry is appended only when the
                    // MDSNA flag is enabled, so a stored -2 can match no entry when that flag is
                    // off.
                    consciencetable.Rows.Add(new object[] { -1, ""});
                    consciencetable.Rows.Add(new object[] { 0, "0. No Pain (skip to J4)"});
                    consciencetable.Rows.Add(new object[] { 1, "1. Pain less than daily"});
                    consciencetable.Rows.Add(new object[] { 2, "2. Pain daily"});
                    // MDSNA row 50 controls the NA entry for both J2 boxes; the same lookup is
                    // repeated for J2B below.
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 50 });
                    if (r != null && (int)r["Enable"] == 1)
                    {
                        consciencetable.Rows.Add(new object[] { -2, "NA"});
                    }

                    cmbJ2A.ValueMember = "xJ2AID";
                    cmbJ2A.DisplayMember = "Description";
                    cmbJ2A.DataSource = consciencetable;


                    // A new DataTable is created for J2B rather than reusing the J2A table, so the
                    // two boxes keep separate lists and selections.
                    consciencetable = new DataTable("xJ2B");

                    consciencetable.Columns.Add("xJ2BID", typeof(int));
                    consciencetable.Columns.Add("Description", typeof(string));

                    consciencetable.Rows.Add(new object[] { -1, ""});
                    consciencetable.Rows.Add(new object[] { 1, "1. Mild Pain" });
                    consciencetable.Rows.Add(new object[] { 2, "2. Moderate Pain" });
                    consciencetable.Rows.Add(new object[] { 3, "3. Times when pain is horrible or excruciating" });
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 50 });
                    if (r != null && (int)r["Enable"] == 1)
                    {
                        consciencetable.Rows.Add(new object[] { -2, "NA" });
                    }

                    cmbJ2B.ValueMember = "xJ2BID";
                    cmbJ2B.DisplayMember = "Description";
                    cmbJ2B.DataSource = consciencetable;


                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 49 });
                    // When the MDSNA row for this item has Enable equal to 0, the list becomes a
                    // CheckGroup instead of keeping the Boolean type set by the designer.
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblJ1.ListType = CheckBoxListType.CheckGroup;
                    }
                    // The key strings "0" to "15" are the bit positions used by PopulateUI and
                    // btnSave_Click, so items must not be renumbered or reordered without
                    // migrating the stored masks.
                    cblJ1.LabelSize = 2;
                    // The third argument is the item key, and the last argument is the letter
                    // shown beside the text. PopulateUI turns bit i into key i.ToString(), so keys
                    // must stay numeric.
                    cblJ1.AddItem("Weight gain or loss of 3 or more pounds within a 7 day period", false, false, "0", "a.");
                    cblJ1.AddItem("Inability to lie flat due to shortness of breath", false, false, "1", "b.");
                    cblJ1.AddItem("Dehydration, output exceeds input", false, false, "2", "c.");
                    cblJ1.AddItem("Insufficient fluid did NOT consume all/almost all liquids provided during last 3 days", false, false, "3", "d.");
                    cblJ1.AddItem("Delusions", false, false, "4", "e.");
                    cblJ1.AddItem("Dizziness/vertigo", false, false, "5", "f.");
                    cblJ1.AddItem("Edema", false, false, "6", "g.");
                    cblJ1.AddItem("Fever", false, false, "7", "h.");
                    cblJ1.AddItem("Hallucinations", false, false, "8", "i.");
                    cblJ1.AddItem("Internal bleeding", false, false, "9", "j.");
                    cblJ1.AddItem("Recurrent lung aspirations in last 90 days", false, false, "10", "k.");
                    cblJ1.AddItem("Shortness of breath", false, false, "11", "l.");
                    cblJ1.AddItem("Syncope (fainting)", false, false, "12", "m.");
                    cblJ1.AddItem("Unsteady gait", false, false, "13", "n.");
                    cblJ1.AddItem("Vomiting", false, false, "14", "o.");
                    cblJ1.AddItem("NONE OF THE ABOVE", false, false, "15", "p.");

                    // MDSNA rows 51, 52, 53, 54, 56 and 57 play the same role for J3, J4, J5, K1,
                    // K4 and K5 that row 49 plays for J1.
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 51 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblJ3.ListType = CheckBoxListType.CheckGroup;
                    }

                    cblJ3.LabelSize = 2;
                    // J3 keys run from 0 to 9, so its masks use at most bits 0 to 9.
                    cblJ3.AddItem("Back pain", false, false, "0", "a.");
                    cblJ3.AddItem("Bone pain", false, false, "1", "b.");
                    cblJ3.AddItem("Chest pain while doing usual activities", false, false, "2", "c.");
                    cblJ3.AddItem("Headache", false, false, "3", "d.");
                    cblJ3.AddItem("Hip pain", false, false, "4", "e.");
                    cblJ3.AddItem("Incisional pain", false, false, "5", "f.");
                    cblJ3.AddItem("Joint pain (other than hip)", false, false, "6", "g.");
                    cblJ3.AddItem("Soft tissue pain (e.g. lesion, muscle)", false, false, "7", "h.");
                    cblJ3.AddItem("Stomach pain", false, false, "8", "i.");
                    cblJ3.AddItem("Other", false, false, "9", "j.");

                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 52 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblJ4.ListType = CheckBoxListType.CheckGroup;
                    }
                    cblJ4.LabelSize = 2;
                    cblJ4.AddItem("Fell in past 30 days", false, false, "0", "a.");
                    cblJ4.AddItem("Fell in past 31-180 days", false, false, "1", "b.");
                    cblJ4.AddItem("Hip fracture in last 180 days", false, false, "2", "c.");
                    cblJ4.AddItem("Other fracture in last 180 days", false, false, "3", "d.");
                    cblJ4.AddItem("NONE OF THE ABOVE", false, false, "4", "e.");

                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 53 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblJ5.ListType = CheckBoxListType.CheckGroup;
                    }
                    cblJ5.LabelSize = 2;
                    cblJ5.AddItem("Conditions/diseases make resident's cognitive, ADL, mood or behavior patterns unstable - (fluctuating, precarious, or deteriorating)", false, false, "0", "a.");
                    cblJ5.AddItem("Resident experiencing an acute episode or a flare-up of a recurrent or chronic problem", false, false, "1", "b.");
                    cblJ5.AddItem("End-stage disease, 6 or fewer months to live", false, false, "2", "c.");
                    cblJ5.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");


                    // The yes/no table is used by both K3 boxes, and MDSNA row 55 controls whether
                    // it gets an NA entry.
                    DataTable yesno = new DataTable("xK3");

                    yesno.Columns.Add("xK3ID", typeof(int));
                    yesno.Columns.Add("Description", typeof(string));

                    yesno.Rows.Add(new object[] { -1, ""});
                    yesno.Rows.Add(new object[] { 0, "0. No" });
                    yesno.Rows.Add(new object[] { 1, "1. Yes" });
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 55 });
                    if (r != null && (int)r["Enable"] == 1)
                    {
                        yesno.Rows.Add(new object[] { -2, "NA" });
                    }

                    // DataSource is set after ValueMember and DisplayMember, so the box binds to
                    // the named columns when the data arrives.
                    cmbK3A.ValueMember = "xK3ID";
                    cmbK3A.DisplayMember = "Description";
                    cmbK3A.DataSource = yesno;

                    cmbK3B.ValueMember = "xK3ID";
                    cmbK3B.DisplayMember = "Description";
                    // cmbK3A and cmbK3B share one DataTable. A separate BindingContext gives
                    // cmbK3B its own currency manager, so choosing a value in one box does not
                    // move the other.
                    cmbK3B.BindingContext = new BindingContext();
                    cmbK3B.DataSource = yesno;

                    // The K6A table codes a share of total calories in bands of about 25 percent,
                    // with the blank -1 entry first.
                    DataTable percent = new DataTable("xK6A");

                    percent.Columns.Add("xK6AID", typeof(int));
                    percent.Columns.Add("Description", typeof(string));

                    percent.Rows.Add(new object[] { -1, ""});
                    percent.Rows.Add(new object[] { 0, "0. None" });
                    percent.Rows.Add(new object[] { 1, "1. 1% to 25%" });
                    percent.Rows.Add(new object[] { 2, "2. 26% to 50%" });
                    percent.Rows.Add(new object[] { 3, "3. 51% to 75%" });
                    percent.Rows.Add(new object[] { 4, "4. 76% to 100%" });
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 58 });
                    if (r != null && (int)r["Enable"] == 1)
                    {
                        percent.Rows.Add(new object[] { -2, "NA" });
                    }

                    this.cmbK6A.ValueMember = "xK6AID";
                    this.cmbK6A.DisplayMember = "Description";
                    this.cmbK6A.DataSource = percent;

                    // K6B gets its own table because its options differ from K6A's; the variable
                    // is reused only as a name.
                    percent = new DataTable("xK6B");

                    percent.Columns.Add("xK6BID", typeof(int));
                    percent.Columns.Add("Description", typeof(string));

                    percent.Rows.Add(new object[] { -1, ""});
                    percent.Rows.Add(new object[] { 0, "0. None" });
                    percent.Rows.Add(new object[] { 1, "1. 1 to 500 cc/day" });
                    percent.Rows.Add(new object[] { 2, "2. 501 to 1000 cc/day" });
                    percent.Rows.Add(new object[] { 3, "3. 1001 to 1500 cc/day" });
                    percent.Rows.Add(new object[] { 4, "4. 1501 to 2000 cc/day" });
                    percent.Rows.Add(new object[] { 5, "5. 2001 or more cc/day" });
                    // Both K6 boxes read their NA flag from MDSNA row 58.
                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 58 });
                    if (r != null && (int)r["Enable"] == 1)
                    {
                        percent.Rows.Add(new object[] { -2, "NA" });
                    }

                    this.cmbK6B.ValueMember = "xK6BID";
                    this.cmbK6B.DisplayMember = "Description";
                    this.cmbK6B.DataSource = percent;

                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 54 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblK1.ListType = CheckBoxListType.CheckGroup;
                    }
                    cblK1.LabelSize = 2;
                    // K1 keys run from 0 to 3; with K4 and K5 below, the same masks-by-key scheme
                    // applies as for the J lists.
                    cblK1.AddItem("Chewing problem", false, false, "0", "a.");
                    cblK1.AddItem("Swallowing problem", false, false, "1", "b.");
                    cblK1.AddItem("Mouth pain", false, false, "2", "c.");
                    cblK1.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");

                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 56 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblK4.ListType = CheckBoxListType.CheckGroup;
                    }
                    cblK4.LabelSize = 2;
                    cblK4.AddItem("Complains about the taste of many foods", false, false, "0", "a.");
                    cblK4.AddItem("Regular or repetitive complaints of hunger", false, false, "1", "b.");
                    cblK4.AddItem("Leaves 25% or more of food uneaten at most meals", false, false, "2", "c.");
                    cblK4.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");

                    r = ds.Tables["MDSNA"].Rows.Find(new object[] { 57 });
                    if (r != null && (int)r["Enable"] == 0)
                    {
                        this.cblK5.ListType = CheckBoxListType.CheckGroup;
                    }
                    cblK5.LabelSize = 2;
                    cblK5.AddItem("Parenteral/IV", false, false, "0", "a.");
                    cblK5.AddItem("Feeding tube", false, false, "1", "b.");
                    cblK5.AddItem("Mechanically altered diet", false, false, "2", "c.");
                    cblK5.AddItem("Syringe (oral feeding)", false, false, "3", "d.");
                    cblK5.AddItem("Therapeutic diet", false, false, "4", "e.");
                    cblK5.AddItem("Dietary supplement between meals", false, false, "5", "f.");
                    cblK5.AddItem("Plate guard, stabilized built-up utensil, etc.", false, false, "6", "g.");
                    cblK5.AddItem("On a planned weight change program", false, false, "7", "h.");
                    cblK5.AddItem("NONE OF THE ABOVE", false, false, "8", "i."); 

                }

                // ClearUI must run before PopulateUI, because PopulateUI only sets boxes and never
                // clears them, and the same controls are reused on every reload.
                ClearUI();
                // PopulateUI reads row 0 of the MDS table, so a load that returns no MDS row fails
                // here.
                PopulateUI();
                // The tab always opens read-only, even after a save. The lock checks that follow
                // can then disable Edit as well.
                SetReadOnly(Controls, true);
                // Each checklist scrolls on its own, so each is reset to its top after a reload
                // along with the parent tab page.
                this.cblJ1.AutoScrollPosition = new Point(0,0);
                this.cblJ3.AutoScrollPosition = new Point(0,0);
                this.cblJ4.AutoScrollPosition = new Point(0,0);
                this.cblJ5.AutoScrollPosition = new Point(0,0);
                this.cblK1.AutoScrollPosition = new Point(0,0);
                this.cblK4.AutoScrollPosition = new Point(0,0);
                this.cblK5.AutoScrollPosition = new Point(0,0);
                ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);

                //If Assessment has been locked, disable the Edit button
                if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
                    btnEdit.Enabled = false;

                // AT2 equal to 2 also locks editing.
                if (ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value &&
                    (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
                    btnEdit.Enabled = false;

                // A SubmissionStatus of 3 locks editing only when the facility's MDSEnableLocking
                // flag is 1.
                if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value &&
                    (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 &&
					(int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1) //Assessment Locking is on
                    btnEdit.Enabled = false;

                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Full J");
                // SetPanelSecurity runs last so its per-control rules are applied after
                // SetReadOnly and the lock checks.
                return true;
			}
		}

		/// <summary>
		/// Copies row 0 of the MDS table into the controls. It only sets values, so it depends on
		/// ClearUI having reset them first.
		/// </summary>
		private void PopulateUI()
		{
            // Only the first MDS row is used, both here and in btnSave_Click.
            DataRow r = ds.Tables["MDS"].Rows[0];
            // A checklist is restored only when both its value mask and its NA mask are non-null;
            // if either is null every box stays cleared by ClearUI. Bit i of each mask maps to the
            // item whose key is i.ToString(), and 31 bits covers every key used here (J1 has the
            // most, keys 0 to 15).
            if (r["J1"] != System.DBNull.Value && r["J1N"] != System.DBNull.Value)
            {
                // Bits whose key has no item in the list are still passed to SetNA and SetChecked
                // as keys such as "20".
                for(int i=0;i<31;i++)
                {
                    // The NA mask is tested first and wins: an item flagged NA is never also shown
                    // as checked here, even if its bit is set in J1. For example J1N = 4 and J1 =
                    // 5 marks item "2" NA and checks only item "0".
                    if(Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J1N"]),i))
                        cblJ1.SetNA(i.ToString(), true);
                    else if(Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J1"]),i)) 
                        cblJ1.SetChecked(i.ToString(), true);
                }

            }
            // A null answer selects index 0, the blank -1 entry. A stored value is matched against
            // the xJ2AID column through ValueMember.
            if(r["J2A"]!=System.DBNull.Value)
                cmbJ2A.SelectedValue = r["J2A"];
            else
                cmbJ2A.SelectedIndex = 0;

            if(r["J2B"]!=System.DBNull.Value)
                cmbJ2B.SelectedValue = r["J2B"];
            else
                cmbJ2B.SelectedIndex = 0;

            // J3, J4 and J5 follow the same rule as J1: NA takes priority and both masks must be
            // non-null.
            if (r["J3"] != System.DBNull.Value && r["J3N"] != System.DBNull.Value)
            {
                for(int i=0;i<31;i++)
                {
                    if(Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J3N"]),i))
                        cblJ3.SetNA(i.ToString(), true);
                    else if(Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J3"]),i)) 
                        cblJ3.SetChecked(i.ToString(), true);
                }
            }
            if (r["J4"] != System.DBNull.Value && r["J4N"] != System.DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J4N"]), i))
                        cblJ4.SetNA(i.ToString(), true);
                    else if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J4"]), i))
                        cblJ4.SetChecked(i.ToString(), true);
                }
            }
            if (r["J5"] != System.DBNull.Value && r["J5N"] != System.DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J5N"]), i))
                        cblJ5.SetNA(i.ToString(), true);
                    else if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["J5"]), i))
                        cblJ5.SetChecked(i.ToString(), true);
                }
            }
            // For example K1N = 2 and K1 = 2 leaves item "1" marked NA and then also checked.
            if (r["K1"] != System.DBNull.Value && r["K1N"] != System.DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    // Unlike the J lists, the K lists test the two masks independently, so an item
                    // whose bit is set in both K1N and K1 is first set NA and then also set
                    // checked.
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K1N"]), i))
                        this.cblK1.SetNA(i.ToString(), true);
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K1"]), i))
                        this.cblK1.SetChecked(i.ToString(), true);
                }
            }
            // A stored -1 is the NA marker for height and is shown as "--", the same text IsValid
            // accepts as NA and btnSave_Click turns back into -1. The three places must use the
            // same marker text.
            if (r["K2A"].ToString() == "-1")
                this.txtK2A.Text = "--";
            else
                this.txtK2A.Text = r["K2A"].ToString();
            // Weight uses "---" as its NA marker text, with the same round trip to -1 as height. A
            // null value shows as an empty box, because ToString of DBNull gives an empty string.
            if (r["K2B"].ToString() == "-1")
                this.txtK2B.Text = "---";
            else
                this.txtK2B.Text = r["K2B"].ToString();
            
            // The K3 boxes select by value through their own BindingContext for cmbK3B, so setting
            // one does not change the other.
            if (r["K3A"] != System.DBNull.Value)
                cmbK3A.SelectedValue = r["K3A"];
            else
                cmbK3A.SelectedIndex = 0;

            if (r["K3B"] != System.DBNull.Value)
                cmbK3B.SelectedValue = r["K3B"];
            else
                cmbK3B.SelectedIndex = 0;

            // K4 and K5 test their masks independently, the same as K1.
            if (r["K4"] != System.DBNull.Value && r["K4N"] != System.DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K4N"]), i))
                        this.cblK4.SetNA(i.ToString(), true);
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K4"]), i))
                        this.cblK4.SetChecked(i.ToString(), true);
                }
            }
            if (r["K5"] != System.DBNull.Value && r["K5N"] != System.DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K5N"]), i))
                        this.cblK5.SetNA(i.ToString(), true);
                    if (Common.BinaryFormat.IsSetB(Convert.ToInt32(r["K5"]), i))
                        this.cblK5.SetChecked(i.ToString(), true);
                }
            }
            // Unlike J2A and J2B, both K6 boxes share MDSNA row 58 for their NA entry, read in
            // Initialize.
            if (r["K6A"] != System.DBNull.Value)
                cmbK6A.SelectedValue = r["K6A"];
            else
                cmbK6A.SelectedIndex = 0;

            if (r["K6B"] != System.DBNull.Value)
                cmbK6B.SelectedValue = r["K6B"];
            else
                cmbK6B.SelectedIndex = 0;
		}
		
        /// <summary>
        /// Resets every answer control to unanswered. Setting SelectedIndex to 0 selects the blank
        /// -1 entry, so it must not run before the combo tables are bound in Initialize.
        /// </summary>
        private void ClearUI()
		{
            cblJ1.ClearChecked();
            cmbJ2A.SelectedIndex = 0;
            cmbJ2B.SelectedIndex = 0;
            cblJ3.ClearChecked();
            cblJ4.ClearChecked();
            cblJ5.ClearChecked();
            cblK1.ClearChecked();
            // Clearing the text boxes to empty matches how PopulateUI shows a null height or
            // weight.
            this.txtK2A.Text = "";
            this.txtK2B.Text = "";
            cmbK3A.SelectedIndex = 0;
            cmbK3B.SelectedIndex = 0;
            cblK4.ClearChecked();
            cblK5.ClearChecked();
            cmbK6A.SelectedIndex = 0;
            cmbK6B.SelectedIndex = 0;
		}
        
        /// <summary>
        /// Checks only the height and weight boxes; the combo boxes and checklists can hold only
        /// listed values. All errors are shown together in one message. For example height "abc"
        /// and weight "1000" report both Invalid height and Invalid weight.
        /// </summary>
        private bool IsValid()
        {
            bool valid = true;
            string message="";
            // na records whether the box holds an accepted NA marker; it is reset before the
            // weight check so the height result does not carry over.
            bool na=false;

            // The NA marker text for height is accepted only when MDSNA row 99 is enabled.
            // Otherwise "--" is parsed as a number, fails, and is reported as an invalid height.
            DataRow m = ds.Tables["MDSNA"].Rows.Find(new object[] { 99 });
            if (m != null && (int)m["Enable"] == 1)
            {
                if (this.txtK2A.Text == "--")
                {
                    na = true;
                }
            }
            // A blank height is valid and is saved as null.
            if (!na && this.txtK2A.Text.Trim().Length > 0)
            {
                try
                {
                    // Convert.ToInt32 accepts leading and trailing spaces, so " 7" passes, and it
                    // throws on "--" when the NA marker is not accepted.
                    int n = Convert.ToInt32(this.txtK2A.Text);
                    // The range matches the two-character MaxLength of txtK2A, so 0 to 99 inches.
                    // A negative value such as "-5" fits in two characters and is rejected here.
                    if (n < 0 || n > 99)
                    {
                        valid = false;
                        message += "Invalid height\n";
                    }
                }
                catch
                {
                    valid = false;
                    message += "Invalid height\n";
                }	
            }

            // Reset so the weight check starts without the height NA result.
            na = false;
            // The weight NA marker is accepted only when MDSNA row 100 is enabled.
            m = ds.Tables["MDSNA"].Rows.Find(new object[] { 100 });
            if (m != null && (int)m["Enable"] == 1)
            {
                if (this.txtK2B.Text == "---")
                {
                    na = true;
                }
            }
            if (!na && this.txtK2B.Text.Trim().Length > 0)
            {
                try
                {
                    // For example "150" passes, "abc" throws into the catch, and "-10" fits in
                    // three characters and fails the range check.
                    int n = Convert.ToInt32(this.txtK2B.Text);
                    // The range matches the three-character MaxLength of txtK2B, so 0 to 999
                    // pounds.
                    if (n < 0 || n > 999)
                    {
                        valid = false;
                        message += "Invalid weight\n";
                    }
                }
                catch
                {
                    valid = false;
                    message += "Invalid weight\n";
                }	
            }

            // The message ends with a newline per error, so several errors stack on separate
            // lines.
            if(!valid)
            {
                MessageBox.Show(message,"Error: MDS Section J/K");
            }

            return valid;
        }

        /// <summary>
        /// Unlocks the controls for editing. SetReadOnly with false enables Save and Cancel,
        /// disables Edit and sets editmode, which Cancel reads.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Panel security is applied again after unlocking, so fields the user may not change
            // are not left enabled by SetReadOnly.
            this.SetReadOnly(Controls, false);
            ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
            // Focus starts at the first checklist of section J.
            cblJ1.Focus();

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Full J");
        }

        /// <summary>
        /// The method recurses through nested containers. Save and Cancel are enabled exactly when
        /// editing is on; other buttons, such as Edit, take the opposite state; the dashboard
        /// button is left alone. It also keeps editmode in step with the flag passed in.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
        {
            // Each control is tested against every type, so a control matching more than one type
            // gets every matching setting.
            foreach (Control c in coll)
            {
                // Text boxes become read-only rather than disabled, so their text stays readable
                // and selectable while locked.
                if (c is TextBox) ((TextBox)c).ReadOnly = bFlag;
                if (c is TextBox) ((TextBox)c).TabStop = !bFlag;
                // Combo boxes are disabled instead, because a drop-down list has no read-only mode
                // of its own.
                if (c is CustomComboBox) ((CustomComboBox)c).Enabled = !bFlag;
                if (c is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
                }
                if (c is Button) 
                {
                    // continue skips the recursive call too, which is harmless here because a
                    // button has no child controls.
                    if (((Button)c).Name == "btnDashboard") continue;
                    // For example with bFlag true (locking), Save and Cancel are disabled and Edit
                    // is enabled.
                    if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel") 
                        c.Enabled = !bFlag;
                    else
                        ((Button)c).Enabled = bFlag;
                }
                // CheckBoxList exposes EnableInside for turning its items on or off; the list
                // itself stays enabled.
                if (c is CheckBoxList) ((CheckBoxList)c).EnableInside = !bFlag;
                if (c is CheckBoxList) ((CheckBoxList)c).TabStop = !bFlag;
                // The recursion reaches controls nested in group boxes, such as the lists inside
                // grpJ and grpK.
                SetReadOnly(c.Controls, bFlag);
            }
            // editmode is true exactly when the controls are unlocked.
            editmode = !bFlag;
        }

        /// <summary>
        /// Works in read-only mode too, where it simply reloads without asking.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only in edit mode. Cancel reloads everything from the service
            // and discards unsaved edits.
            if (editmode)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }
            // Reloading replaces ds and resets all controls, which also returns the tab to
            // read-only.
            Initialize(MDSID);
            ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Does nothing if IsValid fails. Otherwise all answers are written into the MDS row
        /// between BeginEdit and EndEdit, and only then is the DataSet checked for changes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // Writes go into the same row PopulateUI read, so HasChanges below compares
                // against the loaded values.
                DataRow r = ds.Tables["MDS"].Rows[0];
                r.BeginEdit();
                int bit_on = 0;
                int bit_na = 0;
                // Each entry is an item key from the list; the key is converted to int both to
                // index the list and as the bit position.
                ArrayList lstChkBoxCol;

                // For example, if J1 items with keys 0 and 2 are checked and none is NA, bit_on
                // ends as 1 + 4 = 5 and bit_na as 0, the values PopulateUI decodes back.
                lstChkBoxCol = cblJ1.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    // SetBit ORs this item's bit into bit_on or bit_na according to its state, so
                    // both masks must be reset to zero before each list. That is why every list
                    // below starts with bit_on = 0; bit_na = 0.
                    cblJ1[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["J1"] = bit_on;
                r["J1N"] = bit_na;

                // SelectedValue is the id column, so an unanswered box stores -1 and an NA choice
                // stores -2, not null.
                r["J2A"] = cmbJ2A.SelectedValue;
                r["J2B"] = cmbJ2B.SelectedValue;

                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblJ3.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblJ3[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                // The order of the NA mask and the value mask assignments makes no difference;
                // both are written before EndEdit.
                r["J3N"] = bit_na;
                r["J3"] = bit_on;

                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblJ4.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblJ4[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["J4N"] = bit_na;
                r["J4"] = bit_on;

                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblJ5.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblJ5[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["J5N"] = bit_na;
                r["J5"] = bit_on;

                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblK1.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblK1[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["K1N"] = bit_na;
                r["K1"] = bit_on;

                // A successful parse stores the number even if it is outside the range IsValid
                // checks, but IsValid has already run.
                try
                {
                    // Any text that does not parse as an integer, including an empty box, lands in
                    // the catch. There only the exact NA marker "--" is stored as -1, and
                    // everything else is stored as null. IsValid has already rejected non-numeric
                    // text other than the marker, but it accepts the marker even when MDSNA row 99
                    // is not enabled.
                    r["K2A"] = Convert.ToInt32(this.txtK2A.Text);
                }
                catch
                {
                    if (this.txtK2A.Text != "--")
                        r["K2A"] = System.DBNull.Value;
                    else
                        r["K2A"] = -1;
                }
                try
                {
                    // Same rule as height: "---" is stored as -1, an empty or unparsable box is
                    // stored as null.
                    r["K2B"] = Convert.ToInt32(this.txtK2B.Text);
                }
                catch
                {
                    if (this.txtK2B.Text != "---")
                        r["K2B"] = System.DBNull.Value;
                    else
                        r["K2B"] = -1;
                }

                // Both K3 boxes store their own selection because of the separate BindingContext
                // set in Initialize.
                r["K3A"] = cmbK3A.SelectedValue;
                r["K3B"] = cmbK3B.SelectedValue;

                // The masks are reset here as for every list, since K1 and the height and weight
                // steps came between.
                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblK4.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblK4[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["K4N"] = bit_na;
                r["K4"] = bit_on;

                bit_on = 0; bit_na = 0;
                lstChkBoxCol = cblK5.GetCheckBoxes();
                for (int i = 0; i < lstChkBoxCol.Count; ++i)
                {
                    cblK5[Convert.ToInt32(lstChkBoxCol[i])].SetBit(ref bit_on, ref bit_na, Convert.ToInt32(lstChkBoxCol[i]));
                }
                r["K5N"] = bit_na;
                r["K5"] = bit_on;

                // As with J2, an unanswered K6 box is stored as -1.
                r["K6A"] = cmbK6A.SelectedValue;
                r["K6B"] = cmbK6B.SelectedValue;


                // EndEdit commits the row so that HasChanges and GetChanges see the new values.
                r.EndEdit();

                // If nothing differs from the loaded row, no web call is made and the tab stays in
                // edit mode. On a zero return the tab is reloaded from the service, which returns
                // it to read-only, and the tab is then marked visited.
                if (ds.HasChanges())
                {
                    // Only the changed rows are sent. Any other return value leaves the local
                    // edits in place so the user can retry.
                    int pReturn = wsMDS.SetMDSSectionJ(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Initialize runs before TabVisited, so the tab is already reloaded and
                    // read-only when it is marked visited.
                    if (pReturn == 0)
                    {
                        Initialize(MDSID);
						TabVisited();
                    }
                    else
                        MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section J/K");
                }
            }
        }

        /// <summary>
        /// Builds the same group list as Initialize (12 for section J, 13 for section K) and opens
        /// the dashboards for the assessment reference date.
        /// </summary>
        private void btnDashboard_Click(object sender, EventArgs e)
        {
            List<int> gids = new List<int>();
            if (grpJ.Visible) gids.Add(12);
            if (grpK.Visible) gids.Add(13);
            MDSDashboardHelper.ShowMDSDashboard(gids, pnlParentForm.AssessmentReferenceDate);
        }

        /// <summary>
        /// Wired to the Enter event of every answer control in InitializeComponent, so focusing any
        /// answer passes that control to ShowPreviousAnswer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            ShowPreviousAnswer(sender);
        }
	}
}
