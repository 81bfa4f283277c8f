using System;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public partial class GG0130A
    {
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( GG0130A ) );
            this.ctlHTMLLabel1.TabIndex = 1035;
            this.ctlHTMLLabel1.Text = resources.GetString( "ctlHTMLLabel1.Text" );
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
            this.label3.Location = new System.Drawing.Point( 151, 25 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 460, 15 );
            this.label3.TabIndex = 1000;
            this.label3.Text = "(Assessment period is days 1 through 3 of the SNF VELLABEX Stay starting with A2400B).";
            ///
            /// pnlGG0130
            /// 
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel91 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel92 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel1 );
            this.pnlGG0130.Controls.Add( this.ctlLine4 );
            this.pnlGG0130.Controls.Add( this.label2 );
            this.pnlGG0130.Controls.Add( this.ctlLine2 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel2 );
            this.pnlGG0130.Controls.Add( this.ctlLine5 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel3 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel28 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel4 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel27 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel5 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel26 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel6 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel25 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel8 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel24 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel7 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel23 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel10 );
            this.pnlGG0130.Controls.Add( this.ctlLine3 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel9 );
            this.pnlGG0130.Controls.Add( this.pnlAnswers );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel12 );
            this.pnlGG0130.Controls.Add( this.ctlLine1 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel11 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel17 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel14 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel18 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel13 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel19 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel16 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel20 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel15 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel21 );
            this.pnlGG0130.Controls.Add( this.ctlHTMLLabel22 );
            this.pnlGG0130.Location = new System.Drawing.Point( 1, 64 );
            this.pnlGG0130.Name = "pnlGG0130";
            this.pnlGG0130.Size = new System.Drawing.Size( 723, 475 );
            this.pnlGG0130.TabIndex = 1144;
            // 
            // ctlHTMLLabel91
            // 
            this.ctlHTMLLabel91.LineSpacing = 0F;
            this.ctlHTMLLabel91.Location = new System.Drawing.Point( 549, 91 );
            this.ctlHTMLLabel91.Name = "ctlHTMLLabel91";
            this.ctlHTMLLabel91.Size = new System.Drawing.Size( 26, 14 );
            this.ctlHTMLLabel91.TabIndex = 1163;
            this.ctlHTMLLabel91.Text = "07.";
            //  
            // ctlHTMLLabel92
            //  
            this.ctlHTMLLabel92.LineSpacing = 0F;
            this.ctlHTMLLabel92.Location = new System.Drawing.Point( 573, 91 );
            this.ctlHTMLLabel92.Name = "ctlHTMLLabel92";
            this.ctlHTMLLabel92.Size = new System.Drawing.Size( 128, 14 );
            this.ctlHTMLLabel92.TabIndex = 1162;
            this.ctlHTMLLabel92.Text = "<B>Independent refused.</B>";
            // 
            // pnlGG0170
            //
            this.pnlGG0170.Controls.Add(this.ctlLine43);
            this.pnlGG0170.Controls.Add(this.panelNotification1);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel48);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel51);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel56);
            this.pnlGG0170.Controls.Add(this.ctlLine16);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel57);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel58);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel59);
            this.pnlGG0170.Controls.Add(this.pnlSS1);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel60);
            this.pnlGG0170.Controls.Add(this.ctlLine17);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel61);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel62);
            this.pnlGG0170.Controls.Add(this.ctlLine14);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel50);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel52);
            this.pnlGG0170.Controls.Add(this.pnlRR1);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel53);
            this.pnlGG0170.Controls.Add(this.ctlLine15);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel54);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel55);
            this.pnlGG0170.Controls.Add(this.pictureBox7);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel46);
            this.pnlGG0170.Controls.Add(this.label8);
            this.pnlGG0170.Controls.Add(this.ctlLine12);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel44);
            this.pnlGG0170.Controls.Add(this.pictureBox6);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel45);
            this.pnlGG0170.Controls.Add(this.label9);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel47);
            this.pnlGG0170.Controls.Add(this.pnlQ1);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel49);
            this.pnlGG0170.Controls.Add(this.ctlLine13);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel40);
            this.pnlGG0170.Controls.Add(this.ctlLine11);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel41);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel42);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel43);
            this.pnlGG0170.Controls.Add(this.ctlLine10);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel38);
            this.pnlGG0170.Controls.Add(this.pictureBox5);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel39);
            this.pnlGG0170.Controls.Add(this.label10);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel36);
            this.pnlGG0170.Controls.Add(this.pictureBox4);
            this.pnlGG0170.Controls.Add(this.label13);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel34);
            this.pnlGG0170.Controls.Add(this.pictureBox3);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel35);
            this.pnlGG0170.Controls.Add(this.label15);
            this.pnlGG0170.Controls.Add(this.pnlH1);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel33);
            this.pnlGG0170.Controls.Add(this.ctlLine9);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel31);
            this.pnlGG0170.Controls.Add(this.ctlLine8);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel32);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel30);
            this.pnlGG0170.Controls.Add(this.ctlLine6);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel29);
            this.pnlGG0170.Controls.Add(this.ctlLine18);
            this.pnlGG0170.Controls.Add(this.ctlLine19);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel37);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel63);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel64);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel65);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel66);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel67);
            this.pnlGG0170.Controls.Add(this.ctlLine20);
            this.pnlGG0170.Controls.Add(this.ctlLine21);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel68);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel69);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel70);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel71);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel72);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel73);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel74);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel75);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel76);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel77);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel78);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel79);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel80);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel81);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel82);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel83);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel84);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel85);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel86);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel87);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel88);
            this.pnlGG0170.Controls.Add(this.label16);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel89);
            this.pnlGG0170.Controls.Add(this.ctlHTMLLabel90);
            this.pnlGG0170.Controls.Add(this.pnlTitle2);
            this.pnlGG0170.Location = new System.Drawing.Point(1, 539);
            this.pnlGG0170.Name = "pnlGG0170";
            this.pnlGG0170.Size = new System.Drawing.Size(723, 936);
            this.pnlGG0170.TabIndex = 1145;
            //
            // ctlLine43
            //
            this.ctlLine43.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine43.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine43.LineWidth = 1;this.ctlLine43.Location = new System.Drawing.Point(-1, 92);this.ctlLine43.Name = "ctlLine43";this.ctlLine43.Size = new System.Drawing.Size(723, 1);this.ctlLine43.TabIndex = 1235;this.ctlLine43.TabStop = false;this.ctlLine43.Text = "ctlLine43";
            //
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add( this.GG0170S2 );
            this.panelNotification1.Controls.Add( this.GG0170S1 );
            this.panelNotification1.Controls.Add( this.GG0170R2 );
            this.panelNotification1.Controls.Add( this.GG0170R1 );
            this.panelNotification1.Controls.Add( this.GG0170K2 );
            this.panelNotification1.Controls.Add( this.GG0170K1 );
            this.panelNotification1.Controls.Add( this.GG0170J2 );
            this.panelNotification1.Controls.Add( this.GG0170J1 );
            this.panelNotification1.Controls.Add( this.GG0170F2 );
            this.panelNotification1.Controls.Add( this.GG0170F1 );
            this.panelNotification1.Controls.Add( this.GG0170E2 );
            this.panelNotification1.Controls.Add( this.GG0170E1 );
            this.panelNotification1.Controls.Add( this.GG0170D2 );
            this.panelNotification1.Controls.Add( this.GG0170D1 );
            this.panelNotification1.Controls.Add( this.GG0170C2 );
            this.panelNotification1.Controls.Add( this.GG0170C1 );
            this.panelNotification1.Controls.Add( this.GG0170B2 );
            this.panelNotification1.Controls.Add( this.label17 );
            this.panelNotification1.Controls.Add( this.GG0170B1 );
            this.panelNotification1.Controls.Add( this.label18 );
            this.panelNotification1.Controls.Add( this.pictureBox8 );
            this.panelNotification1.Controls.Add( this.pictureBox9 );
            this.panelNotification1.Controls.Add( this.label19 );
            this.panelNotification1.Controls.Add( this.ctlLine22 );
            this.panelNotification1.Location = new System.Drawing.Point( 1, 332 );
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size( 208, 604 );
            this.panelNotification1.TabIndex = 1070;
            // 
            // GG0170S2
            // 
            this.GG0170S2.AccessibleName = "GG0170S2";
            this.GG0170S2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170S2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170S2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170S2.FormattingEnabled = true;
            this.GG0170S2.Location = new System.Drawing.Point( 135, 522 );
            this.GG0170S2.Name = "GG0170S2";
            this.GG0170S2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170S2.TabIndex = 1085;
            this.GG0170S2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170S1
            // 
            this.GG0170S1.AccessibleName = "GG0170S1";
            this.GG0170S1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170S1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170S1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170S1.FormattingEnabled = true;
            this.GG0170S1.Location = new System.Drawing.Point( 37, 522 );
            this.GG0170S1.Name = "GG0170S1";
            this.GG0170S1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170S1.TabIndex = 1084;
            this.GG0170S1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170R2
            // 
            this.GG0170R2.AccessibleName = "GG0170R2";
            this.GG0170R2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170R2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170R2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170R2.FormattingEnabled = true;
            this.GG0170R2.Location = new System.Drawing.Point( 135, 440 );
            this.GG0170R2.Name = "GG0170R2";
            this.GG0170R2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170R2.TabIndex = 1083;
            this.GG0170R2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170R1
            // 
            this.GG0170R1.AccessibleName = "GG0170R1";
            this.GG0170R1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170R1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170R1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170R1.FormattingEnabled = true;
            this.GG0170R1.Location = new System.Drawing.Point( 37, 440 );
            this.GG0170R1.Name = "GG0170R1";
            this.GG0170R1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170R1.TabIndex = 1082;
            this.GG0170R1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170K2
            // 
            this.GG0170K2.AccessibleName = "GG0170K2";
            this.GG0170K2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170K2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170K2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170K2.FormattingEnabled = true;
            this.GG0170K2.Location = new System.Drawing.Point( 135, 357 );
            this.GG0170K2.Name = "GG0170K2";
            this.GG0170K2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170K2.TabIndex = 1081;
            this.GG0170K2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170K1
            // 
            this.GG0170K1.AccessibleName = "GG0170K1";
            this.GG0170K1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170K1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170K1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170K1.FormattingEnabled = true;
            this.GG0170K1.Location = new System.Drawing.Point( 37, 357 );
            this.GG0170K1.Name = "GG0170K1";
            this.GG0170K1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170K1.TabIndex = 1080;
            this.GG0170K1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170J2
            // 
            this.GG0170J2.AccessibleName = "GG0170J2";
            this.GG0170J2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170J2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170J2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170J2.FormattingEnabled = true;
            this.GG0170J2.Location = new System.Drawing.Point( 135, 324 );
            this.GG0170J2.Name = "GG0170J2";
            this.GG0170J2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170J2.TabIndex = 1079;
            this.GG0170J2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170J1
            // 
            this.GG0170J1.AccessibleName = "GG0170J1";
            this.GG0170J1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170J1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170J1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170J1.FormattingEnabled = true;
            this.GG0170J1.Location = new System.Drawing.Point( 37, 324 );
            this.GG0170J1.Name = "GG0170J1";
            this.GG0170J1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170J1.TabIndex = 1078;
            this.GG0170J1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170F2
            // 
            this.GG0170F2.AccessibleName = "GG0170F2";
            this.GG0170F2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170F2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170F2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170F2.FormattingEnabled = true;
            this.GG0170F2.Location = new System.Drawing.Point( 135, 198 );
            this.GG0170F2.Name = "GG0170F2";
            this.GG0170F2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170F2.TabIndex = 44;
            this.GG0170F2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170F1
            // 
            this.GG0170F1.AccessibleName = "GG0170F1";
            this.GG0170F1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170F1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170F1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170F1.FormattingEnabled = true;
            this.GG0170F1.Location = new System.Drawing.Point( 37, 198 );
            this.GG0170F1.Name = "GG0170F1";
            this.GG0170F1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170F1.TabIndex = 43;
            this.GG0170F1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170E2
            // 
            this.GG0170E2.AccessibleName = "GG0170E2";
            this.GG0170E2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170E2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170E2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170E2.FormattingEnabled = true;
            this.GG0170E2.Location = new System.Drawing.Point( 135, 165 );
            this.GG0170E2.Name = "GG0170E2";
            this.GG0170E2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170E2.TabIndex = 42;
            this.GG0170E2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170E1
            // 
            this.GG0170E1.AccessibleName = "GG0170E1";
            this.GG0170E1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170E1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170E1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170E1.FormattingEnabled = true;
            this.GG0170E1.Location = new System.Drawing.Point( 37, 165 );
            this.GG0170E1.Name = "GG0170E1";
            this.GG0170E1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170E1.TabIndex = 41;
            this.GG0170E1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170D2
            // 
            this.GG0170D2.AccessibleName = "GG0170D2";
            this.GG0170D2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170D2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170D2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170D2.FormattingEnabled = true;
            this.GG0170D2.Location = new System.Drawing.Point( 135, 130 );
            this.GG0170D2.Name = "GG0170D2";
            this.GG0170D2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170D2.TabIndex = 5;
            this.GG0170D2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170D1
            // 
            this.GG0170D1.AccessibleName = "GG0170D1";
            this.GG0170D1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170D1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170D1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170D1.FormattingEnabled = true;
            this.GG0170D1.Location = new System.Drawing.Point( 37, 130 );
            this.GG0170D1.Name = "GG0170D1";
            this.GG0170D1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170D1.TabIndex = 4;
            this.GG0170D1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170C2
            // 
            this.GG0170C2.AccessibleName = "GG0170C2";
            this.GG0170C2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170C2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170C2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170C2.FormattingEnabled = true;
            this.GG0170C2.Location = new System.Drawing.Point( 135, 96 );
            this.GG0170C2.Name = "GG0170C2";
            this.GG0170C2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170C2.TabIndex = 3;
            this.GG0170C2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170C1
            // 
            this.GG0170C1.AccessibleName = "GG0170C1";
            this.GG0170C1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170C1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170C1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170C1.FormattingEnabled = true;
            this.GG0170C1.Location = new System.Drawing.Point( 37, 96 );
            this.GG0170C1.Name = "GG0170C1";
            this.GG0170C1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170C1.TabIndex = 2;
            this.GG0170C1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // GG0170B2
            // 
            this.GG0170B2.AccessibleName = "GG0170B2";
            this.GG0170B2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170B2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170B2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170B2.FormattingEnabled = true;
            this.GG0170B2.Location = new System.Drawing.Point( 135, 65 );
            this.GG0170B2.Name = "GG0170B2";
            this.GG0170B2.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170B2.TabIndex = 1;
            this.GG0170B2.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)( 0 )) );
            this.label17.Location = new System.Drawing.Point( 108, 5 );
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size( 94, 30 );
            this.label17.TabIndex = 40;
            this.label17.Text = "2. Discharge Goals";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // GG0170B1
            // 
            this.GG0170B1.AccessibleName = "GG0170B1";
            this.GG0170B1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170B1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170B1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170B1.FormattingEnabled = true;
            this.GG0170B1.Location = new System.Drawing.Point( 37, 65 );
            this.GG0170B1.Name = "GG0170B1";
            this.GG0170B1.Size = new System.Drawing.Size( 45, 21 );
            this.GG0170B1.TabIndex = 0;
            this.GG0170B1.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label18.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)( 0 )) );
            this.label18.Location = new System.Drawing.Point( 1, 5 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 106, 30 );
            this.label18.TabIndex = 20;
            this.label18.Text = "1. Admission Performance";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox8.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox8.Location = new System.Drawing.Point( 163, 40 );
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size( 8, 19 );
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 39;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox9.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox9.Location = new System.Drawing.Point( 37, 40 );
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size( 8, 19 );
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 38;
            this.pictureBox9.TabStop = false;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)))); this.label19.BackColor = System.Drawing.SystemColors.Window;
            this.label19.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)( 0 )) );
            this.label19.Location = new System.Drawing.Point( 1, 40 );
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size( 206, 18 );
            this.label19.TabIndex = 37;
            this.label19.Text = "Enter Codes in Boxes";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlLine22
            // 
            this.ctlLine22.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ctlLine22.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine22.LineDirection = Common.VelretoLineDirection.Vertical;
            this.ctlLine22.LineWidth = 1;
            this.ctlLine22.Location = new System.Drawing.Point( 108, 0 );
            this.ctlLine22.Name = "ctlLine22";
            this.ctlLine22.Size = new System.Drawing.Size( 1, 604 );
            this.ctlLine22.TabIndex = 20;
            this.ctlLine22.TabStop = false;
            this.ctlLine22.Text = "ctlLine22";
            // ctlHTMLLabel48
            // 
            this.ctlHTMLLabel48.LineSpacing = 0F;
            this.ctlHTMLLabel48.Location = new System.Drawing.Point( 337, 819 );
            this.ctlHTMLLabel48.Name = "ctlHTMLLabel48";
            this.ctlHTMLLabel48.Size = new System.Drawing.Size( 93, 14 );
            this.ctlHTMLLabel48.TabIndex = 1234;
            this.ctlHTMLLabel48.Text = "<B>Manual</B>";
            //  
