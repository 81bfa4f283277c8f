using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// The care plan worksheet of the episode in the banner (Careplan.WorksheetSelect): its problems
	/// on the left (CareplanNode), the chosen one's goals and approaches in PanelCPOutline. Items are
	/// added and edited from the library (frmLibrarySelect, Careplan.UpdatePGA) and closed
	/// (CloseControl, Careplan.ClosePGA) by the user who has control of the worksheet
	/// (Careplan.ApplyLock / CheckLock, frmOpenWorksheet, frmLostControl). An empty worksheet is
	/// offered the problems of the resident's earlier one (frmCareplanCopy, Careplan.CopyPGA).
	/// </summary>
	public class PanelCareplanWorksheet : CustomUserControl
	{
		private static readonly string[] TableName = { "", "CPProblem", "CPGoal", "CPApproach" };
		private PanelCPOutline outline = new PanelCPOutline();
		private TreeView tvProblem = new TreeView();
		private VelretoButton btnAddProblem = new VelretoButton();
		private ContextMenuStrip mnuItem = new ContextMenuStrip();
		private ImageList imgStatus = new ImageList();
		private DataSet dsWorksheet;
		private bool bReadOnly;
		private int EditTypeID;
		private int EditSetID;

		public PanelCareplanWorksheet()
		{
			Panel pnlProblem = new Panel();
			pnlProblem.Dock = DockStyle.Left;
			pnlProblem.Width = 220;
			tvProblem.Dock = DockStyle.Fill;
			tvProblem.HideSelection = false;
			btnAddProblem.Dock = DockStyle.Top;
			btnAddProblem.Icon = "add_16";
			btnAddProblem.Text = "Add Problem";
			pnlProblem.Controls.Add(tvProblem);
			pnlProblem.Controls.Add(btnAddProblem);
			outline.Dock = DockStyle.Fill;
			this.Controls.Add(outline);
			this.Controls.Add(pnlProblem);
			// the outline's status icons, three a type as CtrlOutlineItem picks them: plain, xCPStatusID 1, 99
			foreach (string type in new string[] { "p", "g", "a" })
				foreach (string status in new string[] { "active", "status1", "status99" })
					imgStatus.Images.Add(((Icon)Properties.Resources.ResourceManager.GetObject(type + "_" + status)).ToBitmap());
			mnuItem.Items.Add("Edit", null, delegate { Pick(EditTypeID, 0, Row(EditTypeID, EditSetID)); });
			mnuItem.Items.Add("Close", null, delegate { CloseItem(); });

			tvProblem.AfterSelect += delegate { outline.LoadProblem(((CareplanNode)tvProblem.SelectedNode).SetID, 0, dsWorksheet, imgStatus); };
			btnAddProblem.Click += delegate { Pick((int)CPLibraryType.Problem, 0, null); };
			outline.OnAddGoal += delegate { Pick((int)CPLibraryType.Goal, ((CareplanNode)tvProblem.SelectedNode).SetID, null); };
			outline.OnAddApproach += delegate(object sender, SelectEventArgs e) { Pick((int)CPLibraryType.Approach, e.CPSetID, null); };
			outline.OnEditProblem += delegate(object sender, EditEventArgs e) { ShowItemMenu((int)CPLibraryType.Problem, e); };
			outline.OnEditGoal += delegate(object sender, EditEventArgs e) { ShowItemMenu((int)CPLibraryType.Goal, e); };
			outline.OnEditApproach += delegate(object sender, EditEventArgs e) { ShowItemMenu((int)CPLibraryType.Approach, e); };
		}

		/// <summary>
		/// Takes control of the worksheet (or, when another user has it, asks whether to open it
		/// read-only) and lists its problems.
		/// </summary>
		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			if (sContext.CheckAccess("Careplan Worksheet", "", cContext.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				//User Has No Access To This Panel
				this.Visible = false;
				return;
			}
			Velreto.Server.Careplan cp = new Velreto.Server.Careplan();
			string user = cp.ApplyLock(cContext.EpisodeID, sContext.UserName, 0, 0, sContext.GenerateKey()).Tables["CPLock"].Rows[0]["Username"].ToString();
			bool readOnly = false;
			if (user != sContext.UserName)
			{
				frmOpenWorksheet frm = new frmOpenWorksheet(user);
				frm.ShowDialog(this);
				readOnly = frm.ReadOnly;
				if (!readOnly)
					cp.ApplyLock(cContext.EpisodeID, sContext.UserName, 0, 1, sContext.GenerateKey());
			}
			SetReadOnly(readOnly);
			Reload();
			// An empty worksheet may take problems from the resident's latest earlier worksheet.
			if (!readOnly && dsWorksheet.Tables["CPProblem"].Select("Version = 9999").Length == 0)
			{
				foreach (DataRowView episode in cContext.GetEpisodes())
				{
					if ((int)episode["episodeID"] == cContext.EpisodeID)
						continue;
					DataSet dsPrevious = cp.WorksheetSelect(0, (int)episode["episodeID"], 0, 0, sContext.UserName, sContext.GenerateKey());
					if (dsPrevious.Tables["CPProblem"].Select("Version = 9999").Length == 0)
						continue;
					frmCareplanCopy frm = new frmCareplanCopy();
					frm.Initialize(dsPrevious);
					if (frm.ShowDialog(this) == DialogResult.Yes)
						Reload();
					break;
				}
			}
			ShowProblems(0);
			this.Visible = true;
		}

		private void SetReadOnly(bool bReadOnly)
		{
			this.bReadOnly = bReadOnly;
			outline.SetReadOnly(bReadOnly);
			btnAddProblem.Enabled = !bReadOnly;
		}

		/// <summary>
		/// Each change is saved as it is made, so none is pending when the user leaves.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		private void Reload()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Careplan().WorksheetSelect(0, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, 0, 1, sContext.UserName, sContext.GenerateKey());
			// Refilled in place: the outline keeps this DataSet for UpdateInfo.
			if (dsWorksheet == null)
			{
				dsWorksheet = ds;
			}
			else
			{
				dsWorksheet.Clear();
				dsWorksheet.Merge(ds);
			}
		}

		private void ShowProblems(int CPSetID)
		{
			tvProblem.Nodes.Clear();
			outline.LoadProblem(0, 0, dsWorksheet, imgStatus);
			foreach (DataRowView dr in new DataView(dsWorksheet.Tables["CPProblem"], "Version = 9999", "CreateDate", DataViewRowState.CurrentRows))
			{
				CareplanNode node = new CareplanNode(dr["Title"].ToString());
				node.SetInformation((int)CPLibraryType.Problem, dr);
				tvProblem.Nodes.Add(node);
				if (node.SetID == CPSetID || tvProblem.SelectedNode == null)
					tvProblem.SelectedNode = node;
			}
		}

		private DataRow Row(int TypeID, int CPSetID)
		{
			return dsWorksheet.Tables[TableName[TypeID]].Select("Version = 9999 AND CPSetID = " + CPSetID.ToString())[0];
		}

		private static int LibraryID(int TypeID, DataRow row)
		{
			return row[TableName[TypeID] + "LibraryID"] == DBNull.Value ? 0 : (int)row[TableName[TypeID] + "LibraryID"];
		}

		private void ShowItemMenu(int TypeID, EditEventArgs e)
		{
			if (bReadOnly)
				return;
			EditTypeID = TypeID;
			EditSetID = e.CPSetID;
			mnuItem.Show(outline, e.Loc);
		}

		/// <summary>
		/// True when this user still has control of the worksheet (CPSetID: the item worked on, 0 for
		/// a new problem), or takes it back; otherwise the worksheet turns read-only.
		/// </summary>
		private bool HasControl(int CPSetID)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			Velreto.Server.Careplan cp = new Velreto.Server.Careplan();
			DataSet dsLock = CPSetID > 0 ? cp.CheckLock(CPSetID, sContext.GenerateKey()) : cp.ApplyLock(cContext.EpisodeID, sContext.UserName, 0, 0, sContext.GenerateKey());
			string user = dsLock.Tables["CPLock"].Rows[0]["Username"].ToString();
			if (user == sContext.UserName)
				return true;
			frmLostControl frm = new frmLostControl(user);
			frm.ShowDialog(this);
			if (frm.ReturnType == 1)
			{
				cp.ApplyLock(cContext.EpisodeID, sContext.UserName, CPSetID, 1, sContext.GenerateKey());
				return true;
			}
			SetReadOnly(true);
			return false;
		}

		/// <summary>
		/// Adds (Item null, under the parent ParentSetID) or revises an item with a library entry
		/// the user picks.
		/// </summary>
		private void Pick(int TypeID, int ParentSetID, DataRow Item)
		{
			if (bReadOnly || !HasControl(Item == null ? ParentSetID : (int)Item["CPSetID"]))
				return;
			if (Item != null)
				ParentSetID = (int)Item["CPParentID"];
			frmLibrarySelect frm = new frmLibrarySelect();
			frm.Intialize(TypeID, TypeID == (int)CPLibraryType.Problem ? 0 : ((CareplanNode)tvProblem.SelectedNode).LibraryID, TypeID == (int)CPLibraryType.Approach ? LibraryID((int)CPLibraryType.Goal, Row((int)CPLibraryType.Goal, ParentSetID)) : 0);
			if (Item != null)
				frm.SelectLibraryItem(LibraryID(TypeID, Item));
			frm.ShowDialog(this);
			if (frm.LibraryID == -999)
				return;
			DataSet dsUpdate = new DataSet();
			DataTable dt = dsUpdate.Tables.Add("CPPlanGoalApproach");
			foreach (string column in new string[] { "CPSetID", "CPParentID", "CPLibraryID", "StrengthFlag" })
				dt.Columns.Add(column, typeof(int));
			foreach (string column in new string[] { "Title", "Description", "DescriptionRTF" })
				dt.Columns.Add(column, typeof(string));
			dt.Rows.Add(Item == null ? 0 : (int)Item["CPSetID"], ParentSetID, frm.LibraryID, frm.StrengthFlag, frm.Title, frm.Description, frm.DescriptionRTF);
			DataSet dsApproachDiscipline = null;
			if (TypeID == (int)CPLibraryType.Approach)
			{
				dsApproachDiscipline = new DataSet();
				dsApproachDiscipline.Tables.Add(frm.Disciplines);
			}
			UpdatePGA(new PGAUpdateEventArgs(Item == null ? 0 : (int)Item[TableName[TypeID] + "ID"], TypeID, Item == null ? 0 : 1, dsUpdate, dsApproachDiscipline));
		}

		private void UpdatePGA(PGAUpdateEventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataRow dr = e.dsUpdate.Tables[0].Rows[0];
			DataSet ds = new Velreto.Server.Careplan().UpdatePGA(e.oldCPID, (int)dr["CPSetID"], (int)dr["CPParentID"], e.TypeID, e.RevisionFlag, (int)dr["CPLibraryID"],
				((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, dr["Title"].ToString(), dr["Description"].ToString(), dr["DescriptionRTF"].ToString(), DateTime.Now,
				sContext.UserName, 0, 0, (int)dr["StrengthFlag"], e.dsApproachDiscipline, DateTime.MinValue, sContext.GenerateKey());
			Saved(e.TypeID, (int)ds.Tables[0].Rows[0]["CPSetID"], e.RevisionFlag == 0);
		}

		private void Saved(int TypeID, int CPSetID, bool bAdd)
		{
			Reload();
			if (TypeID == (int)CPLibraryType.Problem)
				ShowProblems(CPSetID);
			else
				outline.UpdateInfo(CPSetID, TypeID, bAdd);
		}

		/// <summary>
		/// Closes the item whose edit button was clicked, on the date, by the clinician and for the
		/// reason the user gives.
		/// </summary>
		private void CloseItem()
		{
			if (!HasControl(EditSetID))
				return;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Careplan cp = new Velreto.Server.Careplan();
			DataRow item = Row(EditTypeID, EditSetID);
			CloseControl close = new CloseControl();
			Form frm = new Form();
			VelretoButton btnClose = new VelretoButton();
			frm.Text = "Close";
			frm.FormBorderStyle = FormBorderStyle.FixedDialog;
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ClientSize = new Size(680, 64);
			close.Location = new Point(4, 4);
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new Point(596, 34);
			frm.Controls.Add(close);
			frm.Controls.Add(btnClose);
			close.Initialize(null, item["Title"].ToString(), EditSetID, cp.LookupSelect(sContext.OrgUnitID, sContext.GenerateKey()), EditTypeID, (int)item[TableName[EditTypeID] + "ID"]);
			while (frm.ShowDialog(this) == DialogResult.OK)
			{
				if (close.IsValid().Length > 0)
				{
					MessageBox.Show(close.IsValid());
					continue;
				}
				DataSet dsClose = new DataSet();
				DataTable dt = dsClose.Tables.Add("CPClose");
				foreach (string column in new string[] { "CPSetID", "TypeID", "CPID", "ClosingClinicianID", "xCPCloseReasonID" })
					dt.Columns.Add(column, typeof(int));
				dt.Columns.Add("ModifyDate", typeof(DateTime));
				dt.Rows.Add(close.CPSetID, close.TypeID, close.CPID, close.cmbClinician.SelectedValue, close.cmbCloseReason.SelectedValue, Convert.ToDateTime(close.dtpcModifyDate.Text));
				cp.ClosePGA(dsClose, sContext.GenerateKey());
				Saved(EditTypeID, EditSetID, false);
				break;
			}
		}
	}
}
