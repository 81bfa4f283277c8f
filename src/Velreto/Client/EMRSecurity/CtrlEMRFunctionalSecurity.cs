/*
 * A WinForms row control that shows one security section's access level as four checkboxes and an
 * Options button, and tracks whether the level or the options string has changed since loading.
 * Initialize must run first: it stores the DataSet, the section identity and the loaded copies,
 * then checks one box so that box's CheckedChanged handler sets SecurityLevel. The Options button
 * passes the DataSet, section ID, current Options and SectionSub to frmAccessOptions and reads the
 * edited string back. CheckDirty compares the current level and options with the copies taken in
 * Initialize.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data;
using System.Data.SqlClient;
using Component = System.ComponentModel.Component;


namespace Velreto.Client.EMRSecurity
{
    /// <summary>
    /// One row per function. The four boxes act as a radio group: one always stays checked, and
    /// SecurityLevel follows it (1 read-only, 2 read-write, 3 no access, 0 none set).
    /// </summary>
    public class CtrlEMRFunctionalSecurity : CustomUserControl
    {
        /// <summary>
        /// Stays null until Initialize runs. It is read for the option lookup in Initialize and
        /// passed on to the options dialog.
        /// </summary>
        private DataSet dsData = null;

        public int xEMRSecuritySectionID;
        public string SectionSub;
        public string Options;
        public int SecurityLevel;
        /// <summary>
        /// Set only in Initialize, so CheckDirty always compares against the values from the most
        /// recent Initialize call.
        /// </summary>
        private int LoadedSecurityLevel;
        private string LoadedOptions;

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.CheckBox chkReadonly;
        private System.Windows.Forms.CheckBox chkReadWrite;
        private System.Windows.Forms.CheckBox chkNoAccess;
        private System.Windows.Forms.CheckBox chkNoneSet;
        private Velreto.Client.Common.VelretoButton btnOptions;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.ComponentModel.IContainer components = null;

        public CtrlEMRFunctionalSecurity()
        {
            // Wires the four CheckedChanged handlers and the Click handler, so every later
            // assignment to a box's Checked property runs its handler.
            InitializeComponent();
        }

        /// <summary>
        /// The current and loaded copies of the level and options are both stored before any box is
        /// checked. CheckDirty compares later edits against these.
        /// </summary>
        public void Initialize(DataSet dsData, string Label, int xEMRSecuritySectionID, string SectionSub, int SecurityLevel, string Options)
        {
            
            this.dsData = dsData;
            this.xEMRSecuritySectionID = xEMRSecuritySectionID;
            this.SectionSub = SectionSub;
            this.Options = Options;
            this.LoadedOptions = Options;
            this.SecurityLevel = SecurityLevel;
            LoadedSecurityLevel = SecurityLevel;
            lblText.Text = Label;

            // Checking a box fires its CheckedChanged handler, which unchecks the others and
            // rewrites SecurityLevel. Any level outside 1 to 3 lands on None Set, whose handler
            // sets SecurityLevel to 0.
            if (SecurityLevel == 1)
            {
                chkReadonly.Checked = true;
            }
            else if (SecurityLevel == 2)
            {
                chkReadWrite.Checked = true;
            }
            else if (SecurityLevel == 3)
            {
                chkNoAccess.Checked = true;
            }
            else
            {
                // For example, a loaded level of 7 lands here and SecurityLevel becomes 0, while
                // LoadedSecurityLevel stays 7, so CheckDirty returns true right after loading.
                chkNoneSet.Checked = true;
            }


            bool EnableOptions = true;
            // With a section ID above zero, the button is enabled only when xEMRSecurityOption has
            // rows for that section. The ** marker means Options is non-empty.
            if(xEMRSecuritySectionID > 0)
            {
                EnableOptions = false;
                // The filter keeps only the current rows for this section and needs a table named
                // xEMRSecurityOption in the DataSet. The Description sort does not change the
                // count that is tested.
                DataView dview = new DataView(dsData.Tables["xEMRSecurityOption"],
                    "xEMRSecuritySectionID=" + xEMRSecuritySectionID.ToString(),
                    "Description",DataViewRowState.CurrentRows);
                if (dview.Count > 0)
                {
                    EnableOptions = true;
                }
                if (this.Options.Length > 0)
                {
                    btnOptions.Text = "**Options";
                }
                else
                {
                    btnOptions.Text = "Options";
                }
            }
            else
            {
                // Otherwise Options holds an integer limit: "5" shows "**Options", while "-1" or
                // text that does not parse shows "Options".
                try
                {
                    // The bare catch also covers null, empty and out-of-range text, and all of
                    // these show "Options".
                    int limit = int.Parse(this.Options);
                    if (limit > -1)
                    {
                        btnOptions.Text = "**Options";
                    }
                    else
                    {
                        btnOptions.Text = "Options";
                    }
                }
                catch
                {
                    btnOptions.Text = "Options";
                }
            }
            // In the branch for IDs of zero or less, EnableOptions stays true, so the button stays
            // enabled there. Nothing here ever re-enables a disabled button.
            if (!EnableOptions)
            {
                btnOptions.Enabled = false;
            }
        }

        /// <summary>
        /// Values outside 1 to 3 leave the boxes and SecurityLevel unchanged. Initialize instead
        /// falls back to None Set.
        /// </summary>
        public void SetSecurityLevel(int Level)
        {
            // Setting Checked to true on a box that is already checked raises no CheckedChanged
            // event, so passing the current level changes nothing.
            if (Level == 1)
            {
                chkReadonly.Checked = true;
            }
            else if (Level == 2)
            {
                chkReadWrite.Checked = true;
            }
            else if (Level == 3)
            {
                chkNoAccess.Checked = true;
            }
        }

        /// <summary>
        /// Changing a value and then changing it back reports not dirty.
        /// </summary>
        public bool CheckDirty()
        {
            // Options is compared as an exact string, so "5" and "05" count as different.
            if (SecurityLevel != LoadedSecurityLevel || Options != LoadedOptions)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unchecking the only checked box re-checks it, which re-enters this handler with Checked
        /// true. If another box took over, its handler has already set SecurityLevel.
        /// </summary>
        private void chkReadonly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReadonly.Checked)
            {
                SecurityLevel = 1;
                // Each of these assignments re-enters the other box's handler with Checked false.
                // That handler sees this box checked and takes its do-nothing branch, so
                // SecurityLevel stays 1.
                chkReadWrite.Checked = false;
                chkNoAccess.Checked = false;
                chkNoneSet.Checked = false;
            }
            else if (chkReadWrite.Checked || chkNoAccess.Checked || chkNoneSet.Checked)
            {
                //do nothing     
            }
            else
            {
                //Cannot uncheck all values here
                chkReadonly.Checked = true;
            }
        }

        /// <summary>
        /// Same pattern for level 2. For example, clicking Read-Write while Read-Only is checked
        /// sets the level to 2 and then unchecks Read-Only, whose handler does nothing.
        /// </summary>
        private void chkReadWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReadWrite.Checked)
            {
                SecurityLevel = 2;
                chkReadonly.Checked = false;
                chkNoAccess.Checked = false;
                chkNoneSet.Checked = false;
            }
            else if (chkReadonly.Checked || chkNoAccess.Checked || chkNoneSet.Checked)
            {
                //do nothing     
            }
            else
            {
                //Cannot uncheck all values here
                chkReadWrite.Checked = true;
            }
        }

        /// <summary>
        /// Same pattern for level 3.
        /// </summary>
        private void chkNoAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoAccess.Checked)
            {
                SecurityLevel = 3;
                chkReadonly.Checked = false;
                chkReadWrite.Checked = false;
                chkNoneSet.Checked = false;
            }
            else if (chkReadWrite.Checked || chkReadonly.Checked || chkNoneSet.Checked)
            {
                //do nothing     
            }
            else
            {
                //Cannot uncheck all values here
                chkNoAccess.Checked = true;
            }
        }

        /// <summary>
        /// Same pattern for level 0, which is also the level Initialize falls back to for unknown
        /// values.
        /// </summary>
        private void chkNoneSet_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoneSet.Checked)
            {
                SecurityLevel = 0;
                chkReadonly.Checked = false;
                chkReadWrite.Checked = false;
                chkNoAccess.Checked = false;
            }
            else if (chkReadWrite.Checked || chkNoAccess.Checked || chkReadonly.Checked)
            {
                //do nothing     
            }
            else
            {
                //Cannot uncheck all values here
                chkNoneSet.Checked = true;
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmAccessOptions frm = new frmAccessOptions();
            // Returns false when the section has no options, and then no dialog is shown.
            if (frm.Initialize(dsData, xEMRSecuritySectionID, Options, SectionSub))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
                // Options is read back however the dialog closed. A changed value makes CheckDirty
                // return true.
                Options = frm.Options;
                // The marker here depends only on length, not on the integer rule used in
                // Initialize. For a section with ID 0 or less, "-1" loads as "Options" but shows
                // "**Options" once the dialog returns it.
                if (Options.Length > 0)
                {
                    btnOptions.Text = "**Options";
                }
                else
                {
                    btnOptions.Text = "Options";
                }
            }
            else
            {
                MessageBox.Show("There are no options for this item.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when disposing is true. Child controls are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The boxes and the button are anchored top-right so they stay at the right edge when the
        /// row widens. The label auto-sizes from zero width to fit the text set in Initialize.
        /// panelNotification1 is a 1-pixel strip docked along the bottom of the 34-pixel-high row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.chkReadonly = new System.Windows.Forms.CheckBox();
            this.chkReadWrite = new System.Windows.Forms.CheckBox();
            this.chkNoAccess = new System.Windows.Forms.CheckBox();
            this.chkNoneSet = new System.Windows.Forms.CheckBox();
            this.btnOptions = new Velreto.Client.Common.VelretoButton();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(3, 11);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(0, 13);
            this.lblText.TabIndex = 0;
            // 
            // chkReadonly
            // 
            this.chkReadonly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReadonly.AutoSize = true;
            this.chkReadonly.Location = new System.Drawing.Point(277, 10);
            this.chkReadonly.Name = "chkReadonly";
            this.chkReadonly.Size = new System.Drawing.Size(76, 17);
            this.chkReadonly.TabIndex = 1;
            this.chkReadonly.Text = "Read-Only";
            this.chkReadonly.UseVisualStyleBackColor = true;
            this.chkReadonly.CheckedChanged += new System.EventHandler(this.chkReadonly_CheckedChanged);
            // 
            // chkReadWrite
            // 
            this.chkReadWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReadWrite.AutoSize = true;
            this.chkReadWrite.Location = new System.Drawing.Point(366, 10);
            this.chkReadWrite.Name = "chkReadWrite";
            this.chkReadWrite.Size = new System.Drawing.Size(80, 17);
            this.chkReadWrite.TabIndex = 2;
            this.chkReadWrite.Text = "Read-Write";
            this.chkReadWrite.UseVisualStyleBackColor = true;
            this.chkReadWrite.CheckedChanged += new System.EventHandler(this.chkReadWrite_CheckedChanged);
            // 
            // chkNoAccess
            // 
            this.chkNoAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNoAccess.AutoSize = true;
            this.chkNoAccess.Location = new System.Drawing.Point(459, 10);
            this.chkNoAccess.Name = "chkNoAccess";
            this.chkNoAccess.Size = new System.Drawing.Size(78, 17);
            this.chkNoAccess.TabIndex = 3;
            this.chkNoAccess.Text = "No Access";
            this.chkNoAccess.UseVisualStyleBackColor = true;
            this.chkNoAccess.CheckedChanged += new System.EventHandler(this.chkNoAccess_CheckedChanged);
            // 
            // chkNoneSet
            // 
            this.chkNoneSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNoneSet.AutoSize = true;
            this.chkNoneSet.Location = new System.Drawing.Point(551, 10);
            this.chkNoneSet.Name = "chkNoneSet";
            this.chkNoneSet.Size = new System.Drawing.Size(71, 17);
            this.chkNoneSet.TabIndex = 4;
            this.chkNoneSet.Text = "None Set";
            this.chkNoneSet.UseVisualStyleBackColor = true;
            this.chkNoneSet.CheckedChanged += new System.EventHandler(this.chkNoneSet_CheckedChanged);
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Icon = "";
            this.btnOptions.Location = new System.Drawing.Point(628, 5);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(83, 24);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Options";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 33);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(714, 1);
            this.panelNotification1.TabIndex = 7;
            // 
            // CtrlEMRFunctionalSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.chkNoneSet);
            this.Controls.Add(this.chkNoAccess);
            this.Controls.Add(this.chkReadWrite);
            this.Controls.Add(this.chkReadonly);
            this.Controls.Add(this.lblText);
            this.Name = "CtrlEMRFunctionalSecurity";
            this.Size = new System.Drawing.Size(714, 34);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
