namespace Velreto.Client.MDS3
{
  partial class ctlAcuityCondition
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
      this.lblCondition = new System.Windows.Forms.Label();
      this.lblCurrent = new System.Windows.Forms.Label();
      this.pnlAndOr = new System.Windows.Forms.Panel();
      this.ctlLine2 = new Velreto.Client.Common.ctlLine();
      this.ctlLine1 = new Velreto.Client.Common.ctlLine();
      this.lblAndOr = new System.Windows.Forms.Label();
      this.pnlDetail = new System.Windows.Forms.Panel();
      this.pnlMargin = new System.Windows.Forms.Panel();
      this.pnlAndOr.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblCondition
      // 
      this.lblCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCondition.Location = new System.Drawing.Point( 3, 3 );
      this.lblCondition.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.lblCondition.Name = "lblCondition";
      this.lblCondition.Size = new System.Drawing.Size( 325, 13 );
      this.lblCondition.TabIndex = 10;
      this.lblCondition.Text = "value";
      // 
      // lblCurrent
      // 
      this.lblCurrent.AutoSize = true;
      this.lblCurrent.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCurrent.Location = new System.Drawing.Point( 21, 18 );
      this.lblCurrent.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.lblCurrent.Name = "lblCurrent";
      this.lblCurrent.Size = new System.Drawing.Size( 38, 13 );
      this.lblCurrent.TabIndex = 11;
      this.lblCurrent.Text = "value";
      // 
      // pnlAndOr
      // 
      this.pnlAndOr.Controls.Add( this.ctlLine2 );
      this.pnlAndOr.Controls.Add( this.ctlLine1 );
      this.pnlAndOr.Controls.Add( this.lblAndOr );
      this.pnlAndOr.Location = new System.Drawing.Point( 3, 39 );
      this.pnlAndOr.Name = "pnlAndOr";
      this.pnlAndOr.Size = new System.Drawing.Size( 179, 16 );
      this.pnlAndOr.TabIndex = 12;
      // 
      // ctlLine2
      // 
      this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.ctlLine2.LineColor = System.Drawing.Color.SteelBlue;
      this.ctlLine2.LineWidth = 1;
      this.ctlLine2.Location = new System.Drawing.Point( 75, 7 );
      this.ctlLine2.Name = "ctlLine2";
      this.ctlLine2.Size = new System.Drawing.Size( 103, 1 );
      this.ctlLine2.TabIndex = 4;
      this.ctlLine2.TabStop = false;
      this.ctlLine2.Text = "ctlLine2";
      // 
      // ctlLine1
      // 
      this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.ctlLine1.LineColor = System.Drawing.Color.SteelBlue;
      this.ctlLine1.LineWidth = 1;
      this.ctlLine1.Location = new System.Drawing.Point( 0, 7 );
      this.ctlLine1.Name = "ctlLine1";
      this.ctlLine1.Size = new System.Drawing.Size( 33, 1 );
      this.ctlLine1.TabIndex = 1;
      this.ctlLine1.TabStop = false;
      this.ctlLine1.Text = "ctlLine1";
      // 
      // lblAndOr
      // 
      this.lblAndOr.Location = new System.Drawing.Point( 35, 0 );
      this.lblAndOr.Name = "lblAndOr";
      this.lblAndOr.Size = new System.Drawing.Size( 39, 13 );
      this.lblAndOr.TabIndex = 3;
      this.lblAndOr.Text = "AND";
      this.lblAndOr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // pnlDetail
      // 
      this.pnlDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlDetail.Location = new System.Drawing.Point( 31, 34 );
      this.pnlDetail.Name = "pnlDetail";
      this.pnlDetail.Size = new System.Drawing.Size( 318, 2 );
      this.pnlDetail.TabIndex = 14;
      // 
      // pnlMargin
      // 
      this.pnlMargin.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.pnlMargin.Location = new System.Drawing.Point( 1, 34 );
      this.pnlMargin.Name = "pnlMargin";
      this.pnlMargin.Size = new System.Drawing.Size( 9, 2 );
      this.pnlMargin.TabIndex = 13;
      // 
      // ctlAcuityCondition
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.pnlDetail );
      this.Controls.Add( this.pnlMargin );
      this.Controls.Add( this.pnlAndOr );
      this.Controls.Add( this.lblCurrent );
      this.Controls.Add( this.lblCondition );
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Bold );
      this.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
      this.Name = "ctlAcuityCondition";
      this.Size = new System.Drawing.Size( 350, 57 );
      this.pnlAndOr.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblCondition;
    private System.Windows.Forms.Label lblCurrent;
    private System.Windows.Forms.Panel pnlAndOr;
    private Velreto.Client.Common.ctlLine ctlLine2;
    private Velreto.Client.Common.ctlLine ctlLine1;
    private System.Windows.Forms.Label lblAndOr;
    private System.Windows.Forms.Panel pnlDetail;
    private System.Windows.Forms.Panel pnlMargin;
  }
}
