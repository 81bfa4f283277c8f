/*
 * Runs as a modal dialog whose caller must call Initialize after construction and before showing
 * it. Initialize fills the drop-down with every rule sorted by name and, for an existing set,
 * fills the list with that set's rules. Add and Remove change only the list, with no server call.
 * Save sends one row per listed rule, each carrying the same set and library IDs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Adds or edits a rule set of a library problem (PanelLibrary's rule-set area): the rules of
	/// the set, all of which must hold (they show joined by AND). Rules are picked from the
	/// facility's rules; Save sends the set's rules with RuleSetUpdate. ReturnVal is 1 after a
	/// save and -1 otherwise.
	/// </summary>
	public class frmRuleSetAddEdit : Form
	{
		private Label lblProblem;
		private ListBox lstRules;
		private ComboBox cmbRule;
		private Button btnAdd;
		private Button btnRemove;
		private Button btnSave;
		private Button btnCancel;

		private int CPRuleSetID;
		private int CPProblemLibraryID;
		private int iReturn = -1;

		public int ReturnVal
		{
			get { return iReturn; }
		}

		/// <summary>
		/// ListBox and ComboBox show ToString. Items compare by reference, so btnAdd_Click finds
		/// duplicates by CPRuleID.
		/// </summary>
		private class RuleItem
		{
			public int CPRuleID;
			public string RuleName;
			public RuleItem(int CPRuleID, string RuleName) { this.CPRuleID = CPRuleID; this.RuleName = RuleName; }
			public override string ToString() { return RuleName; }
		}

		public frmRuleSetAddEdit()
		{
			InitializeComponent();
		}

		public void Initialize(DataTable dtRuleSetsRules, DataTable dtRules, int CPProblemLibraryID, string ProblemTitle, int CPRuleSetID)
		{
			this.CPProblemLibraryID = CPProblemLibraryID;
			this.CPRuleSetID = CPRuleSetID;
			Text = CPRuleSetID == 0 ? "Add Rule Set" : "Edit Rule Set";
			lblProblem.Text = "Problem: " + ProblemTitle;

			// The empty filter keeps every row, and the cast needs CPRuleID to hold an int.
			foreach (DataRowView drv in new DataView(dtRules, "", "RuleName", DataViewRowState.CurrentRows))
				cmbRule.Items.Add(new RuleItem((int)drv["CPRuleID"], drv["RuleName"].ToString()));
			if (CPRuleSetID > 0)
				foreach (DataRowView drv in new DataView(dtRuleSetsRules, "CPRuleSetID=" + CPRuleSetID.ToString(), "RuleName", DataViewRowState.CurrentRows))
					lstRules.Items.Add(new RuleItem((int)drv["CPRuleID"], drv["RuleName"].ToString()));
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			RuleItem item = cmbRule.SelectedItem as RuleItem;
			if (item == null)
				return;
			// A rule stands once in a set.
			foreach (RuleItem r in lstRules.Items)
				if (r.CPRuleID == item.CPRuleID)
					return;
			lstRules.Items.Add(item);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (lstRules.SelectedItem != null)
				lstRules.Items.Remove(lstRules.SelectedItem);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// An empty list is refused here, so the server never gets a set with no rules.
			if (lstRules.Items.Count == 0)
			{
				MessageBox.Show("Please add at least one rule to the rule set.", "Rule Set", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DataSet ds = new DataSet();
			// The rows as LibrarySelect lists them in RuleSetsRules.
			DataTable dt = ds.Tables.Add("RuleSetsRules");
			dt.Columns.Add("CPRuleSetID", typeof(int));
			dt.Columns.Add("CPProblemLibraryID", typeof(int));
			dt.Columns.Add("CPRuleID", typeof(int));
			dt.Columns.Add("RuleName", typeof(string));
			foreach (RuleItem r in lstRules.Items)
				dt.Rows.Add(CPRuleSetID, CPProblemLibraryID, r.CPRuleID, r.RuleName);

			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// If this call throws, iReturn is not set to 1 and the dialog does not close.
			new Velreto.Server.Careplan().RuleSetUpdate(CPRuleSetID, CPProblemLibraryID, ds, sContext.OrgUnitID, sContext.GenerateKey());
			iReturn = 1;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			iReturn = -1;
			Close();
		}

		/// <summary>
		/// Every button gets the same 75 by 26 size, so only name, text and position differ.
		/// </summary>
		private static Button NewButton(string name, string text, int x, int y)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.Location = new Point(x, y);
			b.Size = new Size(75, 26);
			return b;
		}

		/// <summary>
		/// Setting CancelButton lets Escape run btnCancel_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProblem = new Label();
			this.lstRules = new ListBox();
			this.cmbRule = new ComboBox();
			this.btnAdd = NewButton("btnAdd", "Add", 300, 36);
			this.btnRemove = NewButton("btnRemove", "Remove", 300, 68);
			this.btnSave = NewButton("btnSave", "Save", 220, 232);
			this.btnCancel = NewButton("btnCancel", "Cancel", 300, 232);
			this.SuspendLayout();
			this.lblProblem.Location = new Point(8, 8);
			this.lblProblem.Size = new Size(366, 20);
			this.lblProblem.Name = "lblProblem";
			this.cmbRule.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRule.Location = new Point(8, 38);
			this.cmbRule.Size = new Size(284, 21);
			this.cmbRule.Name = "cmbRule";
			this.lstRules.Location = new Point(8, 68);
			this.lstRules.Size = new Size(284, 156);
			this.lstRules.Name = "lstRules";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 268);
			this.Controls.AddRange(new Control[] { this.lblProblem, this.cmbRule, this.lstRules, this.btnAdd, this.btnRemove, this.btnSave, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRuleSetAddEdit";
			this.ShowInTaskbar = false;
			this.Text = "Rule Set";
			this.ResumeLayout(false);
		}
	}
}
