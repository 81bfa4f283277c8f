/*
 * Offers a fund and a transaction type limited to that fund. Initialize loads both lists from the
 * server for the signed-in org unit, puts an All row with ID 0 at the top of each, and binds the
 * transactions through a DataView whose filter ShowTransactions rewrites whenever the fund
 * changes. GetResult reports both IDs and their display text, and SetResult restores the fund
 * before the transaction type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Parameter offering a fund of the current org unit and, within it, a transaction type (the
	/// fund reports read it as "Fund or Transaction Type": fundvalue, transactionvalue and their
	/// text). Both lists start with All (value 0).
	/// </summary>
	public class CtrlTransactionType : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblFund;
		private System.Windows.Forms.Label lblTransaction;
		private Velreto.Client.Common.CustomComboBox cmbFund;
		private Velreto.Client.Common.CustomComboBox cmbTransaction;

		private int Required;
		private System.Data.DataTable dtFund;
		private System.Data.DataTable dtTransaction;
		private System.Data.DataView dvTransaction;

		private System.ComponentModel.Container components = null;

		public CtrlTransactionType()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch {}

			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			// The funds as CtrlFundType lists them, the transaction types as the fund batch lists them.
			dtFund = new Velreto.Server.Report().GetFundList(sContext.OrgUnitID, sContext.GenerateKey()).Tables["Fund"].Copy();
			DataRow drAll = dtFund.NewRow();
			drAll["FundID"] = 0;
			drAll["DisplayName"] = "All";
			dtFund.Rows.InsertAt(drAll, 0);

			dtTransaction = new Velreto.Server.ResidentFund().GetResidentFund_Batch(sContext.OrgUnitID, sContext.GenerateKey()).Tables["FundTransaction"].Copy();
			drAll = dtTransaction.NewRow();
			drAll["FundTransactionID"] = 0;
			drAll["FundID"] = 0;
			drAll["FullDesc"] = "All";
			dtTransaction.Rows.InsertAt(drAll, 0);
			// Starts with only the All row, sorted by FundTransactionID so its 0 comes ahead of
			// any positive ID.
			dvTransaction = new DataView(dtTransaction, "FundTransactionID = 0", "FundTransactionID", DataViewRowState.CurrentRows);

			// The transaction list is bound before cmbFund gets its data, so any
			// SelectedIndexChanged raised by that binding or by the default finds the view ready.
			cmbTransaction.DisplayMember = "FullDesc";
			cmbTransaction.ValueMember = "FundTransactionID";
			cmbTransaction.DataSource = dvTransaction;

			cmbFund.DisplayMember = "DisplayName";
			cmbFund.ValueMember = "FundID";
			cmbFund.DataSource = dtFund;

			string DefaultValue = "";
			try
				{ DefaultValue = Node.SelectSingleNode("@default").Value; }
				catch {}
			if (DefaultValue.Length > 0)
			{
				try
					{ cmbFund.SelectedValue = Convert.ToInt32(DefaultValue); }
					catch {}
			}
			// Called directly so the filter matches the final fund even when no selection event
			// fired.
			ShowTransactions();
		}

		/// <summary>
		/// The transaction types of the chosen fund, after All; with All funds only All is offered.
		/// </summary>
		private void ShowTransactions()
		{
			// The fund selection can change before Initialize has built the view.
			if (dvTransaction == null)
				return;
			int FundID = cmbFund.SelectedIndex > 0 ? Convert.ToInt32(cmbFund.SelectedValue) : 0;
			// Example: choosing fund 7 gives "FundTransactionID = 0 OR FundID = 7", which is the
			// All row plus fund 7's types; with All funds the filter is FundID = 0, which the All
			// row itself carries.
			dvTransaction.RowFilter = "FundTransactionID = 0 OR FundID = " + FundID.ToString();
			// Any fund change puts the transaction type back to All.
			cmbTransaction.SelectedIndex = dvTransaction.Count > 0 ? 0 : -1;
		}

		public string IsValid()
		{
			string Error = "";

			if (Required == 1 && cmbFund.SelectedIndex == -1)
			{ Error = groupBox1.Text + " required"; }

			return Error;
		}

		public string GetResult()
		{
			string FundValue = "0";
			string FundText = "All";
			string TransactionValue = "0";
			string TransactionText = "All";

			// When nothing is selected, the result reports All with value 0.
			if (cmbFund.SelectedIndex > -1)
			{
				FundValue = cmbFund.SelectedValue.ToString();
				FundText = cmbFund.Text;
			}
			if (cmbTransaction.SelectedIndex > -1)
			{
				TransactionValue = cmbTransaction.SelectedValue.ToString();
				TransactionText = cmbTransaction.Text;
			}

			return "<Parameter name=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(groupBox1.Text) + "\" fundvalue=\"" + FundValue + "\" transactionvalue=\"" + TransactionValue
				+ "\" fundtextvalue=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(FundText) + "\" transactiontextvalue=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(TransactionText) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");

				// The fund is set first because setting it refilters the transactions and resets
				// them to All, so the transaction value can only be restored after it.
				cmbFund.SelectedValue = Convert.ToInt32(XmlDoc.SelectSingleNode("Parameters/Parameter/@fundvalue").Value);
				cmbTransaction.SelectedValue = Convert.ToInt32(XmlDoc.SelectSingleNode("Parameters/Parameter/@transactionvalue").Value);
			}
			catch { }
		}

		private void cmbFund_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowTransactions();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblFund = new System.Windows.Forms.Label();
			this.lblTransaction = new System.Windows.Forms.Label();
			this.cmbFund = new Velreto.Client.Common.CustomComboBox();
			this.cmbTransaction = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblFund, this.cmbFund, this.lblTransaction, this.cmbTransaction});
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			//
			// lblFund
			//
			this.lblFund.Location = new System.Drawing.Point(8, 26);
			this.lblFund.Name = "lblFund";
			this.lblFund.Size = new System.Drawing.Size(40, 16);
			this.lblFund.Text = "Fund";
			//
			// cmbFund
			//
			this.cmbFund.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFund.Location = new System.Drawing.Point(48, 24);
			this.cmbFund.Name = "cmbFund";
			this.cmbFund.Size = new System.Drawing.Size(216, 21);
			this.cmbFund.TabIndex = 0;
			this.cmbFund.SelectedIndexChanged += new System.EventHandler(this.cmbFund_SelectedIndexChanged);
			//
			// lblTransaction
			//
			this.lblTransaction.Location = new System.Drawing.Point(280, 26);
			this.lblTransaction.Name = "lblTransaction";
			this.lblTransaction.Size = new System.Drawing.Size(104, 16);
			this.lblTransaction.Text = "Transaction Type";
			//
			// cmbTransaction
			//
			this.cmbTransaction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTransaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTransaction.Location = new System.Drawing.Point(384, 24);
			this.cmbTransaction.Name = "cmbTransaction";
			this.cmbTransaction.Size = new System.Drawing.Size(216, 21);
			this.cmbTransaction.TabIndex = 1;
			//
			// CtrlTransactionType
			//
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.groupBox1});
			this.Name = "CtrlTransactionType";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
