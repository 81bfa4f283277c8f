/*
 * A tab page control for entering and viewing two assessment sections: H (continence) and I
 * (diseases, infections and diagnosis codes). Initialize fetches a DataSet with
 * wsMDS.GetMDSSectionH. On the first call only, it builds the combo option tables and checkbox
 * items. It then clears and refills every control from the single MDS row and locks the page. Edit
 * unlocks the controls through the recursive SetReadOnly. Save validates the diagnosis codes on
 * the server, packs each checkbox list into a value bit mask and an NA bit mask, sends only
 * changed rows with SetMDSSectionH, and calls Initialize again to reload. Each Code button opens a
 * modal search whose SetDiagnosis event fills the code row remembered in strButtonName.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Client.Census;
using Velreto.Server;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Initialize, Cancel and Edit all cast Parent to TabPage to reset its scroll position, so this
	/// control must sit directly on a TabPage.
	/// </summary>
	public class PanelTabH : MDSTabBase, iMDSTab
	{
		/// <summary>
		/// Read from the cache on every Initialize; it supplies the key passed with each server
		/// call, the access check and the panel security rules.
		/// </summary>
		private SecurityContext secCtx;
		/// <summary>
		/// Used here only for the episode id in the access check.
		/// </summary>
		private ClientContext cltCtx;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.GroupBox grpH;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox grpI;
		private System.Windows.Forms.GroupBox groupBox6;
		private Velreto.Client.Common.VelretoButton btnCodeE;
		private Velreto.Client.Common.VelretoButton btnCodeD;
		private Velreto.Client.Common.VelretoButton btnCodeC;
		private Velreto.Client.Common.VelretoButton btnCodeB;
		private Velreto.Client.Common.VelretoButton btnCodeA;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Holds the MDS table (only row 0 is read and written), the MDSNA settings and
		/// FacilityAttribute. Each Initialize replaces it with a new copy from the server, which is
		/// how Cancel discards edits.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// The Count of cblH2 is zero only before the first Initialize, and Initialize uses that as
		/// the signal to build all option lists.
		/// </summary>
		private Velreto.Client.Common.CheckBoxList cblH2;
		private Velreto.Client.Common.CustomComboBox cmbH1B;
		private Velreto.Client.Common.CustomComboBox cmbH1A;
		private Velreto.Client.Common.CheckBoxList cblH3;
		private Velreto.Client.Common.CustomComboBox cmbH4;
		/// <summary>
		/// Boxes ending in C hold a code of at most 10 characters and boxes ending in D hold its
		/// description. Each pair shares an AccessibleName: txtI3EC and txtI3ED are both "I3E".
		/// </summary>
		private System.Windows.Forms.TextBox txtI3EC;
		private System.Windows.Forms.TextBox txtI3DC;
		private System.Windows.Forms.TextBox txtI3CC;
		private System.Windows.Forms.TextBox txtI3BC;
		private System.Windows.Forms.TextBox txtI3AC;
		private System.Windows.Forms.TextBox txtI3ED;
		private System.Windows.Forms.TextBox txtI3DD;
		private System.Windows.Forms.TextBox txtI3CD;
		private System.Windows.Forms.TextBox txtI3BD;
		private System.Windows.Forms.TextBox txtI3AD;
		private Velreto.Client.Common.CheckBoxList cblI2;
		private Velreto.Client.Common.CheckBoxList cblI1;
		private Velreto.Client.Common.VelretoButton btnDashboard;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Non-empty only while the diagnosis search dialog opened by btnCode_Click is showing.
		/// </summary>
		private string strButtonName = "";
		/// <summary>
		/// Returned by VisitedName and never reassigned.
		/// </summary>
		private string visitedname = "VisitedH";

		public PanelTabH()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Builds a new two-element array {"H", "I"} on every read, naming both sections this
		/// single tab covers.
		/// </summary>
		public string[] MDSSections
		{
			get
			{
				string[] strSec = new string[2];
				strSec[0]="H";
				strSec[1]="I";
				
				return strSec;
			}
		}

		/// <summary>
		/// Always "VisitedH", the value set in the field initializer.
		/// </summary>
		public string VisitedName
		{
			get
			{return visitedname;}
		}
		#endregion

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

		#region Windows Form Designer generated code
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
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cmbH4 = new Velreto.Client.Common.CustomComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.grpH = new System.Windows.Forms.GroupBox();
			this.grpI = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btnCodeE = new Velreto.Client.Common.VelretoButton();
			this.btnCodeD = new Velreto.Client.Common.VelretoButton();
			this.btnCodeC = new Velreto.Client.Common.VelretoButton();
			this.btnCodeB = new Velreto.Client.Common.VelretoButton();
			this.btnCodeA = new Velreto.Client.Common.VelretoButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtI3EC = new System.Windows.Forms.TextBox();
			this.txtI3DC = new System.Windows.Forms.TextBox();
			this.txtI3CC = new System.Windows.Forms.TextBox();
			this.txtI3BC = new System.Windows.Forms.TextBox();
			this.txtI3AC = new System.Windows.Forms.TextBox();
			this.txtI3ED = new System.Windows.Forms.TextBox();
			this.txtI3DD = new System.Windows.Forms.TextBox();
			this.txtI3CD = new System.Windows.Forms.TextBox();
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
			this.groupBox7.SuspendLayout();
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
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(8, 320);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(368, 152);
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
			this.cblH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblH2.HasChanged = false;
			this.cblH2.LabelSize = 3;
			this.cblH2.ListType = Velreto.Client.Common.CheckBoxListType.SingleSelect;
			this.cblH2.Location = new System.Drawing.Point(8, 16);
			this.cblH2.Name = "cblH2";
			this.cblH2.Size = new System.Drawing.Size(352, 128);
			this.cblH2.TabIndex = 0;
			this.cblH2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbH1B
			// 
			this.cmbH1B.AccessibleName = "H1B";
			this.cmbH1B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbH1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbH1B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbH1B.ItemHeight = 16;
			this.cmbH1B.Location = new System.Drawing.Point(322, 240);
			this.cmbH1B.Name = "cmbH1B";
			this.cmbH1B.Size = new System.Drawing.Size(40, 22);
			this.cmbH1B.TabIndex = 8;
			this.cmbH1B.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(5, 240);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(310, 53);
			this.label15.TabIndex = 7;
			this.label15.Text = "b. Bladder Continence - Control of urinary bladder function (if dribbles, volume i" +
				"nsufficient to soak through underpants), with appliance (e.g. foley) of continen" +
				"ce programs, if employed";
			// 
			// cmbH1A
			// 
			this.cmbH1A.AccessibleName = "H1A";
			this.cmbH1A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbH1A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbH1A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbH1A.ItemHeight = 16;
			this.cmbH1A.Location = new System.Drawing.Point(322, 200);
			this.cmbH1A.Name = "cmbH1A";
			this.cmbH1A.Size = new System.Drawing.Size(40, 22);
			this.cmbH1A.TabIndex = 6;
			this.cmbH1A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(5, 200);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(309, 28);
			this.label18.TabIndex = 5;
			this.label18.Text = "a. Bowel Continence - Control of bowel movement, with appliance or bowel continenc" +
				"e programs, if employed";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(6, 52);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(345, 28);
			this.label19.TabIndex = 1;
			this.label19.Text = "1. Usually Continent - BLADDER, incontinent episodes once a week or less; BOWEL, " +
				"less than weekly";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(368, 304);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1. Continence Self-Control Categories";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(6, 159);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(355, 30);
			this.label9.TabIndex = 4;
			this.label9.Text = "4. Incontinent - Had inadequate control BLADDER, multiple daily episodes; BOWEL, " +
				"all (or almost all) of the time";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(6, 113);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(353, 44);
			this.label7.TabIndex = 3;
			this.label7.Text = "3. Frequently Incontinent - BLADDER, tended to be incontinent daily, but some con" +
				"trol present (e.g. on day shift); BOWEL, 2-3 times a week";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(8, 472);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(368, 240);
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
			this.cblH3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblH3.HasChanged = false;
			this.cblH3.LabelSize = 3;
			this.cblH3.ListType = Velreto.Client.Common.CheckBoxListType.SingleSelect;
			this.cblH3.Location = new System.Drawing.Point(8, 24);
			this.cblH3.Name = "cblH3";
			this.cblH3.Size = new System.Drawing.Size(352, 208);
			this.cblH3.TabIndex = 0;
			this.cblH3.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.cmbH4);
			this.groupBox7.Controls.Add(this.label49);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox7.Location = new System.Drawing.Point(8, 712);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(368, 64);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "4. Change in Urinary Continence";
			// 
			// cmbH4
			// 
			this.cmbH4.AccessibleName = "H4";
			this.cmbH4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbH4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbH4.ItemHeight = 16;
			this.cmbH4.Location = new System.Drawing.Point(232, 16);
			this.cmbH4.Name = "cmbH4";
			this.cmbH4.Size = new System.Drawing.Size(128, 22);
			this.cmbH4.TabIndex = 1;
			this.cmbH4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label49
			// 
			this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label49.Location = new System.Drawing.Point(8, 16);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(224, 40);
			this.label49.TabIndex = 0;
			this.label49.Text = "Resident\'s urinary continence has changed as compared to status of 90 days ago (o" +
				"r since last assessment if less than 90 days)";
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
			this.btnCancel.Location = new System.Drawing.Point(672, 1825);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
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
			this.btnSave.Location = new System.Drawing.Point(586, 1825);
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
			this.grpH.Controls.Add(this.groupBox7);
			this.grpH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpH.Location = new System.Drawing.Point(8, 40);
			this.grpH.Name = "grpH";
			this.grpH.Size = new System.Drawing.Size(384, 1784);
			this.grpH.TabIndex = 1;
			this.grpH.TabStop = false;
			this.grpH.Text = "Section H";
			// 
			// grpI
			// 
			this.grpI.Controls.Add(this.groupBox6);
			this.grpI.Controls.Add(this.groupBox5);
			this.grpI.Controls.Add(this.groupBox3);
			this.grpI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpI.Location = new System.Drawing.Point(392, 40);
			this.grpI.Name = "grpI";
			this.grpI.Size = new System.Drawing.Size(360, 1784);
			this.grpI.TabIndex = 2;
			this.grpI.TabStop = false;
			this.grpI.Text = "Section I";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.btnCodeE);
			this.groupBox6.Controls.Add(this.btnCodeD);
			this.groupBox6.Controls.Add(this.btnCodeC);
			this.groupBox6.Controls.Add(this.btnCodeB);
			this.groupBox6.Controls.Add(this.btnCodeA);
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Controls.Add(this.label6);
			this.groupBox6.Controls.Add(this.label5);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.txtI3EC);
			this.groupBox6.Controls.Add(this.txtI3DC);
			this.groupBox6.Controls.Add(this.txtI3CC);
			this.groupBox6.Controls.Add(this.txtI3BC);
			this.groupBox6.Controls.Add(this.txtI3AC);
			this.groupBox6.Controls.Add(this.txtI3ED);
			this.groupBox6.Controls.Add(this.txtI3DD);
			this.groupBox6.Controls.Add(this.txtI3CD);
			this.groupBox6.Controls.Add(this.txtI3BD);
			this.groupBox6.Controls.Add(this.txtI3AD);
			this.groupBox6.Controls.Add(this.label2);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(8, 1591);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(344, 176);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "3. Other Current or More Detailed Diagnosis and ICD-9 Codes";
			// 
			// btnCodeE
			// 
			this.btnCodeE.AccessibleName = "I3E";
			this.btnCodeE.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCodeE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCodeE.Icon = "";
			this.btnCodeE.Location = new System.Drawing.Point(286, 134);
			this.btnCodeE.Name = "btnCodeE";
			this.btnCodeE.Size = new System.Drawing.Size(50, 23);
			this.btnCodeE.TabIndex = 21;
			this.btnCodeE.Text = "Code";
			this.btnCodeE.UseVisualStyleBackColor = false;
			this.btnCodeE.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCodeD
			// 
			this.btnCodeD.AccessibleName = "I3D";
			this.btnCodeD.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCodeD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCodeD.Icon = "";
			this.btnCodeD.Location = new System.Drawing.Point(286, 110);
			this.btnCodeD.Name = "btnCodeD";
			this.btnCodeD.Size = new System.Drawing.Size(50, 23);
			this.btnCodeD.TabIndex = 17;
			this.btnCodeD.Text = "Code";
			this.btnCodeD.UseVisualStyleBackColor = false;
			this.btnCodeD.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCodeC
			// 
			this.btnCodeC.AccessibleName = "I3C";
			this.btnCodeC.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCodeC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCodeC.Icon = "";
			this.btnCodeC.Location = new System.Drawing.Point(286, 86);
			this.btnCodeC.Name = "btnCodeC";
			this.btnCodeC.Size = new System.Drawing.Size(50, 23);
			this.btnCodeC.TabIndex = 13;
			this.btnCodeC.Text = "Code";
			this.btnCodeC.UseVisualStyleBackColor = false;
			this.btnCodeC.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCodeB
			// 
			this.btnCodeB.AccessibleName = "I3B";
			this.btnCodeB.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCodeB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnCodeA.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCodeA.Icon = "";
			this.btnCodeA.Location = new System.Drawing.Point(286, 38);
			this.btnCodeA.Name = "btnCodeA";
			this.btnCodeA.Size = new System.Drawing.Size(50, 23);
			this.btnCodeA.TabIndex = 5;
			this.btnCodeA.Text = "Code";
			this.btnCodeA.UseVisualStyleBackColor = false;
			this.btnCodeA.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 23);
			this.label1.TabIndex = 18;
			this.label1.Text = "e.";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 112);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 23);
			this.label6.TabIndex = 14;
			this.label6.Text = "d.";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 23);
			this.label5.TabIndex = 10;
			this.label5.Text = "c.";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "b.";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "a.";
			// 
			// txtI3EC
			// 
			this.txtI3EC.AccessibleName = "I3E";
			this.txtI3EC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3EC.Location = new System.Drawing.Point(200, 136);
			this.txtI3EC.MaxLength = 10;
			this.txtI3EC.Name = "txtI3EC";
			this.txtI3EC.Size = new System.Drawing.Size(80, 20);
			this.txtI3EC.TabIndex = 20;
			this.txtI3EC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3DC
			// 
			this.txtI3DC.AccessibleName = "I3D";
			this.txtI3DC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3DC.Location = new System.Drawing.Point(200, 112);
			this.txtI3DC.MaxLength = 10;
			this.txtI3DC.Name = "txtI3DC";
			this.txtI3DC.Size = new System.Drawing.Size(80, 20);
			this.txtI3DC.TabIndex = 16;
			this.txtI3DC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3CC
			// 
			this.txtI3CC.AccessibleName = "I3C";
			this.txtI3CC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3CC.Location = new System.Drawing.Point(200, 88);
			this.txtI3CC.MaxLength = 10;
			this.txtI3CC.Name = "txtI3CC";
			this.txtI3CC.Size = new System.Drawing.Size(80, 20);
			this.txtI3CC.TabIndex = 12;
			this.txtI3CC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3BC
			// 
			this.txtI3BC.AccessibleName = "I3B";
			this.txtI3BC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtI3AC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3AC.Location = new System.Drawing.Point(200, 40);
			this.txtI3AC.MaxLength = 10;
			this.txtI3AC.Name = "txtI3AC";
			this.txtI3AC.Size = new System.Drawing.Size(80, 20);
			this.txtI3AC.TabIndex = 4;
			this.txtI3AC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3ED
			// 
			this.txtI3ED.AccessibleName = "I3E";
			this.txtI3ED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3ED.Location = new System.Drawing.Point(24, 136);
			this.txtI3ED.Name = "txtI3ED";
			this.txtI3ED.Size = new System.Drawing.Size(168, 20);
			this.txtI3ED.TabIndex = 19;
			this.txtI3ED.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3DD
			// 
			this.txtI3DD.AccessibleName = "I3D";
			this.txtI3DD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3DD.Location = new System.Drawing.Point(24, 112);
			this.txtI3DD.Name = "txtI3DD";
			this.txtI3DD.Size = new System.Drawing.Size(168, 20);
			this.txtI3DD.TabIndex = 15;
			this.txtI3DD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3CD
			// 
			this.txtI3CD.AccessibleName = "I3C";
			this.txtI3CD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3CD.Location = new System.Drawing.Point(24, 88);
			this.txtI3CD.Name = "txtI3CD";
			this.txtI3CD.Size = new System.Drawing.Size(168, 20);
			this.txtI3CD.TabIndex = 11;
			this.txtI3CD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3BD
			// 
			this.txtI3BD.AccessibleName = "I3B";
			this.txtI3BD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3BD.Location = new System.Drawing.Point(24, 64);
			this.txtI3BD.Name = "txtI3BD";
			this.txtI3BD.Size = new System.Drawing.Size(168, 20);
			this.txtI3BD.TabIndex = 7;
			this.txtI3BD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtI3AD
			// 
			this.txtI3AD.AccessibleName = "I3A";
			this.txtI3AD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtI3AD.Location = new System.Drawing.Point(24, 40);
			this.txtI3AD.Name = "txtI3AD";
			this.txtI3AD.Size = new System.Drawing.Size(168, 20);
			this.txtI3AD.TabIndex = 3;
			this.txtI3AD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(200, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Code";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(24, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.TabIndex = 0;
			this.label10.Text = "Description";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cblI2);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(8, 1255);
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
			this.cblI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblI2.HasChanged = false;
			this.cblI2.LabelSize = 3;
			this.cblI2.ListType = Velreto.Client.Common.CheckBoxListType.SingleSelect;
			this.cblI2.Location = new System.Drawing.Point(8, 16);
			this.cblI2.Name = "cblI2";
			this.cblI2.Size = new System.Drawing.Size(328, 312);
			this.cblI2.TabIndex = 0;
			this.cblI2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cblI1);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(8, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 1240);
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
			this.cblI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblI1.HasChanged = false;
			this.cblI1.LabelSize = 3;
			this.cblI1.ListType = Velreto.Client.Common.CheckBoxListType.SingleSelect;
			this.cblI1.Location = new System.Drawing.Point(8, 16);
			this.cblI1.Name = "cblI1";
			this.cblI1.Size = new System.Drawing.Size(328, 1216);
			this.cblI1.TabIndex = 0;
			this.cblI1.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
			// PanelTabH
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpI);
			this.Controls.Add(this.grpH);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelTabH";
			this.Size = new System.Drawing.Size(760, 1865);
			this.groupBox4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.grpH.ResumeLayout(false);
			this.grpI.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Serves as both first load and reload: Cancel and a successful Save call it again, which
		/// refetches ds and repopulates every control from it.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);
			// Both cache entries must exist before this runs; a null secCtx would throw at the
			// CheckAccess call below.
			secCtx = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			cltCtx = (ClientContext)Cache.GetCacheObject("ClientContext");

			// Access levels above 2 hide the whole page, and Initialize returns false so the
			// caller can skip it.
			if(secCtx.CheckAccess("MDS Full H", "", cltCtx.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}

			// Restores visibility in case an earlier call with a higher access level hid the page.
			Visible=true;

			// When EnableCareChart is not 1, the dashboard button keeps its designer state, which
			// is hidden.
			if (secCtx.EnableCareChart == 1)
			{
				btnDashboard.Visible = true;
				var apps = new System.Collections.Generic.List<int>();
				// Dashboard app ids 10 and 11 are requested only for the sections that are
				// visible.
				if (grpH.Visible) apps.Add(10);
				if (grpI.Visible) apps.Add(11);
				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(apps);
			}

			// Replacing ds here also drops any unsaved edits held in the previous DataSet.
			ds = wsMDS.GetMDSSectionH(MDSID , secCtx.GenerateKey());

			DataTable tbl;
			DataRow rw;

			// The key on xMDSNAID lets Rows.Find look up NA settings by id; Find needs a primary
			// key to be set.
			ds.Tables["MDSNA"].PrimaryKey = new DataColumn[] {ds.Tables["MDSNA"].Columns["xMDSNAID"]};

			// The option tables and list items are built only on the first call; later calls
			// (after Cancel or Save) reuse them and only clear and repopulate values.
			if(cblH2.Count == 0)
			{
				// The -1 row with a blank description is index 0, which ClearUI selects for "no
				// answer". Values 0 to 4 match the five continence category labels in groupBox1.
				tbl = new DataTable("xH1");
				tbl.Columns.Add("xH1ID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[] {-1, ""});
				tbl.Rows.Add(new object[] {0, "0"});
				tbl.Rows.Add(new object[] {1, "1"});
				tbl.Rows.Add(new object[] {2, "2"});
				tbl.Rows.Add(new object[] {3, "3"});
				tbl.Rows.Add(new object[] {4, "4"});
				// Find works here only because the primary key on xMDSNAID was set above.
				rw = ds.Tables["MDSNA"].Rows.Find(43);
				// NA (-2) is offered only when NA row 43 exists and is enabled.
				if(rw != null && (int)rw["Enable"] == 1) tbl.Rows.Add(new object[] {-2, "NA"});
				cmbH1A.ValueMember="xH1ID";
				cmbH1A.DisplayMember="Description";
				cmbH1A.DataSource=tbl;
				cmbH1B.ValueMember="xH1ID";
				cmbH1B.DisplayMember="Description";
				// cmbH1B shares tbl with cmbH1A; a separate BindingContext gives it its own
				// currency manager, so selecting in one combo does not move the other.
				cmbH1B.BindingContext = new BindingContext();
				cmbH1B.DataSource=tbl;

				// Follows the same convention as xH1: -1 is the blank index 0, and NA appears only
				// when NA row 46 exists and is enabled.
				tbl = new DataTable("xH4");
				tbl.Columns.Add("xH4ID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[] {-1, ""});
				tbl.Rows.Add(new object[] {0, "0. No change"});
				tbl.Rows.Add(new object[] {1, "1. Improved"});
				tbl.Rows.Add(new object[] {2, "2. Deteriorated"});
				rw = ds.Tables["MDSNA"].Rows.Find(46);
				if(rw != null && (int)rw["Enable"] == 1) tbl.Rows.Add(new object[] {-2, "NA"});
				cmbH4.ValueMember="xH4ID";
				cmbH4.DisplayMember="Description";
				cmbH4.DataSource=tbl;

				rw = ds.Tables["MDSNA"].Rows.Find(44);
				// When NA row 44 is present but disabled, the list falls back to the StandardOld
				// type; a missing row keeps the designer type.
				if(rw != null && (int)rw["Enable"]==0)
				{cblH2.ListType=CheckBoxListType.StandardOld;}
				// The value 2 overrides the designer's 3 for this list. cblI1 keeps 3 and is the
				// only list whose labels reach three characters, such as "aa.".
				cblH2.LabelSize = 2;
				// Keys "0" to "4" are the bit positions read from and written to H2 and H2N. For
				// example, checking Diarrhea (key "2") sets bit 2.
				cblH2.AddItem("Bowel elimination pattern regular - at least one movement every three days",false, false, "0", "a.");
				cblH2.AddItem("Constipation",false, false, "1", "b.");
				cblH2.AddItem("Diarrhea",false, false, "2", "c.");
				cblH2.AddItem("Fecal impaction",false, false, "3", "d.");
				cblH2.AddItem("NONE OF THE ABOVE",false, false, "4", "e.");
		
				rw = ds.Tables["MDSNA"].Rows.Find(45);
				if(rw != null && (int)rw["Enable"]==0)
				{cblH3.ListType=CheckBoxListType.StandardOld;}
				cblH3.LabelSize = 2;
				// Keys "0" to "9" map to bits 0 to 9 of H3 and H3N.
				cblH3.AddItem("Any scheduled toileting plan",false, false, "0", "a.");
				cblH3.AddItem("Bladder retaining program",false, false, "1", "b.");
				cblH3.AddItem("External (condom) catheter",false, false, "2", "c.");
				cblH3.AddItem("Indwelling catheter",false, false, "3", "d.");
				cblH3.AddItem("Intermittent catheter",false, false, "4", "e.");
				cblH3.AddItem("Did not use toilet room/commode/urinal",false, false, "5", "f.");
				cblH3.AddItem("Pads/briefs used", false, false, "6", "g.");
				cblH3.AddItem("Enemas/irrigation", false, false, "7", "h.");
				cblH3.AddItem("Ostomy present", false, false, "8", "i.");
				cblH3.AddItem("NONE OF THE ABOVE", false, false, "9", "j.");

				rw = ds.Tables["MDSNA"].Rows.Find(47);
				if(rw != null && (int)rw["Enable"]==0)
				{cblI1.ListType=CheckBoxListType.StandardOld;}
				cblI1.LabelSize = 3;
				// Entries with true as the second argument and no key are headings or blank
				// spacers; only keyed entries map to stored bits.
				cblI1.AddItem("ENDOCRINE/METABOLIC/NUTRITIONAL", true, false);
				// Keys run without gaps from "0" to "43" across all the headings. That gives 44
				// keyed items, more than the 31 bits read per column, so Save and PopulateUI split
				// them between I1A (keys 0 to 30, Diabetes through Depression) and I1B (key 31
				// Manic depression onward).
				cblI1.AddItem("Diabetes mellitus", false, false, "0", "a.");
				cblI1.AddItem("Hyperthyroidism", false, false, "1", "b.");
				cblI1.AddItem("Hypothyroidism", false, false, "2", "c.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("HEART/CIRCULATION", true, false);
				cblI1.AddItem("Arteriosclerotic heart disease (ASHD)", false, false, "3", "d.");
				cblI1.AddItem("Cardiac dysrhythmias", false, false, "4", "e.");
				cblI1.AddItem("Congestive heart failure", false, false, "5", "f.");
				cblI1.AddItem("Deep vein thrombosis", false, false, "6", "g.");
				cblI1.AddItem("Hypertension", false, false, "7", "h.");
				cblI1.AddItem("Hypotension", false, false, "8", "i.");
				cblI1.AddItem("Peripheral vascular disease", false, false, "9", "j.");
				cblI1.AddItem("Other cardiovascular disease", false, false, "10", "k.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("MUSCULOSKELETAL", true, false);
				cblI1.AddItem("Arthritis", false, false, "11", "l.");
				cblI1.AddItem("Hip fracture", false, false, "12", "m.");
				cblI1.AddItem("Missing limb (e.g. amputation)", false, false, "13", "n.");
				cblI1.AddItem("Osteoporosis", false, false, "14", "o.");
				cblI1.AddItem("Pathological bone fracture", false, false, "15", "p.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("NEUROLOGICAL", true, false);
				cblI1.AddItem(@"Alzheimer's disease", false, false, "16", "q.");
				cblI1.AddItem("Aphasia", false, false, "17", "r.");
				cblI1.AddItem("Cerebral palsy", false, false, "18", "s.");
				cblI1.AddItem("Cerebrovascular accident (stroke)", false, false, "19", "t.");
				cblI1.AddItem("Dementia other than Alzheimer's disease", false, false, "20", "u.");
				cblI1.AddItem("Hemiplegia/Hemiparesis", false, false, "21", "v.");
				cblI1.AddItem("Multiple sclerosis", false, false, "22", "w.");
				cblI1.AddItem("Paraplegia", false, false, "23", "x.");
				cblI1.AddItem(@"Parkinson's disease", false, false, "24", "y.");
				cblI1.AddItem("Quadriplegia", false, false, "25", "z.");
				cblI1.AddItem("Seizure disorder", false, false, "26", "aa.");
				cblI1.AddItem("Transient ischemic attack (TIA)", false, false, "27", "bb.");
				cblI1.AddItem("Traumatic brain injury", false, false, "28", "cc.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("PSYCHIATRIC/MOOD", true, false);
				cblI1.AddItem("Anxiety disorder", false, false, "29", "dd.");
				cblI1.AddItem("Depression", false, false, "30", "ee.");
				cblI1.AddItem("Manic depression (bipolar disease)", false, false, "31", "ff.");
				cblI1.AddItem("Schizophrenia", false, false, "32", "gg.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("PULMONARY", true, false);
				cblI1.AddItem("Asthma", false, false, "33", "hh.");
				cblI1.AddItem("Emphysema/COPD", false, false, "34", "ii.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("SENSORY", true, false);
				cblI1.AddItem("Cataracts", false, false, "35", "jj.");
				cblI1.AddItem("Diabetic retinopathy", false, false, "36", "kk.");
				cblI1.AddItem("Glaucoma", false, false, "37", "ll.");
				cblI1.AddItem("Macular degeneration", false, false, "38", "mm.");
					
				cblI1.AddItem(" ", true, false);
					
				cblI1.AddItem("OTHER", true, false);
				cblI1.AddItem("Allergies", false, false, "39", "nn.");
				cblI1.AddItem("Anemia", false, false, "40", "oo.");
				cblI1.AddItem("Cancer", false, false, "41", "pp.");
				cblI1.AddItem("Renal failure", false, false, "42", "qq.");
					
				cblI1.AddItem(" ", true, false);
					
				// Key 43 is stored in I1B as bit 43 - 31 = 12.
				cblI1.AddItem("NONE OF THE ABOVE", false, false, "43", "rr.");

				rw = ds.Tables["MDSNA"].Rows.Find(48);
				if(rw != null && (int)rw["Enable"]==0)
				{cblI2.ListType=CheckBoxListType.StandardOld;}
				cblI2.LabelSize = 2;
				// Keys "0" to "12" map to bits 0 to 12 of I2 and I2N.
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
				cblI2.AddItem("NONE OF THE ABOVE", false, false, "12", "m.");
			}

			// ClearUI must come before PopulateUI. PopulateUI only sets marks and leaves a list
			// untouched when its columns are null, so without the clear a reload would keep marks
			// from the previous data.
			ClearUI();
			PopulateUI();

			// The page always opens read-only; editing starts only through the Edit button.
			SetReadOnly(Controls, true);
			// Resets each list's scroll so a reload starts at the top.
			cblH2.AutoScrollPosition=new Point(0,0);
			cblH3.AutoScrollPosition=new Point(0,0);
			cblI1.AutoScrollPosition=new Point(0,0);
			cblI2.AutoScrollPosition=new Point(0,0);
			((TabPage)Parent).AutoScrollPosition=new Point(0,0);


			// Edit stays disabled once the assessment has a submission date, when AT2 is 2, or
			// when it has submission status 3 and the facility has MDS locking turned on.
			if(ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value) btnEdit.Enabled=false;

			// These checks can only disable Edit. SetReadOnly(Controls, true) above has just set
			// every ordinary button, Edit included, to enabled, so each reload starts from enabled
			// before these rules apply.
			if(ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"]==2) btnEdit.Enabled=false;

			if(ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"]==3
				&& (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"]==1) btnEdit.Enabled=false;

			// Panel security runs last so its settings override the enabling done above.
			secCtx.SetPanelSecurity(Controls, "MDS Full H");

			// True tells the caller the page is accessible and loaded.
			return true;
		}

		/// <summary>
		/// Index 0 in each combo is the -1 blank row. This needs the option tables bound first, so
		/// it runs after the build block in Initialize.
		/// </summary>
		private void ClearUI()
		{
			cmbH1A.SelectedIndex = 0;
			cmbH1B.SelectedIndex = 0;
			cblH2.ClearChecked();
			cblH3.ClearChecked();
			cmbH4.SelectedIndex = 0;
			cblI1.ClearChecked();
			cblI2.ClearChecked();
			txtI3AD.Text="";
			txtI3AC.Text="";
			txtI3BD.Text="";
			txtI3BC.Text="";
			txtI3CD.Text="";
			txtI3CC.Text="";
			txtI3DD.Text="";
			txtI3DC.Text="";
			txtI3ED.Text="";
			txtI3EC.Text="";
		}
		
		/// <summary>
		/// Fills controls from MDS row 0 only and never clears anything itself, so it relies on
		/// ClearUI having run first.
		/// </summary>
		private void PopulateUI()
		{
			DataRow rw = ds.Tables["MDS"].Rows[0];

			if(rw["H1A"] != System.DBNull.Value)
			{
				// SelectedValue matches against xH1ID, so a stored -2 selects the NA row only if
				// that row was added when the table was built.
				cmbH1A.SelectedValue = rw["H1A"];
			}
			else
			{
				cmbH1A.SelectedIndex = 0;
			}

			if(rw["H1B"] != System.DBNull.Value)
			{
				cmbH1B.SelectedValue = rw["H1B"];
			}
			else
			{
				cmbH1B.SelectedIndex = 0;
			}

			// Each list is stored as two bit masks: the value column marks checked items and the N
			// column marks NA items. Both must be non-null or the list stays cleared. Only bits 0
			// to 30 are read.
			if(rw["H2"] != System.DBNull.Value && rw["H2N"] != System.DBNull.Value)
			{
				for(int i=0; i<31; i++)
				{
					// The NA mask wins: an item flagged NA is not also checked even if its value
					// bit is set.
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["H2N"]), i)) cblH2.SetNA(i.ToString(), true);
					else if(BinaryFormat.IsSetB(Convert.ToInt32(rw["H2"]), i)) cblH2.SetChecked(i.ToString(), true);
				}
			}

			if(rw["H3"] != System.DBNull.Value && rw["H3N"] != System.DBNull.Value)
			{
				for(int i=0; i<31; i++)
				{
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["H3N"]), i)) cblH3.SetNA(i.ToString(), true);
					else if(BinaryFormat.IsSetB(Convert.ToInt32(rw["H3"]), i)) cblH3.SetChecked(i.ToString(), true);
				}
			}

			// A null H4 selects the blank -1 row.
			if(rw["H4"] != System.DBNull.Value)
			{
				cmbH4.SelectedValue = rw["H4"];
			}
			else
			{
				cmbH4.SelectedIndex = 0;
			}

			// I1A holds keys 0 to 30. A value with bits 0 and 7 set checks Diabetes mellitus and
			// Hypertension.
			if(rw["I1A"] != System.DBNull.Value && rw["I1AN"] != System.DBNull.Value)
			{
				for(int i=0; i<31; i++)
				{
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I1AN"]), i)) cblI1.SetNA(i.ToString(), true);
					else if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I1A"]), i)) cblI1.SetChecked(i.ToString(), true);
				}
			}

			// I1B holds disease items from index 31 up; bit i of I1B and I1BN maps to list item
			// i+31, so "43" (NONE OF THE ABOVE) is bit 12.
			if(rw["I1B"] != System.DBNull.Value && rw["I1BN"] != System.DBNull.Value)
			{
				for(int i=0; i<31; i++)
				{
					// Unlike the other lists, this loop has no else: an item whose NA bit is set
					// is still checked when its value bit is also set.
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I1BN"]), i)) cblI1.SetNA((i+31).ToString(), true);
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I1B"]), i)) cblI1.SetChecked((i+31).ToString(), true);
				}
			}

			if(rw["I2"] != System.DBNull.Value && rw["I2N"] != System.DBNull.Value)
			{
				for(int i=0; i<31; i++)
				{
					if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I2N"]), i)) cblI2.SetNA(i.ToString(), true);
					else if(BinaryFormat.IsSetB(Convert.ToInt32(rw["I2"]), i)) cblI2.SetChecked(i.ToString(), true);
				}
			}

			// The description is loaded only when its code is non-null; a stored description with
			// a null code stays hidden.
			if(rw["I3A"] !=System.DBNull.Value)
			{
				txtI3AC.Text=rw["I3A"].ToString();
				txtI3AD.Text=rw["I3AD"].ToString();
			}
			if(rw["I3B"] !=System.DBNull.Value)
			{
				txtI3BC.Text=rw["I3B"].ToString();
				txtI3BD.Text=rw["I3BD"].ToString();
			}
			if(rw["I3C"] !=System.DBNull.Value)
			{
				txtI3CC.Text=rw["I3C"].ToString();
				txtI3CD.Text=rw["I3CD"].ToString();
			}
			if(rw["I3D"] !=System.DBNull.Value)
			{
				txtI3DC.Text=rw["I3D"].ToString();
				txtI3DD.Text=rw["I3DD"].ToString();
			}
			if(rw["I3E"] !=System.DBNull.Value)
			{
				txtI3EC.Text=rw["I3E"].ToString();
				txtI3ED.Text=rw["I3ED"].ToString();
			}
		}
		
		// Validate form entries
		private bool IsValid()
		{
			// Every entered code is checked so that one message lists all invalid codes instead of
			// stopping at the first.
			bool bRetValue = true;
			string strErrorDesc = "";
			
			// One server client is reused for all five checks, and each call passes its own
			// GenerateKey() result.
			Server.Client server = new Velreto.Server.Client();
			int iValid = 0;

			// Blank codes are skipped; Save clears the matching code and description instead.
			if(txtI3AC.Text.Trim().Length > 0)
			{
				iValid = server.CheckDiagnosisCode(txtI3AC.Text, secCtx.GenerateKey());
				// Only a negative server result counts as invalid.
				if(iValid <0)
				{
					bRetValue = false;
					// Messages accumulate one line per rejected code. For example, rejecting A and
					// C yields "Invalid Diagnosis Code A\nInvalid Diagnosis Code C\n".
					strErrorDesc = strErrorDesc + "Invalid Diagnosis Code A\n";
				}
			}
					
			if(txtI3BC.Text.Trim().Length > 0)
			{
				iValid = server.CheckDiagnosisCode(txtI3BC.Text, secCtx.GenerateKey());
				if(iValid <0)
				{
					bRetValue = false;
					strErrorDesc = strErrorDesc + "Invalid Diagnosis Code B\n";
				}
			}

			if(txtI3CC.Text.Trim().Length > 0)
			{
				iValid = server.CheckDiagnosisCode(txtI3CC.Text, secCtx.GenerateKey());
				if(iValid <0)
				{
					bRetValue = false;
					strErrorDesc = strErrorDesc + "Invalid Diagnosis Code C\n";
				}
			}
					
			if(txtI3DC.Text.Trim().Length > 0)
			{
				iValid = server.CheckDiagnosisCode(txtI3DC.Text, secCtx.GenerateKey());
				if(iValid <0)
				{
					bRetValue = false;
					strErrorDesc = strErrorDesc + "Invalid Diagnosis Code D\n";
				}
			}

			if(txtI3EC.Text.Trim().Length > 0)
			{
				iValid = server.CheckDiagnosisCode(txtI3EC.Text, secCtx.GenerateKey());
				if(iValid <0)
				{
					bRetValue = false;
					strErrorDesc = strErrorDesc + "Invalid Diagnosis Code E\n";
				}
			}

			if(bRetValue == false)
			{
				MessageBox.Show(strErrorDesc, "Error: MDS Section H/I");
			}

			// True when every non-blank code passed, or when all five codes are blank, in which
			// case no server call is made.
			return bRetValue;
		}
		
		#region Event Handlers
		/// <summary>
		/// SetReadOnly(false) enables every input and the Save, Cancel and Code buttons regardless
		/// of permissions. Panel security runs after it so its restrictions take effect again.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(Controls, false);
			((TabPage)Parent).AutoScrollPosition=new Point(0,0);
			// Puts the cursor on H1A, the first field of Section H.
			cmbH1A.Focus();

			//Security Check
			secCtx.SetPanelSecurity(Controls, "MDS Full H");
		}
		
		/// <summary>
		/// bFlag true locks the page and false unlocks it. Text boxes stay enabled but become
		/// ReadOnly and leave the tab order, whereas combo boxes are disabled outright.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			foreach(Control cntrl in coll)
			{
				if(cntrl is TextBox)
				{((TextBox)(cntrl)).ReadOnly=bFlag; ((TextBox)(cntrl)).TabStop = !bFlag;}

				if(cntrl is CustomComboBox)
				{((CustomComboBox)(cntrl)).Enabled=(!bFlag);}

				if(cntrl is DateTimePickerCustom)
				{((DateTimePickerCustom)(cntrl)).SetReadOnly(bFlag); cntrl.TabStop = !bFlag;}

				if(cntrl is Button)
				{
					// The dashboard button keeps its own visibility and enabled state and is never
					// toggled by the edit mode.
					if (((Button)cntrl).Name =="btnDashboard") continue;

					// Save, Cancel and the code lookup buttons work only while editing; every
					// other button, including Edit, works only while read-only.
					if(((Button)(cntrl)).Name == "btnSave" 
						|| ((Button)(cntrl)).Name == "btnCancel" 
						|| ((Button)(cntrl)).Name == "btnCodeA"
						|| ((Button)(cntrl)).Name == "btnCodeB"
						|| ((Button)(cntrl)).Name == "btnCodeC"
						|| ((Button)(cntrl)).Name == "btnCodeD"
						|| ((Button)(cntrl)).Name == "btnCodeE")
					{cntrl.Enabled = !bFlag;}
					else
					{((Button)(cntrl)).Enabled = bFlag;}
				}

				// CheckBoxList uses EnableInside rather than Enabled, so the list itself stays
				// enabled in both modes.
				if(cntrl is CheckBoxList)
				{((CheckBoxList)(cntrl)).EnableInside=(!bFlag); cntrl.TabStop = !bFlag;}

				// Recurses so controls nested inside group boxes are reached.
				SetReadOnly(cntrl.Controls, bFlag);
			}

			// editmode tells Cancel whether to ask before throwing away changes.
			editmode = !bFlag;
		}

		/// <summary>
		/// Choosing No in the prompt keeps the page in edit mode with all changes intact.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// In read-only mode Cancel reloads at once without asking.
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", 
					"Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}

			// Reloading from the server discards all unsaved edits on the page.
			Initialize(MDSID);
			((TabPage) Parent).AutoScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// If any code is invalid, IsValid has already shown the error and nothing in ds is
		/// modified.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				DataRow rw = ds.Tables["MDS"].Rows[0];

				// All field writes happen between BeginEdit and EndEdit, so the row's column
				// changes are committed together at EndEdit.
				rw.BeginEdit();

				// The blank row stores -1 and the NA row stores -2, not DBNull.
				rw["H1A"] = cmbH1A.SelectedValue;
				rw["H1B"] = cmbH1B.SelectedValue;

				ArrayList aList;
				int iValue, iNA;

				// iValue and iNA are reused across every list, so they are reset to zero before
				// each one.
				iValue = 0; iNA = 0;
				aList = cblH2.GetCheckBoxes();
				// GetCheckBoxes returns item keys; each key is the bit position SetBit writes into
				// iValue or iNA.
				for(int i=0; i<aList.Count; i++) cblH2[Convert.ToInt32(aList[i])].SetBit(ref iValue, ref iNA, Convert.ToInt32(aList[i]));
				// Both masks are written even when nothing is checked, so a cleared list saves 0
				// and 0 rather than null.
				rw["H2N"] = iNA;
				rw["H2"] = iValue;

				iValue = 0; iNA = 0;
				aList = cblH3.GetCheckBoxes();
				for(int i=0; i<aList.Count; i++) cblH3[Convert.ToInt32(aList[i])].SetBit(ref iValue, ref iNA, Convert.ToInt32(aList[i]));
				rw["H3N"] = iNA;
				rw["H3"] = iValue;

				rw["H4"] = cmbH4.SelectedValue;
					
				iValue = 0; iNA = 0;
				// GetCheckBoxes is called once for each half of cblI1; each pass keeps only the
				// keys for its own column.
				aList = cblI1.GetCheckBoxes();
				// A single int holds at most 31 item bits here, so only items 0 to 30 go into I1A;
				// the rest are written to I1B below.
				for(int i=0; i<aList.Count; i++) if(Convert.ToInt32(aList[i]) < 31) cblI1[Convert.ToInt32(aList[i])].SetBit(ref iValue, ref iNA, Convert.ToInt32(aList[i]));
				rw["I1A"] = iValue;
				rw["I1AN"] = iNA;

				iValue = 0; iNA = 0;
				aList = cblI1.GetCheckBoxes();
				// Items above 30 go into I1B with their bit shifted down by 31, the reverse of the
				// +31 in PopulateUI; item "35" becomes bit 4.
				for(int i=0; i<aList.Count; i++) if(Convert.ToInt32(aList[i]) > 30) cblI1[Convert.ToInt32(aList[i])].SetBit(ref iValue, ref iNA, Convert.ToInt32(aList[i])-31);
				rw["I1B"] = iValue;
				rw["I1BN"] = iNA;
				
				iValue=0; iNA=0;
				aList = cblI2.GetCheckBoxes();
				for(int i=0; i<aList.Count; i++) cblI2[Convert.ToInt32(aList[i])].SetBit(ref iValue, ref iNA, Convert.ToInt32(aList[i]));
				rw["I2N"] = iNA;
				rw["I2"] = iValue;

				// A code with only blank text stores null for both code and description, so a
				// description without a code is never saved.
				if (txtI3AC.Text.Trim().Length > 0)
				{
					rw["I3A"] = txtI3AC.Text;
					rw["I3AD"] = txtI3AD.Text;
				}
				else
				{
					rw["I3A"] = System.DBNull.Value;
					rw["I3AD"] = System.DBNull.Value;
				}
				if (txtI3BC.Text.Trim().Length > 0)
				{
					rw["I3B"] = txtI3BC.Text;
					rw["I3BD"] = txtI3BD.Text;
				}
				else
				{
					rw["I3B"] = System.DBNull.Value;
					rw["I3BD"] = System.DBNull.Value;
				}
				if (txtI3CC.Text.Trim().Length > 0)
				{
					rw["I3C"] = txtI3CC.Text;
					rw["I3CD"] = txtI3CD.Text;
				}
				else
				{
					rw["I3C"] = System.DBNull.Value;
					rw["I3CD"] = System.DBNull.Value;
				}
				if (txtI3DC.Text.Trim().Length > 0)
				{
					rw["I3D"] = txtI3DC.Text;
					rw["I3DD"] = txtI3DD.Text;
				}
				else
				{
					rw["I3D"] = System.DBNull.Value;
					rw["I3DD"] = System.DBNull.Value;
				}
				if (txtI3EC.Text.Trim().Length > 0)
				{
					rw["I3E"] = txtI3EC.Text;
					rw["I3ED"] = txtI3ED.Text;
				}
				else
				{
					rw["I3E"] = System.DBNull.Value;
					rw["I3ED"] = System.DBNull.Value;
				}

				rw.EndEdit();

				// Nothing is sent when the row did not change.
				if(ds.HasChanges())
				{
					// GetChanges sends only the rows changed in ds, not the whole DataSet.
					int iRetValue = wsMDS.SetMDSSectionH(ds.GetChanges(), secCtx.GenerateKey());

					// Zero means success: the page reloads to show saved data and the tab is
					// marked visited. On failure the edits stay on screen.
					if(iRetValue == 0)
					{
						Initialize(MDSID);
						TabVisited();

						return;
					}
					else
					{
						// On failure ds keeps the edited row and the page stays in edit mode, so
						// pressing Save again resends the same changes.
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section H/I");
					}
				}
			}
		}
		#endregion

		#region diagnosis code events
		/// <summary>
		/// A new search form is created and subscribed on every click, so each handler subscription
		/// lasts only as long as its form.
		/// </summary>
		private void btnCode_Click(object sender, EventArgs e)
		{
			// The sender's name is kept until the modal search closes so OnSetDiagnosis knows
			// which row to fill; it is reset afterward so a later event with no button pressed
			// changes nothing.
			strButtonName = ((Button)(sender)).Name;

			FormSearchDiagnosis frm = new FormSearchDiagnosis();
			frm.SetDiagnosis+=new DiagnosisEventHandler(this.OnSetDiagnosis);
			frm.Initialize();
			frm.StartPosition = FormStartPosition.CenterParent;
			// ShowDialog blocks until the search closes, so strButtonName is still set for any
			// SetDiagnosis event raised while it is open.
			frm.ShowDialog(this.ParentForm);

			strButtonName ="";
		}

		/// <summary>
		/// Overwrites both the code and the description of the chosen row, replacing anything typed
		/// there.
		/// </summary>
		private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
		{			
			// An unknown or empty button name matches no case and leaves every field unchanged.
			switch (strButtonName)
			{
				case "btnCodeA" :
					txtI3AC.Text = e.Code;
					txtI3AD.Text = e.Description;
					break;
				case "btnCodeB" :
					txtI3BC.Text = e.Code;
					txtI3BD.Text = e.Description;
					break;
				case "btnCodeC" :
					txtI3CC.Text = e.Code;
					txtI3CD.Text = e.Description;
					break;
				case "btnCodeD" :
					txtI3DC.Text = e.Code;
					txtI3DD.Text = e.Description;
					break;
				case "btnCodeE" :
					txtI3EC.Text = e.Code;
					txtI3ED.Text = e.Description;
					break ;
			}
		}

		/// <summary>
		/// Rebuilds the same app id list as Initialize from the sections' current visibility and
		/// passes the parent form's assessment reference date.
		/// </summary>
		private void btnDashboard_Click(object sender, EventArgs e)
		{
			var apps = new System.Collections.Generic.List<int>();
			if (grpH.Visible) apps.Add(10);
			if (grpI.Visible) apps.Add(11);
			MDSDashboardHelper.ShowMDSDashboard(apps, pnlParentForm.AssessmentReferenceDate);
		}
		#endregion

		#region OnFieldFocusHandlers

		/// <summary>
		/// Wired to the Enter event of every data entry control. Each of those controls carries a
		/// designer AccessibleName for its item, such as "H1A" or "I3B", and passes itself here as
		/// sender.
		/// </summary>
		private void OnMDSFieldFocus(object sender, EventArgs e)
		{
			ShowPreviousAnswer(sender);
		}

		#endregion
	}
}
