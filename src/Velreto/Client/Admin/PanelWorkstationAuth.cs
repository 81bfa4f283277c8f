/*
 * Hosts the pending and authorized workstation lists as two tabs. A caller must call Initialize,
 * which checks the cached SecurityContext for "Workstation Authorization" access before making the
 * panel visible. After that, each tab switch calls Initialize on the child panel for the newly
 * selected tab, so its list is fetched again on every visit. The edit-state members return
 * constants and read no fields.
 */
namespace Velreto.Client.Admin
{
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Two tabs of workstations, pending and authorized. Each tab reloads its list whenever it is
    /// selected.
    /// </summary>
    public class PanelWorkstationAuth : CustomUserControl
    {
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPending;
        private PanelWorkstationPending panelWorkstationPending1;
        private TabPage tabDeauth;
        private PanelWorkstationDeauth panelWorkstationDeauth1;

        public PanelWorkstationAuth()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This panel holds no editable state, so it never reports edit mode or changes.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false whatever happens in the child panels, so their changes are never reported
        /// through this panel.
        /// </summary>
        public bool GetDataChanged()
        {
            return false;
        }

        public bool Initialize()
        {
            // An access level above 2 denies entry. The panel then stays hidden and returns false.
            if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("Workstation Authorization", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                return false;
            }
            base.Visible = true;
            // SelectTab raises no event when tab 0 is already selected, so the pending list is
            // loaded explicitly.
            this.tabControl1.SelectTab(0);
            this.panelWorkstationPending1.Initialize();
            return true;
        }

        /// <summary>
        /// The authorized-workstations panel is not anchored to the right, so it keeps its width
        /// when the tab widens, while the pending panel stretches.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPending = new System.Windows.Forms.TabPage();
            this.panelWorkstationPending1 = new Velreto.Client.Admin.PanelWorkstationPending();
            this.tabDeauth = new System.Windows.Forms.TabPage();
            this.panelWorkstationDeauth1 = new Velreto.Client.Admin.PanelWorkstationDeauth();
            this.tabControl1.SuspendLayout();
            this.tabPending.SuspendLayout();
            this.tabDeauth.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPending);
            this.tabControl1.Controls.Add(this.tabDeauth);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 0x255);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPending.Controls.Add(this.panelWorkstationPending1);
            this.tabPending.Location = new System.Drawing.Point(4, 0x16);
            this.tabPending.Name = "tabPending";
            this.tabPending.Padding = new System.Windows.Forms.Padding(3);
            this.tabPending.Size = new System.Drawing.Size(0x318, 0x23b);
            this.tabPending.TabIndex = 0;
            this.tabPending.Text = "Pending Workstations";
            this.tabPending.UseVisualStyleBackColor = true;
            this.panelWorkstationPending1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelWorkstationPending1.Location = new System.Drawing.Point(-3, 0);
            this.panelWorkstationPending1.Name = "panelWorkstationPending1";
            this.panelWorkstationPending1.Size = new System.Drawing.Size(0x318, 0x23b);
            this.panelWorkstationPending1.TabIndex = 0;
            this.tabDeauth.Controls.Add(this.panelWorkstationDeauth1);
            this.tabDeauth.Location = new System.Drawing.Point(4, 0x16);
            this.tabDeauth.Name = "tabDeauth";
            this.tabDeauth.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeauth.Size = new System.Drawing.Size(0x318, 0x23b);
            this.tabDeauth.TabIndex = 1;
            this.tabDeauth.Text = "Authorized Workstations";
            this.tabDeauth.UseVisualStyleBackColor = true;
            this.panelWorkstationDeauth1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelWorkstationDeauth1.Location = new System.Drawing.Point(1, 0);
            this.panelWorkstationDeauth1.Name = "panelWorkstationDeauth1";
            this.panelWorkstationDeauth1.Size = new System.Drawing.Size(0x318, 0x23b);
            this.panelWorkstationDeauth1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.tabControl1);
            base.Name = "PanelWorkstationAuth";
            base.Size = new System.Drawing.Size(0x320, 600);
            this.tabControl1.ResumeLayout(false);
            this.tabPending.ResumeLayout(false);
            this.tabDeauth.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the pending tab; any other index reloads the authorized list, and only
            // two tabs are added.
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.panelWorkstationPending1.Initialize();
            }
            else
            {
                this.panelWorkstationDeauth1.Initialize();
            }
        }

        public bool EditMode
        {
            get
            {
                return false;
            }
        }
    }
}
