/*
 * Modal dialog that collects an effective date, a price and an accommodation. The constructor
 * binds the accommodation list from the cached OrgUnitSupport table. OK checks the three inputs in
 * order, shows a message for the first one that fails and keeps the form open. The caller reads
 * the internal controls after OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Dialog of PanelListBed that asks for a new list price: effective date, price and
	/// accommodation. BedID 0 sets the price of every bed of the chosen accommodation; a bed's ID
	/// sets that bed only. OK closes only when the date and the price can be read.
	/// </summary>
	public class FormBedListPriceSet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblAccomodation;
		internal Velreto.Client.Common.DateTimePickerCustom dtpcDate;
		internal System.Windows.Forms.TextBox txtPrice;
		internal Velreto.Client.Common.CustomComboBox cmbAccomodation;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Zero stands for all beds of the accommodation. In this form it only changes the window
		/// title.
		/// </summary>
		private int BedID;

		public FormBedListPriceSet(int BedID)
		{
			InitializeComponent();
			this.BedID = BedID;
			cmbAccomodation.DisplayMember = "Description";
			cmbAccomodation.ValueMember = "xAccomodationID";
			// DisplayMember and ValueMember are set before the DataSource, so the list binds with
			// these columns from the start.
			cmbAccomodation.DataSource = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["xAccomodation"]);
			this.Text = (BedID == 0) ? "Set List Price for All Beds" : "Set List Price";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DateTime date;
			decimal price;
			if (!DateTime.TryParse(dtpcDate.Text, out date))
			{
				MessageBox.Show("Please enter a valid effective date.");
				return;
			}
			if (!Decimal.TryParse(txtPrice.Text, out price) || price < 0)
			{
				MessageBox.Show("Please enter a valid price.");
				return;
			}
			// A null SelectedValue means no row is chosen, for example when the cached table is
			// empty.
			if (cmbAccomodation.SelectedValue == null)
			{
				MessageBox.Show("Please select an accommodation.");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblDate = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblAccomodation = new System.Windows.Forms.Label();
			this.dtpcDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtPrice = new System.Windows.Forms.TextBox();
			this.cmbAccomodation = new Velreto.Client.Common.CustomComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblDate.Location = new System.Drawing.Point(12, 16);
			this.lblDate.Size = new System.Drawing.Size(100, 20);
			this.lblDate.Text = "Effective Date:";
			this.dtpcDate.Location = new System.Drawing.Point(120, 12);
			this.dtpcDate.Name = "dtpcDate";
			this.dtpcDate.Size = new System.Drawing.Size(120, 21);
			this.lblPrice.Location = new System.Drawing.Point(12, 48);
			this.lblPrice.Size = new System.Drawing.Size(100, 20);
			this.lblPrice.Text = "Price:";
			this.txtPrice.Location = new System.Drawing.Point(120, 44);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(120, 21);
			this.lblAccomodation.Location = new System.Drawing.Point(12, 80);
			this.lblAccomodation.Size = new System.Drawing.Size(100, 20);
			this.lblAccomodation.Text = "Accommodation:";
			this.cmbAccomodation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccomodation.Location = new System.Drawing.Point(120, 76);
			this.cmbAccomodation.Name = "cmbAccomodation";
			this.cmbAccomodation.Size = new System.Drawing.Size(200, 21);
			this.btnOK.Location = new System.Drawing.Point(160, 116);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(245, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 152);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.dtpcDate);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.lblAccomodation);
			this.Controls.Add(this.cmbAccomodation);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBedListPriceSet";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
