/*
 * Edits the dated coinsurance amounts held in the insurance panel's own dataset and reports the
 * amount in force today back to that panel. The constructor borrows the panel's dataset, seeds the
 * ID column's auto-increment past the highest live ID and binds a date-sorted view to the grid.
 * Add and Delete change the panel's table through that view, and each successful change calls
 * SetCoinsAmount to recompute the panel's CoinsAmount text.
 */
namespace Velreto.Client.Census
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// The coinsurance amounts of a third-party insurance span, each from its effective date
	/// (dsCoins.XREFInsuranceCoins of the insurance panel, saved with the span). Like the coverage
	/// limit dialog it edits the panel's own rows and hands the amount in force today back to the
	/// panel (CoinsAmount, "Not Set" when none).
	/// </summary>
	public class FormCoinsEdit : System.Windows.Forms.Form
	{
		private PanelResidentInsuranceA passIn;
		private DataSet dsCoins;
		private DataView dvCoins;
		private Velreto.Client.Common.DataGridCustom dgCoins;
		private Label lblEffectiveDate;
		private Label lblAmount;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEffectiveDate;
		private TextBox txtAmount;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnClose;

		public FormCoinsEdit(PanelResidentInsuranceA passIn)
		{
			InitializeComponent();
			this.passIn = passIn;
			// The dataset is the panel's own, so rows added or deleted here are saved with the span.
			this.dsCoins = passIn.dsCoins;
			DataColumn id = dsCoins.Tables["XREFInsuranceCoins"].Columns["XREFInsuranceCoinsID"];
			// RowState is tested first, so a deleted row, whose current values cannot be read, is
			// skipped before its ID is cast. Live IDs 3 and 7 give a seed of 8, and an empty table
			// gives 1.
			int maxID = 0;
			foreach (DataRow item in dsCoins.Tables["XREFInsuranceCoins"].Rows)
				if (item.RowState != DataRowState.Deleted && (int)item["XREFInsuranceCoinsID"] > maxID)
					maxID = (int)item["XREFInsuranceCoinsID"];
			id.AutoIncrement = true;
			id.AutoIncrementSeed = maxID + 1;
			id.AutoIncrementStep = 1;
			// CurrentRows hides deleted rows, so neither the grid nor the delete position ever
			// points at a row already removed.
			dvCoins = new DataView(dsCoins.Tables["XREFInsuranceCoins"], "", "EffectiveDate", DataViewRowState.CurrentRows);
			dgCoins.DataSource = dvCoins;
		}

		private bool IsValid()
		{
			System.Text.StringBuilder sbErrMsg = new System.Text.StringBuilder();
			if (dtpcEffectiveDate.Text.Length == 0)
				sbErrMsg.AppendLine("Effective Date required");
			else if (!dtpcEffectiveDate.CheckValidDate())
				sbErrMsg.AppendLine("Invalid Effective date");
			decimal amount;
			// A leading "$" is allowed. The remainder test rejects more than two decimals: 12.345
			// leaves 0.005 and fails, while 12.34 leaves 0 and passes. Negative amounts fail too.
			if (txtAmount.Text.Replace("$", "").Length == 0)
				sbErrMsg.AppendLine("Amount required");
			else if (!decimal.TryParse(txtAmount.Text.Replace("$", ""), out amount) || amount < 0 || amount % 0.01m > 0)
				sbErrMsg.AppendLine("Invalid Amount");
			if (sbErrMsg.Length > 0)
				MessageBox.Show(sbErrMsg.ToString());
			return sbErrMsg.Length == 0;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (IsValid())
			{
				DataRow dr = dsCoins.Tables["XREFInsuranceCoins"].NewRow();
				dr["EffectiveDate"] = DateTime.Parse(dtpcEffectiveDate.Text);
				dr["Amount"] = decimal.Parse(txtAmount.Text.Replace("$", ""));
				dsCoins.Tables["XREFInsuranceCoins"].Rows.Add(dr);
				// The inputs are cleared only after a row was added, so a rejected entry stays on
				// screen for correction.
				dtpcEffectiveDate.Text = "";
				txtAmount.Text = "";
				SetCoinsAmount();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The manager belongs to the same view the grid shows, so Position is the selected row
			// in date order, and it is -1 when the view is empty.
			CurrencyManager cm = (CurrencyManager)BindingContext[dvCoins];
			if (cm.Position >= 0 && MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Item?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				dvCoins.Delete(cm.Position);
				SetCoinsAmount();
			}
		}

		/// <summary>The amount of the latest effective date on or before today goes back to the panel.</summary>
		private void SetCoinsAmount()
		{
			// Rows dated after today are left out, and CoinsAmount is refreshed only after an add
			// or a delete here. Example: rows dated 01/01 at 20 and 06/01 at 30, with today 03/15,
			// give 20, formatted as currency by the current culture.
			DataView dv = new DataView(dsCoins.Tables["XREFInsuranceCoins"], "EffectiveDate <= '" + DateTime.Today.ToString("MM/dd/yyyy") + "'",
				"EffectiveDate DESC", DataViewRowState.CurrentRows);
			passIn.CoinsAmount = dv.Count > 0 ? Convert.ToDecimal(dv[0]["Amount"].ToString()).ToString("C") : "Not Set";
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.dgCoins = new Velreto.Client.Common.DataGridCustom();
			this.lblEffectiveDate = new Label();
			this.lblAmount = new Label();
			this.dtpcEffectiveDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtAmount = new TextBox();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgCoins)).BeginInit();
			this.SuspendLayout();
			this.dgCoins.DataMember = "";
			this.dgCoins.Location = new System.Drawing.Point(8, 8);
			this.dgCoins.Name = "dgCoins";
			this.dgCoins.ReadOnly = true;
			this.dgCoins.Size = new System.Drawing.Size(360, 136);
			this.dgCoins.TabIndex = 0;
			this.lblEffectiveDate.Location = new System.Drawing.Point(8, 154);
			this.lblEffectiveDate.Name = "lblEffectiveDate";
			this.lblEffectiveDate.Size = new System.Drawing.Size(108, 16);
			this.lblEffectiveDate.Text = "Effective Date";
			this.dtpcEffectiveDate.Location = new System.Drawing.Point(8, 172);
			this.dtpcEffectiveDate.Name = "dtpcEffectiveDate";
			this.dtpcEffectiveDate.Size = new System.Drawing.Size(100, 20);
			this.dtpcEffectiveDate.TabIndex = 1;
			this.lblAmount.Location = new System.Drawing.Point(120, 154);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(60, 16);
			this.lblAmount.Text = "Amount";
			this.txtAmount.Location = new System.Drawing.Point(120, 172);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 2;
			this.btnAdd.AccessibleName = "Add";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Icon = "add_16";
			this.btnAdd.Location = new System.Drawing.Point(208, 168);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnDelete.AccessibleName = "Delete";
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Icon = "delete_16";
			this.btnDelete.Location = new System.Drawing.Point(289, 168);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(79, 26);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Icon = "exit_24";
			this.btnClose.Location = new System.Drawing.Point(288, 204);
			this.btnClose.Name = "btnClose";
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 244);
			this.Controls.Add(this.dgCoins);
			this.Controls.Add(this.lblEffectiveDate);
			this.Controls.Add(this.dtpcEffectiveDate);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCoinsEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Coinsurance";
			((System.ComponentModel.ISupportInitialize)(this.dgCoins)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
