/*
 * Builds one stacked detail control per condition of an instruction set inside a scrolling panel,
 * and reports an Ignore choice to its owner through an event before closing.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Why an instruction set failed or is incomplete (CtrlDocumentSetItemBase.OpenDetail): one
	/// CtrlInstructionSetConditionDetail per condition element of the set's XML. Ignore raises
	/// ConditionIgnored and closes with DialogResult.Ignore; Close leaves the set as it is.
	/// </summary>
	public class frmInstructionSetConditionDetail : Form
	{
		public event EventHandler ConditionIgnored;

		private Panel pnlConditions;
		private Button btnIgnore;
		private Button btnClose;

		public frmInstructionSetConditionDetail()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode pnodSet)
		{
			pnlConditions.SuspendLayout();
			pnlConditions.Controls.Clear();
			// Running top edge: each control starts where the previous one ends, so three 60-pixel
			// controls sit at 0, 60 and 120. Each height is read after that control's own
			// Initialize.
			int y = 0;
			foreach (XmlNode condition in pnodSet.SelectNodes("condition"))
			{
				CtrlInstructionSetConditionDetail ctl = new CtrlInstructionSetConditionDetail();
				ctl.Initialize(condition);
				ctl.Location = new System.Drawing.Point(0, y);
				y += ctl.Height;
				pnlConditions.Controls.Add(ctl);
			}
			pnlConditions.ResumeLayout(false);
			pnlConditions.PerformLayout();
		}

		private void btnIgnore_Click(object sender, EventArgs e)
		{
			// Subscribers run before the dialog result is set and the form closes.
			if (ConditionIgnored != null)
				ConditionIgnored(this, e);
			this.DialogResult = DialogResult.Ignore;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.pnlConditions = new Panel();
			this.btnIgnore = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.pnlConditions.AutoScroll = true;
			this.pnlConditions.Location = new System.Drawing.Point(10, 10);
			this.pnlConditions.Name = "pnlConditions";
			this.pnlConditions.Size = new System.Drawing.Size(460, 300);
			this.btnIgnore.Location = new System.Drawing.Point(314, 320);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.Text = "Ignore";
			this.btnIgnore.Click += new EventHandler(this.btnIgnore_Click);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(395, 320);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(480, 355);
			this.Controls.Add(this.pnlConditions);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInstructionSetConditionDetail";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Instruction Set Conditions";
			this.ResumeLayout(false);
		}
	}
}
