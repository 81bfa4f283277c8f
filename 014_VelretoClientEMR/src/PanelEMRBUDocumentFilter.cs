using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// Which documents go into the EMR back-up (Facility Requirements tab "EMR Back-up Document
	/// Filters"): every document type and document group with a check box; the checked ones are the
	/// EMRBUDocumentFilter rows (xEMRDocumentTypeID, GroupFlag 0 a type / 1 a group) that the back-up
	/// download (019 EMRDownload) fetches the document info of. Read with EMR.EMRBUDocumentFilterSelect
	/// (the filter with the type and group lists), saved with EMR.EMRBUDocumentFilterUpdate (the
	/// filter table: added rows for newly checked entries, deleted rows for cleared ones).
	/// </summary>
	public class PanelEMRBUDocumentFilter : CustomUserControl, iFacilitySetup
	{
		private Velreto.Server.EMR mobjEMR;
		private SecurityContext context;
		private DataSet mdsFilter;
		private bool mblnLoading;
		private bool mblnEditMode;

		private Label lblTitle;
		private CheckedListBox lstDocuments;
		private Panel pnlButtons;
		private Button btnSave;
		private Button btnCancel;

		public PanelEMRBUDocumentFilter()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (mobjEMR == null)
				mobjEMR = new Velreto.Server.EMR();
			mdsFilter = mobjEMR.EMRBUDocumentFilterSelect(context.OrgUnitID, context.GenerateKey());

			mblnLoading = true;
			lstDocuments.SelectedIndex = -1;
			lstDocuments.Items.Clear();
			AddEntries("xEMRDocumentType", "xEMRDocumentTypeID", 0, "");
			AddEntries("xEMRDocumentGroupType", "xEMRDocumentGroupTypeID", 1, " (group)");
			mblnLoading = false;
			mblnEditMode = false;
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		private void AddEntries(string pstrTable, string pstrIDColumn, int pintGroupFlag, string pstrSuffix)
		{
			if (!mdsFilter.Tables.Contains(pstrTable))
				return;
			foreach (DataRow row in new DataView(mdsFilter.Tables[pstrTable], "", "Description", DataViewRowState.CurrentRows).ToTable().Rows)
			{
				int id = Convert.ToInt32(row[pstrIDColumn]);
				Entry entry = new Entry(id, pintGroupFlag, Convert.ToString(row["Description"]) + pstrSuffix);
				lstDocuments.SetItemChecked(lstDocuments.Items.Add(entry), FilterRow(id, pintGroupFlag) != null);
			}
		}

		private DataRow FilterRow(int pintDocumentTypeID, int pintGroupFlag)
		{
			DataRow[] rows = mdsFilter.Tables["EMRBUDocumentFilter"].Select("xEMRDocumentTypeID = " + pintDocumentTypeID + " AND GroupFlag = " + pintGroupFlag);
			return rows.Length > 0 ? rows[0] : null;
		}

		private void lstDocuments_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!mblnLoading)
				mblnEditMode = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DataTable filter = mdsFilter.Tables["EMRBUDocumentFilter"];
			for (int i = 0; i < lstDocuments.Items.Count; i++)
			{
				Entry entry = (Entry)lstDocuments.Items[i];
				DataRow row = FilterRow(entry.ID, entry.GroupFlag);
				bool isChecked = lstDocuments.GetItemChecked(i);
				if (isChecked && row == null)
				{
					row = filter.NewRow();
					row["xEMRDocumentTypeID"] = entry.ID;
					row["GroupFlag"] = entry.GroupFlag;
					filter.Rows.Add(row);
				}
				else if (!isChecked && row != null)
					row.Delete();
			}

			DataSet changes = mdsFilter.GetChanges();
			if (changes != null)
			{
				foreach (DataTable table in new System.Collections.ArrayList(changes.Tables))
					if (table.TableName != "EMRBUDocumentFilter")
						changes.Tables.Remove(table);
				mobjEMR.EMRBUDocumentFilterUpdate(changes, context.GenerateKey());
			}
			Initialize();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Initialize();
		}

		#region iFacilitySetup Members
		public bool EditMode
		{
			get { return mblnEditMode; }
		}
		#endregion

		/// <summary>Asked by the main window before it leaves the page.</summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}

		private class Entry
		{
			public readonly int ID;
			public readonly int GroupFlag;
			private readonly string mstrText;
			public Entry(int id, int groupFlag, string text) { ID = id; GroupFlag = groupFlag; mstrText = text; }
			public override string ToString() { return mstrText; }
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lstDocuments = new CheckedListBox();
			this.pnlButtons = new Panel();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Height = 24;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Documents included in the EMR back-up:";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lstDocuments.CheckOnClick = true;
			this.lstDocuments.Dock = DockStyle.Fill;
			this.lstDocuments.Name = "lstDocuments";
			this.lstDocuments.ItemCheck += new ItemCheckEventHandler(this.lstDocuments_ItemCheck);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.pnlButtons.Name = "pnlButtons";
			this.btnSave.Location = new System.Drawing.Point(10, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Location = new System.Drawing.Point(95, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.lstDocuments);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlButtons);
			this.Name = "PanelEMRBUDocumentFilter";
			this.Size = new System.Drawing.Size(792, 574);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