// ctlHTMLLabel51
// 
            this.ctlHTMLLabel51.LineSpacing = 0F;
            this.ctlHTMLLabel51.Location = new System.Drawing.Point( 336, 833 );
            this.ctlHTMLLabel51.Name = "ctlHTMLLabel51";
            this.ctlHTMLLabel51.Size = new System.Drawing.Size( 80, 14 );
            this.ctlHTMLLabel51.TabIndex = 1233;
            this.ctlHTMLLabel51.Text = "<B>Motorized</B>";
            //  
// ctlHTMLLabel56
// 
            this.ctlHTMLLabel56.LineSpacing = 0F;
            this.ctlHTMLLabel56.Location = new System.Drawing.Point( 339, 905 );
            this.ctlHTMLLabel56.Name = "ctlHTMLLabel56";
            this.ctlHTMLLabel56.Size = new System.Drawing.Size( 93, 14 );
            this.ctlHTMLLabel56.TabIndex = 1232;
            this.ctlHTMLLabel56.Text = "<B>Manual</B>";
            //  
// ctlLine16
// 
            this.ctlLine16.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine16.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine16.LineWidth = 1;this.ctlLine16.Location = new System.Drawing.Point(208, 934);this.ctlLine16.Name = "ctlLine16";this.ctlLine16.Size = new System.Drawing.Size(515, 1);this.ctlLine16.TabIndex = 1231;this.ctlLine16.TabStop = false;this.ctlLine16.Text = "ctlLine16";
            //  
