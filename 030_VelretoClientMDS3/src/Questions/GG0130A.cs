using System.Windows.Forms;

using Velreto.Client.Common;
namespace Velreto.Client.MDS3.Questions
{
	public partial class GG0130A : MDS3QuestionBase
	{
		#region Controls
		/// <summary>
		/// These protected fields are the ones the constructor points at controls of this panel, so
		/// subclasses can reach them under shared names. The other controls stay private.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblAGG0130SectionInstructions;
		private Velreto.Client.Common.ctlLine ctlLine2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel28;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel27;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel26;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel25;
		private Velreto.Client.Common.ctlLine ctlLine3;
		private Velreto.Client.Common.CustomComboBox GG0130C2;
		private Velreto.Client.Common.CustomComboBox GG0130C1;
		private Velreto.Client.Common.CustomComboBox GG0130B2;
		private Velreto.Client.Common.CustomComboBox GG0130B1;
		private Velreto.Client.Common.CustomComboBox GG0130A2;
		private Velreto.Client.Common.CustomComboBox GG0130A1;
		private Velreto.Client.Common.ctlLine ctlLine1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
		/// <summary>
		/// Exposed through ctlTitleLine as well. Any change to this line also shows through that
		/// field.
		/// </summary>
		private Velreto.Client.Common.ctlLine ctlLine4;
		/// <summary>
		/// Exposed through lblQuestionTitle as well. Any change to this label also shows through
		/// that field.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel4;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel5;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel8;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel7;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel10;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel9;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel12;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel11;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel14;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel13;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel16;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel15;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel22;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel21;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel20;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel19;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel18;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel17;
		private Velreto.Client.Common.ctlLine ctlLine7;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		/// <summary>
		/// Holds the answer dropdowns. The constructor also exposes it through pnlThis, so the same
		/// object can be reached by either name.
		/// </summary>
		private Velreto.Client.Common.PanelNotification pnlAnswers;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel23;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel24;
		private Velreto.Client.Common.ctlLine ctlLine5;
		/// <summary>
		/// Exposed through lblQuestionID as well. Any change to this label also shows through that
		/// field.
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnlGG0170;
		private System.Windows.Forms.Panel pnlGG0130;
		private System.Windows.Forms.Panel pnlTitle2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblAGG0170SectionInstructions;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel48;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel51;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel56;
		private Velreto.Client.Common.ctlLine ctlLine16;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel57;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel58;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel59;
		/// <summary>
		/// Exposed through pnlTitleColor as well as by its own name. Any styling applied through
		/// either name affects the same panel.
		/// </summary>
		private Velreto.Client.Common.PanelNotification pnlSS1;
		private Velreto.Client.Common.CustomComboBox GG0170SS1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel60;
		private Velreto.Client.Common.ctlLine ctlLine17;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel61;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel62;
		private Velreto.Client.Common.ctlLine ctlLine14;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel50;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel52;
		private Velreto.Client.Common.PanelNotification pnlRR1;
		private Velreto.Client.Common.CustomComboBox GG0170RR1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel53;
		private Velreto.Client.Common.ctlLine ctlLine15;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel54;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel55;
		private System.Windows.Forms.PictureBox pictureBox7;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel46;
		private System.Windows.Forms.Label label8;
		private Velreto.Client.Common.ctlLine ctlLine12;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel44;
		private System.Windows.Forms.PictureBox pictureBox6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel45;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel47;
		private Velreto.Client.Common.PanelNotification pnlQ1;
		private Velreto.Client.Common.CustomComboBox GG0170Q1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel49;
		private Velreto.Client.Common.PanelNotification pnlH1;
		private Velreto.Client.Common.CustomComboBox GG0170H1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel33;
		private Velreto.Client.Common.ctlLine ctlLine9;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel31;
		private Velreto.Client.Common.ctlLine ctlLine8;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel32;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel30;
		private Velreto.Client.Common.ctlLine ctlLine6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel29;
		private Velreto.Client.Common.ctlLine ctlLine13;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel40;
		private Velreto.Client.Common.ctlLine ctlLine11;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel41;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel42;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel43;
		private Velreto.Client.Common.ctlLine ctlLine10;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel38;
		private System.Windows.Forms.PictureBox pictureBox5;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel39;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel36;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label13;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel34;
		private System.Windows.Forms.PictureBox pictureBox3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel35;
		private System.Windows.Forms.Label label15;
		private Velreto.Client.Common.ctlLine ctlLine18;
		private Velreto.Client.Common.ctlLine ctlLine19;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel37;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel63;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel64;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel65;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel66;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel67;
		private Velreto.Client.Common.ctlLine ctlLine20;
		private Velreto.Client.Common.ctlLine ctlLine21;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel68;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel69;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel70;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel71;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel72;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel73;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel74;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel75;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel76;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel77;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel78;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel79;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel80;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel81;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel82;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel83;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel84;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel85;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel86;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel87;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel88;
		private System.Windows.Forms.Label label16;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel89;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel90;
		private Velreto.Client.Common.PanelNotification panelNotification1;
		private Velreto.Client.Common.CustomComboBox GG0170S2;
		private Velreto.Client.Common.CustomComboBox GG0170S1;
		private Velreto.Client.Common.CustomComboBox GG0170R2;
		private Velreto.Client.Common.CustomComboBox GG0170R1;
		private Velreto.Client.Common.CustomComboBox GG0170K2;
		private Velreto.Client.Common.CustomComboBox GG0170K1;
		private Velreto.Client.Common.CustomComboBox GG0170J2;
		private Velreto.Client.Common.CustomComboBox GG0170J1;
		private Velreto.Client.Common.CustomComboBox GG0170F2;
		private Velreto.Client.Common.CustomComboBox GG0170F1;
		private Velreto.Client.Common.CustomComboBox GG0170E2;
		private Velreto.Client.Common.CustomComboBox GG0170E1;
		private Velreto.Client.Common.CustomComboBox GG0170D2;
		private Velreto.Client.Common.CustomComboBox GG0170D1;
		private Velreto.Client.Common.CustomComboBox GG0170C2;
		private Velreto.Client.Common.CustomComboBox GG0170C1;
		private Velreto.Client.Common.CustomComboBox GG0170B2;
		private System.Windows.Forms.Label label17;
		private Velreto.Client.Common.CustomComboBox GG0170B1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.Label label19;
		private Velreto.Client.Common.ctlLine ctlLine22;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel91;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel92;
		private System.Windows.Forms.Panel pnlDGG0170;
		private System.Windows.Forms.Panel pnlDGG0130;
		private System.Windows.Forms.Panel pnlTitle3;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Panel panel3;
		private Velreto.Client.Common.ctlLine ctlLine23;
		private Velreto.Client.Common.ctlLine ctlLine24;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel93;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel94;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel95;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel96;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel97;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel98;
		private Velreto.Client.Common.ctlLine ctlLine25;
		private Velreto.Client.Common.PanelNotification panelNotification2;
		private Velreto.Client.Common.CustomComboBox GG0130C3;
		private Velreto.Client.Common.CustomComboBox GG0130B3;
		private Velreto.Client.Common.CustomComboBox GG0130A3;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private Velreto.Client.Common.ctlLine ctlLine26;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel99;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel100;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel101;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel102;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel103;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel104;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel105;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel106;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel107;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel108;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel109;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel110;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel111;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel112;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel113;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel114;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel115;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel116;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel117;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel118;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel119;
		private System.Windows.Forms.Label label25;
		private Velreto.Client.Common.ctlLine ctlLine27;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel120;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel123;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel122;
		private System.Windows.Forms.Label label22;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel124;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel125;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel126;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel127;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel128;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel129;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel130;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel131;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel132;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel133;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel134;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel135;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel136;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel137;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel138;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel139;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel140;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel141;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel142;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel143;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel144;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel145;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.ctlLine ctlLine28;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel146;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel147;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel148;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel149;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel150;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel151;
		private Velreto.Client.Common.PanelNotification panelNotification3;
		private Velreto.Client.Common.CustomComboBox GG0170SS3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel152;
		private Velreto.Client.Common.ctlLine ctlLine29;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel153;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel154;
		private Velreto.Client.Common.ctlLine ctlLine30;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel155;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel156;
		private Velreto.Client.Common.PanelNotification panelNotification4;
		private Velreto.Client.Common.CustomComboBox GG0170RR3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel157;
		private Velreto.Client.Common.ctlLine ctlLine31;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel158;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel159;
		private System.Windows.Forms.PictureBox pictureBox10;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel160;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.ctlLine ctlLine32;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel161;
		private System.Windows.Forms.PictureBox pictureBox11;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel162;
		private System.Windows.Forms.Label label30;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel163;
		private Velreto.Client.Common.PanelNotification panelNotification5;
		private Velreto.Client.Common.CustomComboBox GG0170Q3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel164;
		private Velreto.Client.Common.ctlLine ctlLine33;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel165;
		private Velreto.Client.Common.ctlLine ctlLine34;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel166;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel167;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel168;
		private Velreto.Client.Common.ctlLine ctlLine35;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel169;
		private System.Windows.Forms.PictureBox pictureBox12;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel170;
		private System.Windows.Forms.Label label31;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel172;
		private System.Windows.Forms.PictureBox pictureBox14;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel173;
		private System.Windows.Forms.Label label33;
		private Velreto.Client.Common.PanelNotification panelNotification6;
		private Velreto.Client.Common.CustomComboBox GG0170H3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel174;
		private Velreto.Client.Common.ctlLine ctlLine36;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel175;
		private Velreto.Client.Common.ctlLine ctlLine37;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel176;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel177;
		private Velreto.Client.Common.ctlLine ctlLine38;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel178;
		private Velreto.Client.Common.ctlLine ctlLine39;
		private Velreto.Client.Common.ctlLine ctlLine40;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel179;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel180;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel181;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel182;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel183;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel184;
		private Velreto.Client.Common.ctlLine ctlLine41;
		private Velreto.Client.Common.PanelNotification panelNotification7;
		private Velreto.Client.Common.CustomComboBox GG0170S3;
		private Velreto.Client.Common.CustomComboBox GG0170R3;
		private Velreto.Client.Common.CustomComboBox GG0170K3;
		private Velreto.Client.Common.CustomComboBox GG0170J3;
		private Velreto.Client.Common.CustomComboBox GG0170F3;
		private Velreto.Client.Common.CustomComboBox GG0170E3;
		private Velreto.Client.Common.CustomComboBox GG0170D3;
		private Velreto.Client.Common.CustomComboBox GG0170C3;
		private Velreto.Client.Common.CustomComboBox GG0170B3;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private Velreto.Client.Common.ctlLine ctlLine42;
		private Velreto.Client.Common.ctlLine ctlLine43;
		private Velreto.Client.Common.GraphicRolloverButton btnDGG0170Clear;
		private Velreto.Client.Common.GraphicRolloverButton btnDGG0130Clear;
		private Velreto.Client.Common.GraphicRolloverButton btnAGG0170Clear;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label lblSectionInstructions;
		private Velreto.Client.Common.ctlLine ctlLine44;
		private Velreto.Client.Common.ctlLine ctlLine45;
		#endregion
		/// <summary>
		/// The owning page is passed straight to the base constructor. The body then points the
		/// shared protected fields at particular controls of this panel, so they refer to this
		/// panel's own answer area, ID label, title label, title colour panel and title line.
		/// </summary>
		public GG0130A(MDS3PageBase pageOwner)	: base(pageOwner)
		{
			// The order of these assignments does not matter among themselves, since each one only
			// copies a reference from one field to another.
			this.pnlThis = this.pnlAnswers;
			this.lblQuestionID = this.label3;
			this.lblQuestionTitle = this.label2;
			this.pnlTitleColor = this.pnlSS1;
			
			this.ctlTitleLine = this.ctlLine4;

			// This runs after the assignments above. Those assignments read the private fields as
			// they stand before this call.
			InitializeComponent();	
		}
	}
}
