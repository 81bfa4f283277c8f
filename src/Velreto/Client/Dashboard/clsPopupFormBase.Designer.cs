using System.Windows.Forms;
using System;

namespace Velreto.Client.Dashboard
{
    partial class clsPopupFormBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(clsPopupFormBase));
            this.SuspendLayout();
            // 
            // clsPopupFormBase
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "clsPopupFormBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.clsPopupFormBase_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(clsPopupFormBase_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