// ctlHTMLLabel57
// 
            this.ctlHTMLLabel57.LineSpacing = 0F;
            this.ctlHTMLLabel57.Location = new System.Drawing.Point( 312, 919 );
            this.ctlHTMLLabel57.Name = "ctlHTMLLabel57";
            this.ctlHTMLLabel57.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel57.TabIndex = 1230;
            this.ctlHTMLLabel57.Text = "2.";
            //  
// ctlHTMLLabel58
// 
            this.ctlHTMLLabel58.LineSpacing = 0F;
            this.ctlHTMLLabel58.Location = new System.Drawing.Point( 338, 919 );
            this.ctlHTMLLabel58.Name = "ctlHTMLLabel58";
            this.ctlHTMLLabel58.Size = new System.Drawing.Size( 80, 14 );
            this.ctlHTMLLabel58.TabIndex = 1229;
            this.ctlHTMLLabel58.Text = "<B>Motorized</B>";
            //  
// ctlHTMLLabel59
// 
            this.ctlHTMLLabel59.LineSpacing = 0F;
            this.ctlHTMLLabel59.Location = new System.Drawing.Point( 312, 904 );
            this.ctlHTMLLabel59.Name = "ctlHTMLLabel59";
            this.ctlHTMLLabel59.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel59.TabIndex = 1228;
            this.ctlHTMLLabel59.Text = "1.";
            // 
            // pnlSS1
            // 
            this.pnlSS1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pnlSS1.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlSS1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlSS1.BorderWidth = 1;
            this.pnlSS1.Controls.Add(this.GG0170SS1);
            this.pnlSS1.Location = new System.Drawing.Point(206, 886);
            this.pnlSS1.Name = "pnlSS1";
            this.pnlSS1.Size = new System.Drawing.Size(52, 50);
            this.pnlSS1.TabIndex = 1227;

            this.GG0170SS1.AccessibleName = "GG0170SS1";
            this.GG0170SS1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170SS1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170SS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170SS1.FormattingEnabled = true;
            this.GG0170SS1.Location = new System.Drawing.Point(8, 11);
            this.GG0170SS1.Name = "GG0170SS1";
            this.GG0170SS1.Size = new System.Drawing.Size(35, 21);
            this.GG0170SS1.TabIndex = 1078;
            this.GG0170SS1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);

            //  
