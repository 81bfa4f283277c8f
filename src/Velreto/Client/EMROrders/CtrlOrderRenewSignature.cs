using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One renewal signature of an order (frmSignatures lists them newest first): its date and
	/// the clinician who signed.
	/// </summary>
	public class CtrlOrderRenewSignature : UserControl
	{
		private Label lblDate = new Label();
		private Label lblClinician = new Label();

		public CtrlOrderRenewSignature()
		{
			lblDate.Name = "lblDate";
			lblDate.SetBounds(4, 2, 140, 18);
			lblClinician.Name = "lblClinician";
			lblClinician.SetBounds(150, 2, 260, 18);
			Controls.Add(lblDate);
			Controls.Add(lblClinician);
			Size = new System.Drawing.Size(420, 22);
		}

		public void Initialize(string SignatureDate, string Clinician)
		{
			lblDate.Text = SignatureDate;
			lblClinician.Text = Clinician;
		}
	}
}
