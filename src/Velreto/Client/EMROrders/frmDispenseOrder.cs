/*
 * Asks what to dispense for a drug order. Initialize takes the order text, its OrderInfo XML, the
 * parameter code, the chart data and the PRN text, and fills the form. OK requires a dispense
 * entry and rewrites both outputs, which the caller reads after DialogResult.OK. OrderInfo is
 * stored at Initialize so OK can extend it, while OrderDescription is set only on OK.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Shown for a drug order whose dose depends on a patient parameter (PATIENT_PARAM_REQ_CD above
	/// 0): the order sentence (with its PRN text) and what to dispense, which is required. OK hands
	/// back OrderDescription with the amount and OrderInfo with a DISPENSE node.
	/// </summary>
	public class frmDispenseOrder : Form
	{
		public string OrderDescription = "";
		public string OrderInfo = "";

		private int PATIENT_PARAM_REQ_CD;
		private EMRChartData objChartData;
		private Label lblParam = new Label();
		private TextBox txtDescription = new TextBox();
		private TextBox txtDispense = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public frmDispenseOrder()
		{
			Text = "Dispense Order";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "Order", Left = 10, Top = 13, AutoSize = true });
			txtDescription.Name = "txtDescription";
			txtDescription.Multiline = true;
			txtDescription.SetBounds(100, 10, 360, 50);
			lblParam.Name = "lblParam";
			lblParam.SetBounds(10, 68, 450, 20);
			Controls.Add(new Label { Text = "Dispense", Left = 10, Top = 97, AutoSize = true });
			txtDispense.Name = "txtDispense";
			txtDispense.SetBounds(100, 94, 200, 20);
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.SetBounds(280, 128, 85, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(375, 128, 85, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtDescription, lblParam, txtDispense, btnOK, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(475, 165);
		}

		public void Initialize(string OrderDescription, string OrderInfo, int PATIENT_PARAM_REQ_CD, EMRChartData objChartData, string PRN_TEXT)
		{
			this.OrderInfo = OrderInfo;
			this.PATIENT_PARAM_REQ_CD = PATIENT_PARAM_REQ_CD;
			this.objChartData = objChartData;
			// The PRN text is appended after a space only when it is present; for example, "X"
			// with "for pain" becomes "X for pain".
			txtDescription.Text = PRN_TEXT.Length > 0 ? OrderDescription + " " + PRN_TEXT : OrderDescription;
			lblParam.Text = "The dose depends on the resident (parameter " + PATIENT_PARAM_REQ_CD + "): enter what to dispense.";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtDispense.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Please enter what to dispense.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Built from the description box as edited, so changes the user made to the order text
			// are kept, followed by " - dispense " and the amount.
			OrderDescription = txtDescription.Text.Trim() + " - dispense " + txtDispense.Text.Trim();
			// The DISPENSE node is inserted before every closing OrderInfo tag, with the text
			// escaped for XML so characters such as < and & keep the XML well formed. If the tag
			// is missing, OrderInfo stays unchanged.
			OrderInfo = OrderInfo.Replace("</OrderInfo>", "<DISPENSE>" + System.Security.SecurityElement.Escape(txtDispense.Text.Trim()) + "</DISPENSE></OrderInfo>");
			DialogResult = DialogResult.OK;
		}
	}
}