// ctlHTMLLabel60
// 
            this.ctlHTMLLabel60.LineSpacing = 0F;
            this.ctlHTMLLabel60.Location = new System.Drawing.Point( 270, 890 );
            this.ctlHTMLLabel60.Name = "ctlHTMLLabel60";
            this.ctlHTMLLabel60.Size = new System.Drawing.Size( 362, 14 );
            this.ctlHTMLLabel60.TabIndex = 1226;
            this.ctlHTMLLabel60.Text = "<B>SS1.    Does the resident use a wheelchair/scooter?</B>";
            //  
// ctlLine17
// 
            this.ctlLine17.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine17.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine17.LineWidth = 1;this.ctlLine17.Location = new System.Drawing.Point(207, 886);this.ctlLine17.Name = "ctlLine17";this.ctlLine17.Size = new System.Drawing.Size(515, 1);this.ctlLine17.TabIndex = 1225;this.ctlLine17.TabStop = false;this.ctlLine17.Text = "ctlLine17";
            //  
// ctlHTMLLabel61
// 
            this.ctlHTMLLabel61.LineSpacing = 0F;
            this.ctlHTMLLabel61.Location = new System.Drawing.Point( 215, 855 );
            this.ctlHTMLLabel61.Name = "ctlHTMLLabel61";
            this.ctlHTMLLabel61.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel61.TabIndex = 1224;
            this.ctlHTMLLabel61.Text = "<B>S.</B>";
            //  
