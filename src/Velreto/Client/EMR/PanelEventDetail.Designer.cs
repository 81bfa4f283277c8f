using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    partial class PanelEventDetail
    {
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
            this.lblTop = new System.Windows.Forms.Label();
            this.dtpcStart = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcEnd = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.cmbSection = new Velreto.Client.Common.CustomComboBox();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(0, 13);
            this.lblTop.TabIndex = 0;
            // 
            // dtpcStart
            // 
            this.dtpcStart.Location = new System.Drawing.Point(3, 16);
            this.dtpcStart.LowCalendar = 0;
            this.dtpcStart.MonthOnly = false;
            this.dtpcStart.Name = "dtpcStart";
            this.dtpcStart.Size = new System.Drawing.Size(103, 24);
            this.dtpcStart.TabIndex = 2;
            // 
            // dtpcEnd
            // 
            this.dtpcEnd.Location = new System.Drawing.Point(111, 16);
            this.dtpcEnd.LowCalendar = 0;
            this.dtpcEnd.MonthOnly = false;
            this.dtpcEnd.Name = "dtpcEnd";
            this.dtpcEnd.Size = new System.Drawing.Size(103, 24);
            this.dtpcEnd.TabIndex = 3;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_16";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(255, 14);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(50, 24);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(3, 50);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(301, 215);
            this.treeView1.TabIndex = 5;
            // 
            // cmbType
            // 
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(3, 16);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(246, 21);
            this.cmbType.TabIndex = 6;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(3, 268);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(43, 13);
            this.lblSection.TabIndex = 7;
            this.lblSection.Text = "Section";
            // 
            // cmbSection
            // 
            this.cmbSection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSection.FormattingEnabled = true;
            this.cmbSection.Location = new System.Drawing.Point(3, 284);
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.Size = new System.Drawing.Size(246, 21);
            this.cmbSection.TabIndex = 8;
            // 
            // PanelEventDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSection);
            this.Controls.Add(this.lblSection);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.dtpcEnd);
            this.Controls.Add(this.dtpcStart);
            this.Controls.Add(this.lblTop);
            this.Name = "PanelEventDetail";
            this.Size = new System.Drawing.Size(309, 317);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTop;
        private Velreto.Client.Common.DateTimePickerCustom dtpcStart;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEnd;
        private Velreto.Client.Common.VelretoButton btnGo;
        private System.Windows.Forms.TreeView treeView1;
        private Velreto.Client.Common.CustomComboBox cmbType;
        private System.Windows.Forms.Label lblSection;
        private Velreto.Client.Common.CustomComboBox cmbSection;
    }
}
