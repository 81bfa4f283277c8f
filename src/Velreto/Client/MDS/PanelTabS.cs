/*
 * Shows and edits sections T and W of one assessment row as a tab control. Initialize checks
 * access, loads a DataSet through wsMDS.GetMDSSectionS into ds, builds each combo's list once,
 * clears and fills the controls from the first MDS row, then locks them read-only. Edit unlocks
 * the fields through SetReadOnly. Save runs IsValid, writes the control values back into that same
 * row of ds, sends the changed rows with SetMDSSectionS and reloads by calling Initialize again.
 * Cancel also reloads through Initialize. Initialize must run first, because every other method
 * reads ds, and ds is null until it does.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Velreto;
using Velreto.Client.Common;

using Velreto.Client.Dashboard;

#endregion

namespace Velreto.Client.MDS
{
	/// <summary>
	/// MDSID, wsMDS, editmode, TabVisited, ShowPreviousAnswer and pnlParentForm are used below but
	/// not declared in this class, so they are inherited from MDSTabBase.
	/// </summary>
	public class PanelTabS : MDSTabBase, Velreto.Client.MDS.iMDSTab
	{
		#region Attributes

		private VelretoButton btnEdit;
		
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
		
		/// <summary>
		/// Returned unchanged by VisitedName. Nothing in this class reassigns it.
		/// </summary>
		private string visitedname = "VisitedS";
		
		private GroupBox grpT;
		private GroupBox groupBox5;

		private Label label12;
		private Label label13;

		private GroupBox groupBox6;

		private Label label11;
		private Label label10;
		private Label label9;
		private Label label8;
		private Label label7;

		private GroupBox groupBox8;

		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;

		/// <summary>
		/// Holds the DataSet from the latest Initialize call. Every load replaces it. PopulateUI
		/// and btnSave_Click work on Tables["MDS"].Rows[0], and btnSave_Click edits that row in
		/// place so HasChanges can see the edits.
		/// </summary>
		private System.Data.DataSet ds;
		private TextBox txtT3B;
		private TextBox txtT3A;
		private CustomComboBox cmbT2E;
		private CustomComboBox cmbT2D;
		private CustomComboBox cmbT2C;
		private CustomComboBox cmbT2B;
		private CustomComboBox cmbT2A;
		private TextBox txtT1D;
		private TextBox txtT1C;
		private CustomComboBox cmbT1B;
		private CustomComboBox cmbT1AA;
		private TextBox txtT1AB;
		private Label label20;
		private Label label21;
		private GroupBox grpW;
		private Label label22;
		private GroupBox grpW3;
		private Label label23;
		private CustomComboBox cmbW3b;
		private CustomComboBox cmbW3a;
		private Label label24;
		private GroupBox grpW2;
		private CustomComboBox cmbW2b;
		private Label label25;
		private CustomComboBox cmbW2a;
		private Label label26;
		private GroupBox grpW1;
		private TextBox txtW1;
		private Label label27;
		private VelretoButton btnDashboard;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null here and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		public PanelTabS() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. base.Dispose runs in
			// both cases.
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

		#region Overridden Properties

		public string[] MDSSections
		{
			// A new array is built on each get. The two codes match the two groups grpT and grpW.
			get { return new string[] { "T", "W" }; }
		}

		public string VisitedName
		{
			get { return visitedname; }
		}
		#endregion
		
		#region Methods

		#region Component Designer generated code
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
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbT2E = new Velreto.Client.Common.CustomComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbT2D = new Velreto.Client.Common.CustomComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbT2C = new Velreto.Client.Common.CustomComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbT2B = new Velreto.Client.Common.CustomComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbT2A = new Velreto.Client.Common.CustomComboBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtT1D = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtT1C = new System.Windows.Forms.TextBox();
			this.cmbT1B = new Velreto.Client.Common.CustomComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cmbT1AA = new Velreto.Client.Common.CustomComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtT1AB = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.grpW = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.grpW3 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.cmbW3b = new Velreto.Client.Common.CustomComboBox();
			this.cmbW3a = new Velreto.Client.Common.CustomComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.grpW2 = new System.Windows.Forms.GroupBox();
			this.cmbW2b = new Velreto.Client.Common.CustomComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.cmbW2a = new Velreto.Client.Common.CustomComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.grpW1 = new System.Windows.Forms.GroupBox();
			this.txtW1 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.btnDashboard = new Velreto.Client.Common.VelretoButton();
			this.grpT.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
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
			this.btnCancel.Location = new System.Drawing.Point(672, 1032);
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
			this.btnSave.Location = new System.Drawing.Point(586, 1032);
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
			this.grpT.Controls.Add(this.groupBox6);
			this.grpT.Controls.Add(this.groupBox8);
			this.grpT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpT.Location = new System.Drawing.Point(8, 40);
			this.grpT.Name = "grpT";
			this.grpT.Size = new System.Drawing.Size(372, 592);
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
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(6, 528);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(360, 56);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "3. Case Mix Group";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(240, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 16);
			this.label12.TabIndex = 2;
			this.label12.Text = "State";
			// 
			// txtT3B
			// 
			this.txtT3B.AccessibleName = "T3B";
			this.txtT3B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtT3B.Location = new System.Drawing.Point(288, 24);
			this.txtT3B.MaxLength = 5;
			this.txtT3B.Name = "txtT3B";
			this.txtT3B.Size = new System.Drawing.Size(64, 20);
			this.txtT3B.TabIndex = 3;
			this.txtT3B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(32, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 16);
			this.label13.TabIndex = 0;
			this.label13.Text = "Medicare";
			// 
			// txtT3A
			// 
			this.txtT3A.AccessibleName = "T3A";
			this.txtT3A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtT3A.Location = new System.Drawing.Point(96, 24);
			this.txtT3A.MaxLength = 5;
			this.txtT3A.Name = "txtT3A";
			this.txtT3A.Size = new System.Drawing.Size(64, 20);
			this.txtT3A.TabIndex = 1;
			this.txtT3A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label11);
			this.groupBox6.Controls.Add(this.cmbT2E);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Controls.Add(this.cmbT2D);
			this.groupBox6.Controls.Add(this.label9);
			this.groupBox6.Controls.Add(this.cmbT2C);
			this.groupBox6.Controls.Add(this.label8);
			this.groupBox6.Controls.Add(this.cmbT2B);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.cmbT2A);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(6, 368);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(360, 160);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "2. Walking When Most Self Sufficient";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(8, 120);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 24);
			this.label11.TabIndex = 8;
			this.label11.Text = "e. Parallel bars";
			// 
			// cmbT2E
			// 
			this.cmbT2E.AccessibleName = "T2E";
			this.cmbT2E.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT2E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2E.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT2E.Location = new System.Drawing.Point(168, 120);
			this.cmbT2E.Name = "cmbT2E";
			this.cmbT2E.Size = new System.Drawing.Size(184, 21);
			this.cmbT2E.TabIndex = 9;
			this.cmbT2E.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(8, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(152, 24);
			this.label10.TabIndex = 6;
			this.label10.Text = "d. Walking support provided";
			// 
			// cmbT2D
			// 
			this.cmbT2D.AccessibleName = "T2D";
			this.cmbT2D.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT2D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2D.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT2D.Location = new System.Drawing.Point(168, 96);
			this.cmbT2D.Name = "cmbT2D";
			this.cmbT2D.Size = new System.Drawing.Size(184, 21);
			this.cmbT2D.TabIndex = 7;
			this.cmbT2D.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 72);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(160, 24);
			this.label9.TabIndex = 4;
			this.label9.Text = "c. Self-Performance in walking";
			// 
			// cmbT2C
			// 
			this.cmbT2C.AccessibleName = "T2C";
			this.cmbT2C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT2C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2C.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT2C.Location = new System.Drawing.Point(168, 72);
			this.cmbT2C.Name = "cmbT2C";
			this.cmbT2C.Size = new System.Drawing.Size(184, 21);
			this.cmbT2C.TabIndex = 5;
			this.cmbT2C.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(144, 24);
			this.label8.TabIndex = 2;
			this.label8.Text = "b. Time walked";
			// 
			// cmbT2B
			// 
			this.cmbT2B.AccessibleName = "T2B";
			this.cmbT2B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT2B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT2B.Location = new System.Drawing.Point(168, 48);
			this.cmbT2B.Name = "cmbT2B";
			this.cmbT2B.Size = new System.Drawing.Size(184, 21);
			this.cmbT2B.TabIndex = 3;
			this.cmbT2B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(152, 24);
			this.label7.TabIndex = 0;
			this.label7.Text = "a. Furthest Distance Walked";
			// 
			// cmbT2A
			// 
			this.cmbT2A.AccessibleName = "T2A";
			this.cmbT2A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT2A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT2A.Location = new System.Drawing.Point(168, 24);
			this.cmbT2A.Name = "cmbT2A";
			this.cmbT2A.Size = new System.Drawing.Size(184, 21);
			this.cmbT2A.TabIndex = 1;
			this.cmbT2A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label21);
			this.groupBox8.Controls.Add(this.label20);
			this.groupBox8.Controls.Add(this.label14);
			this.groupBox8.Controls.Add(this.txtT1D);
			this.groupBox8.Controls.Add(this.label15);
			this.groupBox8.Controls.Add(this.txtT1C);
			this.groupBox8.Controls.Add(this.cmbT1B);
			this.groupBox8.Controls.Add(this.label16);
			this.groupBox8.Controls.Add(this.cmbT1AA);
			this.groupBox8.Controls.Add(this.label17);
			this.groupBox8.Controls.Add(this.label18);
			this.groupBox8.Controls.Add(this.txtT1AB);
			this.groupBox8.Controls.Add(this.label19);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox8.Location = new System.Drawing.Point(6, 24);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(360, 344);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "1. Special Treatments and Procedures";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(280, 110);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 16);
			this.label21.TabIndex = 12;
			this.label21.Text = "(B) MIN";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(280, 62);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 16);
			this.label20.TabIndex = 11;
			this.label20.Text = "(A) Days";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(8, 280);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(264, 56);
			this.label14.TabIndex = 9;
			this.label14.Text = "d. Through day 15, provide an estimate of the number of therapy minutes (across the therapies)  when at least 1 therapy service can be expected to have been delivered.";
			// 
			// txtT1D
			// 
			this.txtT1D.AccessibleName = "T1D";
			this.txtT1D.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtT1D.Location = new System.Drawing.Point(280, 280);
			this.txtT1D.MaxLength = 4;
			this.txtT1D.Name = "txtT1D";
			this.txtT1D.Size = new System.Drawing.Size(64, 20);
			this.txtT1D.TabIndex = 10;
			this.txtT1D.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(8, 224);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(264, 48);
			this.label15.TabIndex = 7;
			this.label15.Text = "c. Through day 15, provide an estimate of the number of days when at least 1 ther" +
    "apy service can be expected to have been delivered.";
			// 
			// txtT1C
			// 
			this.txtT1C.AccessibleName = "T1C";
			this.txtT1C.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtT1C.Location = new System.Drawing.Point(280, 224);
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
			this.cmbT1B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT1B.Location = new System.Drawing.Point(280, 160);
			this.cmbT1B.Name = "cmbT1B";
			this.cmbT1B.Size = new System.Drawing.Size(64, 21);
			this.cmbT1B.TabIndex = 6;
			this.cmbT1B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(8, 160);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(272, 56);
			this.label16.TabIndex = 5;
			this.label16.Text = "b. Ordered Therapies - Has physician ordered any of the following therapies to be" +
    "gin in FIRST 14 days of stay - physical therapy, occupational therapy, or speech" +
    " pathology service?";
			// 
			// cmbT1AA
			// 
			this.cmbT1AA.AccessibleName = "T1AA";
			this.cmbT1AA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbT1AA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT1AA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbT1AA.Location = new System.Drawing.Point(280, 80);
			this.cmbT1AA.Name = "cmbT1AA";
			this.cmbT1AA.Size = new System.Drawing.Size(64, 21);
			this.cmbT1AA.TabIndex = 2;
			this.cmbT1AA.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(8, 127);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(240, 16);
			this.label17.TabIndex = 3;
			this.label17.Text = "(B) = Total # of minutes provided in last 7 days";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(8, 16);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(336, 48);
			this.label18.TabIndex = 0;
			this.label18.Text = "a. Recreation Therapy - Enter the number of days and total minutes of recreation " +
    "therapy administered (for at least 15 minutes a day) in the last 7 days (enter 0" +
    " if none)";
			// 
			// txtT1AB
			// 
			this.txtT1AB.AccessibleDescription = "";
			this.txtT1AB.AccessibleName = "T1AB";
			this.txtT1AB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtT1AB.Location = new System.Drawing.Point(280, 127);
			this.txtT1AB.MaxLength = 4;
			this.txtT1AB.Name = "txtT1AB";
			this.txtT1AB.Size = new System.Drawing.Size(64, 20);
			this.txtT1AB.TabIndex = 4;
			this.txtT1AB.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(8, 80);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(264, 16);
			this.label19.TabIndex = 1;
			this.label19.Text = "(A) = # of days administered for 15 minutes or more";
			// 
			// grpW
			// 
			this.grpW.Controls.Add(this.label22);
			this.grpW.Controls.Add(this.grpW3);
			this.grpW.Controls.Add(this.grpW2);
			this.grpW.Controls.Add(this.grpW1);
			this.grpW.Location = new System.Drawing.Point(386, 40);
			this.grpW.Name = "grpW";
			this.grpW.Size = new System.Drawing.Size(372, 400);
			this.grpW.TabIndex = 7;
			this.grpW.TabStop = false;
			this.grpW.Text = "Section W";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(6, 88);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(360, 32);
			this.label22.TabIndex = 3;
			this.label22.Text = "If the ARD of this assessment or the discharge date of this discharge tracking fo" +
    "rm is between July 1 and September 30, skip to W3.";
			// 
			// grpW3
			// 
			this.grpW3.Controls.Add(this.label23);
			this.grpW3.Controls.Add(this.cmbW3b);
			this.grpW3.Controls.Add(this.cmbW3a);
			this.grpW3.Controls.Add(this.label24);
			this.grpW3.Location = new System.Drawing.Point(6, 272);
			this.grpW3.Name = "grpW3";
			this.grpW3.Size = new System.Drawing.Size(360, 120);
			this.grpW3.TabIndex = 2;
			this.grpW3.TabStop = false;
			this.grpW3.Text = "3. Pneumococcal Vaccine";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 72);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(336, 16);
			this.label23.TabIndex = 3;
			this.label23.Text = "b. If PPV not received, state reason:";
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
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(8, 24);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(328, 16);
			this.label24.TabIndex = 0;
			this.label24.Text = "a. Is the resident\'s PPV status up to date?";
			// 
			// grpW2
			// 
			this.grpW2.Controls.Add(this.cmbW2b);
			this.grpW2.Controls.Add(this.label25);
			this.grpW2.Controls.Add(this.cmbW2a);
			this.grpW2.Controls.Add(this.label26);
			this.grpW2.Location = new System.Drawing.Point(6, 128);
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
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(8, 88);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(312, 16);
			this.label25.TabIndex = 2;
			this.label25.Text = "b. If Influenza vaccine not received, state reason:";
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
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(8, 24);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(344, 32);
			this.label26.TabIndex = 0;
			this.label26.Text = @"a. Did the resident receive the Influenza vaccine in this facility for this year's Influenza season (October 1 through March 31)?";
			// 
			// grpW1
			// 
			this.grpW1.Controls.Add(this.txtW1);
			this.grpW1.Controls.Add(this.label27);
			this.grpW1.Location = new System.Drawing.Point(6, 24);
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
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 24);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(216, 24);
			this.label27.TabIndex = 0;
			this.label27.Text = "Enter for all assessments and tracking forms, if available.";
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
			// PanelTabS
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpW);
			this.Controls.Add(this.grpT);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Name = "PanelTabS";
			this.Size = new System.Drawing.Size(760, 1072);
			this.grpT.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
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

		/// <summary>
		/// Also called by btnCancel_Click and after a successful save, so it must handle repeat
		/// calls. Combos keep the lists they already have, while every field is cleared and
		/// refilled from freshly fetched data.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			// Runs before anything else here. MDSID, which is passed to the service below, is not
			// set anywhere in this class.
			base.Initialize(pMDSID);

			// An access level above 2 hides the tab entirely. Returning false tells the caller
			// nothing was loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Full S", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			// Visible is set back to true on each load, so a tab hidden by an earlier call
			// reappears once access allows it.
			this.Visible = true;
            // Check the dashboard value
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
            {
                btnDashboard.Visible = true;
                List<int> dashTypes = new List<int>();
                // Type 22 is tied to grpT and 25 to grpW. btnDashboard_Click builds the same list
                // the same way.
                if (grpT.Visible) dashTypes.Add(22);
                if (grpW.Visible) dashTypes.Add(25);
                // The dashboard button is enabled only if a dashboard exists for one of the
                // visible sections.
                btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(dashTypes);
            }

			// Each call fetches the record again and replaces ds, which is what lets Cancel and
			// Save discard local state. The key from GenerateKey is sent with the request.
			ds = wsMDS.GetMDSSectionS(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						
			DataTable mdsna = ds.Tables["MDSNA"];
			// Rows.Find below needs a primary key on xMDSNAID. Without it Find throws.
			mdsna.PrimaryKey = new DataColumn[] {ds.Tables["MDSNA"].Columns["xMDSNAID"]};
			// Each list is built only while the combo is empty. Whether its NA entry is offered is
			// therefore fixed by the MDSNA data of the first load and is not rebuilt on later
			// Initialize calls.
			if (cmbT1AA.Items.Count == 0)
			{
				// Each combo is bound to its own two-column table. The int ID column becomes the
				// ValueMember, so SelectedValue is an int: -1 for blank, -2 for NA, otherwise the
				// coded answer.
				DataTable CbxTable = new DataTable("xT1AA");
				CbxTable.Columns.Add("xT1AAID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				// The -1 row must stay first. ClearUI and PopulateUI select index 0 for "no
				// answer", and IsValid and btnSave_Click cast SelectedValue to Int32, which needs
				// a row to be selected.
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0"});
				CbxTable.Rows.Add(new object[]{1, "1"});
				CbxTable.Rows.Add(new object[]{2, "2"});
				CbxTable.Rows.Add(new object[]{3, "3"});
				CbxTable.Rows.Add(new object[]{4, "4"});
				CbxTable.Rows.Add(new object[]{5, "5"});
				CbxTable.Rows.Add(new object[]{6, "6"});
				CbxTable.Rows.Add(new object[]{7, "7"});
				// The NA choice (-2) is appended last and only when this MDSNA row exists and its
				// Enable is 1.
				DataRow r = ds.Tables["MDSNA"].Rows.Find(83);
				if (r!=null)
				{
					// The (Int32) unbox works only if Enable is stored as Int32. A DBNull or any
					// other type makes the cast throw.
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				// ValueMember and DisplayMember are set before DataSource, so the list shows
				// Description and yields the ID column from the first binding.
				cmbT1AA.ValueMember = "xT1AAID";
				cmbT1AA.DisplayMember = "Description";
				cmbT1AA.DataSource = CbxTable;
			}
			// T1B checks the same MDSNA row as T1AA (83), so NA is offered on both combos or on
			// neither.
			if (cmbT1B.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT1B");
				CbxTable.Columns.Add("xT1BID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. No"});
				CbxTable.Rows.Add(new object[]{1, "1. Yes"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(83);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT1B.ValueMember = "xT1BID";
				cmbT1B.DisplayMember = "Description";
				cmbT1B.DataSource = CbxTable;
			}
			// All five T2 combos check MDSNA row 84, so they gain or lack the NA choice together.
			if (cmbT2A.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT2A");
				CbxTable.Columns.Add("xT2AID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. 150+ feet"});
				CbxTable.Rows.Add(new object[]{1, "1. 51-149 feet"});
				CbxTable.Rows.Add(new object[]{2, "2. 26-50 feet"});
				CbxTable.Rows.Add(new object[]{3, "3. 10-25 feet"});
				CbxTable.Rows.Add(new object[]{4, "4. Less than 10 feet"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(84);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT2A.ValueMember = "xT2AID";
				cmbT2A.DisplayMember = "Description";
				cmbT2A.DataSource = CbxTable;
			}
			if (cmbT2B.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT2B");
				CbxTable.Columns.Add("xT2BID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. 1-2 minutes"});
				CbxTable.Rows.Add(new object[]{1, "1. 3-4 minutes"});
				CbxTable.Rows.Add(new object[]{2, "2. 5-10 minutes"});
				CbxTable.Rows.Add(new object[]{3, "3. 11-15 minutes"});
				CbxTable.Rows.Add(new object[]{4, "4. 16-30 minutes"});
				CbxTable.Rows.Add(new object[]{5, "5. 31+ minutes"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(84);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT2B.ValueMember = "xT2BID";
				cmbT2B.DisplayMember = "Description";
				cmbT2B.DataSource = CbxTable;
			}
			if (cmbT2C.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT2C");
				CbxTable.Columns.Add("xT2CID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. Independent"});
				CbxTable.Rows.Add(new object[]{1, "1. Supervision"});
				CbxTable.Rows.Add(new object[]{2, "2. Limited Assistance"});
				CbxTable.Rows.Add(new object[]{3, "3. Extensive Assistance"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(84);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT2C.ValueMember = "xT2CID";
				cmbT2C.DisplayMember = "Description";
				cmbT2C.DataSource = CbxTable;
			}
			if (cmbT2D.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT2D");
				CbxTable.Columns.Add("xT2DID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. No setup or physical help from staff"});
				CbxTable.Rows.Add(new object[]{1, "1. Setup help only"});
				CbxTable.Rows.Add(new object[]{2, "2. One person physical assist"});
				CbxTable.Rows.Add(new object[]{3, "3. Two+ persons physical assist"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(84);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT2D.ValueMember = "xT2DID";
				cmbT2D.DisplayMember = "Description";
				cmbT2D.DataSource = CbxTable;
			}
			if (cmbT2E.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xT2E");
				CbxTable.Columns.Add("xT2EID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. No"});
				CbxTable.Rows.Add(new object[]{1, "1. Yes"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(84);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbT2E.ValueMember = "xT2EID";
				cmbT2E.DisplayMember = "Description";
				cmbT2E.DataSource = CbxTable;
			}
			// Unlike section T, each W combo checks its own MDSNA row, 106 through 109, so NA can
			// be enabled on one without the others.
			if (cmbW2a.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xW2a");
				CbxTable.Columns.Add("xW2aID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. No (If No, go to item W2b)"});
				CbxTable.Rows.Add(new object[]{1, "1. Yes (If Yes, go to item W3)"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(106);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbW2a.ValueMember = "xW2aID";
				cmbW2a.DisplayMember = "Description";
				cmbW2a.DataSource = CbxTable;
			}
			if (cmbW2b.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xW2b");
				CbxTable.Columns.Add("xW2bID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				// This list has no 0 entry, and its codes start at 1. A stored 0 therefore matches
				// no item.
				CbxTable.Rows.Add(new object[]{1, "1. Not in facility during this year's flu season"});
				CbxTable.Rows.Add(new object[]{2, "2. Received outside of this facility"});
				CbxTable.Rows.Add(new object[]{3, "3. Not eligible"});
				CbxTable.Rows.Add(new object[]{4, "4. Offered and declined"});
				CbxTable.Rows.Add(new object[]{5, "5. Not offered"});
				CbxTable.Rows.Add(new object[]{6, "6. Inability to obtain vaccine"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(107);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbW2b.ValueMember = "xW2bID";
				cmbW2b.DisplayMember = "Description";
				cmbW2b.DataSource = CbxTable;
			}
			if (cmbW3a.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xW3a");
				CbxTable.Columns.Add("xW3aID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				CbxTable.Rows.Add(new object[]{0, "0. No (If No, go to item W3b)"});
				CbxTable.Rows.Add(new object[]{1, "1. Yes (If Yes, skip item W3b)"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(108);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbW3a.ValueMember = "xW3aID";
				cmbW3a.DisplayMember = "Description";
				cmbW3a.DataSource = CbxTable;
			}
			if (cmbW3b.Items.Count == 0)
			{
				DataTable CbxTable = new DataTable("xW3b");
				CbxTable.Columns.Add("xW3bID",typeof(int));
				CbxTable.Columns.Add("Description",typeof(string));
				CbxTable.Rows.Add(new object[]{-1, ""});
				// As with W2b, the codes start at 1, and -1 stays the blank first row.
				CbxTable.Rows.Add(new object[]{1, "1. Not eligible"});
				CbxTable.Rows.Add(new object[]{2, "2. Offered and declined"});
				CbxTable.Rows.Add(new object[]{3, "3. Not Offered"});
				DataRow r = ds.Tables["MDSNA"].Rows.Find(109);
				if (r!=null)
				{
					if ((Int32)r["Enable"]==1)
					{
						CbxTable.Rows.Add(new object[] { -2, "NA" });
					}
				}
				cmbW3b.ValueMember = "xW3bID";
				cmbW3b.DisplayMember = "Description";
				cmbW3b.DataSource = CbxTable;
			}

			// Clearing first resets every field, so no value from a previous record remains when
			// the row lacks one.
			ClearUI();
			PopulateUI();
			// The tab always opens read-only, and Edit has to be pressed to change anything.
			SetReadOnly(Controls, true);
			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
			// Edit stays disabled once the record has a submission date, when AT2 is 2, or when
			// the submission status is 3 and the facility has locking enabled. Any one of these is
			// enough.
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
			{
				// SetReadOnly(true) has just enabled Edit, so these three checks are what can
				// disable it again on each load.
				btnEdit.Enabled = false;
			}
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (Int32)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
			{
				btnEdit.Enabled = false;
			}
			// The && short-circuits, so FacilityAttribute's MDSEnableLocking is unboxed only when
			// SubmissionStatus is 3. That value has no DBNull check of its own.
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (Int32)(ds.Tables["MDS"].Rows[0]["SubmissionStatus"]) == 3 && (Int32)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
			{
				btnEdit.Enabled = false;
			}
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Full S");
			// SetPanelSecurity runs after SetReadOnly and the Edit checks, so whatever it sets on
			// the controls is applied on top of them.
			return true;
		}

		/// <summary>
		/// Copies the single MDS row into the controls. Text fields use ToString, so a DBNull shows
		/// as an empty box. Combos select by ID, so a stored -2 selects NA only if that combo was
		/// given an NA row.
		/// </summary>
		private void PopulateUI()
		{
			// Only row 0 is read. The MDS table must hold at least one row, or this indexer
			// throws.
			DataRow r = ds.Tables["MDS"].Rows[0];
			// A DBNull value selects the blank first entry. A stored value not in the list leaves
			// the selection to SelectedValue's handling.
			if (r["T1AA"] != DBNull.Value)
			{
				cmbT1AA.SelectedValue = r["T1AA"];
			}
			else
			{
				cmbT1AA.SelectedIndex = 0;
			}
			// The number is shown as text here, and IsValid and btnSave_Click parse it back with
			// Convert.ToInt32.
			txtT1AB.Text = r["T1AB"].ToString();
			if (r["T1B"] != DBNull.Value)
			{
				cmbT1B.SelectedValue = r["T1B"];
			}
			else
			{
				cmbT1B.SelectedIndex = 0;
			}
			txtT1C.Text = r["T1C"].ToString();
			txtT1D.Text = r["T1D"].ToString();

			if (r["T2A"] != DBNull.Value)
			{
				cmbT2A.SelectedValue = r["T2A"];
			}
			else
			{
				cmbT2A.SelectedIndex = 0;
			}
			if (r["T2B"] != DBNull.Value)
			{
				cmbT2B.SelectedValue = r["T2B"];
			}
			else
			{
				cmbT2B.SelectedIndex = 0;
			}
			if (r["T2C"] != DBNull.Value)
			{
				cmbT2C.SelectedValue = r["T2C"];
			}
			else
			{
				cmbT2C.SelectedIndex = 0;
			}
			if (r["T2D"] != DBNull.Value)
			{
				cmbT2D.SelectedValue = r["T2D"];
			}
			else
			{
				cmbT2D.SelectedIndex = 0;
			}
			if (r["T2E"] != DBNull.Value)
			{
				cmbT2E.SelectedValue = r["T2E"];
			}
			else
			{
				cmbT2E.SelectedIndex = 0;
			}

			txtT3A.Text = r["T3A"].ToString();
			txtT3B.Text = r["T3B"].ToString();
			// W1 is display-only on this tab, yet btnSave_Click still writes this text back to the
			// W1 column unchanged.
			txtW1.Text = r["W1"].ToString();

			if (r["W2a"] != DBNull.Value)
			{
				// The test reads "W2a" and this line reads "W2A". DataTable column lookup by name
				// falls back to a case-insensitive match, so both reach the same column while only
				// one casing exists.
				cmbW2a.SelectedValue = r["W2A"];
			}
			else
			{
				cmbW2a.SelectedIndex = 0;
			}

			if (r["W2b"] != DBNull.Value)
			{
				cmbW2b.SelectedValue = r["W2b"];
			}
			else
			{
				cmbW2b.SelectedIndex = 0;
			}
			if (r["W3a"] != DBNull.Value)
			{
				cmbW3a.SelectedValue = r["W3a"];
			}
			else
			{
				cmbW3a.SelectedIndex = 0;
			}
			if (r["W3b"] != DBNull.Value)
			{
				cmbW3b.SelectedValue = r["W3b"];
			}
			else
			{
				cmbW3b.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Index 0 is the blank -1 row that Initialize puts first. Each combo must already be
		/// bound, because setting index 0 on an empty combo throws ArgumentOutOfRangeException.
		/// </summary>
		private void ClearUI()
		{
			// Combos selected to index 0 save as -1, not DBNull, so cleared answers are written
			// back as -1.
			cmbT1AA.SelectedIndex = 0;
			txtT1AB.Text = "";
			cmbT1B.SelectedIndex = 0;
			txtT1C.Text = "";
			txtT1D.Text = "";
			cmbT2A.SelectedIndex = 0;
			cmbT2B.SelectedIndex = 0;
			cmbT2C.SelectedIndex = 0;
			cmbT2D.SelectedIndex = 0;
			cmbT2E.SelectedIndex = 0;
			txtT3A.Text = "";
			txtT3B.Text = "";
			txtW1.Text = "";
			cmbW2a.SelectedIndex = 0;
			cmbW2b.SelectedIndex = 0;
			cmbW3a.SelectedIndex = 0;
			cmbW3b.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns true only when every check passes. On failure it shows one message box listing
		/// all problems and returns false, and btnSave_Click then writes nothing. Blank text fields
		/// pass every check.
		/// </summary>
		private bool IsValid()
		{
			bool valid = true;
			string msg = "";
			DataRow r = ds.Tables["MDS"].Rows[0];

			// T1AB Number of recreation therapy minutes
			if (txtT1AB.Text.Trim().Length > 0)
			{
				bool success = true;
				try
				{
					// Convert.ToInt32 throws FormatException for text such as "12a" and
					// OverflowException above Int32 range, and the bare catch treats both as
					// invalid. "-5" parses here and fails the range check below.
					Convert.ToInt32(txtT1AB.Text);
				}
				catch
				{
					success = false;
					valid = false;
					// Messages accumulate across all checks so that one box lists every problem. A
					// parse failure skips the range check, so each field adds at most one line.
					msg += "Invalid number of recreation therapy minutes\n";
				}
                if (success)
                {
                    // The bounds here match MaxLength 4, so values run from 0 to 9999. A leading
                    // minus passes MaxLength but fails the lower bound.
                    if (Convert.ToInt32(txtT1AB.Text) > 9999 ||
                        Convert.ToInt32(txtT1AB.Text) < 0)
                    {
                        valid = false;
                        msg += "Invalid number of recreation therapy minutes\n";
                    }
                }
			}

			// T1C Number of therapy days
			if (txtT1C.Text.Trim().Length > 0)
			{
				bool success = true;
				try
				{
					Convert.ToInt32(txtT1C.Text);
				}
				catch
				{
					success = false;
					valid = false;
					msg += "Invalid number of therapy days\n";
				}
				if (success)
				{
					// Therapy days are limited to 0–15. For example, 16 is rejected and a blank
					// entry is accepted.
					if (Convert.ToInt32(txtT1C.Text) > 15 ||
						Convert.ToInt32(txtT1C.Text) < 0)
					{
						valid = false;
						msg += "Invalid number of therapy days\n";
					}
				}
			}

			// T1D Number of therapy minutes
			if (txtT1D.Text.Trim().Length > 0)
			{
				bool success = true;
				try
				{
					Convert.ToInt32(txtT1D.Text);
				}
				catch
				{
					success = false;
					valid = false;
					msg += "Invalid therapy minutes\n";
				}
				if (success)
				{
					// Uses the same 0–9999 bound as T1AB. txtT1D also has MaxLength 4.
					if (Convert.ToInt32(txtT1D.Text) > 9999 ||
						Convert.ToInt32(txtT1D.Text) < 0)
					{
						valid = false;
						msg += "Invalid number of therapy minutes\n";
					}
				}
			}

			// If W2a is NA, W2b must be NA too. Both combos must have a selection here, or the
			// cast fails.
			if ((Int32)cmbW2a.SelectedValue == -2)
			{
				if (!((Int32)cmbW2b.SelectedValue == -2))
				{
					valid = false;
					msg += "W2b must be NA when W2a is NA\n";
				}
			}
			// W3 follows the same NA rule as W2. W2b or W3b being NA while the a-item is not is
			// still accepted.
			if ((Int32)cmbW3a.SelectedValue == -2)
			{
				if (!((Int32)cmbW3b.SelectedValue == -2))
				{
					valid = false;
					msg += "W3b must be NA when W3a is NA\n";
				}
			}

			if (!valid)
			{
				// Shown once, after all checks, so the user sees every problem together.
				MessageBox.Show(msg, "Error: MDS Section S/T/W");
			}
			return valid;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Unlocks the inputs. SetPanelSecurity runs after SetReadOnly(false), so its settings are
		/// applied to the unlocked controls and are not overwritten by them.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
			// Focus goes to the first editable field after unlocking.
			cmbT1AA.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Full S");
		}

		/// <summary>
		/// Walks a collection and, through recursion, every child collection. bFlag true means
		/// viewing and false means editing. It sets text boxes, combos, date pickers, buttons and
		/// check lists for that mode and records it in editmode.
		/// </summary>
		private void SetReadOnly(ControlCollection coll, bool bFlag)
		{
			// This also visits the buttons and group boxes on the tab itself, which is how Edit,
			// Save and Cancel change state together.
			foreach (Control obj in coll)
			{
				// txtW1 is excluded so that it keeps the ReadOnly set in the designer in both
				// modes.
				if (obj is TextBox && ((TextBox)obj).Name!="txtW1")
				{
					((TextBox)obj).ReadOnly = bFlag;
					((TextBox)obj).TabStop = !bFlag;
				}

				// The combos have no ReadOnly property, so they are disabled instead, which also
				// keeps them out of the tab order.
				if (obj is CustomComboBox)
					((CustomComboBox)obj).Enabled =  !bFlag;

				if (obj is DateTimePickerCustom)
				{
					((DateTimePickerCustom)obj).SetReadOnly(bFlag);
					// TabStop follows the mode, so read-only pickers are skipped when tabbing.
					obj.TabStop = !bFlag;
				}

				// Buttons are inverted: Save and Cancel are enabled only while editing, and Edit
				// only while read-only.
				if (obj is Button)
				{
                    if (((Button)obj).Name == "btnDashboard")
                    {
                        // It will be enabled/disabled separately
                        continue;
                    }
					if (((Button)obj).Name == "btnSave" || ((Button)obj).Name == "btnCancel")
					{
						// Enabled only while editing (bFlag false). Every other button except
						// btnDashboard, including btnEdit, gets the opposite state.
						obj.Enabled = !bFlag;
					}
					else
					{
						((Button)obj).Enabled = bFlag;
					}
				}

				// CheckBoxList here exposes EnableInside, which is set instead of Enabled, with
				// TabStop following the mode.
				if (obj is CheckBoxList)
				{
					((CheckBoxList)obj).EnableInside =  !bFlag;
					((CheckBoxList)obj).TabStop =  !bFlag;
				}

				// Recursion reaches controls nested inside the group boxes. Without it the fields
				// would keep their state.
				SetReadOnly(obj.Controls, bFlag);

				// T3A and T3B are forced back to read-only on every pass, so Edit never unlocks
				// them. They are set after the generic TextBox handling, which would otherwise
				// clear ReadOnly.
				txtT3A.ReadOnly = true;
                txtT3B.ReadOnly = true;
			}
			// editmode tells btnCancel_Click whether to ask before discarding.
			editmode = !bFlag;
		}

		/// <summary>
		/// The reload goes through Initialize, and its result is ignored. If access now hides the
		/// tab, it simply stays hidden.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Confirmation is asked only while editing. In read-only mode the reload happens
			// without a prompt.
			if (editmode)
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;

			// Cancel reloads the record from the service, which discards unsaved edits and returns
			// the tab to read-only.
			Initialize(MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// Writes the control values into the MDS row in ds, sends only the changed rows, and
		/// reloads on success. Nothing is written when IsValid fails or A3A is not a date.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (IsValid())
			{
				DataRow r = ds.Tables["MDS"].Rows[0];
				// A3A must hold a valid date before any field is written.
				DateTime a3a;
				// A DBNull A3A turns into an empty string and fails the parse. Parsing uses the
				// current culture's date formats.
				if (!DateTime.TryParse(r["A3A"].ToString(), out a3a))
				{
					MessageBox.Show("A3a must be a valid date before Section W can be saved.\n", "Error: MDS Section S/T/W");
					return;
				}

				// BeginEdit defers constraint checks and the row-changed notification until
				// EndEdit, so the many assignments below are applied as one edit.
				r.BeginEdit();
                // Combo values are int IDs, so a blank answer is stored as -1 and NA as -2, never
                // as DBNull.
                r["T1AA"] = cmbT1AA.SelectedValue;
                // Convert.ToInt32 throws on empty or non-numeric text, and the catch turns that
                // into DBNull. Non-empty text has already passed IsValid, so only blank entries
                // take this path.
                try { r["T1AB"] = Convert.ToInt32(txtT1AB.Text); }
                catch { r["T1AB"] = DBNull.Value; }
                r["T1B"] = cmbT1B.SelectedValue;
				try { r["T1C"] = Convert.ToInt32(txtT1C.Text); }
				catch{ r["T1C"] = DBNull.Value;	}
				try { r["T1D"] = Convert.ToInt32(txtT1D.Text); }
				catch{ r["T1D"] = DBNull.Value;	}
				r["T2A"] = cmbT2A.SelectedValue;
				r["T2B"] = cmbT2B.SelectedValue;
				r["T2C"] = cmbT2C.SelectedValue;
				r["T2D"] = cmbT2D.SelectedValue;
				r["T2E"] = cmbT2E.SelectedValue;
                // The text of the read-only W1 box is written back as it was loaded. An empty box
                // stores an empty string.
                r["W1"] = txtW1.Text;
                // W2 is stored only when A3A falls in October through June, else both W2 columns
                // are written as -1. For example, an A3A in August saves W2A = -1 and W2B = -1
                // whatever the combos show; an A3A in November saves the selections.
                if (a3a.Month >= 10 || a3a.Month <= 6)
                {
                    // Only the months 7 to 9 fall outside this test. For example, A3A in June
                    // saves the W2 selections, and A3A in July saves -1 for both columns.
                    r["W2A"] = cmbW2a.SelectedValue;
                    // A W2a of 1 stores W2B as -1 regardless of what W2b shows, so a stale reason
                    // is not kept.
                    if ((Int32)cmbW2a.SelectedValue == 1)
                    {
                        r["W2B"] = -1;
                    }
                    else
                    {
                        r["W2B"] = cmbW2b.SelectedValue;
                    }
                }
                else 
                {
                    r["W2A"] = -1;
                    r["W2B"] = -1;
                }
				// W3 is saved in every month, unlike W2, which depends on A3A.
				r["W3A"] = cmbW3a.SelectedValue;
				// Same rule as W2: a W3a of 1 stores W3B as -1.
				if ((Int32)cmbW3a.SelectedValue == 1)
				{
					r["W3B"] = -1;
				}
				else
				{
					r["W3B"] = cmbW3b.SelectedValue;
				}
				// Ends the edit started by BeginEdit, applying the assignments above to the row
				// together.
				r.EndEdit();

				// Only modified rows are sent. If nothing changed, no call is made and the tab is
				// neither reloaded nor marked visited.
				if (ds.HasChanges())
				{
					// GetChanges sends a copy holding only the modified rows. ds keeps its own
					// pending changes until Initialize replaces it.
					int ret = wsMDS.SetMDSSectionS(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

					// A result of 0 means success. The tab then reloads from the service, which
					// also puts the controls back into read-only.
					if (ret == 0)
					{
						Initialize(MDSID);
						// Runs only after a successful save and reload.
						TabVisited();
					}
					else
					{
						// ds is not reloaded here, so the row keeps the edits and stays changed,
						// and a later Save sends them again.
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section S/T");
					}
				}
			}
		}

        private void btnDashboard_Click(object sender, EventArgs e)
        {
            // The list is rebuilt on each click from the current group visibility, not kept from
            // Initialize.
            List<int> dashTypes = new List<int>();
            if (grpT.Visible) dashTypes.Add(22);
            if (grpW.Visible) dashTypes.Add(25);
            // The same section-to-type mapping is used as in Initialize, so the dashboard shown
            // matches the one that was checked.
            MDSDashboardHelper.ShowMDSDashboard(dashTypes, pnlParentForm.AssessmentReferenceDate);
        }

		/// <summary>
		/// Attached to the Enter event of every answer control in InitializeComponent except txtW1,
		/// which has no Enter handler.
		/// </summary>
		private void OnMDSFieldFocus(object sender, EventArgs e)
		{
			// Entering any answer field shows its previous answer.
			ShowPreviousAnswer(sender);
		}
		#endregion
	}
}
