using System;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.ComponentModel;
namespace Velreto.Client.EMRSecurity
{
    public partial class PanelFunctional
    {
        private VelretoButton btnUserRole;
        private CustomComboBox cmbFacility;
        private TextBox txtUserRole;
        private GroupBox groupBox1;
        private CustomComboBox cmbFunctionality;
        private Label label1;
        private Panel panel1;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private CheckBox chkShowNone;
        private VelretoButton btnNoAccess;
        private VelretoButton btnSetReadWrite;
        private VelretoButton btnSetReadOnly;
        private Label label2;
        private Label label3;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
            this.txtUserRole = new System.Windows.Forms.TextBox();
            this.btnUserRole = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNoAccess = new Velreto.Client.Common.VelretoButton();
            this.btnSetReadWrite = new Velreto.Client.Common.VelretoButton();
            this.btnSetReadOnly = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.chkShowNone = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbFunctionality = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbFacility
            // 
            this.cmbFacility.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacility.FormattingEnabled = true;
            this.cmbFacility.Location = new System.Drawing.Point(21, 19);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(254, 21);
            this.cmbFacility.TabIndex = 1;
            this.cmbFacility.SelectedIndexChanged += new System.EventHandler(this.cmbFacility_SelectedIndexChanged);
            // 
            // txtUserRole
            // 
            this.txtUserRole.Location = new System.Drawing.Point(24, 61);
            this.txtUserRole.Name = "txtUserRole";
            this.txtUserRole.ReadOnly = true;
            this.txtUserRole.Size = new System.Drawing.Size(254, 20);
            this.txtUserRole.TabIndex = 2;
            // 
            // btnUserRole
            // 
            this.btnUserRole.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUserRole.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserRole.Icon = "";
            this.btnUserRole.Location = new System.Drawing.Point(284, 60);
            this.btnUserRole.Name = "btnUserRole";
            this.btnUserRole.Size = new System.Drawing.Size(31, 23);
            this.btnUserRole.TabIndex = 3;
            this.btnUserRole.Text = "...";
            this.btnUserRole.UseVisualStyleBackColor = false;
            this.btnUserRole.Click += new System.EventHandler(this.btnUserRole_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnNoAccess);
            this.groupBox1.Controls.Add(this.btnSetReadWrite);
            this.groupBox1.Controls.Add(this.btnSetReadOnly);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.chkShowNone);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.cmbFunctionality);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(21, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(762, 474);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Permissions";
            // 
            // btnNoAccess
            // 
            this.btnNoAccess.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNoAccess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNoAccess.Icon = "";
            this.btnNoAccess.Location = new System.Drawing.Point(512, 29);
            this.btnNoAccess.Name = "btnNoAccess";
            this.btnNoAccess.Size = new System.Drawing.Size(120, 23);
            this.btnNoAccess.TabIndex = 9;
            this.btnNoAccess.Text = "Set All No Access";
            this.btnNoAccess.UseVisualStyleBackColor = false;
            this.btnNoAccess.Click += new System.EventHandler(this.btnNoAccess_Click);
            // 
            // btnSetReadWrite
            // 
            this.btnSetReadWrite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSetReadWrite.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetReadWrite.Icon = "";
            this.btnSetReadWrite.Location = new System.Drawing.Point(386, 29);
            this.btnSetReadWrite.Name = "btnSetReadWrite";
            this.btnSetReadWrite.Size = new System.Drawing.Size(120, 23);
            this.btnSetReadWrite.TabIndex = 8;
            this.btnSetReadWrite.Text = "Set All Read-Write";
            this.btnSetReadWrite.UseVisualStyleBackColor = false;
            this.btnSetReadWrite.Click += new System.EventHandler(this.btnSetReadWrite_Click);
            // 
            // btnSetReadOnly
            // 
            this.btnSetReadOnly.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSetReadOnly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetReadOnly.Icon = "";
            this.btnSetReadOnly.Location = new System.Drawing.Point(260, 29);
            this.btnSetReadOnly.Name = "btnSetReadOnly";
            this.btnSetReadOnly.Size = new System.Drawing.Size(120, 23);
            this.btnSetReadOnly.TabIndex = 7;
            this.btnSetReadOnly.Text = "Set All Read-Only";
            this.btnSetReadOnly.UseVisualStyleBackColor = false;
            this.btnSetReadOnly.Click += new System.EventHandler(this.btnSetReadOnly_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(590, 436);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(676, 436);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkShowNone
            // 
            this.chkShowNone.AutoSize = true;
            this.chkShowNone.Location = new System.Drawing.Point(655, 33);
            this.chkShowNone.Name = "chkShowNone";
            this.chkShowNone.Size = new System.Drawing.Size(101, 17);
            this.chkShowNone.TabIndex = 4;
            this.chkShowNone.Text = "Show None Set";
            this.chkShowNone.UseVisualStyleBackColor = true;
            this.chkShowNone.CheckedChanged += new System.EventHandler(this.chkShowNone_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(9, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 371);
            this.panel1.TabIndex = 3;
            // 
            // cmbFunctionality
            // 
            this.cmbFunctionality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFunctionality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctionality.FormattingEnabled = true;
            this.cmbFunctionality.Location = new System.Drawing.Point(9, 32);
            this.cmbFunctionality.Name = "cmbFunctionality";
            this.cmbFunctionality.Size = new System.Drawing.Size(224, 21);
            this.cmbFunctionality.TabIndex = 2;
            this.cmbFunctionality.SelectedIndexChanged += new System.EventHandler(this.cmbFunctionality_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Module";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Facility";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "User/Role/Role Lead";
            // 
            // PanelFunctional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnUserRole);
            this.Controls.Add(this.txtUserRole);
            this.Controls.Add(this.cmbFacility);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "PanelFunctional";
            this.Size = new System.Drawing.Size(786, 568);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
