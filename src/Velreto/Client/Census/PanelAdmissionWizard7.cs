/*
 * Binds the three carry-over tables of the wizard's shared DataSet to grids where only the Checked
 * box can be edited, and raises the wizard's Back, Save and Cancel events. Initialize must run
 * after the panel has been placed in a PanelAdmission, because it reads dsAdmissionWizard from
 * Parent. Bind then rebuilds each grid's columns from a fixed list of name and header pairs. Save
 * commits any pending grid edit before raising eSave, so the ticks are in the tables the parent
 * stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Last admission wizard step, shown for a returning resident whose earlier episode had
	/// insurance, diagnoses or resident funds: the earlier steps load them into ResInsurance,
	/// ResDiagnosis and ResFund, and here the ones to carry over to the new episode are ticked
	/// (their Checked column) before the admission is saved.
	/// </summary>
	public class PanelAdmissionWizard7 : CustomUserControl, iWizardPanel
	{
		private GroupBox grpCarryOver;
		private Label lblInsurance;
		private Label lblDiagnosis;
		private Label lblFund;
		private DataGridView dgInsurance;
		private DataGridView dgDiagnosis;
		private DataGridView dgFund;
		private VelretoButton btnBack;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;

		/// <summary>
		/// Set from the parent's dsAdmissionWizard in Initialize; the three grids bind to its
		/// ResInsurance, ResDiagnosis and ResFund tables.
		/// </summary>
		private DataSet ds;
		private bool mblnIsInitialized;

		public event EventHandler eNext;
		public event EventHandler eBack;
		public event EventHandler eCancel;
		public event EventHandler eSave;

		public PanelAdmissionWizard7()
		{
			InitializeComponent();
		}

		public bool IsInitialized
		{
			get { return mblnIsInitialized; }
			set { mblnIsInitialized = value; }
		}

		public bool Initialize()
		{
			// Parent must be a PanelAdmission, or this cast throws before any grid is bound.
			ds = ((PanelAdmission)this.Parent).dsAdmissionWizard;
			Bind(dgInsurance, ds.Tables["ResInsurance"], new string[][] { new string[] { "InsuranceName", "Insurance" }, new string[] { "IDNumber", "ID Number" }, new string[] { "BeginDate", "Begin Date" }, new string[] { "EndDate", "End Date" } });
			Bind(dgDiagnosis, ds.Tables["ResDiagnosis"], new string[][] { new string[] { "Code", "Code" }, new string[] { "ICD10Code", "ICD-10" }, new string[] { "Description", "Description" }, new string[] { "OnsetDate", "Onset" } });
			Bind(dgFund, ds.Tables["ResFund"], new string[][] { new string[] { "Description", "Fund" }, new string[] { "Amount", "Amount" }, new string[] { "AutoDeposit", "Auto Deposit" }, new string[] { "AutoWithdraw", "Auto Withdraw" } });
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Admission Wizard 7");
			mblnIsInitialized = true;
			return true;
		}

		/// <summary>A Checked box first, then the table's own columns, read-only.</summary>
		private static void Bind(DataGridView grid, DataTable table, string[][] columns)
		{
			// Detaching the source and clearing the columns first lets Initialize run again
			// without adding a second set of columns.
			grid.DataSource = null;
			grid.Columns.Clear();
			// With auto-generation off, only the columns listed here appear, so the table's other
			// columns stay hidden.
			grid.AutoGenerateColumns = false;
			DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
			// This column is bound to the table's Checked column and is the only one not set
			// read-only, so ticking it is how a row is picked for carry-over.
			check.DataPropertyName = "Checked";
			check.HeaderText = "Carry Over";
			// The text columns keep the default fill weight of 100, so with four of them the box
			// gets 12 of 412 shares, about 20 of the grid's 676 pixels.
			check.FillWeight = 12;
			grid.Columns.Add(check);
			foreach (string[] col in columns)
			{
				DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
				c.DataPropertyName = col[0];
				c.HeaderText = col[1];
				c.ReadOnly = true;
				// The Contains check keeps a listed name that the table lacks from throwing here;
				// only DateTime columns get the date format.
				if (table.Columns.Contains(col[0]) && table.Columns[col[0]].DataType == typeof(DateTime))
					c.DefaultCellStyle.Format = "MM/dd/yyyy";
				grid.Columns.Add(c);
			}
			grid.DataSource = table;
		}

		public void PopulateUI()
		{
			// Only repaints; the grids are bound to the tables themselves, so no reload is needed.
			dgInsurance.Refresh();
			dgDiagnosis.Refresh();
			dgFund.Refresh();
		}

		public bool IsValid()
		{
			return true;
		}

		/// <summary>Ends any edit of a Carry Over box, so the tick is in the table the save sends.</summary>
		public bool SaveChanges()
		{
			dgInsurance.EndEdit();
			dgDiagnosis.EndEdit();
			dgFund.EndEdit();
			return true;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			eBack.Invoke(this, new EventArgs());
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// IsValid and SaveChanges both always return true here, so a click always commits the
			// edits and then raises eSave.
			if (IsValid())
				if (SaveChanges())
					eSave.Invoke(this, new EventArgs());
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			eCancel.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// All three grids share the same width and fill mode; only the top and height differ, and
		/// each top sits 20 pixels below its label (22 and 42, 178 and 198, 334 and 354).
		/// </summary>
		private static DataGridView NewGrid(int y, int height)
		{
			DataGridView grid = new DataGridView();
			grid.Location = new Point(12, y);
			grid.Size = new Size(676, height);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			return grid;
		}

		/// <summary>
		/// Stacks the three label and grid pairs 156 pixels apart inside the group and puts the
		/// buttons along the bottom right, all sharing one Verdana font.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpCarryOver = new GroupBox();
			this.lblInsurance = new Label();
			this.lblDiagnosis = new Label();
			this.lblFund = new Label();
			this.dgInsurance = NewGrid(42, 130);
			this.dgDiagnosis = NewGrid(198, 130);
			this.dgFund = NewGrid(354, 130);
			this.btnBack = new VelretoButton();
			this.btnSave = new VelretoButton();
			this.btnCancel = new VelretoButton();
			this.grpCarryOver.SuspendLayout();
			this.SuspendLayout();

			Font font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.grpCarryOver.Font = font;
			this.grpCarryOver.Location = new Point(8, 8);
			this.grpCarryOver.Size = new Size(700, 500);
			this.grpCarryOver.Text = "Carry Over From The Previous Episode";
			this.grpCarryOver.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInsurance.Location = new Point(12, 22); this.lblInsurance.Size = new Size(300, 16); this.lblInsurance.Text = "Insurance";
			this.lblDiagnosis.Location = new Point(12, 178); this.lblDiagnosis.Size = new Size(300, 16); this.lblDiagnosis.Text = "Diagnoses";
			this.lblFund.Location = new Point(12, 334); this.lblFund.Size = new Size(300, 16); this.lblFund.Text = "Resident Funds";
			this.grpCarryOver.Controls.AddRange(new Control[] { this.lblInsurance, this.dgInsurance, this.lblDiagnosis, this.dgDiagnosis, this.lblFund, this.dgFund });

			this.btnBack.AccessibleName = "Back Button"; this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnBack.Location = new Point(452, 556); this.btnBack.Size = new Size(80, 32); this.btnBack.Text = "Back"; this.btnBack.Font = font;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnSave.AccessibleName = "Save Button"; this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSave.Location = new Point(540, 556); this.btnSave.Size = new Size(80, 32); this.btnSave.Text = "Save"; this.btnSave.Font = font;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.AccessibleName = "Cancel Button"; this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(628, 556); this.btnCancel.Size = new Size(80, 32); this.btnCancel.Text = "Cancel"; this.btnCancel.Font = font;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

			this.Controls.Add(this.grpCarryOver);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelAdmissionWizard7";
			this.Size = new Size(716, 596);
			this.grpCarryOver.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