// ctlHTMLLabel62
// 
            this.ctlHTMLLabel62.LineSpacing = 0F;
            this.ctlHTMLLabel62.Location = new System.Drawing.Point( 241, 855 );
            this.ctlHTMLLabel62.Name = "ctlHTMLLabel62";
            this.ctlHTMLLabel62.Size = new System.Drawing.Size( 479, 28 );
            this.ctlHTMLLabel62.TabIndex = 1223;
            this.ctlHTMLLabel62.Text = "<B>Wheel 150 feet:</B> Once seated in wheelchair/scooter, can wheel at least 150 " +
                "feet in a corridor or similar space.";
            //  
// ctlLine14
//  
            this.ctlLine14.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine14.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine14.LineWidth = 1;this.ctlLine14.Location = new System.Drawing.Point(207, 851);this.ctlLine14.Name = "ctlLine14";this.ctlLine14.Size = new System.Drawing.Size(515, 1);this.ctlLine14.TabIndex = 1222;this.ctlLine14.TabStop = false;this.ctlLine14.Text = "ctlLine14";
            //  
// ctlHTMLLabel50
//  
            this.ctlHTMLLabel50.LineSpacing = 0F;
            this.ctlHTMLLabel50.Location = new System.Drawing.Point( 312, 834 );
            this.ctlHTMLLabel50.Name = "ctlHTMLLabel50";
            this.ctlHTMLLabel50.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel50.TabIndex = 1221;
            this.ctlHTMLLabel50.Text = "2.";
            //  
