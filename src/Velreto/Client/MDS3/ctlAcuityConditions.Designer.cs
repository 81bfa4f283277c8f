namespace Velreto.Client.MDS3
{
  partial class ctlAcuityConditions
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ))
        components.Dispose();
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.pnlContents = new Velreto.Client.Common.PanelNotification();
      this.pnlConditions = new System.Windows.Forms.Panel();
      this.lblConditions = new System.Windows.Forms.Label();
      this.pnlRUGS = new System.Windows.Forms.Panel();
      this.lblAvailable = new System.Windows.Forms.Label();
      this.pnlContents.SuspendLayout();
      this.pnlRUGS.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlContents
      // 
      this.pnlContents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlContents.BackColor = System.Drawing.SystemColors.Window;
      this.pnlContents.BorderColor = System.Drawing.Color.MediumBlue;
      this.pnlContents.BorderColorHighlight = System.Drawing.Color.DodgerBlue;
      this.pnlContents.BorderWidth = 1;
      this.pnlContents.Controls.Add( this.pnlConditions );
      this.pnlContents.Controls.Add( this.lblConditions );
      this.pnlContents.Controls.Add( this.pnlRUGS );
      this.pnlContents.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlContents.Location = new System.Drawing.Point( 26, 0 );
      this.pnlContents.Name = "pnlContents";
      this.pnlContents.Size = new System.Drawing.Size( 558, 66 );
      this.pnlContents.TabIndex = 0;
      // 
      // pnlConditions
      // 
      this.pnlConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlConditions.Location = new System.Drawing.Point( 3, 34 );
      this.pnlConditions.Name = "pnlConditions";
      this.pnlConditions.Size = new System.Drawing.Size( 552, 2 );
      this.pnlConditions.TabIndex = 3;
      // 
      // lblConditions
      // 
      this.lblConditions.AutoSize = true;
      this.lblConditions.Location = new System.Drawing.Point( 9, 12 );
      this.lblConditions.Name = "lblConditions";
      this.lblConditions.Size = new System.Drawing.Size( 356, 13 );
      this.lblConditions.TabIndex = 2;
      this.lblConditions.Text = "These scores are unavailable due to the following conditions:";
      // 
      // pnlRUGS
      // 
      this.pnlRUGS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlRUGS.Controls.Add( this.lblAvailable );
      this.pnlRUGS.Location = new System.Drawing.Point( 3, 42 );
      this.pnlRUGS.Name = "pnlRUGS";
      this.pnlRUGS.Size = new System.Drawing.Size( 552, 22 );
      this.pnlRUGS.TabIndex = 1;
      // 
      // lblAvailable
      // 
      this.lblAvailable.AutoSize = true;
      this.lblAvailable.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAvailable.Location = new System.Drawing.Point( 6, 3 );
      this.lblAvailable.Name = "lblAvailable";
      this.lblAvailable.Size = new System.Drawing.Size( 221, 13 );
      this.lblAvailable.TabIndex = 3;
      this.lblAvailable.Text = "RUG codes available in this category:";
      // 
      // ctlAcuityConditions
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add( this.pnlContents );
      this.DoubleBuffered = true;
      this.Name = "ctlAcuityConditions";
      this.Size = new System.Drawing.Size( 584, 66 );
      this.pnlContents.ResumeLayout( false );
      this.pnlContents.PerformLayout();
      this.pnlRUGS.ResumeLayout( false );
      this.pnlRUGS.PerformLayout();
      this.ResumeLayout( false );
    }

    #endregion

    private Velreto.Client.Common.PanelNotification pnlContents;
    private System.Windows.Forms.Panel pnlRUGS;
    private System.Windows.Forms.Label lblConditions;
    private System.Windows.Forms.Label lblAvailable;
    private System.Windows.Forms.Panel pnlConditions;
  }
}
