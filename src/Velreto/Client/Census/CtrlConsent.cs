using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// One HL7 interface's row of frmHL7Consent: the interface name and the resident's access and
	/// disclose consent, each chosen from the consent values. AccessID and DiscloseID are the ids
	/// of the stored consent rows (0 for none yet); Access and Disclose the chosen values.
	/// </summary>
	public class CtrlConsent : UserControl
	{
		private Label lblInterface;
		private Label lblAccess;
		private Label lblDisclose;
		private ComboBox cmbAccess;
		private ComboBox cmbDisclose;
		public int xHL7InterfaceID;
		public int AccessID;
		public int DiscloseID;

		public int Access
		{
			get { return cmbAccess.SelectedValue == null ? 0 : Convert.ToInt32(cmbAccess.SelectedValue); }
		}

		public int Disclose
		{
			get { return cmbDisclose.SelectedValue == null ? 0 : Convert.ToInt32(cmbDisclose.SelectedValue); }
		}

		public CtrlConsent()
		{
			lblInterface = new Label();
			lblAccess = new Label();
			lblDisclose = new Label();
			cmbAccess = new ComboBox();
			cmbDisclose = new ComboBox();
			lblInterface.Location = new Point(4, 6);
			lblInterface.Size = new Size(200, 20);
			lblAccess.Text = "Access";
			lblAccess.Location = new Point(210, 6);
			lblAccess.Size = new Size(50, 20);
			cmbAccess.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAccess.Location = new Point(262, 3);
			cmbAccess.Size = new Size(120, 21);
			lblDisclose.Text = "Disclose";
			lblDisclose.Location = new Point(390, 6);
			lblDisclose.Size = new Size(56, 20);
			cmbDisclose.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbDisclose.Location = new Point(448, 3);
			cmbDisclose.Size = new Size(120, 21);
			Controls.Add(lblInterface);
			Controls.Add(lblAccess);
			Controls.Add(cmbAccess);
			Controls.Add(lblDisclose);
			Controls.Add(cmbDisclose);
			Size = new Size(576, 28);
			Dock = DockStyle.Top;
		}

		/// <summary>
		/// Shows the interface of drInterface with the consent values of dtValues
		/// (xHL7ConsentValueID, Description); the given value ids are preselected when set.
		/// </summary>
		public void Initialize(DataRow drInterface, DataTable dtValues, int AccessValueID, int AccessConsentID, int DiscloseValueID, int DiscloseConsentID)
		{
			xHL7InterfaceID = Convert.ToInt32(drInterface["xHl7InterfaceID"]);
			lblInterface.Text = drInterface["Description"].ToString();
			AccessID = AccessConsentID;
			DiscloseID = DiscloseConsentID;
			foreach (ComboBox cmb in new ComboBox[] { cmbAccess, cmbDisclose })
			{
				cmb.DisplayMember = "Description";
				cmb.ValueMember = "xHL7ConsentValueID";
				cmb.DataSource = new DataView(dtValues);
				cmb.SelectedIndex = -1;
			}
			if (AccessValueID > 0) { cmbAccess.SelectedValue = AccessValueID; }
			if (DiscloseValueID > 0) { cmbDisclose.SelectedValue = DiscloseValueID; }
		}

		/// <summary>"" when both consents are chosen, else a line per missing one.</summary>
		public string isValid()
		{
			string strError = "";
			if (cmbAccess.SelectedValue == null) { strError += lblInterface.Text + ": Access consent required\r\n"; }
			if (cmbDisclose.SelectedValue == null) { strError += lblInterface.Text + ": Disclose consent required\r\n"; }
			return strError;
		}
	}
}