// ctlHTMLLabel52
//  
            this.ctlHTMLLabel52.LineSpacing = 0F;
            this.ctlHTMLLabel52.Location = new System.Drawing.Point( 312, 819 );
            this.ctlHTMLLabel52.Name = "ctlHTMLLabel52";
            this.ctlHTMLLabel52.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel52.TabIndex = 1220;
            this.ctlHTMLLabel52.Text = "1.";
            // 
            // pnlRR1
            // 
            this.pnlRR1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pnlRR1.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlRR1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlRR1.BorderWidth = 1;
            this.pnlRR1.Controls.Add(this.GG0170RR1);
            this.pnlRR1.Location = new System.Drawing.Point(206, 803);
            this.pnlRR1.Name = "pnlRR1";
            this.pnlRR1.Size = new System.Drawing.Size(52, 49);
            this.pnlRR1.TabIndex = 1219;

            this.GG0170RR1.AccessibleName = "GG0170RR1";
            this.GG0170RR1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170RR1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170RR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170RR1.FormattingEnabled = true;
            this.GG0170RR1.Location = new System.Drawing.Point(8, 11);
            this.GG0170RR1.Name = "GG0170RR1";
            this.GG0170RR1.Size = new System.Drawing.Size(35, 21);
            this.GG0170RR1.TabIndex = 1078;
            this.GG0170RR1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);

            //  
