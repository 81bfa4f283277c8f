/*
 * A one-row WinForms control that shows a resident's name, number and date of birth, with
 * Read-Only and Read-Write checkboxes that act as a pair and a delete button. Initialize fills the
 * labels and sets the boxes from the ReadOnly flag while Initialized is false, so the
 * CheckedChanged handlers stay silent. After that, a user click updates ReadOnly and raises
 * OnResidentUpdate, and the delete button raises OnResidentDelete. Both events pass this control
 * as sender, so a handler can read ResidentID and ReadOnly from it.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMRSecurity
{
    public class CtrlResidentSecurity : CustomUserControl
    {
        public int ResidentID = 0;
        /// <summary>
        /// Gates both CheckedChanged handlers: while false, checkbox changes made in code do not
        /// update ReadOnly or raise events.
        /// </summary>
        bool Initialized = false;
        public int ReadOnly = 0;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblResidentNum;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.CheckBox chkReadOnly;
        private System.Windows.Forms.CheckBox chkReadWrite;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.ComponentModel.IContainer components = null;

        public CtrlResidentSecurity()
        {
            InitializeComponent();
        }

        public delegate void ResidentDeleteEventHandler(object CtrlResident, EventArgs DeleteArgs);
        public event ResidentDeleteEventHandler OnResidentDelete;

        public void Initialize(string Name, string ResidentNum, string DOB, int ReadOnly,int ResidentID)
        {
            Initialized = false;
            this.ReadOnly = ReadOnly;
            this.ResidentID = ResidentID;
            lblName.Text = Name;
            lblResidentNum.Text = ResidentNum;
            lblDOB.Text = DOB;
            // Only 1 selects Read-Only; any other value, such as 0 or 2, selects Read-Write.
            if (ReadOnly == 1)
            {
                chkReadOnly.Checked = true;
                chkReadWrite.Checked = false;
            }
            else
            {
                chkReadOnly.Checked = false;
                chkReadWrite.Checked = true;
            }
            Initialized = true;
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (OnResidentDelete != null)
            {
                // The EventArgs carries no data; handlers rely on the sender.
                OnResidentDelete(this, new EventArgs());
            }
        }

        public delegate void ResidentUpdateEventHandler(object CtrlResident, EventArgs UpdateArgs);
        public event ResidentUpdateEventHandler OnResidentUpdate;

        private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (chkReadOnly.Checked)
                {
                    ReadOnly = 1;
                    // Unchecking Read-Write fires its handler, which sees Read-Only checked and
                    // does nothing, so one click raises one update.
                    chkReadWrite.Checked = false;
                    if (OnResidentUpdate != null)
                    {
                        OnResidentUpdate(this, new EventArgs());
                    }
                }
                else if (!chkReadWrite.Checked)
                {
                    // Unchecking the only checked box would leave no mode, so it is rechecked with
                    // the gate closed; otherwise the recheck would raise a second update.
                    bool Temp = Initialized;
                    Initialized = false;
                    chkReadOnly.Checked = true;
                    Initialized = Temp;
                }
            }
        }

        private void chkReadWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (chkReadWrite.Checked)
                {
                    ReadOnly = 0;
                    chkReadOnly.Checked = false;
                    if (OnResidentUpdate != null)
                    {
                        OnResidentUpdate(this, new EventArgs());
                    }
                }
                else if (!chkReadOnly.Checked)
                {
                    // Same guard as the Read-Only handler.
                    bool Temp = Initialized;
                    Initialized = false;
                    chkReadWrite.Checked = true;
                    Initialized = Temp;
                }
            }
        }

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
            this.lblName = new System.Windows.Forms.Label();
            this.lblResidentNum = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkReadWrite = new System.Windows.Forms.CheckBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 13);
            this.lblName.TabIndex = 0;
            // 
            // lblResidentNum
            // 
            this.lblResidentNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResidentNum.AutoSize = true;
            this.lblResidentNum.Location = new System.Drawing.Point(156, 10);
            this.lblResidentNum.Name = "lblResidentNum";
            this.lblResidentNum.Size = new System.Drawing.Size(0, 13);
            this.lblResidentNum.TabIndex = 1;
            // 
            // lblDOB
            // 
            this.lblDOB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(260, 10);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(0, 13);
            this.lblDOB.TabIndex = 2;
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReadOnly.AutoSize = true;
            this.chkReadOnly.Location = new System.Drawing.Point(365, 9);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(76, 17);
            this.chkReadOnly.TabIndex = 3;
            this.chkReadOnly.Text = "Read-Only";
            this.chkReadOnly.UseVisualStyleBackColor = true;
            this.chkReadOnly.CheckedChanged += new System.EventHandler(this.chkReadOnly_CheckedChanged);
            // 
            // chkReadWrite
            // 
            this.chkReadWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReadWrite.AutoSize = true;
            this.chkReadWrite.Location = new System.Drawing.Point(459, 9);
            this.chkReadWrite.Name = "chkReadWrite";
            this.chkReadWrite.Size = new System.Drawing.Size(80, 17);
            this.chkReadWrite.TabIndex = 4;
            this.chkReadWrite.Text = "Read-Write";
            this.chkReadWrite.UseVisualStyleBackColor = true;
            this.chkReadWrite.CheckedChanged += new System.EventHandler(this.chkReadWrite_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Icon = "del_24";
            this.btnDelete.Location = new System.Drawing.Point(579, -1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 31);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(642, 1);
            this.panelNotification1.TabIndex = 6;
            // 
            // CtrlResidentSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkReadWrite);
            this.Controls.Add(this.chkReadOnly);
            this.Controls.Add(this.lblDOB);
            this.Controls.Add(this.lblResidentNum);
            this.Controls.Add(this.lblName);
            this.Name = "CtrlResidentSecurity";
            this.Size = new System.Drawing.Size(642, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
