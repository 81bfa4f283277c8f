/*
 * Lets the user set a summary type and a company name for one GL export type, filled from an XML
 * settings document. Initialize reads the matching Parm nodes and fills the public combo box and
 * text box, which callers read directly. Once a summary type is set, the combo is locked except
 * for one user name.
 */
namespace Velreto.Client.Admin
{
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class panelQuickBooksDesktop : UserControl
    {
        private IContainer components;
        public TextBox txtCompany;
        private Label lblSummaryWarning2;
        private Label lblSummaryWarning1;
        public CustomComboBox cmbSummaryType;
        private Label lblCompany;
        private Label lblSummaryType;
        private SecurityContext sc;

        public panelQuickBooksDesktop()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblSummaryWarning2 = new System.Windows.Forms.Label();
            this.lblSummaryWarning1 = new System.Windows.Forms.Label();
            this.cmbSummaryType = new Velreto.Client.Common.CustomComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblSummaryType = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.txtCompany.Location = new System.Drawing.Point(0x62, 0x4a);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(0xa7, 20);
            this.txtCompany.TabIndex = 0x4e;
            this.lblSummaryWarning2.AutoSize = true;
            this.lblSummaryWarning2.ForeColor = System.Drawing.Color.Red;
            this.lblSummaryWarning2.Location = new System.Drawing.Point(0x67, 0x1b);
            this.lblSummaryWarning2.Name = "lblSummaryWarning2";
            this.lblSummaryWarning2.Size = new System.Drawing.Size(0x79, 13);
            this.lblSummaryWarning2.TabIndex = 0x4d;
            this.lblSummaryWarning2.Text = "once it has been saved.";
            this.lblSummaryWarning1.AutoSize = true;
            this.lblSummaryWarning1.ForeColor = System.Drawing.Color.Red;
            this.lblSummaryWarning1.Location = new System.Drawing.Point(0x29, 9);
            this.lblSummaryWarning1.Name = "lblSummaryWarning1";
            this.lblSummaryWarning1.Size = new System.Drawing.Size(0xd8, 13);
            this.lblSummaryWarning1.TabIndex = 0x4c;
            this.lblSummaryWarning1.Text = "WARNING: This setting cannot be changed";
            this.cmbSummaryType.AccessibleName = "Summary Type";
            this.cmbSummaryType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSummaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSummaryType.FormattingEnabled = true;
            this.cmbSummaryType.Items.AddRange(new object[] { "", "Date", "Detail", "Grouping" });
            this.cmbSummaryType.Location = new System.Drawing.Point(0x62, 0x2f);
            this.cmbSummaryType.Name = "cmbSummaryType";
            this.cmbSummaryType.Size = new System.Drawing.Size(0xa7, 0x15);
            this.cmbSummaryType.TabIndex = 0x4a;
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(12, 0x4d);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(0x55, 13);
            this.lblCompany.TabIndex = 0x4f;
            this.lblCompany.Text = "Company Name:";
            this.lblSummaryType.AutoSize = true;
            this.lblSummaryType.Location = new System.Drawing.Point(12, 50);
            this.lblSummaryType.Name = "lblSummaryType";
            this.lblSummaryType.Size = new System.Drawing.Size(80, 13);
            this.lblSummaryType.TabIndex = 0x4b;
            this.lblSummaryType.Text = "Summary Type:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.txtCompany);
            base.Controls.Add(this.lblSummaryWarning2);
            base.Controls.Add(this.lblSummaryWarning1);
            base.Controls.Add(this.cmbSummaryType);
            base.Controls.Add(this.lblCompany);
            base.Controls.Add(this.lblSummaryType);
            base.Name = "panelQuickBooksDesktop";
            base.Size = new System.Drawing.Size(0x116, 100);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void Initialize(int GLExportTypeID, XmlDocument xd)
        {
            this.sc = (SecurityContext) Cache.GetCacheObject("SecurityContext");
            // Matches Parm elements under Params whose type attribute equals GLExportTypeID; each
            // match needs summarytype and company attributes. With several matches, the last one's
            // values remain.
            XmlNodeList list = xd.SelectNodes("Params/Parm[@type='" + GLExportTypeID + "']");
            if (list.Count > 0)
            {
                foreach (XmlNode node in list)
                {
                    int num = 0;
                    // Maps the text to the combo's item index: Date 1, Detail 2, Grouping 3.
                    // Anything else gives 0, the blank item, and leaves Enabled unchanged.
                    switch (node.Attributes["summarytype"].Value.ToString())
                    {
                        case "Date":
                            num = 1;
                            break;

                        case "Detail":
                            num = 2;
                            break;

                        case "Grouping":
                            num = 3;
                            break;
                    }
                    if (num > 0)
                    {
                        // The user name is upper-cased before the comparison, so any casing of it
                        // enables the combo.
                        if (this.sc.UserName.ToUpper() == "VENDORACCESS")
                        {
                            this.cmbSummaryType.Enabled = true;
                        }
                        else
                        {
                            this.cmbSummaryType.Enabled = false;
                        }
                    }
                    this.cmbSummaryType.SelectedIndex = num;
                    this.txtCompany.Text = node.Attributes["company"].Value.ToString();
                }
            }
        }
    }
}
