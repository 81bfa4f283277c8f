/*
 * Shows one assessment's sections J and K as a form panel: it loads a record from a web service,
 * shows it read-only and writes edits back. Initialize fetches the dataset and builds the answer
 * lists and checkbox items once. It then clears the controls, fills them from the single MDS row
 * and locks them. Edit unlocks the controls. Save checks height and weight, packs each checkbox
 * list into an answer mask and an NA mask, and sends the changed rows. Cancel, and a successful
 * Save, run Initialize again. The field ds is shared by PopulateUI, IsValid and Save, so
 * Initialize must run before any of them; its MDSNA table decides which combos offer NA and which
 * lists are single-select.
 */
namespace Velreto.Client.MDS
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using Velreto.Client.Common;


	public class PanelVELLABEXTabJ : MDSTabBase, iMDSTab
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
		private Velreto.Client.Common.CheckBoxList cblJ1;
		private System.Windows.Forms.GroupBox grpJ;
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
		/// Holds the record loaded by Initialize: table MDS with one row of answers, MDSNA with NA
		/// settings, and FacilityAttribute. It stays null until Initialize runs and is replaced on
		/// every reload.
		/// </summary>
		private System.Data.DataSet ds;
		private Velreto.Client.Common.CustomComboBox cmbJ2B;
		private Velreto.Client.Common.CustomComboBox cmbJ2A;
		private Velreto.Client.Common.CheckBoxList cblJ4;
		private Velreto.Client.Common.CheckBoxList cblJ5;
		private Velreto.Client.Common.CustomComboBox cmbK6B;
		private Velreto.Client.Common.CustomComboBox cmbK6A;
		private Velreto.Client.Common.CustomComboBox cmbK3B;
		private Velreto.Client.Common.CustomComboBox cmbK3A;
		private Velreto.Client.Common.CheckBoxList cblK5;
		private System.Windows.Forms.TextBox txtK2B;
		private System.Windows.Forms.TextBox txtK2A;
		private Velreto.Client.Common.CheckBoxList cblK1;
		private Velreto.Client.Common.VelretoButton btnDashboard;

		/// <summary>
		/// InitializeComponent never assigns this container, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Fixed value handed out through VisitedName.
		/// </summary>
		private string visitedname = "VisitedJ";

		public PanelVELLABEXTabJ()
		{
			InitializeComponent();			
		}


		/// <summary>
		/// A new array is built on every read, so a caller that changes the returned array does not
		/// affect later reads.
		/// </summary>
		public string[] MDSSections
		{
			get
			{
				return new string[]{"J", "K"};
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
		/// Disposes the components container only when called with disposing true, then always
		/// passes the call to the base.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the fixed layout. Each answer control's AccessibleName is its item code, such as
		/// J1 or K2A, and its Enter event is wired to OnMDSFieldFocus. Layout is suspended while
		/// controls are added and resumed at the end. label8 takes its text from the resource file
		/// rather than a literal.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelVELLABEXTabJ));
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
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cblJ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblJ1.HasChanged = false;
			this.cblJ1.LabelSize = 3;
			this.cblJ1.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
			this.cblJ1.Location = new System.Drawing.Point(8, 40);
			this.cblJ1.Name = "cblJ1";
			this.cblJ1.Size = new System.Drawing.Size(344, 360);
			this.cblJ1.TabIndex = 1;
			this.cblJ1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 424);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 136);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "2. Pain Symptoms (Code the highest level of pain present in the last 7 days)";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbJ2B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbJ2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbJ2A.Location = new System.Drawing.Point(16, 64);
			this.cmbJ2A.Name = "cmbJ2A";
			this.cmbJ2A.Size = new System.Drawing.Size(328, 21);
			this.cmbJ2A.TabIndex = 1;
			this.cmbJ2A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 32);
			this.label3.TabIndex = 0;
			this.label3.Text = "a. FREQUENCY with which resident complains or shows evidence of pain";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cblJ4);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cblJ4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblJ4.HasChanged = false;
			this.cblJ4.LabelSize = 3;
			this.cblJ4.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
			this.cblJ4.Location = new System.Drawing.Point(8, 24);
			this.cblJ4.Name = "cblJ4";
			this.cblJ4.Size = new System.Drawing.Size(344, 144);
			this.cblJ4.TabIndex = 0;
			this.cblJ4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cblJ5);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cblJ5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblJ5.HasChanged = false;
			this.cblJ5.LabelSize = 3;
			this.cblJ5.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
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
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.grpJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.grpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(8, 584);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(352, 160);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "6. Parenteral Intake";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbK6B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbK6A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbK6A.Location = new System.Drawing.Point(200, 24);
			this.cmbK6A.Name = "cmbK6A";
			this.cmbK6A.Size = new System.Drawing.Size(144, 21);
			this.cmbK6A.TabIndex = 1;
			this.cmbK6A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbK3B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cmbK3A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbK3A.Location = new System.Drawing.Point(240, 16);
			this.cmbK3A.Name = "cmbK3A";
			this.cmbK3A.Size = new System.Drawing.Size(96, 21);
			this.cmbK3A.TabIndex = 1;
			this.cmbK3A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(224, 32);
			this.label6.TabIndex = 0;
			this.label6.Text = "a. Weight loss - 5% or more in last 30 days, or 10% or more in last 180 days";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(208, 32);
			this.label7.TabIndex = 2;
			this.label7.Text = "b. Weight gain - 5% or more in last 30 days, or 10% or more in last 180 days";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.cblK5);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cblK5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblK5.HasChanged = false;
			this.cblK5.LabelSize = 3;
			this.cblK5.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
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
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtK2B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtK2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtK2A.Location = new System.Drawing.Point(72, 104);
			this.txtK2A.MaxLength = 2;
			this.txtK2A.Name = "txtK2A";
			this.txtK2A.Size = new System.Drawing.Size(100, 20);
			this.txtK2A.TabIndex = 2;
			this.txtK2A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(328, 72);
			this.label8.TabIndex = 0;
			this.label8.Text = resources.GetString("label8.Text");
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 16);
			this.label9.TabIndex = 1;
			this.label9.Text = "a. HT (in.)";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(176, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 16);
			this.label10.TabIndex = 3;
			this.label10.Text = "b. WT (lbs.)";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.cblK1);
			this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cblK1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblK1.HasChanged = false;
			this.cblK1.LabelSize = 3;
			this.cblK1.ListType = Velreto.Client.Common.CheckBoxListType.MultiSelect;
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
			this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDashboard.Icon = "graph_24";
			this.btnDashboard.Location = new System.Drawing.Point(718, 8);
			this.btnDashboard.Name = "btnDashboard";
			this.btnDashboard.Size = new System.Drawing.Size(34, 33);
			this.btnDashboard.TabIndex = 33;
			this.btnDashboard.UseVisualStyleBackColor = false;
			this.btnDashboard.Visible = false;
			this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
			// 
			// PanelVELLABEXTabJ
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpK);
			this.Controls.Add(this.grpJ);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelVELLABEXTabJ";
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

		/// <summary>
		/// Loads or reloads the record and resets the panel to read-only. It runs on first display
		/// and again after Cancel and after a successful Save. The only path that returns false is
		/// the access check below.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{						
			// The base call comes first; the fetch below reads this.MDSID rather than the pMDSID
			// parameter.
			base.Initialize (pMDSID);

			// Rights above Read on "MDS VELLABEX J" hide the whole tab and stop loading; returning
			// false tells the caller the tab is not shown.
			if (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess("MDS VELLABEX J", "", ((ClientContext)(Cache.GetCacheObject("ClientContext"))).EpisodeID, true) > (int)SecurityContext.Access.ViewOnly)
			{
				Visible = false;
				return false;
			}
			else
			{
				Visible = true;
			}

			if (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).EnableCareChart == 1)
			{
				// The dashboard button is enabled only if a dashboard exists for at least one of
				// the visible sections.
				btnDashboard.Visible = true;
				// btnDashboard_Click rebuilds this same J/K list, so the enabled check and the
				// dashboard that opens follow the same rule.
				List<int> carePlanModuleIDs = new List<int>();
				if (grpJ.Visible)
					carePlanModuleIDs.Add((int)MDSSectionIndex.J);
				if (grpK.Visible)
					carePlanModuleIDs.Add((int)MDSSectionIndex.K);
		
				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(carePlanModuleIDs);
			}
			
			// A fresh dataset is fetched on every call, which replaces the earlier one together
			// with any pending changes in it. GenerateKey supplies the key for the request.
			ds = wsMDS.GetMDSSectionJ(this.MDSID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
			// The NA table is keyed by xMDSNAID so the Rows.Find lookups below can locate NA
			// settings by number; without the key Find throws.
			ds.Tables["MDSNA"].PrimaryKey = new DataColumn[]{ds.Tables["MDSNA"].Columns["xMDSNAID"]};

			#region Init Data

			// The answer lists and checkbox items are built only on the first load, since
			// Initialize runs again after Save and Cancel and would otherwise add duplicate items.
			if (cblJ1.Count == 0)
			{
				// Initiate J2A
				DataTable tbl = new DataTable("xJ2A");
				tbl.Columns.Add("xJ2AID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));

				// Value -1 is the blank first entry, which ClearUI and PopulateUI select through
				// index 0 when nothing is stored.
				tbl.Rows.Add(new object[]{-1, ""});
				tbl.Rows.Add(new object[]{0, "0. No Pain (skip to J4)"});
				tbl.Rows.Add(new object[]{1, "1. Pain less than daily"});
				tbl.Rows.Add(new object[]{2, "2. Pain daily"});

				// The extra NA choice, value -2, is offered only when NA entry 50 exists and is
				// enabled; J2B checks the same entry.
				DataRow r = ds.Tables["MDSNA"].Rows.Find(50);
				// A missing entry 50, or an Enable value other than 1, leaves the NA row out. The
				// cast requires Enable to be stored as an integer.
				if (r != null && (int)r["Enable"] == 1)
				{
					tbl.Rows.Add(new object[] {-2, "NA"});
				}

				// ValueMember and DisplayMember are set before DataSource, so the binding reads
				// columns that are already chosen.
				cmbJ2A.ValueMember = "xJ2AID";						
				cmbJ2A.DisplayMember = "Description";					
				cmbJ2A.DataSource = tbl;

				// Initiate J2B
				tbl = new DataTable("xJ2B");
				tbl.Columns.Add("xJ2BID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));

				tbl.Rows.Add(new object[]{-1, ""});
				tbl.Rows.Add(new object[]{1, "1. Mild Pain"});
				tbl.Rows.Add(new object[]{2, "2. Moderate Pain"});
				tbl.Rows.Add(new object[]{3, "3. Times when pain is horrible or excruciating"});

				// Entry 50 is looked up again because it governs both J2 combos.
				r = ds.Tables["MDSNA"].Rows.Find(50);
				if (r != null && (int)r["Enable"] == 1)
				{
					tbl.Rows.Add(new object[] {-2, "NA"});
				}

				cmbJ2B.ValueMember = "xJ2BID";						
				cmbJ2B.DisplayMember = "Description";					
				cmbJ2B.DataSource = tbl;

				// Initiate J1 Checkboxlist	
				r = ds.Tables["MDSNA"].Rows.Find(49);
				// When NA entry 49 is disabled the list switches to single-select; a missing entry
				// leaves it multi-select.
				if (r != null && (int)r["Enable"] == 0)
				{
					cblJ1.ListType = CheckBoxListType.SingleSelect;
				}
				
				// Every list set up here overrides the designer's LabelSize of 3 with 2.
				cblJ1.LabelSize = 2;
				
				// The item value is the bit position used in the J1 masks, so gaps such as 5 and
				// 12 must stay as they are to keep stored data lining up.
				cblJ1.AddItem("Weight gain or loss of 3 or more pounds within a 7 day period", false, false, "0", "a.");
				cblJ1.AddItem("Inability to lie flat due to shortness of breath", false, false, "1", "b.");
				cblJ1.AddItem("Dehydration, output exceeds input", false, false, "2", "c.");
				cblJ1.AddItem("Insufficient fluid did NOT consume all/almost all liquids provided during last " +	
					"3 days", false, false, "3", "d.");			
				cblJ1.AddItem("Delusions", false, false, "4", "e.");
				// Letters follow the values, so g goes with 6 and the skipped value 5 also skips
				// letter f.
				cblJ1.AddItem("Edema", false, false, "6", "g.");
				cblJ1.AddItem("Fever", false, false, "7", "h.");
				cblJ1.AddItem("Hallucinations", false, false, "8", "i.");
				cblJ1.AddItem("Internal bleeding", false, false, "9", "j.");
				cblJ1.AddItem("Recurrent lung aspirations in last 90 days", false, false, "10", "k.");
				cblJ1.AddItem("Shortness of breath", false, false, "11", "l.");
				cblJ1.AddItem("Unsteady gait", false, false, "13", "n.");
				cblJ1.AddItem("Vomiting", false, false, "14", "o.");

				// Initiate J4 Checkboxlist
				r = ds.Tables["MDSNA"].Rows.Find(52);
				if (r != null && (int)r["Enable"] == 0)
				{
					cblJ4.ListType = CheckBoxListType.SingleSelect;
				}
				
				cblJ4.LabelSize = 2;
				
				// Values 0 to 4 become bit positions 0 to 4 in both J4 and J4N.
				cblJ4.AddItem("Fell in past 30 days", false, false, "0", "a.");
				cblJ4.AddItem("Fell in past 31-180 days", false, false, "1", "b.");
				cblJ4.AddItem("Hip fracture in last 180 days", false, false, "2", "c.");
				cblJ4.AddItem("Other fracture in last 180 days", false, false, "3", "d.");
				cblJ4.AddItem("NONE OF THE ABOVE", false, false, "4", "e.");

				// Initiate J5 Checkboxlist
				r = ds.Tables["MDSNA"].Rows.Find(53);
				if (r != null && (int)r["Enable"] == 0)
				{
					cblJ5.ListType = CheckBoxListType.SingleSelect;
				}
				
				cblJ5.LabelSize = 2;
				
				cblJ5.AddItem("Conditions/diseases make resident's cognitive, ADL, mood or behavior " + 
					"patterns unstable - (fluctuating, precarious, or deteriorating)", false, false, "0", "a.");
				cblJ5.AddItem("Resident experiencing an acute episode or a flare-up of a recurrent or " +
					"chronic problem", false, false, "1", "b.");
				cblJ5.AddItem("End-stage disease, 6 or fewer months to live", false, false, "2", "c.");
				cblJ5.AddItem("NONE OF THE ABOVE", false, false, "3", "d.");

				// Initiate K3
				tbl = new DataTable("xK3");
				tbl.Columns.Add("xK3ID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));

				// Items a and b of K3 share this Yes/No list.
				tbl.Rows.Add(new object[]{-1, ""});
				tbl.Rows.Add(new object[]{0, "0. No"});
				tbl.Rows.Add(new object[]{1, "1. Yes"});

				r = ds.Tables["MDSNA"].Rows.Find(55);
				if (r != null && (int)r["Enable"] == 1)
				{
					tbl.Rows.Add(new object[] {-2, "NA"});
				}

				cmbK3A.ValueMember = "xK3ID";						
				cmbK3A.DisplayMember = "Description";					
				// K3A keeps the panel's default binding context. Only K3B gets its own, so the two
				// select independently.
				cmbK3A.DataSource = tbl;
				cmbK3B.ValueMember = "xK3ID";						
				cmbK3B.DisplayMember = "Description";
				// K3B shares its data table with K3A; a separate BindingContext stops the two
				// combos from moving to the same selection together.
				cmbK3B.BindingContext = new BindingContext();
				cmbK3B.DataSource = tbl;
					
				// Initiate K6A
				tbl = new DataTable("xK6A");
				tbl.Columns.Add("xK6AID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));

				tbl.Rows.Add(new object[]{-1, ""});
				tbl.Rows.Add(new object[]{0, "0. None"});
				tbl.Rows.Add(new object[]{1, "1. 1% to 25%"});
				tbl.Rows.Add(new object[]{2, "2. 26% to 50%"});
				tbl.Rows.Add(new object[]{3, "3. 51% to 75%"});
				tbl.Rows.Add(new object[]{4, "4. 76% to 100%"});

				// Entry 58 controls NA for both K6 combos.
				r = ds.Tables["MDSNA"].Rows.Find(58);
				if (r != null && (int)r["Enable"] == 1)
				{
					tbl.Rows.Add(new object[] {-2, "NA"});
				}

				cmbK6A.ValueMember = "xK6AID";						
				cmbK6A.DisplayMember = "Description";					
				cmbK6A.DataSource = tbl;
					
				// Initiate K6B
				tbl = new DataTable("xK6B");
				tbl.Columns.Add("xK6BID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));

				tbl.Rows.Add(new object[]{-1, ""});
				tbl.Rows.Add(new object[]{0, "0. None"});
				tbl.Rows.Add(new object[]{1, "1. 1 to 500 cc/day"});
				tbl.Rows.Add(new object[]{2, "2. 501 to 1000 cc/day"});
				tbl.Rows.Add(new object[]{3, "3. 1001 to 1500 cc/day"});
				tbl.Rows.Add(new object[]{4, "4. 1501 to 2000 cc/day"});
				tbl.Rows.Add(new object[]{5, "5. 2001 or more cc/day"});

				// K6B uses the same NA entry, 58, as K6A.
				r = ds.Tables["MDSNA"].Rows.Find(58);
				if (r != null && (int)r["Enable"] == 1)
				{
					tbl.Rows.Add(new object[] {-2, "NA"});
				}

				cmbK6B.ValueMember = "xK6BID";						
				cmbK6B.DisplayMember = "Description";					
				cmbK6B.DataSource = tbl;

				// Initiate K1 Checkboxlist	
				r = ds.Tables["MDSNA"].Rows.Find(54);
				if (r != null && (int)r["Enable"] == 0)
				{
					cblK1.ListType = CheckBoxListType.SingleSelect;
				}
				
				cblK1.LabelSize = 2;
				
				// K1 has only two items, so only bits 0 and 1 are ever set by Save.
				cblK1.AddItem("Chewing problem", false, false, "0", "a.");
				cblK1.AddItem("Swallowing problem", false, false, "1", "b.");

				// Initiate K5 Checkboxlist
				r = ds.Tables["MDSNA"].Rows.Find(57);
				if (r != null && (int)r["Enable"] == 0)
				{
					cblK5.ListType = CheckBoxListType.SingleSelect;
				}
				
				cblK5.LabelSize = 2;
				
				cblK5.AddItem("Parenteral/IV", false, false, "0", "a.");
				cblK5.AddItem("Feeding tube", false, false, "1", "b.");
				// Value 7 is the bit position for item h, so it must not be renumbered to follow
				// b.
				cblK5.AddItem("On a planned weight change program", false, false, "7", "h.");
			}

			#endregion					

			// The lists are cleared before repopulating because PopulateUI only sets items and
			// never unchecks them.
			ClearUI();
			// Runs after ClearUI, so any field this leaves untouched keeps its cleared value.
			PopulateUI();
			// Every load starts read-only. This call also sets editmode to false, so Cancel after
			// a reload reloads without asking.
			SetReadOnly(Controls, true);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);

			// Locked Mode
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"]!= DBNull.Value)
			{
				// SetReadOnly has just enabled Edit. The three lock checks here only ever disable
				// it and never enable it again.
				btnEdit.Enabled = false;
			}

			// Significant Change
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
			{
				btnEdit.Enabled = false;
			}

			// Locking Enabled
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && 
				(int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && 
				((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1))
			{
				// This check needs SubmissionStatus 3 and MDSEnableLocking at 1. A null status
				// skips it, but FacilityAttribute must hold at least one row or Rows[0] throws.
				btnEdit.Enabled = false;
			}
			
			((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).SetPanelSecurity(Controls, "MDS VELLABEX J");

			// SetPanelSecurity ran after SetReadOnly and the lock checks, so its settings are
			// applied over theirs.
			return true;
		}
		
		/// <summary>
		/// Copies the single MDS row into the controls. Bit masks are read through
		/// BinaryFormat.IsSetB. Combos select by their stored value, and a null falls back to index
		/// 0, the blank -1 entry.
		/// </summary>
		private void PopulateUI()
		{
			// An empty MDS table makes this throw, because Rows[0] does not exist.
			DataRow r = ds.Tables["MDS"].Rows[0];
			
			#region J1
			// Nothing is restored unless both the answer mask and its NA mask are non-null; a row
			// with only one of them leaves the list cleared.
			if (r["J1"] != DBNull.Value && r["J1N"] != DBNull.Value)
			{
				// Bits 0 to 30 are tested, which is every bit of an Int32 except the sign bit.
				// Items are addressed by their value as a string.
				for (int i=0; i<31; i++)
				{
					// The NA mask is tested before the answer mask, so an item flagged NA is shown
					// as NA and never also checked, even if its answer bit is set.
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["J1N"]), i))
					{
						cblJ1.SetNA(i.ToString(), true);
					}
					else if (BinaryFormat.IsSetB(Convert.ToInt32(r["J1"]), i))
					{
						cblJ1.SetChecked(i.ToString(), true);
					}
				}
			}	
			#endregion

			#region J2A J2B
			if (r["J2A"] != DBNull.Value)
			{
				// SelectedValue is matched against the ValueMember column, so a stored -2 matches
				// only when the NA row was added at load.
				cmbJ2A.SelectedValue = r["J2A"];
			}
			else
			{
				cmbJ2A.SelectedIndex = 0;
			}

			if (r["J2B"] != DBNull.Value)
			{
				cmbJ2B.SelectedValue = r["J2B"];
			}
			else
			{
				cmbJ2B.SelectedIndex = 0;
			}
			#endregion

			#region J4
			if (r["J4"] != DBNull.Value && r["J4N"] != DBNull.Value)
			{
				for (int i=0; i<31; i++)
				{
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["J4N"]), i))
					{
						cblJ4.SetNA(i.ToString(), true);
					}
					else if (BinaryFormat.IsSetB(Convert.ToInt32(r["J4"]), i))
					{
						cblJ4.SetChecked(i.ToString(), true);
					}
				}
			}	
			#endregion

			#region J5
			if (r["J5"] != DBNull.Value && r["J5N"] != DBNull.Value)
			{
				for (int i=0; i<31; i++)
				{
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["J5N"]), i))
					{
						cblJ5.SetNA(i.ToString(), true);
					}
					else if (BinaryFormat.IsSetB(Convert.ToInt32(r["J5"]), i))
					{
						cblJ5.SetChecked(i.ToString(), true);
					}
				}
			}	
			#endregion

			#region K1
			if (r["K1"] != DBNull.Value && r["K1N"] != DBNull.Value)
			{
				for (int i=0; i<31; i++)
				{
					// Unlike J1, J4 and J5, K1 tests both masks independently, so one item can be
					// marked NA and checked at the same time.
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["K1N"]), i))
					{
						cblK1.SetNA(i.ToString(), true);
					}
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["K1"]), i))
					{
						cblK1.SetChecked(i.ToString(), true);
					}
				}
			}	
			#endregion

			#region K2A, K2B
			// A stored -1 is the NA marker for height and shows as "--"; null shows as an empty
			// box.
			if (r["K2A"].ToString() == "-1")
			{
				txtK2A.Text = "--";
			}
			else
			{
				// A null field converts to an empty string here, so a null needs no separate
				// branch.
				txtK2A.Text = r["K2A"].ToString();
			}
			
			// A stored -1 is the NA marker for weight and shows as "---".
			if (r["K2B"].ToString() == "-1")
			{
				txtK2B.Text = "---";
			}
			else
			{
				txtK2B.Text = r["K2B"].ToString();
			}
			#endregion

			#region K3A, K3B
			if (r["K3A"] != DBNull.Value)
			{
				cmbK3A.SelectedValue = r["K3A"];
			}
			else
			{
				cmbK3A.SelectedIndex = 0;
			}

			if (r["K3B"] != DBNull.Value)
			{
				cmbK3B.SelectedValue = r["K3B"];
			}
			else
			{
				cmbK3B.SelectedIndex = 0;
			}
			#endregion

			#region K5
			if (r["K5"] != DBNull.Value && r["K5N"] != DBNull.Value)
			{
				for (int i=0; i<31; i++)
				{
					// As with K1, NA and checked states are applied independently here rather than
					// NA taking precedence.
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["K5N"]), i))
					{
						cblK5.SetNA(i.ToString(), true);
					}
					if (BinaryFormat.IsSetB(Convert.ToInt32(r["K5"]), i))
					{
						cblK5.SetChecked(i.ToString(), true);
					}
				}
			}	
			#endregion

			#region K6A
			if (r["K6A"] != DBNull.Value)
			{
				cmbK6A.SelectedValue = r["K6A"];
			}
			else
			{
				cmbK6A.SelectedIndex = 0;
			}

			if (r["K6B"] != DBNull.Value)
			{
				cmbK6B.SelectedValue = r["K6B"];
			}
			else
			{
				cmbK6B.SelectedIndex = 0;
			}
			#endregion
		}

		/// <summary>
		/// Resets every field to blank before PopulateUI fills it. SelectedIndex = 0 throws on a
		/// combo with no items, so this must run after the first-load setup in Initialize has bound
		/// the lists.
		/// </summary>
		private void ClearUI()
		{			
			cblJ1.ClearChecked();			
			
			cmbJ2A.SelectedIndex = 0;
			cmbJ2B.SelectedIndex = 0;

			cblJ4.ClearChecked();			
			cblJ5.ClearChecked();			
			cblK1.ClearChecked();			
			
			txtK2A.Text = "";
			txtK2B.Text = "";

			cmbK3A.SelectedIndex = 0;
			cmbK3B.SelectedIndex = 0;

			cblK5.ClearChecked();			
			
			cmbK6A.SelectedIndex = 0;
			cmbK6B.SelectedIndex = 0;
		}

		/// <summary>
		/// Checks only the height and weight boxes and leaves the dataset untouched. Both messages
		/// are collected into one box. For example, height "7a" fails Convert and weight "-5"
		/// parses but is below 0. The box then shows both "Invalid height" and "Invalid weight",
		/// and the method returns false.
		/// </summary>
		private bool IsValid()
		{
			// Assume true
			bool allvalid = true;
			string msg = "";
			bool NAExist = false;

			// NA entry 99 governs height; weight uses entry 100 below.
			DataRow nar = ds.Tables["MDSNA"].Rows.Find(99);
			if (nar != null && (int)nar["Enable"] == 1)
			{
				// "--" is accepted only when NA entry 99 is enabled; otherwise it falls through to
				// the numeric check and is rejected as an invalid height.
				if (txtK2A.Text == "--")
				{
					NAExist = true;
				}
			}
		
			// An empty or whitespace-only box passes validation and is later saved as null.
			if (!NAExist && txtK2A.Text.Trim().Length > 0)
			{
				try
				{
					// Convert.ToInt32 allows a sign and surrounding spaces, so " 7" is accepted as
					// 7.
					int val = Convert.ToInt32(txtK2A.Text);

					// The range 0 to 99 matches the two-character limit on the height box.
					if (val < 0 || val > 99)
					{
						allvalid = false;
						msg += "Invalid height\n";
					}
				}
				catch
				{
					allvalid = false;
					msg += "Invalid height\n";
				}				
			}
	
			NAExist = false;	
			// NA is reset first, so the height result cannot carry over into the weight check.
			nar = ds.Tables["MDSNA"].Rows.Find(100);
			if (nar != null && (int)nar["Enable"] == 1)
			{
				if (txtK2B.Text == "---")
				{
					NAExist = true;
				}
			}

			if (!NAExist && txtK2B.Text.Trim().Length > 0)
			{
				try
				{
					int val = Convert.ToInt32(txtK2B.Text);

					// The range 0 to 999 matches the three-character limit on the weight box.
					if (val < 0 || val > 999)
					{
						allvalid = false;
						msg += "Invalid weight\n";
					}
				}
				catch
				{
					allvalid = false;
					msg += "Invalid weight\n";
				}				
			}

			// No message box appears when both values pass.
			if (!allvalid) 
			{
				MessageBox.Show(msg, "Error: MDS Section J/K");
			}

			return allvalid;
		}


	
		#region Event Handlers		

		/// <summary>
		/// Unlocks the input controls, which also sets editmode. SetPanelSecurity then runs again,
		/// so security settings are applied over the blanket unlock.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(Controls, false);			
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);						
			// Focus goes to J1, the first list at the top of Section J.
			cblJ1.Focus();							
			((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).SetPanelSecurity(Controls, "MDS VELLABEX J");
		}
		
		/// <summary>
		/// Walks the control tree depth first. bFlag true locks the inputs and enables Edit; false
		/// unlocks them and enables Save and Cancel. Labels and group boxes are not changed, but
		/// their children are still visited.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// enumerate through the controls looking for any containers
			foreach (Control cntFind in coll)
			{
				#region Set Readonly
				
				// These are separate ifs rather than else-ifs, so a control that matches more than
				// one type gets each treatment.
				if (cntFind is TextBox)
				{
					((TextBox)cntFind).ReadOnly = bFlag;
					((TextBox)cntFind).TabStop = !bFlag;
				}

				// Combos are disabled rather than made read-only, so in read-only mode they cannot
				// be opened at all.
				if (cntFind is CustomComboBox)
				{
					((CustomComboBox)cntFind).Enabled = !bFlag;					
				}

				if (cntFind is DateTimePickerCustom)
				{
					((DateTimePickerCustom)cntFind).SetReadOnly(bFlag);
					cntFind.TabStop = !bFlag;
				}

				if (cntFind is Button)
				{
					// The dashboard button is skipped so switching edit mode never changes its
					// enabled state.
					if (((Button)cntFind).Name == "btnDashboard")
						continue;

					// Save and Cancel are active only while editing; every other button, such as
					// Edit, is active only in read-only mode.
					if (((Button)cntFind).Name == "btnSave" ||
						((Button)cntFind).Name == "btnCancel")
					{
						cntFind.Enabled = !bFlag;
					}
					else
					{
						((Button)cntFind).Enabled = bFlag;					
					}					
				}

				// TabStop follows the edit mode here, as it does for text boxes.
				if (cntFind is CheckBoxList)
				{
					((CheckBoxList)cntFind).EnableInside = !bFlag;					
					((CheckBoxList)cntFind).TabStop = !bFlag;
				}
				#endregion	

				// Recurses into child controls so controls inside group boxes are also switched.
				SetReadOnly(cntFind.Controls, bFlag);
			}

			// editmode follows the last call, so Cancel asks for confirmation only after Edit has
			// been pressed.
			editmode = !bFlag;
		}

		/// <summary>
		/// If the user answers No, the edits stay in place. Otherwise, or when not in edit mode,
		/// Initialize reloads the record and returns the panel to read-only.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your " +
					"changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}

			// Cancel reloads the record from the service, discarding any unsaved edits in the
			// dataset.
			Initialize(MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
		}

		/// <summary>
		/// A failed IsValid returns before the row is touched. Otherwise every field is written
		/// into the MDS row and only the changed rows are sent to the service.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!IsValid()) return;
			
			DataRow r = ds.Tables["MDS"].Rows[0];
			// BeginEdit and EndEdit group all field writes into a single row change.
			r.BeginEdit();
			int mdsData;
			int niData;
			int value;
			ArrayList cbValues;			
			
			// Each returned entry is converted to an int and used both as the index into cblJ1 and
			// as the bit position passed to SetBit.
			cbValues = cblJ1.GetCheckBoxes();
			mdsData = 0;
			niData = 0;
			
			for (int i=0; i<cbValues.Count; i++)
			{
				// Each checked item sets its bit in either the answer mask or the NA mask, keyed
				// by the item's own value; both masks start at zero so unchecked items stay
				// cleared.
				cblJ1[Convert.ToInt32(cbValues[i])].SetBit(ref mdsData, ref niData, Convert.ToInt32(cbValues[i]));
			}
			r["J1"] = mdsData;
			r["J1N"] = niData;

			// The blank entry's value is -1, so an unanswered combo is stored as -1, not null.
			// PopulateUI later selects that same blank entry by value.
			r["J2A"] = cmbJ2A.SelectedValue;
			
			r["J2B"] = cmbJ2B.SelectedValue;


			cbValues = cblJ4.GetCheckBoxes();
			mdsData = 0;
			niData = 0;
			
			for (int i=0; i<cbValues.Count; i++)
			{
				cblJ4[Convert.ToInt32(cbValues[i])].SetBit(ref mdsData, ref niData, Convert.ToInt32(cbValues[i]));
			}
			r["J4N"] = niData;
			r["J4"] = mdsData;


			cbValues = cblJ5.GetCheckBoxes();
			mdsData = 0;
			niData = 0;
			
			for (int i=0; i<cbValues.Count; i++)
			{
				cblJ5[Convert.ToInt32(cbValues[i])].SetBit(ref mdsData, ref niData, Convert.ToInt32(cbValues[i]));
			}
			r["J5N"] = niData;
			r["J5"] = mdsData;

			
			cbValues = cblK1.GetCheckBoxes();
			mdsData = 0;
			niData = 0;
			
			for (int i=0; i<cbValues.Count; i++)
			{
				cblK1[Convert.ToInt32(cbValues[i])].SetBit(ref mdsData, ref niData, Convert.ToInt32(cbValues[i]));
			}
			r["K1N"] = niData;
			r["K1"] = mdsData;
			
			try
			{
				// Text that does not parse is saved as null, except the exact NA marker "--",
				// which is saved as -1; IsValid has already rejected other non-empty bad input.
				r["K2A"] = Convert.ToInt32(txtK2A.Text);
			}
			catch
			{
				// For example, "--" is stored as -1. An empty box fails Convert and is stored as
				// null, and so does "--" when IsValid let it pass as empty-equivalent input.
				if (txtK2A.Text != "--")
				{
					r["K2A"] = DBNull.Value;
				}	
				else
				{
					r["K2A"] = -1;
				}
			}
			
			try
			{
				// Same rule as height: "---" is saved as -1, anything else that fails to parse
				// becomes null.
				r["K2B"] = Convert.ToInt32(txtK2B.Text);
			}
			catch
			{
				// For example, "---" becomes -1, and "" becomes null.
				if (txtK2B.Text != "---")
				{
					r["K2B"] = DBNull.Value;
				}				
				else
				{
					r["K2B"] = -1;
				}
			}

			r["K3A"] = cmbK3A.SelectedValue;
			r["K3B"] = cmbK3B.SelectedValue;

			cbValues = cblK5.GetCheckBoxes();
			mdsData = 0;
			niData = 0;
			
			for (int i=0; i<cbValues.Count; i++)
			{
				cblK5[Convert.ToInt32(cbValues[i])].SetBit(ref mdsData, ref niData, Convert.ToInt32(cbValues[i]));
			}
			r["K5N"] = niData;
			r["K5"] = mdsData;
		
			r["K6A"] = cmbK6A.SelectedValue;
			r["K6B"] = cmbK6B.SelectedValue;

			r.EndEdit();
		
			// The service is called only if something changed; it receives just the changed rows.
			if (ds.HasChanges())
			{			
				// value holds the service's status code for the save.
				value = wsMDS.SetMDSSectionJ(ds.GetChanges(), ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
				// A return of 0 means the save succeeded; the tab then reloads and is marked
				// visited. Any other value leaves the edits in the form.
				if (value == 0)
				{
					Initialize(MDSID);
					// TabVisited runs only after a successful save, following the reload.
					TabVisited();
				}
				else
				{
					// The edits stay in the controls and in the dataset row, and the panel stays
					// in edit mode, so pressing Save again resends them.
					MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section J/K");
				}
			}
		}


		
		#endregion

		/// <summary>
		/// Opens the dashboard for the visible sections, using the parent form's assessment
		/// reference date.
		/// </summary>
		private void btnDashboard_Click(object sender, EventArgs e)
		{
			List<int> carePlanModuleIDs = new List<int>();
			if (grpJ.Visible)
				carePlanModuleIDs.Add((int)MDSSectionIndex.J);
			if (grpK.Visible)
				carePlanModuleIDs.Add((int)MDSSectionIndex.K);
			MDSDashboardHelper.ShowMDSDashboard(carePlanModuleIDs, pnlParentForm.AssessmentReferenceDate);
		}

		/// <summary>
		/// Every answer field shares this handler to show the previous assessment's answer when it
		/// gets focus.
		/// </summary>
		void OnMDSFieldFocus(object sender, EventArgs e)
		{
			ShowPreviousAnswer(sender);
		}
	}
}
