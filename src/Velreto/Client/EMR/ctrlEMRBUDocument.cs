/*
 * A single row of back-up settings for one EMR document type, filled from a DataRow and read back
 * after validation. Initialize loads the row under the inInit guard, so that setting the controls
 * does not count as a user edit. After that, each change to the check box, count box or mode list
 * raises OnUpdate and sets isDirty. The host calls isValid, which copies the control values into
 * BackupFlag, BackupCount and Mode, or shows every error in one message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Velreto.Client.EMR
{
	public class ctrlEMRBUDocument : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblDocument;
		private Velreto.Client.Common.CustomComboBox cmbMode;
		private System.Windows.Forms.CheckBox chkNoBackUp;
		private System.Windows.Forms.TextBox txtBackupCount;
		private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.PanelNotification panelNotification1;

        /// <summary>
        /// Stays -1 until Initialize copies the row's type ID.
        /// </summary>
        public int xEMRDocumentTypeID = -1;
        /// <summary>
        /// Set by any user edit after Initialize and never cleared by this control.
        /// </summary>
        public bool isDirty = false;
        public int BackupFlag = 0;
        public int BackupCount = 0;
        public int GroupFlag = 0;
        public int Mode = 0;
        /// <summary>
        /// True only while Initialize runs, so the change handlers ignore the control updates it
        /// makes.
        /// </summary>
        private bool inInit = false;
		
        public ctrlEMRBUDocument()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
        }

        public event UpdateHandler OnUpdate;

        /// <summary>
        /// The row must hold int values for BackupFlag, BackupCount, Mode and GroupFlag, or the
        /// casts throw. Only a BackupFlag of 1 counts as back-up on.
        /// </summary>
        public void Initialize(DataRow dr)
        {
            inInit = true;
            this.xEMRDocumentTypeID = (int)dr["xEMRDocumentTypeID"];
            this.lblDocument.Text = dr["Description"].ToString();
            if ((int)dr["BackupFlag"] == 1)
            {
                chkNoBackUp.Checked = false;
                EnableUI(true);
            }
            else
            {
                chkNoBackUp.Checked = true;
                EnableUI(false);
            }

            // A stored count of 0 or less leaves the text box as it is.
            if ((int)dr["BackupCount"] > 0)
            {
                this.txtBackupCount.Text = dr["BackupCount"].ToString();
            }
            if ((int)dr["Mode"] > 0)
            {
                // The stored Mode is used directly as the list position, so 2 selects the third
                // item.
                this.cmbMode.SelectedIndex = (int)dr["Mode"];
            }
            this.GroupFlag = (int)dr["GroupFlag"];
            if (this.GroupFlag == 1)
            {
                // The marker is appended after the description, so it shows on screen but is not
                // part of xEMRDocumentTypeID.
                this.lblDocument.Text += " (G)";
            }
            inInit = false;
        }

        private void chkNoBackUp_CheckedChanged(object sender, EventArgs e)
        {
            if (!inInit)
            {
                // OnUpdate fires before isDirty is set, so a subscriber that reads isDirty during
                // the event still sees the old value.
                if (OnUpdate != null)
                    OnUpdate.Invoke(this, new System.EventArgs());
                isDirty = true;
                if (chkNoBackUp.Checked)
                {
                    // Clearing the count and setting the list to index 0 also fire their own
                    // change handlers. Subscribers can therefore get more than one OnUpdate for a
                    // single click.
                    this.ClearUI();
                    this.EnableUI(false);
                }
                else
                {
                    this.EnableUI(true);
                }
            }
        }

        private void ClearUI()
        {
            this.txtBackupCount.Text = "";
            this.cmbMode.SelectedIndex = 0;
            this.EnableUI(false);
        }

        private void EnableUI(bool Val)
        {
            this.txtBackupCount.Enabled = Val;
            this.cmbMode.Enabled = Val;
        }

        private void txtBackupCount_TextChanged(object sender, EventArgs e)
        {
            if (!inInit)
            {
                if (OnUpdate != null)
                    OnUpdate.Invoke(this, new System.EventArgs());
                isDirty = true;
            }
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inInit)
            {
                if (OnUpdate != null)
                    OnUpdate.Invoke(this, new System.EventArgs());
                isDirty = true;
            }
        }

        /// <summary>
        /// BackupCount and Mode are updated only when their own input is valid. They hold usable
        /// values only after this method returns true. For example, "12" with index 2 gives
        /// BackupFlag 1, BackupCount 12 and Mode 2.
        /// </summary>
        public bool isValid()
        {
            string ErrMsg = "";
            // Validate the page values...
            if (!chkNoBackUp.Checked)
            {
                BackupFlag = 1;
                if (this.txtBackupCount.Text.Length == 0)
                {
                    ErrMsg += "You must Enter a \"Back-up Last\" Value\n\r";
                }
                else
                {
                    try
                    {
                        // Text such as "abc" makes Convert.ToInt32 throw. The catch adds a message
                        // instead, and BackupCount keeps its earlier value.
                        BackupCount = Convert.ToInt32(this.txtBackupCount.Text);
                    }
                    catch
                    {
                        ErrMsg += "The value in the \"Back-up Criteria Textbox\" must be numeric\n\r";
                    }
                }
                // Index 0 is the blank first item; -1 is none chosen (a document loaded without back-up).
                if (this.cmbMode.SelectedIndex <= 0)
                {
                    ErrMsg += "You must select a \"Back-up Criteria Dropdown\" Value\n\r";
                }
                else
                {
                    Mode = this.cmbMode.SelectedIndex;
                }
            }
            else
            {
                // With back-up off, the three outputs are reset to 0 whatever the disabled
                // controls hold.
                BackupFlag = 0;
                BackupCount = 0;
                Mode = 0;
            }
            if (ErrMsg.Length == 0)
            {
                return true;
            }
            else
            {
                // The errors are collected first, so the user sees every problem at once.
                MessageBox.Show(ErrMsg, "Please correct the following errors:");
                return false;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDocument = new System.Windows.Forms.Label();
            this.cmbMode = new Velreto.Client.Common.CustomComboBox();
            this.chkNoBackUp = new System.Windows.Forms.CheckBox();
            this.txtBackupCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new System.Drawing.Point(12, 7);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(66, 13);
            this.lblDocument.TabIndex = 0;
            this.lblDocument.Text = "lblDocument";
            // 
            // cmbMode
            // 
            this.cmbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Items.AddRange(new object[] {
            "",
            "Documents",
            "Days",
            "Months"});
            this.cmbMode.Location = new System.Drawing.Point(651, 3);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(87, 21);
            this.cmbMode.TabIndex = 3;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // chkNoBackUp
            // 
            this.chkNoBackUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNoBackUp.AutoSize = true;
            this.chkNoBackUp.Location = new System.Drawing.Point(389, 5);
            this.chkNoBackUp.Name = "chkNoBackUp";
            this.chkNoBackUp.Size = new System.Drawing.Size(83, 17);
            this.chkNoBackUp.TabIndex = 4;
            this.chkNoBackUp.Text = "No Back-up";
            this.chkNoBackUp.UseVisualStyleBackColor = true;
            this.chkNoBackUp.CheckedChanged += new System.EventHandler(this.chkNoBackUp_CheckedChanged);
            // 
            // txtBackupCount
            // 
            this.txtBackupCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupCount.Location = new System.Drawing.Point(567, 3);
            this.txtBackupCount.Name = "txtBackupCount";
            this.txtBackupCount.Size = new System.Drawing.Size(78, 20);
            this.txtBackupCount.TabIndex = 5;
            this.txtBackupCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBackupCount.TextChanged += new System.EventHandler(this.txtBackupCount_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(526, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Last:";
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 26);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(745, 1);
            this.panelNotification1.TabIndex = 9;
            // 
            // ctrlEMRBUDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBackupCount);
            this.Controls.Add(this.chkNoBackUp);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.lblDocument);
            this.DoubleBuffered = true;
            this.Name = "ctrlEMRBUDocument";
            this.Size = new System.Drawing.Size(745, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
    
        /// <summary>
        /// Raised through OnUpdate with this control as the sender.
        /// </summary>
        public delegate void UpdateHandler(object ControlField,System.EventArgs UpdateArgs);
    }
}
