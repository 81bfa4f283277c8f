/*
 * Shows sections J and K of a quarterly MDS record in one tab and lets an authorised user edit and
 * save them. Initialize checks access and fetches the record into ds from wsMDS. On its first run
 * it also builds the combo code tables and check-list items; it then runs ClearUI, PopulateUI and
 * SetReadOnly so the panel opens locked. btnEdit_Click unlocks the panel. btnSave_Click runs
 * IsValid, writes every control back into the single MDS row (check lists as value and NA bit
 * masks), sends the changes and calls Initialize again on success, while btnCancel_Click simply
 * reloads. Save and Cancel depend on ds and MDSID, so Initialize must have returned true first,
 * and MDSNA rows keyed by xMDSNAID decide which answers offer NA.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;


namespace Velreto.Client.MDS
{
    /// <summary>
    /// The tab control for sections J and K, exposing MDSSections and VisitedName for iMDSTab and
    /// relying on inherited members such as MDSID, wsMDS, editmode, ShowPreviousAnswer and
    /// TabVisited.
    /// </summary>
    public class PanelQTabJ : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        /// <summary>
        /// Section J group; its Visible state decides whether dashboard ID 12 is passed in
        /// Initialize and btnDashboard_Click.
        /// </summary>
        private System.Windows.Forms.GroupBox grpJ;
        /// <summary>
        /// Section K group, tied the same way to dashboard ID 13.
        /// </summary>
        private System.Windows.Forms.GroupBox grpK;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// Replaced by a fresh server fetch on every Initialize; PopulateUI reads and btnSave_Click
        /// writes its MDS table, where only Rows[0] is used, and its MDSNA table decides the NA
        /// options.
        /// </summary>
        private System.Data.DataSet ds;
        /// <summary>
        /// Its item count is the guard that builds all code tables and check-list items only on the
        /// first Initialize.
        /// </summary>
        private Velreto.Client.Common.CheckBoxList cblJ1;
        private Velreto.Client.Common.CustomComboBox cmbJ2B;
        private Velreto.Client.Common.CustomComboBox cmbJ2A;
        private Velreto.Client.Common.CheckBoxList cblJ4;
        private Velreto.Client.Common.CheckBoxList cblJ5;
        private Velreto.Client.Common.CustomComboBox cmbK6B;
        private Velreto.Client.Common.CustomComboBox cmbK6A;
        /// <summary>
        /// K3A and K3B share one code table; cmbK3B gets its own BindingContext in Initialize so
        /// their selections stay apart.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbK3B;
        private Velreto.Client.Common.CustomComboBox cmbK3A;
        private Velreto.Client.Common.CheckBoxList cblK5;
        /// <summary>
        /// Weight, at most three characters; "---" is its NA marker, stored as -1.
        /// </summary>
        private TextBox txtK2B;
        /// <summary>
        /// Height, at most two characters; "--" is its NA marker, stored as -1.
        /// </summary>
        private TextBox txtK2A;
        private Velreto.Client.Common.CheckBoxList cblK1;
        /// <summary>
        /// Hidden by the designer; Initialize shows it only when care charts are enabled.
        /// </summary>
        private VelretoButton btnDashboard;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This is the name under which the tab records that it was visited.
		/// </summary>
		private string visitedname = "VisitedJ";

        /// <summary>
        /// Builds the controls only; no data is loaded until Initialize is called with an MDS ID.
        /// </summary>
        public PanelQTabJ()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These are the MDS sections this tab covers.
        /// </summary>
        public string[] MDSSections
		{
			get
			{
                // A new array is returned on each call, so a caller changing it cannot alter the
                // tab's sections.
                return new string[] {"J","K"};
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
			// The components container is released only when disposing from managed code, and
			// base.Dispose runs in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelQTabJ));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cblJ1 = new Velreto.Client.Common.CheckBoxList();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cblK1 = new Velreto.Client.Common.CheckBoxList();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpJ.SuspendLayout();
            this.grpK.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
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
            this.cblJ1.ListType = Velreto.Client.Common.CheckBoxListType.List;
            this.cblJ1.Location = new System.Drawing.Point(16, 40);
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
            this.groupBox2.Location = new System.Drawing.Point(8, 560);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 176);
            this.groupBox2.TabIndex = 2;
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
            this.cblJ4.ListType = Velreto.Client.Common.CheckBoxListType.List;
            this.cblJ4.Location = new System.Drawing.Point(8, 24);
            this.cblJ4.Name = "cblJ4";
            this.cblJ4.Size = new System.Drawing.Size(344, 144);
            this.cblJ4.TabIndex = 0;
            this.cblJ4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cblJ5);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(8, 736);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 224);
            this.groupBox3.TabIndex = 3;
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
            this.cblJ5.ListType = Velreto.Client.Common.CheckBoxListType.List;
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
            this.btnCancel.Location = new System.Drawing.Point(672, 1013);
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
            this.btnSave.Location = new System.Drawing.Point(586, 1013);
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
            this.grpJ.Controls.Add(this.groupBox2);
            this.grpJ.Controls.Add(this.groupBox3);
            this.grpJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpJ.Location = new System.Drawing.Point(8, 40);
            this.grpJ.Name = "grpJ";
            this.grpJ.Size = new System.Drawing.Size(376, 968);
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
            this.grpK.Controls.Add(this.groupBox11);
            this.grpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpK.Location = new System.Drawing.Point(384, 40);
            this.grpK.Name = "grpK";
            this.grpK.Size = new System.Drawing.Size(368, 968);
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
            this.groupBox5.Location = new System.Drawing.Point(8, 584);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(352, 160);
            this.groupBox5.TabIndex = 4;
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
            this.label2.Text = "a. Code the proportion of total calories the resident received through parenteral" +
    " or tube feeding in the last 7 days";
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
            this.groupBox8.Location = new System.Drawing.Point(8, 448);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(352, 136);
            this.groupBox8.TabIndex = 3;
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
            this.cblK5.ListType = Velreto.Client.Common.CheckBoxListType.List;
            this.cblK5.Location = new System.Drawing.Point(8, 24);
            this.cblK5.Name = "cblK5";
            this.cblK5.Size = new System.Drawing.Size(336, 104);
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
            this.cblK1.ListType = Velreto.Client.Common.CheckBoxListType.List;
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
            // PanelQTabJ
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpK);
            this.Controls.Add(this.grpJ);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelQTabJ";
            this.Size = new System.Drawing.Size(760, 1053);
            this.groupBox4.ResumeLayout(false);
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
            this.groupBox11.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #region MDS FUNCTIONS
        /// <summary>
        /// Returns false, with the panel hidden, when the user's access level is above READ_WRITE;
        /// otherwise it loads the record, leaves the panel read-only and returns true. It is also
        /// the reload step after Cancel and after a successful save, and repeat calls reuse the
        /// items built on the first call.
        /// </summary>
        public override bool Initialize(int pMDSID)
        {
            // base.Initialize runs first and its return value is not checked.
            base.Initialize(pMDSID);
            // Access levels above 2 hide the whole tab, and Initialize returns false without
            // loading data.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Quarterly J", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                // No data is fetched on this path, so ds keeps its previous value, if any.
                this.Visible = false;
                return false;
            }
            else
            {
                this.Visible = true;
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
                {
                    // The dashboard button is shown when care charts are enabled. It is enabled
                    // only if a dashboard exists for a visible section group.
                    this.btnDashboard.Visible = true;
                    List<int> dashboardlisttable = new List<int>();
                    if (this.grpJ.Visible)
                        dashboardlisttable.Add(12);
                    if (this.grpK.Visible)
                        dashboardlisttable.Add(13);
                    // With both groups visible the list is {12, 13}; the button stays visible but
                    // disabled when HasDashboards returns false.
                    this.btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(dashboardlisttable);
                }
                // get data from server and populate UI
                ds = wsMDS.GetMDSSectionJ(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Rows.Find on MDSNA needs a primary key, so it is set on xMDSNAID before any
                // lookup below.
                ds.Tables["MDSNA"].PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };

                // Some drop lists will be populated on initialize insted of in the InitializeComponent section
                if (this.cblJ1.Count == 0)
                {
                    // codes is reused for each new table, so every combo except the K3 pair gets
                    // its own DataTable.
                    DataTable codes;
                    DataRow na;

                    // J2A
                    codes = new DataTable("xJ2A");
                    // The column names here must match the ValueMember and DisplayMember strings
                    // set below for the binding to find them.
                    codes.Columns.Add("xJ2AID", typeof(Int32));
                    codes.Columns.Add("Description", typeof(string));
                    // Index 0 is a blank entry with value -1, so SelectedIndex = 0 in ClearUI and
                    // PopulateUI means "no answer". A -2 "NA" entry is added last, and only when
                    // the matching MDSNA row has Enable == 1.
                    codes.Rows.Add(new object[] { -1, "" });
                    codes.Rows.Add(new object[] { 0, "0. No Pain (skip to J4)" });
                    codes.Rows.Add(new object[] { 1, "1. Pain less than daily" });
                    codes.Rows.Add(new object[] { 2, "2. Pain daily" });
                    // Find works because the primary key was set above; a missing row returns null
                    // and the NA entry is left out. J2A and J2B consult the same MDSNA row, so
                    // their NA options appear or disappear together.
                    na = ds.Tables["MDSNA"].Rows.Find(50);
                    if (na != null && (int)na["Enable"] == 1)
                        codes.Rows.Add(new object[] { -2, "NA" });
                    this.cmbJ2A.ValueMember = "xJ2AID";
                    this.cmbJ2A.DisplayMember = "Description";
                    this.cmbJ2A.DataSource = codes;

                    // J2B
                    codes = new DataTable("xJ2B");
                    codes.Columns.Add("xJ2BID", typeof(Int32));
                    codes.Columns.Add("Description", typeof(string));
                    codes.Rows.Add(new object[] { -1, "" });
                    codes.Rows.Add(new object[] { 1, "1. Mild Pain" });
                    codes.Rows.Add(new object[] { 2, "2. Moderate Pain" });
                    codes.Rows.Add(new object[] { 3, "3. Times when pain is horrible or excruciating" });
                    na = ds.Tables["MDSNA"].Rows.Find(50);
                    if (na != null && (int)na["Enable"] == 1)
                        codes.Rows.Add(new object[] { -2, "NA" });
                    this.cmbJ2B.ValueMember = "xJ2BID";
                    this.cmbJ2B.DisplayMember = "Description";
                    this.cmbJ2B.DataSource = codes;

                    // J1
                    na = ds.Tables["MDSNA"].Rows.Find(49);
                    // When the MDSNA row exists with Enable == 0, the list switches to Matrix. A
                    // missing row keeps the designer's List type.
                    if (na != null && (int)na["Enable"] == 0)
                        cblJ1.ListType = CheckBoxListType.Matrix;
                    // Overrides the designer's LabelSize of 3; each check list built below does
                    // the same.
                    cblJ1.LabelSize = 2;
                    // The fourth argument is the bit position used by PopulateUI and
                    // btnSave_Click. Positions skip letters that are not listed, e.g. 5 (f.) and
                    // 12 (m.), so the stored masks keep their original bit layout.
                    cblJ1.AddItem("Weight gain or loss of 3 or more pounds within a 7 day period", false, false, "0", "a.");
                    cblJ1.AddItem("Inability to lie flat due to shortness of breath", false, false, "1", "b.");
                    cblJ1.AddItem("Dehydration, output exceeds input", false, false, "2", "c.");
                    cblJ1.AddItem("Insufficient fluid did NOT consume all/almost all liquids provided during last 3 days", false, false, "3", "d.");
                    cblJ1.AddItem("Delusions", false, false, "4", "e.");
                    cblJ1.AddItem("Edema", false, false, "6", "g.");
                    cblJ1.AddItem("Fever", false, false, "7", "h.");
                    cblJ1.AddItem("Hallucinations", false, false, "8", "i.");
                    cblJ1.AddItem("Internal bleeding", false, false, "9", "j.");
                    cblJ1.AddItem("Recurrent lung aspirations in last 90 days", false, false, "10", "k.");
                    cblJ1.AddItem("Shortness of breath", false, false, "11", "l.");
                    cblJ1.AddItem("Unsteady gait", false, false, "13", "n.");
                    cblJ1.AddItem("Vomiting", false, false, "14", "o.");
                    cblJ1.AddItem("NONE OF THE ABOVE", false, false, "15", "p.");

                    // J4
                    na = ds.Tables["MDSNA"].Rows.Find(52);
                    // Check lists use the opposite test to the combos: they change layout when
                    // Enable is 0, while combos add an NA entry when Enable is 1.
                    if (na != null && (int)na["Enable"] == 0)
                        cblJ4.ListType = CheckBoxListType.Matrix;
                    cblJ4.LabelSize = 2;
                    cblJ4.AddItem("Fell in past 30 days", false, false, "0", "a.");
                    cblJ4.AddItem("Fell in past 31-180 days", false, false, "1", "b.");
                    cblJ4.AddItem("Hip fracture in last 180 days", false, false, "2", "c.");
                    cblJ4.AddItem("Other fracture in last 180 days", false, false, "3", "d.");
                    cblJ4.AddItem("NONE OF THE ABOVE", false, false, "4", "e.");

                    // J5
                    na = ds.Tables["MDSNA"].Rows.Find(53);
                    if (na != null && (int)na["Enable"] == 0)
                        cblJ5.ListType = CheckBoxListType.Matrix;
                    cblJ5.LabelSize = 2;
                    cblJ5.AddItem("Conditions/diseases make resident's cognitive, ADL, mood or behavior patterns unstable - (fluctuating, precarious, or deteriorating)", false, false, "0", "a.");
                    cblJ5.AddItem("Resident experiencing an acute episode or a flare-up of a recurrent or chronic problem", false, false, "1", "b.");
                    cblJ5.AddItem("End-stage disease, 6 or fewer months to live", false, false, "2", "c.");
                    cblJ5.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");

                    // K3A/K3B
                    codes = new DataTable("xK3");
                    codes.Columns.Add("xK3ID", typeof(Int32));
                    codes.Columns.Add("Description", typeof(string));
                    codes.Rows.Add(new object[] { -1, "" });
                    codes.Rows.Add(new object[] { 0, "0. No" });
                    codes.Rows.Add(new object[] { 1, "1. Yes" });
                    // One MDSNA row decides NA for both K3A and K3B, since they share this table.
                    na = ds.Tables["MDSNA"].Rows.Find(55);
                    if (na != null && (int)na["Enable"] == 1)
                        codes.Rows.Add(new object[] { -2, "NA" });
                    cmbK3A.ValueMember = "xK3ID";
                    cmbK3A.DisplayMember = "Description";
                    cmbK3A.DataSource = codes;
                    cmbK3B.ValueMember = "xK3ID";
                    cmbK3B.DisplayMember = "Description";
                    // cmbK3A and cmbK3B are bound to the same codes table. cmbK3B gets its own
                    // BindingContext so the two combos keep separate current positions; otherwise
                    // choosing an answer in one would move the other to the same row.
                    cmbK3B.BindingContext = new BindingContext();
                    cmbK3B.DataSource = codes;

                    // K6A
                    codes = new DataTable("xK6A");
                    codes.Columns.Add("xK6AID", typeof(Int32));
                    codes.Columns.Add("Description", typeof(string));
                    codes.Rows.Add(new object[] { -1, "" });
                    codes.Rows.Add(new object[] { 0, "0. None" });
                    codes.Rows.Add(new object[] { 1, "1. 1% to 25%" });
                    codes.Rows.Add(new object[] { 2, "2. 26% to 50%" });
                    codes.Rows.Add(new object[] { 3, "3. 51% to 75%" });
                    codes.Rows.Add(new object[] { 4, "4. 76% to 100%" });
                    na = ds.Tables["MDSNA"].Rows.Find(58);
                    if (na != null && (int)na["Enable"] == 1)
                        codes.Rows.Add(new object[] { -2, "NA" });
                    cmbK6A.ValueMember = "xK6AID";
                    cmbK6A.DisplayMember = "Description";
                    cmbK6A.DataSource = codes;

                    // K6B
                    codes = new DataTable("xK6B");
                    codes.Columns.Add("xK6BID", typeof(Int32));
                    codes.Columns.Add("Description", typeof(string));
                    codes.Rows.Add(new object[] { -1, "" });
                    codes.Rows.Add(new object[] { 0, "0. None" });
                    codes.Rows.Add(new object[] { 1, "1. 1 to 500 cc/day" });
                    codes.Rows.Add(new object[] { 2, "2. 501 to 1000 cc/day" });
                    codes.Rows.Add(new object[] { 3, "3. 1001 to 1500 cc/day" });
                    codes.Rows.Add(new object[] { 4, "4. 1501 to 2000 cc/day" });
                    codes.Rows.Add(new object[] { 5, "5. 2001 or more cc/day" });
                    // K6B reads the same MDSNA row as K6A, so the two offer NA together.
                    na = ds.Tables["MDSNA"].Rows.Find(58);
                    if (na != null && (int)na["Enable"] == 1)
                        codes.Rows.Add(new object[] { -2, "NA" });
                    cmbK6B.ValueMember = "xK6BID";
                    cmbK6B.DisplayMember = "Description";
                    cmbK6B.DataSource = codes;

                    // K1
                    na = ds.Tables["MDSNA"].Rows.Find(54);
                    if (na != null && (int)na["Enable"] == 0)
                        cblK1.ListType = CheckBoxListType.Matrix;
                    cblK1.LabelSize = 2;
                    cblK1.AddItem("Chewing problem", false, false, "0", "a.");
                    cblK1.AddItem("Swallowing problem", false, false, "1", "b.");
                    // Bit 2 (c.) has no item, so NONE OF THE ABOVE keeps bit 3.
                    cblK1.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");

                    // K5
                    na = ds.Tables["MDSNA"].Rows.Find(57);
                    if (na != null && (int)na["Enable"] == 0)
                        cblK5.ListType = CheckBoxListType.Matrix;
                    cblK5.LabelSize = 2;
                    cblK5.AddItem("Parenteral/IV", false, false, "0", "a.");
                    cblK5.AddItem("Feeding tube", false, false, "1", "b.");
                    // Bits 2 to 6 (c. to g.) have no items; the planned weight change item keeps
                    // bit 7.
                    cblK5.AddItem("On a planned weight change program", false, false, "7", "h.");
                    cblK5.AddItem("NONE OF THE ABOVE", false, false, "8", "i.");
                }

                // populate UI
                ClearUI();
                // ClearUI runs first because PopulateUI only sets checks and never clears them,
                // and it leaves a list untouched when its mask columns are null. Without the
                // clear, answers from the previous load would remain.
                PopulateUI();

                // set read only
                SetReadOnly(this.Controls, true);

                // reset scroll positions
                this.cblJ1.AutoScrollPosition = new Point(0, 0);
                this.cblJ4.AutoScrollPosition = new Point(0, 0);
                this.cblJ5.AutoScrollPosition = new Point(0, 0);
                this.cblK1.AutoScrollPosition = new Point(0, 0);
                // The TabPage cast below requires this control to sit directly on a TabPage; any
                // other parent makes the cast throw InvalidCastException, and btnEdit_Click and
                // btnCancel_Click make the same cast.
                this.cblK5.AutoScrollPosition = new Point(0, 0);
                ((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);

                //are they still allowed to edit
                if (!(ds.Tables["MDS"].Rows[0]["SubmissionDate"] == DBNull.Value))
                {
                    // These locks must follow SetReadOnly(this.Controls, true), which enables
                    // every button except Save, Cancel and the dashboard; in the other order
                    // SetReadOnly would re-enable Edit. Any one of the three conditions is enough
                    // to lock the record.
                    this.btnEdit.Enabled = false;
                }
                if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
                {
                    this.btnEdit.Enabled = false;
                }
                // && short-circuits, so MDSEnableLocking is read from FacilityAttribute only when
                // SubmissionStatus is non-null and equals 3.
                if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
                {
                    this.btnEdit.Enabled = false;
                }
                // override security access by panel
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly J");

                // Reached only on the access-granted path, after data, read-only state and panel
                // security have all been applied.
                return true;
            }
        }
        /// <summary>
        /// Check lists are stored as a pair of int bit masks: the value column for checked items
        /// and the "N" column for NA items. Both columns must be non-null for the list to load.
        /// Bits 0 to 30 are scanned, which covers the non-sign bits of an int.
        /// </summary>
        private void PopulateUI()
		{
            // Height and weight are handled as text: DBNull converts to an empty string, and a
            // stored -1 is shown as the NA marker "--" or "---" that IsValid and btnSave_Click
            // recognise. Each combo whose column is null selects index 0, the blank -1 entry.
            DataRow mds = ds.Tables["MDS"].Rows[0];

            // J1
            if (mds["J1"] != DBNull.Value && mds["J1N"] != DBNull.Value)
            {
                // Example: J1N = 4 and J1 = 5 (binary 101) flag item "2" as NA and check item "0";
                // bit 2 of J1 is ignored because NA wins.
                for (int i = 0; i < 31; i++)
                {
                    // For J1, J4 and J5 an NA bit takes precedence: an item flagged NA is not also
                    // checked even if its bit is set in the value mask.
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J1N"]), i))
                    {
                        cblJ1.SetNA(i.ToString(), true);
                    }
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J1"]), i))
                    {
                        cblJ1.SetChecked(i.ToString(), true);
                    }
                }
            }

            //J2A
            if (mds["J2A"] != DBNull.Value)
                cmbJ2A.SelectedValue = mds["J2A"];
            else
                cmbJ2A.SelectedIndex = 0;

            //J2B
            if (mds["J2B"] != DBNull.Value)
                cmbJ2B.SelectedValue = mds["J2B"];
            else
                cmbJ2B.SelectedIndex = 0;

            //J4
            if (mds["J4"] != DBNull.Value && mds["J4N"] != DBNull.Value)
            {
                // Same decoding as J1, with NA taking precedence over checked.
                for (int i = 0; i < 31; i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J4N"]), i))
                    {
                        cblJ4.SetNA(i.ToString(), true);
                    }
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J4"]), i))
                    {
                        cblJ4.SetChecked(i.ToString(), true);
                    }
                }
            }

            //J5
            if (mds["J5"] != DBNull.Value && mds["J5N"] != DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J5N"]), i))
                    {
                        cblJ5.SetNA(i.ToString(), true);
                    }
                    else if (BinaryFormat.IsSetB(Convert.ToInt32(mds["J5"]), i))
                    {
                        cblJ5.SetChecked(i.ToString(), true);
                    }
                }
            }

            //K1
            if (mds["K1"] != DBNull.Value && mds["K1N"] != DBNull.Value)
            {
                // Example: K1N = 2 and K1 = 3 flag item "1" as NA and also check it, and check
                // item "0".
                for (int i = 0; i < 31; i++)
                {
                    // For K1 and K5 the NA and checked bits are applied independently, so one item
                    // can receive both.
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["K1N"]), i))
                        cblK1.SetNA(i.ToString(), true);
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["K1"]), i))
                        cblK1.SetChecked(i.ToString(), true);
                }
            }

            // K2A
            if (mds["K2A"].ToString() == "-1")
                txtK2A.Text = "--";
            else
                txtK2A.Text = mds["K2A"].ToString();

            //K2B
            if (mds["K2B"].ToString() == "-1")
                txtK2B.Text = "---";
            else
                txtK2B.Text = mds["K2B"].ToString();

            //K3A
            if (mds["K3A"] != DBNull.Value)
                cmbK3A.SelectedValue = mds["K3A"];
            else
                cmbK3A.SelectedIndex = 0;

            //K3B
            if (mds["K3B"] != DBNull.Value)
                cmbK3B.SelectedValue = mds["K3B"];
            else
                cmbK3B.SelectedIndex = 0;
			
            //K5
            if (mds["K5"] != DBNull.Value && mds["K5N"] != DBNull.Value)
            {
                for (int i = 0; i < 31; i++)
                {
                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["K5N"]), i))
                        cblK5.SetNA(i.ToString(), true);

                    if (BinaryFormat.IsSetB(Convert.ToInt32(mds["K5"]), i))
                        cblK5.SetChecked(i.ToString(), true);
                }
            }

            //K6A
            if (mds["K6A"] != DBNull.Value)
                cmbK6A.SelectedValue = mds["K6A"];
            else
                cmbK6A.SelectedIndex = 0;

            //K6B
            if (mds["K6B"] != DBNull.Value)
                cmbK6B.SelectedValue = mds["K6B"];
            else
                cmbK6B.SelectedIndex = 0;
		}
		/// <summary>
		/// Each combo is set to index 0, the blank -1 entry, which exists only once the code tables
		/// are bound, so ClearUI must run after the binding step in Initialize. Text boxes are
		/// emptied and check lists cleared, giving PopulateUI a clean slate.
		/// </summary>
		private void ClearUI()
        {
            // J1
            cblJ1.ClearChecked();

            //J2A
            cmbJ2A.SelectedIndex = 0;

            //J2B
            cmbJ2B.SelectedIndex = 0;

            //J4
            cblJ4.ClearChecked();

            //J5
            cblJ5.ClearChecked();

            //K1
            cblK1.ClearChecked();
            
            //K2A
            txtK2A.Text = "";

            //K2B
            txtK2B.Text = "";

            //K3A
            cmbK3A.SelectedIndex = 0;

            //K3B
            cmbK3B.SelectedIndex = 0;

            //K5
            cblK5.ClearChecked();

            //K6A
            cmbK6A.SelectedIndex = 0;

            //K6B
            cmbK6B.SelectedIndex = 0;
        }
		/// <summary>
		/// Only height and weight are validated; the other fields can only take listed values.
		/// Errors are collected so that both messages show in one box.
		/// </summary>
		private bool IsValid()
		{
			// Errors accumulate in err so height and weight problems appear together in one
			// message.
			bool isvalid = true;
			string err = "";

            //K2A
            bool isNA = false;
            // "--" counts as NA only when MDSNA row 99 has Enable == 1. Otherwise "--" fails
            // conversion and is reported as an invalid height.
            DataRow rNA = ds.Tables["MDSNA"].Rows.Find(99);
            // The marker must match exactly: " --" is not NA and then fails conversion as an
            // invalid height.
            if (rNA != null && (int)rNA["Enable"] == 1)
                if (this.txtK2A.Text == "--") isNA = true;

            // Empty or whitespace-only text passes here; btnSave_Click then stores it as null.
            if (!isNA)
                if (this.txtK2A.Text.Trim().Length > 0)
                {
                    try
                    {
                        // Convert.ToInt32 accepts surrounding spaces and a sign, so " 65" passes
                        // while "-1" converts and then fails the range test; text too large for an
                        // int throws and is caught below.
                        int value = Convert.ToInt32(txtK2A.Text);
                        // Height must convert to a whole number from 0 to 99, e.g. "65" passes and
                        // "6.5" fails conversion.
                        if (value < 0 || value > 99)
                        {
                            isvalid = false;
                            err += "Invalid height\n";
                        }
                    }
                    catch
                    {
                        isvalid = false;
                        err += "Invalid height\n";
                    }
                }

            //K2B
            isNA = false;
            // Weight uses its own MDSNA row and the three-dash marker "---".
            rNA = ds.Tables["MDSNA"].Rows.Find(100);
            if (rNA != null && (int)rNA["Enable"] == 1)
                if (this.txtK2B.Text == "---") isNA = true;

            if (!isNA)
                if (this.txtK2B.Text.Trim().Length > 0)
                {
                    try
                    {
                        // Example: "180" passes, "-5" fails the range check and "1e3" fails
                        // conversion.
                        int value = Convert.ToInt32(txtK2B.Text);
                        // Weight must be a whole number from 0 to 999, matching the
                        // three-character MaxLength of txtK2B.
                        if (value < 0 || value > 999)
                        {
                            isvalid = false;
                            err += "Invalid weight\n";
                        }
                    }
                    catch
                    {
                        isvalid = false;
                        err += "Invalid weight\n";
                    }
                }

            // The message box appears once, and only when a check failed.
            if (!isvalid)
				MessageBox.Show(err, "Error: MDS Section J/K");
			return isvalid;
		}
		#endregion

		#region TOOLBAR

		/// <summary>
		/// Panel security is reapplied after unlocking, so controls the user may not change stay
		/// restricted.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Passing false unlocks inputs, enables Save and Cancel, disables Edit and sets
			// editmode to true, which btnCancel_Click checks.
			SetReadOnly(this.Controls, false);
            ((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
			// Focus moves to the first Section J list after the tab has scrolled to the top.
			this.cblJ1.Focus();
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly J");
		}

		/// <summary>
		/// Walks the control tree recursively. Inputs become editable when bFlag is false; buttons
		/// work inversely, so Edit is enabled only in read-only mode while Save and Cancel are
		/// enabled only in edit mode.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// Recursion reaches controls nested in group boxes, such as cblJ1 inside groupBox4
			// inside grpJ, so one call on this.Controls covers the whole panel.
			foreach (Control c in coll)
			{
                // Clearing TabStop while read-only keeps keyboard tabbing off locked boxes.
                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = bFlag;
                    ((TextBox)c).TabStop = !bFlag;
                }
                // Combos are disabled rather than made read-only, which also blocks their
                // drop-downs.
                if (c is CustomComboBox)
                {
                    ((CustomComboBox)c).Enabled = !bFlag;
                }
                if (c is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
                }
                if (c is Button)
                {
                    // The dashboard button is skipped so it keeps the enabled state that
                    // Initialize computed from HasDashboards.
                    if (((Button)c).Name == "btnDashboard")
                        continue;

                    // Example: SetReadOnly(..., true) leaves Edit enabled and disables Save and
                    // Cancel; false reverses both.
                    if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
                        c.Enabled = !bFlag;
                    else
                        ((Button)c).Enabled = bFlag;
                }
                // Check lists are locked through EnableInside, the property the designer sets to
                // true, and lose their tab stop while locked.
                if (c is CheckBoxList)
                {
                    ((CheckBoxList)c).EnableInside = !bFlag;
                    ((CheckBoxList)c).TabStop = !bFlag;
                }
				// recurse
				SetReadOnly(c.Controls, bFlag);
			}
			// Recursive calls also set editmode, but the outermost call assigns it last with the
			// same value.
			editmode = !bFlag;
		}
		/// <summary>
		/// Discards edits by reloading the record through Initialize, asking first only when in
		/// edit mode.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The confirmation is shown only in edit mode; in read-only mode Cancel simply
			// reloads.
			if (editmode)
			{
				// Answering No leaves the panel in edit mode with the edits intact.
				DialogResult dlgRslt = MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgRslt == DialogResult.No)
					return;
			}
			// Reloading from the server discards local edits and returns the panel to read-only.
			Initialize(MDSID);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
		}
		/// <summary>
		/// Writes the controls into ds only when IsValid passes; an invalid entry leaves ds and the
		/// panel untouched.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				// Combo answers are copied as their SelectedValue, so a blank selection stores -1
				// and NA stores -2 rather than null; PopulateUI reselects either by value on the
				// next load.
				DataRow mds = ds.Tables["MDS"].Rows[0];
				// BeginEdit and EndEdit bracket all the column writes below, so the row's edit
				// ends once after every column is set.
				mds.BeginEdit();
				int iType;
				int iNAType;
				ArrayList list;

                // J1
                iType = 0;
                iNAType = 0;
                // Each checked item's stored value is its bit position. SetBit adds it to iType
                // or, for NA items, to iNAType, rebuilding both masks from zero. For example,
                // checked items 0 and 2 give iType = 5.
                list = cblJ1.GetCheckBoxes();
                for (int i = 0; i < list.Count; i++)
                    cblJ1[Convert.ToInt32(list[i])].SetBit(ref iType, ref iNAType, Convert.ToInt32(list[i]));
                mds["J1"] = iType;
                mds["J1N"] = iNAType;

                //J2A
                mds["J2A"] = cmbJ2A.SelectedValue;

                //J2B
                mds["J2B"] = cmbJ2B.SelectedValue;

                //J4
                iType = 0;
                // Both masks are reset before each list so bits from one list never leak into the
                // next.
                iNAType = 0;
                list = cblJ4.GetCheckBoxes();
                for (int i = 0; i < list.Count; i++)
                    cblJ4[Convert.ToInt32(list[i])].SetBit(ref iType, ref iNAType, Convert.ToInt32(list[i]));
                mds["J4N"] = iNAType;
                mds["J4"] = iType;


                //J5
                iType = 0;
                iNAType = 0;
                list = cblJ5.GetCheckBoxes();
                for (int i = 0; i < list.Count; i++)
                    cblJ5[Convert.ToInt32(list[i])].SetBit(ref iType, ref iNAType, Convert.ToInt32(list[i]));
                mds["J5N"] = iNAType;
                mds["J5"] = iType;

                //K1
                iType = 0;
                iNAType = 0;
                list = cblK1.GetCheckBoxes();
                for (int i = 0; i < list.Count; i++)
                    cblK1[Convert.ToInt32(list[i])].SetBit(ref iType, ref iNAType, Convert.ToInt32(list[i]));
                mds["K1N"] = iNAType;
                mds["K1"] = iType;

                //K2A
                try
                {
                    // Text that does not convert to an int lands in the catch. "--" is stored as
                    // -1 (NA); anything else, including an empty box, is stored as null. IsValid
                    // has already rejected non-numeric text other than the NA marker when NA
                    // applies.
                    mds["K2A"] = Convert.ToInt32(this.txtK2A.Text);
                }
                catch
                {
                    if (txtK2A.Text != "--")
                        mds["K2A"] = DBNull.Value;
                    else
                        mds["K2A"] = -1;
                }

                //K2B
                try
                {
                    // Example: "150" stores 150, an empty box stores null and "---" stores -1.
                    mds["K2B"] = Convert.ToInt32(this.txtK2B.Text);
                }
                catch
                {
                    if (txtK2B.Text != "---")
                        mds["K2B"] = DBNull.Value;
                    else
                        mds["K2B"] = -1;
                }

                //K3A
                mds["K3A"] = cmbK3A.SelectedValue;

                //K3B
                mds["K3B"] = cmbK3B.SelectedValue;

                //K5
                iType = 0;
                iNAType = 0;
                list = cblK5.GetCheckBoxes();
                for (int i = 0; i < list.Count; i++)
                    cblK5[Convert.ToInt32(list[i])].SetBit(ref iType, ref iNAType, Convert.ToInt32(list[i]));
                mds["K5N"] = iNAType;
                mds["K5"] = iType;

                //K6A
                mds["K6A"] = cmbK6A.SelectedValue;

                //K6B
                mds["K6B"] = cmbK6B.SelectedValue;


				// Ends the edit started by BeginEdit so the new values are in place before
				// HasChanges is checked.
				mds.EndEdit();

				// Nothing is sent when no field changed, and the panel then stays in edit mode.
				if (ds.HasChanges())
				{
					// Only the changed part of ds is sent; a return of 0 is treated as success and
					// anything else as failure.
					int ret = wsMDS.SetMDSSectionJ(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					if (ret == 0)
					{
						// On success the record is reloaded from the server and the panel returns
						// to read-only before the tab is marked visited. On failure, local edits
						// remain so the user can retry.
						Initialize(MDSID);
                        // TabVisited comes after the reload, so the tab is marked visited only
                        // after a successful save.
                        TabVisited();
					}
					else
					{
						// Initialize is not called after a failure, so the panel remains in edit
						// mode with the user's values.
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section J/K", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}
        /// <summary>
        /// Opens the dashboard for the visible section groups, using the parent form's assessment
        /// reference date.
        /// </summary>
        private void btnDashboard_Click(object sender, System.EventArgs e)
        {
            List<int> listtable = new List<int>();
            if (this.grpJ.Visible)
              listtable.Add(12);
            if (this.grpK.Visible)
              listtable.Add(13);
            // The section groups passed to the dashboard are the same ones Initialize used to
            // decide whether the button is enabled.
            MDSDashboardHelper.ShowMDSDashboard(listtable, pnlParentForm.AssessmentReferenceDate);
        }
		#endregion
        /// <summary>
        /// Wired to the Enter event of every answer control; sender is that control, whose
        /// AccessibleName holds its item code such as J2A or K5.
        /// </summary>
        private void OnMDSFieldFocus(object sender, System.EventArgs e)
        {
            // Entering any answer field shows the previous answer recorded for that field.
            this.ShowPreviousAnswer(sender);
        }

	}
}
