/*
 * Adds a read-only monthly income box and button to the shared insurance detail panel, converting
 * between the box's currency text and a decimal and passing button clicks on through
 * RaiseNAMIClick.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
namespace Velreto.Client.Census
{
	public class pnlResidentInsuranceDetailMedicaid : ResidentInsuranceDetailBase
	{
		private IContainer components;
		private Velreto.Client.Common.VelretoButton btnNami;
		private TextBox txtNAMITotal;
		private Label label12;
		protected Velreto.Client.Common.ctlLine ctlLine2;
		protected Label label1;
		public pnlResidentInsuranceDetailMedicaid()
		{
			this.InitializeComponent();
			this.txtNAMITotal.ReadOnly = true;
		}
		public override decimal NAMITotal
		{
			get
			{
				if (this.txtNAMITotal.Text.Length == 0)
				{
					// Empty text reads as decimal.MinValue, the value the setter turns back into
					// an empty box.
					return decimal.MinValue;
				}
				decimal result;
				if (decimal.TryParse(this.txtNAMITotal.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out result))
				{
					return result;
				}
				// Text that fails to parse reads as decimal.MaxValue, kept apart from the empty
				// case.
				return decimal.MaxValue;
			}
			set
			{
				this.txtNAMITotal.ReadOnly = false;
				if (value != decimal.MinValue)
				{
					// Formats with the current culture, e.g. 1234.5 shows as $1,234.50 under
					// en-US.
					this.txtNAMITotal.Text = value.ToString("C");
				}
				else
				{
					this.txtNAMITotal.Text = string.Empty;
				}
				this.txtNAMITotal.ReadOnly = true;
			}
		}
		private void btnNami_Click(object sender, EventArgs e)
		{
			this.RaiseNAMIClick();
		}
		protected override void FormDataChanged(object sender, EventArgs e)
		{
			base.FormDataChanged(sender, e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.btnNami = new Velreto.Client.Common.VelretoButton();
			this.txtNAMITotal = new TextBox();
			this.label12 = new Label();
			this.ctlLine2 = new Velreto.Client.Common.ctlLine();
			this.label1 = new Label();
			this.pnlPolicy.SuspendLayout();
			base.SuspendLayout();
			this.btnEditNotes.Location = new System.Drawing.Point(506, 168);
			this.btnEditNotes.TabIndex = 8;
			this.lblPayor.TabIndex = 13;
			this.lblPolicyDetails.Location = new System.Drawing.Point(3, 4);
			this.lblPolicyDetails.TabIndex = 15;
			this.ctlLine1.TabIndex = 14;
			this.lblPayorHead.TabIndex = 12;
			this.lblPendingHead.TabIndex = 18;
			this.lblVerifiedHead.TabIndex = 19;
			this.btnOverride.Location = new System.Drawing.Point(679, 36);
			this.lblBeginHead.TabIndex = 16;
			this.lblEndHead.TabIndex = 17;
			this.pnlPolicy.Controls.Add(this.ctlLine2);
			this.pnlPolicy.Controls.Add(this.label1);
			this.pnlPolicy.Controls.Add(this.btnNami);
			this.pnlPolicy.Controls.Add(this.txtNAMITotal);
			this.pnlPolicy.Controls.Add(this.label12);
			this.pnlPolicy.Size = new System.Drawing.Size(770, 263);
			this.pnlPolicy.TabIndex = 0;
			this.pnlPolicy.Controls.SetChildIndex(this.lblInformational, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.cboInformational, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.btnEditNotes, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblNotesHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblVerifiedHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblPendingHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblPayorHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblBeginHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblEndHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyDetails, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.cboPending, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.cboVerified, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.ctlLine1, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblPayor, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageBegin, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageEnd, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyHead, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.txtPolicyNumber, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.btnSave, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.btnCancel, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.txtNotes, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.btnOverride, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.label12, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.txtNAMITotal, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.btnNami, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.label1, 0);
			this.pnlPolicy.Controls.SetChildIndex(this.ctlLine2, 0);
			this.txtPolicyNumber.Location = new System.Drawing.Point(553, 42);
			this.lblPolicyHead.TabIndex = 20;
			this.lblNotesHead.Location = new System.Drawing.Point(3, 178);
			this.lblNotesHead.TabIndex = 24;
			this.txtNotes.Location = new System.Drawing.Point(6, 194);
			this.txtNotes.TabIndex = 9;
			this.btnCancel.Location = new System.Drawing.Point(687, 228);
			this.btnCancel.TabIndex = 11;
			this.btnSave.Location = new System.Drawing.Point(601, 228);
			this.btnSave.TabIndex = 10;
			this.btnNami.AccessibleName = "Monthly Income";
			this.btnNami.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNami.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnNami.Icon = "";
			this.btnNami.Location = new System.Drawing.Point(107, 148);
			this.btnNami.Name = "btnNami";
			this.btnNami.ReadOnlyDisabled = false;
			this.btnNami.Size = new System.Drawing.Size(112, 23);
			this.btnNami.TabIndex = 7;
			this.btnNami.Text = "Monthly Income";
			this.btnNami.UseVisualStyleBackColor = false;
			this.btnNami.Click += new System.EventHandler(this.btnNami_Click);
			this.txtNAMITotal.AccessibleName = "Monthly Income";
			this.txtNAMITotal.Location = new System.Drawing.Point(21, 150);
			this.txtNAMITotal.Name = "txtNAMITotal";
			this.txtNAMITotal.Size = new System.Drawing.Size(80, 20);
			this.txtNAMITotal.TabIndex = 6;
			this.txtNAMITotal.TextChanged += new System.EventHandler(this.FormDataChanged);
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.label12.Location = new System.Drawing.Point(18, 134);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(98, 13);
			this.label12.TabIndex = 22;
			this.label12.Text = "Monthly Income";
			this.ctlLine2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.ctlLine2.LineWidth = 1;
			this.ctlLine2.Location = new System.Drawing.Point(124, 122);
			this.ctlLine2.Name = "ctlLine2";
			this.ctlLine2.Size = new System.Drawing.Size(642, 1);
			this.ctlLine2.TabIndex = 23;
			this.ctlLine2.TabStop = false;
			this.ctlLine2.Text = "ctlLine2";
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
			this.label1.Location = new System.Drawing.Point(3, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "Medicaid Details";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "pnlResidentInsuranceDetailMedicaid";
			base.Size = new System.Drawing.Size(770, 263);
			this.pnlPolicy.ResumeLayout(false);
			this.pnlPolicy.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
