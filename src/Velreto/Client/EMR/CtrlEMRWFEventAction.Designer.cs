using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class CtrlEMRWFEventAction
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private VelretoButton btnOptions;
        private CustomComboBox cmbActionType;
        private Label lblType;
        private VelretoButton btnDelete;
        private Label label1;
        private CustomComboBox cmbEventData;
        private Label label2;
        private TextBox tbxDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.tbxDescription = new TextBox();
            this.cmbEventData = new CustomComboBox();
            this.btnDelete = new VelretoButton();
            this.btnOptions = new VelretoButton();
            this.cmbActionType = new CustomComboBox();
            this.label1 = new Label();
            this.lblType = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbxDescription);
            this.groupBox1.Controls.Add(this.cmbEventData);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnOptions);
            this.groupBox1.Controls.Add(this.cmbActionType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Location = new Point(1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(462, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(78, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Action Description";
            // 
            // tbxDescription
            // 
            this.tbxDescription.Location = new Point(177, 63);
            this.tbxDescription.MaxLength = 50;
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Size = new Size(167, 20);
            this.tbxDescription.TabIndex = 17;
            // 
            // cmbEventData
            // 
            this.cmbEventData.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbEventData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEventData.FormattingEnabled = true;
            this.cmbEventData.Location = new Point(177, 36);
            this.cmbEventData.Name = "cmbEventData";
            this.cmbEventData.Size = new Size(167, 21);
            this.cmbEventData.TabIndex = 15;
            this.cmbEventData.SelectedIndexChanged += new System.EventHandler(this.cmbEventData_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ButtonFace;
            this.btnDelete.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new Point(433, 34);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new Size(24, 24);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = SystemColors.ButtonFace;
            this.btnOptions.Enabled = false;
            this.btnOptions.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Icon = "";
            this.btnOptions.Location = new Point(350, 34);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.ReadOnlyDisabled = false;
            this.btnOptions.Size = new Size(80, 24);
            this.btnOptions.TabIndex = 1;
            this.btnOptions.Text = "Options...";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // cmbActionType
            // 
            this.cmbActionType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbActionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionType.FormattingEnabled = true;
            this.cmbActionType.Location = new Point(7, 36);
            this.cmbActionType.Name = "cmbActionType";
            this.cmbActionType.Size = new Size(164, 21);
            this.cmbActionType.TabIndex = 0;
            this.cmbActionType.SelectedIndexChanged += new System.EventHandler(this.cmbActionType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(174, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Event Data";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(6, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(64, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Action Type";
            // 
            // CtrlEMRWFEventAction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlEMRWFEventAction";
            this.Size = new Size(464, 98);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
