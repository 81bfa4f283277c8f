/*
 * A Windows Forms control for question group M1040 that builds its list of check-box items: A–F
 * always, G and H only when the parent form is version 1.1, and Z last. The constructor copies the
 * inherited panel and title controls into this class's own fields, then InitializeComponent lays
 * out every row, G and H included. It wires each check box to ChangeAnswer and each item label to
 * lblText_Click. Initialize then chooses the item set from the form version and passes the
 * finished list to the base Initialize.
 */
using System;
using System.Collections.Generic;
using Velreto.Client.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Question group M1040: check box items A–F, items G and H only on version 1.1 forms, and Z
    /// for none of the above.
    /// </summary>
    public class M1040 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private ctlHTMLLabel lblM1040C;
        private ctlHTMLLabel lblM1040B;
        private ctlHTMLLabel lblM1040A;
        private TriStateCheckBox M1040C;
        private TriStateCheckBox M1040B;
        private TriStateCheckBox M1040A;
        private Velreto.Client.Common.PanelNotification panelNotification2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ctlHTMLLabel lblM1040F;
        private ctlHTMLLabel lblM1040E;
        private ctlHTMLLabel lblM1040D;
        private TriStateCheckBox M1040F;
        private TriStateCheckBox M1040E;
        private TriStateCheckBox M1040D;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.Windows.Forms.Label label2;
        private ctlHTMLLabel lblM1040Z;
        private TriStateCheckBox M1040Z;
        private Velreto.Client.Common.PanelNotification panelNotification3;
        private System.Windows.Forms.Label label3;
        private ctlLine ctlLine2;
        private ctlLine ctlLine1;
        private ctlLine ctlLine4;
        private ctlLine ctlLine3;
        private ctlLine ctlLine5;
        private ctlLine ctlLine6;
        /// <summary>
        /// The G and H controls are built and placed on every form; on older forms Initialize hides
        /// them rather than removing them.
        /// </summary>
        private ctlHTMLLabel lblM1040H;
        private ctlHTMLLabel lblM1040G;
        private TriStateCheckBox M1040H;
        private TriStateCheckBox M1040G;

        public M1040(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.pnlThis = base.pnlThis;
            // These fields hide the base fields of the same name. They must be copied from the
            // base before InitializeComponent, which adds controls to pnlThis and suspends layout
            // on pnlTitleColor.
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
          
        }

        public override void Initialize()
        {
            if (ParentSection.MDS3Form.IsVersion11)
            {
                // Nine items: A–H plus Z.
                mlstQuestions = new List<MDS3Question>(9);
            }
            else
            {
                // Seven items: A–F plus Z.
                mlstQuestions = new List<MDS3Question>(7);
            }
            AddQuestion(new MDS3Question("M1040A", "<B>Infection of the foot</B> (e.g., cellulitis, purulent drainage)"));
            AddQuestion(new MDS3Question("M1040B", "<B>Diabetic foot ulcer(s)"));
            AddQuestion(new MDS3Question("M1040C", "<B>Other open lesion(s) on the foot"));
            AddQuestion(new MDS3Question("M1040D", "<B>Open lesion(s) other than ulcers, rashes, cuts</B> (e.g., cancer lesion)"));
            AddQuestion(new MDS3Question("M1040E", "<B>Surgical wound(s)"));
            AddQuestion(new MDS3Question("M1040F", "<B>Burn(s)</B> (second or third degree)"));
            // G and H are added between F and Z, so on version 1.1 forms the list order matches
            // the on-screen order A–H then Z.
            if (ParentSection.MDS3Form.IsVersion11)
            {
                AddQuestion(new MDS3Question("M1040G", "Skin tear(s)"));
                AddQuestion(new MDS3Question("M1040H", "<B>Moisture Associated Skin Damage (MASD)</B> (i.e. incontinence (IAD), perspiration, drainage)"));
            }
            else
            {
                // Remove references to M1040G and M1040H - this new to V1.1
                M1040G.TriStateCheckedChanged -= ChangeAnswer;
                M1040H.TriStateCheckedChanged -= ChangeAnswer;
                // The G and H rows stay on the panel but hidden, so the rows below them must be
                // moved up by hand.
                this.ctlLine5.Visible = false;
                this.ctlLine6.Visible = false;
                this.lblM1040G.Visible = false;
                this.lblM1040H.Visible = false;
                this.M1040G.Visible = false;
                this.M1040H.Visible = false;

                // G and H take one 20-pixel row each, so everything below moves up 40. The Z
                // header goes from 259 to 219, the Z box from 287 to 247, and the control height
                // from 308 to 268.
                this.panelNotification3.Top -= 40;
                this.lblM1040Z.Top -= 40;
                this.M1040Z.Top -= 40;
                Height -= 40;
            }
            
            // Z is added after the version-dependent items, so it is always last in the list.
            AddQuestion(new MDS3Question("M1040Z", "<B>None of the above</B> were present"));

            foreach (MDS3Question q in mlstQuestions)
            {
                // Every item, Z included, is answered with a check box.
                q.AnswerStyle = AnswerListStyle.Checkbox;
            }

            // The list is handed over only after every item, Z included, has been added and given
            // the check-box style.
            Initialize(mlstQuestions,"M1040","Other Ulcers, Wounds and Skin Problems");
        }
        
        /// <summary>
        /// Both overrides only forward to the base. They are the targets that InitializeComponent
        /// wires the check boxes and labels to.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }
        protected override void lblText_Click(object sender, EventArgs e)
        {
            base.lblText_Click(sender, e);
        }
                
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Rows are 20 pixels apart. Each label's top is the row position, its box is 1 pixel
        /// lower, and the separator line is 3 pixels above it. For example, A, B and C are at 70,
        /// 90 and 110, with lines at 87 and 107. Section headers sit at 43, 131 and 259. Because
        /// each SetChildIndex call moves its control to index 0, the last control set ends up in
        /// front.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblM1040C = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM1040B = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM1040A = new Velreto.Client.Common.ctlHTMLLabel();
            this.M1040C = new Velreto.Client.Common.TriStateCheckBox();
            this.M1040B = new Velreto.Client.Common.TriStateCheckBox();
            this.M1040A = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification2 = new Velreto.Client.Common.PanelNotification();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblM1040F = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM1040E = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM1040D = new Velreto.Client.Common.ctlHTMLLabel();
            this.M1040F = new Velreto.Client.Common.TriStateCheckBox();
            this.M1040E = new Velreto.Client.Common.TriStateCheckBox();
            this.M1040D = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.label2 = new System.Windows.Forms.Label();
            this.lblM1040Z = new Velreto.Client.Common.ctlHTMLLabel();
            this.M1040Z = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification3 = new Velreto.Client.Common.PanelNotification();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.lblM1040H = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM1040G = new Velreto.Client.Common.ctlHTMLLabel();
            this.M1040H = new Velreto.Client.Common.TriStateCheckBox();
            this.M1040G = new Velreto.Client.Common.TriStateCheckBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.panelNotification2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelNotification1.SuspendLayout();
            this.panelNotification3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.lblM1040H);
            this.pnlThis.Controls.Add(this.lblM1040G);
            this.pnlThis.Controls.Add(this.M1040H);
            this.pnlThis.Controls.Add(this.M1040G);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.lblM1040Z);
            this.pnlThis.Controls.Add(this.M1040Z);
            this.pnlThis.Controls.Add(this.panelNotification3);
            this.pnlThis.Controls.Add(this.pictureBox1);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.lblM1040F);
            this.pnlThis.Controls.Add(this.lblM1040E);
            this.pnlThis.Controls.Add(this.lblM1040D);
            this.pnlThis.Controls.Add(this.M1040F);
            this.pnlThis.Controls.Add(this.M1040E);
            this.pnlThis.Controls.Add(this.M1040D);
            this.pnlThis.Controls.Add(this.panelNotification1);
            this.pnlThis.Controls.Add(this.lblM1040C);
            this.pnlThis.Controls.Add(this.lblM1040B);
            this.pnlThis.Controls.Add(this.lblM1040A);
            this.pnlThis.Controls.Add(this.M1040C);
            this.pnlThis.Controls.Add(this.M1040B);
            this.pnlThis.Controls.Add(this.M1040A);
            this.pnlThis.Controls.Add(this.panelNotification2);
            this.pnlThis.Size = new System.Drawing.Size(725, 308);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification2, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040A, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040B, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040C, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040A, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040B, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040C, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification1, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040D, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040E, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040F, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040D, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040E, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040F, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification3, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040Z, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040Z, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040G, 0);
            this.pnlThis.Controls.SetChildIndex(this.M1040H, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040G, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM1040H, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblM1040C
            // 
            this.lblM1040C.AccessibleName = "M1040C";
            this.lblM1040C.AutoSize = true;
            this.lblM1040C.LineSpacing = 0F;
            this.lblM1040C.Location = new System.Drawing.Point(46, 110);
            this.lblM1040C.Name = "lblM1040C";
            this.lblM1040C.Size = new System.Drawing.Size(196, 14);
            this.lblM1040C.TabIndex = 58;
            this.lblM1040C.Text = "<B>C.  Other open lesion(s) on the foot";
            this.lblM1040C.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM1040B
            // 
            this.lblM1040B.AccessibleName = "M1040B";
            this.lblM1040B.AutoSize = true;
            this.lblM1040B.LineSpacing = 0F;
            this.lblM1040B.Location = new System.Drawing.Point(46, 90);
            this.lblM1040B.Name = "lblM1040B";
            this.lblM1040B.Size = new System.Drawing.Size(143, 14);
            this.lblM1040B.TabIndex = 57;
            this.lblM1040B.Text = "<B>B.  Diabetic foot ulcer(s)";
            this.lblM1040B.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM1040A
            // 
            this.lblM1040A.AccessibleName = "M1040A";
            this.lblM1040A.AutoSize = true;
            this.lblM1040A.LineSpacing = 0F;
            this.lblM1040A.Location = new System.Drawing.Point(46, 70);
            this.lblM1040A.Name = "lblM1040A";
            this.lblM1040A.Size = new System.Drawing.Size(321, 14);
            this.lblM1040A.TabIndex = 56;
            this.lblM1040A.Text = "<B>A.  Infection of the foot</B> (e.g., cellulitis, purulent drainage)";
            this.lblM1040A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // M1040C
            // 
            this.M1040C.AccessibleName = "M1040C";
            this.M1040C.AutoSize = true;
            this.M1040C.Location = new System.Drawing.Point(25, 111);
            this.M1040C.Name = "M1040C";
            this.M1040C.Size = new System.Drawing.Size(15, 14);
            this.M1040C.TabIndex = 54;
            this.M1040C.UseVisualStyleBackColor = true;
            this.M1040C.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040B
            // 
            this.M1040B.AccessibleName = "M1040B";
            this.M1040B.AutoSize = true;
            this.M1040B.Location = new System.Drawing.Point(25, 91);
            this.M1040B.Name = "M1040B";
            this.M1040B.Size = new System.Drawing.Size(15, 14);
            this.M1040B.TabIndex = 53;
            this.M1040B.UseVisualStyleBackColor = true;
            this.M1040B.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040A
            // 
            this.M1040A.AccessibleName = "M1040A";
            this.M1040A.AutoSize = true;
            this.M1040A.Location = new System.Drawing.Point(25, 71);
            this.M1040A.Name = "M1040A";
            this.M1040A.Size = new System.Drawing.Size(15, 14);
            this.M1040A.TabIndex = 52;
            this.M1040A.UseVisualStyleBackColor = true;
            this.M1040A.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification2
            // 
            this.panelNotification2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification2.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderWidth = 1;
            this.panelNotification2.Controls.Add(this.label4);
            this.panelNotification2.Location = new System.Drawing.Point(-1, 43);
            this.panelNotification2.Name = "panelNotification2";
            this.panelNotification2.Size = new System.Drawing.Size(727, 22);
            this.panelNotification2.TabIndex = 55;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(47, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Foot Problems";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 14);
            this.label1.TabIndex = 59;
            this.label1.Text = "Check all that apply";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox1.Location = new System.Drawing.Point(28, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 19);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 60;
            this.pictureBox1.TabStop = false;
            // 
            // lblM1040F
            // 
            this.lblM1040F.AccessibleName = "M1040F";
            this.lblM1040F.AutoSize = true;
            this.lblM1040F.LineSpacing = 0F;
            this.lblM1040F.Location = new System.Drawing.Point(46, 198);
            this.lblM1040F.Name = "lblM1040F";
            this.lblM1040F.Size = new System.Drawing.Size(220, 14);
            this.lblM1040F.TabIndex = 67;
            this.lblM1040F.Text = "<B>F.  Burn(s)</B> (second or third degree)";
            this.lblM1040F.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM1040E
            // 
            this.lblM1040E.AccessibleName = "M1040E";
            this.lblM1040E.AutoSize = true;
            this.lblM1040E.LineSpacing = 0F;
            this.lblM1040E.Location = new System.Drawing.Point(46, 178);
            this.lblM1040E.Name = "lblM1040E";
            this.lblM1040E.Size = new System.Drawing.Size(131, 14);
            this.lblM1040E.TabIndex = 66;
            this.lblM1040E.Text = "<B>E.  Surgical wound(s)";
            this.lblM1040E.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM1040D
            // 
            this.lblM1040D.AccessibleName = "M1040D";
            this.lblM1040D.AutoSize = true;
            this.lblM1040D.LineSpacing = 0F;
            this.lblM1040D.Location = new System.Drawing.Point(46, 158);
            this.lblM1040D.Name = "lblM1040D";
            this.lblM1040D.Size = new System.Drawing.Size(387, 14);
            this.lblM1040D.TabIndex = 65;
            this.lblM1040D.Text = "<B>D.  Open lesion(s) other than ulcers, rashes, cuts</B> (e.g., cancer lesion)";
            this.lblM1040D.Click += new System.EventHandler(this.lblText_Click);
            // 
            // M1040F
            // 
            this.M1040F.AccessibleName = "M1040F";
            this.M1040F.AutoSize = true;
            this.M1040F.Location = new System.Drawing.Point(25, 199);
            this.M1040F.Name = "M1040F";
            this.M1040F.Size = new System.Drawing.Size(15, 14);
            this.M1040F.TabIndex = 63;
            this.M1040F.UseVisualStyleBackColor = true;
            this.M1040F.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040E
            // 
            this.M1040E.AccessibleName = "M1040E";
            this.M1040E.AutoSize = true;
            this.M1040E.Location = new System.Drawing.Point(25, 179);
            this.M1040E.Name = "M1040E";
            this.M1040E.Size = new System.Drawing.Size(15, 14);
            this.M1040E.TabIndex = 62;
            this.M1040E.UseVisualStyleBackColor = true;
            this.M1040E.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040D
            // 
            this.M1040D.AccessibleName = "M1040D";
            this.M1040D.AutoSize = true;
            this.M1040D.Location = new System.Drawing.Point(25, 159);
            this.M1040D.Name = "M1040D";
            this.M1040D.Size = new System.Drawing.Size(15, 14);
            this.M1040D.TabIndex = 61;
            this.M1040D.UseVisualStyleBackColor = true;
            this.M1040D.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification1
            // 
            this.panelNotification1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add(this.label2);
            this.panelNotification1.Location = new System.Drawing.Point(-1, 131);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(727, 22);
            this.panelNotification1.TabIndex = 64;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(47, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "Other Problems";
            // 
            // lblM1040Z
            // 
            this.lblM1040Z.AccessibleName = "M1040Z";
            this.lblM1040Z.AutoSize = true;
            this.lblM1040Z.LineSpacing = 0F;
            this.lblM1040Z.Location = new System.Drawing.Point(46, 286);
            this.lblM1040Z.Name = "lblM1040Z";
            this.lblM1040Z.Size = new System.Drawing.Size(222, 14);
            this.lblM1040Z.TabIndex = 70;
            this.lblM1040Z.Text = "<B>Z.  None of the above</B> were present";
            this.lblM1040Z.Click += new System.EventHandler(this.lblText_Click);
            // 
            // M1040Z
            // 
            this.M1040Z.AccessibleName = "M1040Z";
            this.M1040Z.AutoSize = true;
            this.M1040Z.Location = new System.Drawing.Point(25, 287);
            this.M1040Z.Name = "M1040Z";
            this.M1040Z.Size = new System.Drawing.Size(15, 14);
            this.M1040Z.TabIndex = 68;
            this.M1040Z.UseVisualStyleBackColor = true;
            this.M1040Z.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification3
            // 
            this.panelNotification3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification3.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderWidth = 1;
            this.panelNotification3.Controls.Add(this.label3);
            this.panelNotification3.Location = new System.Drawing.Point(-1, 259);
            this.panelNotification3.Name = "panelNotification3";
            this.panelNotification3.Size = new System.Drawing.Size(727, 22);
            this.panelNotification3.TabIndex = 69;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(47, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "None of the Above";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(25, 87);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(700, 1);
            this.ctlLine1.TabIndex = 71;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(25, 107);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(700, 1);
            this.ctlLine2.TabIndex = 72;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(25, 175);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(700, 1);
            this.ctlLine3.TabIndex = 73;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(25, 195);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(700, 1);
            this.ctlLine4.TabIndex = 74;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(25, 235);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(700, 1);
            this.ctlLine5.TabIndex = 80;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(25, 215);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(700, 1);
            this.ctlLine6.TabIndex = 79;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // lblM1040H
            // 
            this.lblM1040H.AccessibleName = "M1040H";
            this.lblM1040H.AutoSize = true;
            this.lblM1040H.LineSpacing = 0F;
            this.lblM1040H.Location = new System.Drawing.Point(46, 238);
            this.lblM1040H.Name = "lblM1040H";
            this.lblM1040H.Size = new System.Drawing.Size(601, 14);
            this.lblM1040H.TabIndex = 78;
            this.lblM1040H.Text = "<B>H. Moisture Associated Skin Damage (MASD)</B> (e.g. incontinence-associated derm" +
                "atitis [IAD], perspiration, drainage)";
            this.lblM1040H.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM1040G
            // 
            this.lblM1040G.AccessibleName = "M1040G";
            this.lblM1040G.AutoSize = true;
            this.lblM1040G.LineSpacing = 0F;
            this.lblM1040G.Location = new System.Drawing.Point(46, 218);
            this.lblM1040G.Name = "lblM1040G";
            this.lblM1040G.Size = new System.Drawing.Size(96, 14);
            this.lblM1040G.TabIndex = 77;
            this.lblM1040G.Text = "<B>G. Skin tear(s)";
            this.lblM1040G.Click += new System.EventHandler(this.lblText_Click);
            // 
            // M1040H
            // 
            this.M1040H.AccessibleName = "M1040H";
            this.M1040H.AutoSize = true;
            this.M1040H.Location = new System.Drawing.Point(25, 239);
            this.M1040H.Name = "M1040H";
            this.M1040H.Size = new System.Drawing.Size(15, 14);
            this.M1040H.TabIndex = 76;
            this.M1040H.UseVisualStyleBackColor = true;
            this.M1040H.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040G
            // 
            this.M1040G.AccessibleName = "M1040G";
            this.M1040G.AutoSize = true;
            this.M1040G.Location = new System.Drawing.Point(25, 219);
            this.M1040G.Name = "M1040G";
            this.M1040G.Size = new System.Drawing.Size(15, 14);
            this.M1040G.TabIndex = 75;
            this.M1040G.UseVisualStyleBackColor = true;
            this.M1040G.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M1040
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M1040";
            this.Size = new System.Drawing.Size(725, 308);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.panelNotification2.ResumeLayout(false);
            this.panelNotification2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.panelNotification3.ResumeLayout(false);
            this.panelNotification3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
