/*
 * Shows a drug's formulary status under the resident's plan and lets the user pick one of the
 * listed drugs. The caller builds the form, calls Initialize with the formulary data set and shows
 * it modally; Initialize puts the plan name in the label and binds FormularyTab to the grid.
 * Select copies the highlighted row's ids and descriptions into the public fields and closes with
 * OK, so the caller should read those fields only after an OK result. Close returns Cancel and
 * leaves the fields at their defaults.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The resident's formulary coverage of a drug (FDB.GetFormularyInfo: FormularyPlanTab, and the
	/// drug with its alternatives in FormularyTab with their FormularyStatusCode). Select takes the
	/// highlighted drug: OK hands back its ids and descriptions.
	/// </summary>
	public class frmFormularyInfo : Form
	{
		/// <summary>
		/// Filled by Select from the chosen row; zero or an empty string until then.
		/// </summary>
		public int ORD_MED_ID;
		public int GENERIC_ORD_MED_ID;
		public int GCN_SEQ_NO;
		public int ORD_MED_REP_RTD_GENERIC_ID;
		public string ORD_MED_DESC_LONG_TM = "";
		public string GENERIC_ORD_MED_DESC_LONG_TM = "";

		private Label lblPlan = new Label();
		private DataGridView dgFormulary = new DataGridView();
		private Button btnSelect = new Button();
		private Button btnClose = new Button();

		public frmFormularyInfo()
		{
			Text = "Formulary Information";
			MinimizeBox = false;
			lblPlan.Name = "lblPlan";
			lblPlan.SetBounds(10, 10, 560, 20);
			dgFormulary.Name = "dgFormulary";
			dgFormulary.ReadOnly = true;
			dgFormulary.AllowUserToAddRows = false;
			// Only the two declared columns show. The other FormularyTab columns stay hidden, but
			// Select still reads them through the bound row.
			dgFormulary.AutoGenerateColumns = false;
			dgFormulary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgFormulary.MultiSelect = false;
			dgFormulary.RowHeadersVisible = false;
			dgFormulary.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ORD_MED_DESC_LONG_TM", HeaderText = "Medication", Width = 360 });
			dgFormulary.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FormularyStatusCode", HeaderText = "Status", Width = 190 });
			dgFormulary.SetBounds(10, 35, 560, 250);
			btnSelect.Name = "btnSelect";
			btnSelect.Text = "Select";
			btnSelect.SetBounds(390, 295, 85, 25);
			btnSelect.Click += new EventHandler(btnSelect_Click);
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.SetBounds(485, 295, 85, 25);
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lblPlan, dgFormulary, btnSelect, btnClose });
			CancelButton = btnClose;
			ClientSize = new System.Drawing.Size(580, 330);
		}

		public void Initialize(DataSet dsFormulary)
		{
			DataTable dtPlan = dsFormulary.Tables["FormularyPlanTab"];
			// The plan label stays empty when the plan table has no rows or no PlanName column;
			// only the first plan row is used.
			if (dtPlan.Rows.Count > 0 && dtPlan.Columns.Contains("PlanName"))
				lblPlan.Text = "Plan: " + dtPlan.Rows[0]["PlanName"].ToString();
			dgFormulary.DataSource = dsFormulary.Tables["FormularyTab"];
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (dgFormulary.CurrentRow == null)
			{
				MessageBox.Show(this, "Please select a medication.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DataRowView rv = (DataRowView)dgFormulary.CurrentRow.DataBoundItem;
			ORD_MED_ID = Convert.ToInt32(rv["ORD_MED_ID"]);
			GENERIC_ORD_MED_ID = Convert.ToInt32(rv["GENERIC_ORD_MED_ID"]);
			// The row's column is named GCN_SEQNO and is stored in GCN_SEQ_NO. Every id column
			// read here must hold a value, because Convert.ToInt32 throws on DBNull.
			GCN_SEQ_NO = Convert.ToInt32(rv["GCN_SEQNO"]);
			ORD_MED_REP_RTD_GENERIC_ID = Convert.ToInt32(rv["ORD_MED_REP_RTD_GENERIC_ID"]);
			ORD_MED_DESC_LONG_TM = rv["ORD_MED_DESC_LONG_TM"].ToString();
			GENERIC_ORD_MED_DESC_LONG_TM = rv["GENERIC_ORD_MED_DESC_LONG_TM"].ToString();
			DialogResult = DialogResult.OK;
		}
	}
}