// ctlHTMLLabel53
// 
            this.ctlHTMLLabel53.LineSpacing = 0F;
            this.ctlHTMLLabel53.Location = new System.Drawing.Point( 271, 807 );
            this.ctlHTMLLabel53.Name = "ctlHTMLLabel53";
            this.ctlHTMLLabel53.Size = new System.Drawing.Size( 362, 14 );
            this.ctlHTMLLabel53.TabIndex = 1218;
            this.ctlHTMLLabel53.Text = "<B>RR1.    Does the resident use a wheelchair/scooter?</B>";
            //  
// ctlLine15
// 
            this.ctlLine15.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine15.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine15.LineWidth = 1;this.ctlLine15.Location = new System.Drawing.Point(207, 803);this.ctlLine15.Name = "ctlLine15";this.ctlLine15.Size = new System.Drawing.Size(515, 1);this.ctlLine15.TabIndex = 1217;this.ctlLine15.TabStop = false;this.ctlLine15.Text = "ctlLine15";
            //
// ctlHTMLLabel54
//
            this.ctlHTMLLabel54.LineSpacing = 0F;
            this.ctlHTMLLabel54.Location = new System.Drawing.Point( 216, 772 );
            this.ctlHTMLLabel54.Name = "ctlHTMLLabel54";
            this.ctlHTMLLabel54.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel54.TabIndex = 1216;
            this.ctlHTMLLabel54.Text = "<B>R.</B>";
            //
// ctlHTMLLabel55
//  
            this.ctlHTMLLabel55.LineSpacing = 0F;
            this.ctlHTMLLabel55.Location = new System.Drawing.Point( 242, 772 );
            this.ctlHTMLLabel55.Name = "ctlHTMLLabel55";
            this.ctlHTMLLabel55.Size = new System.Drawing.Size( 479, 28 );
            this.ctlHTMLLabel55.TabIndex = 1215;
            this.ctlHTMLLabel55.Text = "<B>Wheel 50 feet with two turns: </B>Once seated in wheelchair/scooter, can whee" +
                "l at least 50 feet and make two turns..";
            //
// pictureBox7
//
            this.pictureBox7.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox7.Location = new System.Drawing.Point( 366, 741 );
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size( 19, 8 );
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 1214;
            this.pictureBox7.TabStop = false;
            //
// ctlHTMLLabel46
//  
            this.ctlHTMLLabel46.LineSpacing = 0F;
            this.ctlHTMLLabel46.Location = new System.Drawing.Point( 333, 738 );
            this.ctlHTMLLabel46.Name = "ctlHTMLLabel46";
            this.ctlHTMLLabel46.Size = new System.Drawing.Size( 28, 14 );
            this.ctlHTMLLabel46.TabIndex = 1212;
            this.ctlHTMLLabel46.Text = "<B>No</B>";
            //
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 389, 738 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 196, 14 );
            this.label8.TabIndex = 1213;
            this.label8.Text = "Skip to GG0130, Self Care (Discharge).";
            //  
// ctlLine12
// 
            this.ctlLine12.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine12.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine12.LineWidth = 1;this.ctlLine12.Location = new System.Drawing.Point(207, 768);this.ctlLine12.Name = "ctlLine12";this.ctlLine12.Size = new System.Drawing.Size(515, 1);this.ctlLine12.TabIndex = 1211;this.ctlLine12.TabStop = false;this.ctlLine12.Text = "ctlLine12";
            //  
