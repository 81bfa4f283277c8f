/*
 * Adds a coinsurance row and a coverage limit row to the base editor's policy panel. Each row is a
 * read-only text box beside a button. The buttons only pass the click on to the base's
 * RaiseCoinsClick and RaiseCoverageLimitClick. Whatever handles those works out the amount and
 * writes it back through CoinsAmount or CoverageLimitAmount.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Velreto.Client.Census
{
	/// <summary>
	/// Detail editor for a private-pay or managed-care (third party) insurance span: the policy
	/// fields of the base plus the coinsurance and coverage limit in force today, each edited in its
	/// own dialog (the Coinsurance and Coverage Limit buttons raise CoinsClick / CoverageLimitClick
	/// and the insurance panel shows the amount it worked out).
	/// </summary>
	public class pnlResidentInsuranceDetail3rdParty : ResidentInsuranceDetailBase
	{
		private IContainer components;
		private Velreto.Client.Common.VelretoButton btnCoins;
		private Velreto.Client.Common.VelretoButton btnCoverageLimit;
		private TextBox txtCoins;
		private TextBox txtCoverageLimit;
		private Label lblCoins;
		private Label lblCoverageLimit;
		protected Velreto.Client.Common.ctlLine ctlLine2;
		protected Label label1;
		public pnlResidentInsuranceDetail3rdParty()
		{
			this.InitializeComponent();
		}
		/// <summary>The coinsurance in force ("$20.00", or "Not Set"); shown only.</summary>
		public override string CoinsAmount
		{
			// The box is read-only to the user, so its text comes only from this setter.
			get { return this.txtCoins.Text; }
			set { this.txtCoins.Text = value; }
		}
		/// <summary>The coverage limit in force ("$1,500.00" or "20%", or "Not Set"); shown only.</summary>
		public override string CoverageLimitAmount
		{
			get { return this.txtCoverageLimit.Text; }
			set { this.txtCoverageLimit.Text = value; }
		}
		private void btnCoins_Click(object sender, EventArgs e)
		{
			this.RaiseCoinsClick();
		}
		private void btnCoverageLimit_Click(object sender, EventArgs e)
		{
			this.RaiseCoverageLimitClick();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Adds the new controls to the base's pnlPolicy. The row spans y 110 to 171, and the
		/// base's notes, Save and Cancel controls are placed below it. Layout of the panel and of
		/// the control stays suspended until every control is placed.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCoins = new Velreto.Client.Common.VelretoButton();
			this.btnCoverageLimit = new Velreto.Client.Common.VelretoButton();
			this.txtCoins = new TextBox();
			this.txtCoverageLimit = new TextBox();
			this.lblCoins = new Label();
			this.lblCoverageLimit = new Label();
			this.ctlLine2 = new Velreto.Client.Common.ctlLine();
			this.label1 = new Label();
			this.pnlPolicy.SuspendLayout();
			base.SuspendLayout();
			this.pnlPolicy.Controls.Add(this.ctlLine2);
			this.pnlPolicy.Controls.Add(this.label1);
			this.pnlPolicy.Controls.Add(this.lblCoins);
			this.pnlPolicy.Controls.Add(this.txtCoins);
			this.pnlPolicy.Controls.Add(this.btnCoins);
			this.pnlPolicy.Controls.Add(this.lblCoverageLimit);
			this.pnlPolicy.Controls.Add(this.txtCoverageLimit);
			this.pnlPolicy.Controls.Add(this.btnCoverageLimit);
			this.pnlPolicy.Size = new System.Drawing.Size(770, 263);
			this.btnEditNotes.Location = new System.Drawing.Point(506, 168);
			this.lblNotesHead.Location = new System.Drawing.Point(3, 178);
			this.txtNotes.Location = new System.Drawing.Point(6, 194);
			this.btnCancel.Location = new System.Drawing.Point(687, 228);
			this.btnSave.Location = new System.Drawing.Point(601, 228);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.label1.Location = new System.Drawing.Point(3, 110);
			this.label1.Name = "label1";
			this.label1.Text = "Coinsurance and Coverage";
			this.ctlLine2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.ctlLine2.LineWidth = 1;
			this.ctlLine2.Location = new System.Drawing.Point(200, 122);
			this.ctlLine2.Name = "ctlLine2";
			this.ctlLine2.Size = new System.Drawing.Size(566, 1);
			this.ctlLine2.TabStop = false;
			this.lblCoins.AutoSize = true;
			this.lblCoins.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.lblCoins.Location = new System.Drawing.Point(18, 134);
			this.lblCoins.Name = "lblCoins";
			this.lblCoins.Text = "Coinsurance";
			this.txtCoins.AccessibleName = "Coinsurance";
			this.txtCoins.Location = new System.Drawing.Point(21, 150);
			this.txtCoins.Name = "txtCoins";
			this.txtCoins.ReadOnly = true;
			this.txtCoins.Size = new System.Drawing.Size(80, 20);
			this.txtCoins.TabIndex = 6;
			this.btnCoins.AccessibleName = "Coinsurance";
			this.btnCoins.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCoins.Icon = "";
			this.btnCoins.Location = new System.Drawing.Point(107, 148);
			this.btnCoins.Name = "btnCoins";
			this.btnCoins.ReadOnlyDisabled = false;
			this.btnCoins.Size = new System.Drawing.Size(100, 23);
			this.btnCoins.TabIndex = 7;
			this.btnCoins.Text = "Coinsurance";
			this.btnCoins.UseVisualStyleBackColor = false;
			this.btnCoins.Click += new System.EventHandler(this.btnCoins_Click);
			this.lblCoverageLimit.AutoSize = true;
			this.lblCoverageLimit.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.lblCoverageLimit.Location = new System.Drawing.Point(238, 134);
			this.lblCoverageLimit.Name = "lblCoverageLimit";
			this.lblCoverageLimit.Text = "Coverage Limit";
			this.txtCoverageLimit.AccessibleName = "Coverage Limit";
			this.txtCoverageLimit.Location = new System.Drawing.Point(241, 150);
			this.txtCoverageLimit.Name = "txtCoverageLimit";
			this.txtCoverageLimit.ReadOnly = true;
			this.txtCoverageLimit.Size = new System.Drawing.Size(80, 20);
			this.txtCoverageLimit.TabIndex = 8;
			this.btnCoverageLimit.AccessibleName = "Coverage Limit";
			this.btnCoverageLimit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCoverageLimit.Icon = "";
			this.btnCoverageLimit.Location = new System.Drawing.Point(327, 148);
			this.btnCoverageLimit.Name = "btnCoverageLimit";
			this.btnCoverageLimit.ReadOnlyDisabled = false;
			this.btnCoverageLimit.Size = new System.Drawing.Size(112, 23);
			this.btnCoverageLimit.TabIndex = 9;
			this.btnCoverageLimit.Text = "Coverage Limit";
			this.btnCoverageLimit.UseVisualStyleBackColor = false;
			this.btnCoverageLimit.Click += new System.EventHandler(this.btnCoverageLimit_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "pnlResidentInsuranceDetail3rdParty";
			base.Size = new System.Drawing.Size(770, 263);
			this.pnlPolicy.ResumeLayout(false);
			this.pnlPolicy.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
