using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// MDS main page for the current resident: lists the episode's assessments (GetMDSMain) and
	/// opens the chosen one in the form its form type names; the forms come back here through
	/// MDSFormBase.ReturnToMDSMain.
	/// </summary>
	public class PanelMDSMain : CustomUserControl
	{
		private DataGrid dgMDS;
		private VelretoButton btnOpen;
		private DataView dvMDS;
		private bool mblnIsNavigationVisible = true;

		public PanelMDSMain()
		{
			this.dgMDS = new DataGrid();
			this.dgMDS.Dock = DockStyle.Fill;
			this.dgMDS.Name = "dgMDS";
			this.dgMDS.ReadOnly = true;
			this.dgMDS.CaptionText = "MDS Assessments";
			this.dgMDS.DoubleClick += new EventHandler(btnOpen_Click);
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "MDS";
			ts.RowHeadersVisible = false;
			AddColumn(ts, "MDSDate", "Date", 90);
			AddColumn(ts, "PrimaryReasonDesc", "Primary Reason", 200);
			AddColumn(ts, "AssessmentDesc", "Assessment", 200);
			AddColumn(ts, "RecordType", "Record Type", 80);
			AddColumn(ts, "AT2Desc", "Correction", 100);
			this.dgMDS.TableStyles.Add(ts);
			Panel pnlButtons = new Panel();
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 30;
			this.btnOpen = new VelretoButton();
			this.btnOpen.Text = "Open";
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Dock = DockStyle.Right;
			this.btnOpen.Click += new EventHandler(btnOpen_Click);
			pnlButtons.Controls.Add(this.btnOpen);
			this.Controls.Add(this.dgMDS);
			this.Controls.Add(pnlButtons);
			this.Name = "PanelMDSMain";
		}

		private static void AddColumn(DataGridTableStyle ts, string column, string header, int width)
		{
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = column;
			cs.HeaderText = header;
			cs.Width = width;
			cs.NullText = "";
			ts.GridColumnStyles.Add(cs);
		}

		/// <summary>Whether the navigation tree was shown when a form opened its comparison tree.</summary>
		public bool IsNavigationVisible
		{
			get
			{
				iFormStart fs = ParentForm as iFormStart;
				return fs == null ? mblnIsNavigationVisible : fs.NavigationPanel.Visible;
			}
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public DataView Assessments
		{
			get { return dvMDS; }
		}

		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cc = (ClientContext)Cache.GetCacheObject("ClientContext");
			DataSet ds = new Velreto.Server.MDS().GetMDSMain(cc.EpisodeID, sc.GenerateKey());
			dvMDS = new DataView(ds.Tables[0], "", "MDSDate", DataViewRowState.CurrentRows);
			dgMDS.DataSource = dvMDS;
			btnOpen.Enabled = dvMDS.Count > 0;
			Visible = true;
			return true;
		}

		private static string Text(DataRowView drv, string column)
		{
			return drv.DataView.Table.Columns.Contains(column) && drv[column] != DBNull.Value ? drv[column].ToString() : "";
		}

		private static int Flag(DataRowView drv, string column)
		{
			string s = Text(drv, column);
			return s == "" ? 0 : Convert.ToInt32(s);
		}

		/// <summary>
		/// The form an assessment opens in, from its assessment text (quarterly, PPS/Medicare,
		/// discharge, reentry, else the full form; a correction opens the correction request form),
		/// given the row's RAPS and AB/AC flags, record type, reference date (MDSDate) and R2B date.
		/// </summary>
		public static MDSFormBase CreateForm(DataRowView drv)
		{
			string s = (Text(drv, "AssessmentDesc") + " " + Text(drv, "PrimaryReasonDesc")).ToUpper();
			bool bCorrection = Flag(drv, "Correction") != 0 || s.IndexOf("CORRECTION") >= 0;
			int iShowRAPS = Flag(drv, "ShowRAPS");
			int iShowABAC = Flag(drv, "ShowABAC");
			string strRecordType = Text(drv, "RecordType");
			DateTime dtARD = drv["MDSDate"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(drv["MDSDate"]);
			string strR2B = Text(drv, "R2B");
			if (s.IndexOf("QUARTERLY") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSQuarterlyCorrectionRequestForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B) : new PanelMDSQuarterlyForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B);
			if (s.IndexOf("PPS") >= 0 || s.IndexOf("MEDICARE") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSPPSCorrectionRequestForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B) : new PanelMDSPPSForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B);
			if (s.IndexOf("DISCHARGE") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSDischargeCorrectionRequestForm(dtARD) : new PanelMDSDischargeForm(dtARD);
			if (s.IndexOf("REENTRY") >= 0 || s.IndexOf("RE-ENTRY") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSReentryCorrectionRequestForm(dtARD) : new PanelMDSReentryForm(dtARD);
			return bCorrection ? (MDSFormBase)new PanelMDSFullCorrectionRequestForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B) : new PanelMDSFullForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2B);
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (dvMDS == null || dvMDS.Count == 0)
				return;
			DataRowView drv = dvMDS[((CurrencyManager)BindingContext[dvMDS]).Position];

			MDSFormBase form = CreateForm(drv);
			form.Parent = Parent;
			form.Dock = DockStyle.Fill;
			Visible = false;
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(form);
			((iMDSForm)form).Initialize(Convert.ToInt32(drv["MDSID"]), this);

			// The form's Compare button shows the episode's assessments beside it (ShowMDSCompare);
			// the tree of the assessment's form is loaded before the list is bound.
			ctlMDSStructure compare = new ctlMDSStructure();
			compare.Initialize(Flag(drv, "xMDSFormID"), false);
			compare.AssessmentData = dvMDS;
			form.PreviousAssessmentControl = compare;
		}
	}
}