// ctlHTMLLabel44
// 
            this.ctlHTMLLabel44.LineSpacing = 0F;
            this.ctlHTMLLabel44.Location = new System.Drawing.Point( 307, 753 );
            this.ctlHTMLLabel44.Name = "ctlHTMLLabel44";
            this.ctlHTMLLabel44.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel44.TabIndex = 1208;
            this.ctlHTMLLabel44.Text = "1.";
            //
// pictureBox6
//
            this.pictureBox6.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox6.Location = new System.Drawing.Point( 366, 755 );
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size( 19, 8 );
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 1210;
            this.pictureBox6.TabStop = false;
            // 
            // ctlHTMLLabel45
            // 
            this.ctlHTMLLabel45.LineSpacing = 0F;
            this.ctlHTMLLabel45.Location = new System.Drawing.Point( 333, 753 );
            this.ctlHTMLLabel45.Name = "ctlHTMLLabel45";
            this.ctlHTMLLabel45.Size = new System.Drawing.Size( 28, 28 );
            this.ctlHTMLLabel45.TabIndex = 1207;
            this.ctlHTMLLabel45.Text = "<B>Yes</B>";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 389, 753 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 261, 14 );
            this.label9.TabIndex = 1209;
            this.label9.Text = "Continue to GG0170R, Wheel 50 feet with two turns.";
            //  
// ctlHTMLLabel47
// 
            this.ctlHTMLLabel47.LineSpacing = 0F;
            this.ctlHTMLLabel47.Location = new System.Drawing.Point( 307, 738 );
            this.ctlHTMLLabel47.Name = "ctlHTMLLabel47";
            this.ctlHTMLLabel47.Size = new System.Drawing.Size( 20, 14 );
            this.ctlHTMLLabel47.TabIndex = 1206;
            this.ctlHTMLLabel47.Text = "0.";
            // 
            // pnlQ1
            // 
            this.pnlQ1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pnlQ1.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlQ1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlQ1.BorderWidth = 1;
            this.pnlQ1.Controls.Add(this.GG0170Q1);
            this.pnlQ1.Location = new System.Drawing.Point(206, 720);
            this.pnlQ1.Name = "pnlQ1";
            this.pnlQ1.Size = new System.Drawing.Size(52, 49);
            this.pnlQ1.TabIndex = 1205;

            this.GG0170Q1.AccessibleName = "GG0170Q1";
            this.GG0170Q1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GG0170Q1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.GG0170Q1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GG0170Q1.FormattingEnabled = true;
            this.GG0170Q1.Location = new System.Drawing.Point(8, 11);
            this.GG0170Q1.Name = "GG0170Q1";
            this.GG0170Q1.Size = new System.Drawing.Size(35, 21);
            this.GG0170Q1.TabIndex = 1078;
            this.GG0170Q1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            //  
// ctlHTMLLabel49
// 
            this.ctlHTMLLabel49.LineSpacing = 0F;
            this.ctlHTMLLabel49.Location = new System.Drawing.Point( 271, 724 );
            this.ctlHTMLLabel49.Name = "ctlHTMLLabel49";
            this.ctlHTMLLabel49.Size = new System.Drawing.Size( 362, 14 );
            this.ctlHTMLLabel49.TabIndex = 1204;
            this.ctlHTMLLabel49.Text = "<B>Q1.    Does the resident use a wheelchair/scooter?</B>";
            //  
// ctlLine13
// 
            this.ctlLine13.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                            System.Windows.Forms.AnchorStyles.Left)
|               System.Windows.Forms.AnchorStyles.Right)))); this.ctlLine13.LineColor = System.Drawing.Color.Gainsboro;this.ctlLine13.LineWidth = 1;this.ctlLine13.Location = new System.Drawing.Point(207, 720);this.ctlLine13.Name = "ctlLine13";this.ctlLine13.Size = new System.Drawing.Size(515, 1);this.ctlLine13.TabIndex = 1203;this.ctlLine13.TabStop = false;this.ctlLine13.Text = "ctlLine13";
            //  
// ctlHTMLLabel40
//  
            this.ctlHTMLLabel40.LineSpacing = 0F;
            this.ctlHTMLLabel40.Location = new System.Drawing.Point( 216, 689 );
        }
    }
}
