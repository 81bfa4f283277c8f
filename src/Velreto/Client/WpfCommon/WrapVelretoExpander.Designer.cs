namespace Velreto.Client.WpfCommon
{
	partial class WrapVelretoExpander
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.expanderHost = new System.Windows.Forms.Integration.ElementHost();
            this.expanderBar = new Velreto.Client.WpfCommon.VelretoExpanderBar();
            this.SuspendLayout();
            // 
            // expanderHost
            // 
            this.expanderHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderHost.Location = new System.Drawing.Point(3, 3);
            this.expanderHost.Height = 37;
            this.expanderHost.Name = "expanderHost";
            this.expanderHost.TabIndex = 0;
            this.expanderHost.Child = this.expanderBar;
            // 
            // VelretoExpander
            // 
            this.Controls.Add(this.expanderHost);
            this.MinimumSize = new System.Drawing.Size(100, COLLAPSED_HEIGHT);
            this.Name = "VelretoExpander";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost expanderHost;
        private VelretoExpanderBar expanderBar;
    }
}
