using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// Which documents go into the EMR back-up (Facility Requirements tab "EMR Back-up Document
	/// Filters"): one ctrlEMRBUDocument per document type and document group; the ones backed up are the
	/// EMRBUDocumentFilter rows (xEMRDocumentTypeID, GroupFlag 0 a type / 1 a group, BackupFlag, BackupCount,
	/// Mode) that the back-up download (EMRDownload) fetches the document info of. Read with
	/// EMR.EMRBUDocumentFilterSelect (the filter with the type and group lists), saved with
	/// EMR.EMRBUDocumentFilterUpdate (the filter table: added rows for entries newly backed up, changed
	/// rows for changed counts and modes, deleted rows for entries set to No Back-up).
	/// </summary>
	public class PanelEMRBUDocumentFilter : CustomUserControl, iFacilitySetup
	{
		private Velreto.Server.EMR mobjEMR;
		private SecurityContext context;
		private DataSet mdsFilter;
		private DataTable mdtDocuments;
		private bool mblnEditMode;

		private Label lblTitle;
		private Panel pnlDocuments;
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

			while (pnlDocuments.Controls.Count > 0)
				pnlDocuments.Controls[0].Dispose();
			// the rows the document controls read (ctrlEMRBUDocument.Initialize)
			mdtDocuments = new DataTable("Documents");
			mdtDocuments.Columns.Add("xEMRDocumentTypeID", typeof(int));
			mdtDocuments.Columns.Add("Description", typeof(string));
			mdtDocuments.Columns.Add("GroupFlag", typeof(int));
			mdtDocuments.Columns.Add("BackupFlag", typeof(int));
			mdtDocuments.Columns.Add("BackupCount", typeof(int));
			mdtDocuments.Columns.Add("Mode", typeof(int));
			AddEntries("xEMRDocumentType", "xEMRDocumentTypeID", 0);
			AddEntries("xEMRDocumentGroupType", "xEMRDocumentGroupTypeID", 1);
			mblnEditMode = false;
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		private void AddEntries(string pstrTable, string pstrIDColumn, int pintGroupFlag)
		{
			if (!mdsFilter.Tables.Contains(pstrTable))
				return;
			foreach (DataRow row in new DataView(mdsFilter.Tables[pstrTable], "", "Description", DataViewRowState.CurrentRows).ToTable().Rows)
			{
				int id = Convert.ToInt32(row[pstrIDColumn]);
				// no filter row: not backed up
				DataRow filter = FilterRow(id, pintGroupFlag);
				DataRow entry = mdtDocuments.Rows.Add(id, Convert.ToString(row["Description"]), pintGroupFlag,
					filter == null ? 0 : Convert.ToInt32(filter["BackupFlag"]),
					filter == null ? 0 : Convert.ToInt32(filter["BackupCount"]),
					filter == null ? 0 : Convert.ToInt32(filter["Mode"]));
				ctrlEMRBUDocument document = new ctrlEMRBUDocument();
				document.Initialize(entry);
				document.OnUpdate += new ctrlEMRBUDocument.UpdateHandler(document_OnUpdate);
				document.SetBounds(0, pnlDocuments.Controls.Count * document.Height, pnlDocuments.ClientSize.Width, document.Height);
				document.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				pnlDocuments.Controls.Add(document);
			}
		}

		private DataRow FilterRow(int pintDocumentTypeID, int pintGroupFlag)
		{
			DataRow[] rows = mdsFilter.Tables["EMRBUDocumentFilter"].Select("xEMRDocumentTypeID = " + pintDocumentTypeID + " AND GroupFlag = " + pintGroupFlag);
			return rows.Length > 0 ? rows[0] : null;
		}

		private void document_OnUpdate(object ControlField, EventArgs UpdateArgs)
		{
			mblnEditMode = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// each changed document is checked first (its isValid shows what is missing)
			foreach (ctrlEMRBUDocument document in pnlDocuments.Controls)
				if (document.isDirty && !document.isValid())
					return;
			DataTable filter = mdsFilter.Tables["EMRBUDocumentFilter"];
			foreach (ctrlEMRBUDocument document in pnlDocuments.Controls)
			{
				if (!document.isDirty)
					continue;
				DataRow row = FilterRow(document.xEMRDocumentTypeID, document.GroupFlag);
				if (document.BackupFlag == 1)
				{
					if (row == null)
					{
						row = filter.NewRow();
						row["xEMRDocumentTypeID"] = document.xEMRDocumentTypeID;
						row["GroupFlag"] = document.GroupFlag;
						filter.Rows.Add(row);
					}
					row["BackupFlag"] = document.BackupFlag;
					row["BackupCount"] = document.BackupCount;
					row["Mode"] = document.Mode;
				}
				else if (row != null)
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

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.pnlDocuments = new Panel();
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
			this.pnlDocuments.AutoScroll = true;
			this.pnlDocuments.Dock = DockStyle.Fill;
			this.pnlDocuments.Name = "pnlDocuments";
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
			this.Controls.Add(this.pnlDocuments);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlButtons);
			this.Name = "PanelEMRBUDocumentFilter";
			this.Size = new System.Drawing.Size(792, 574);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
