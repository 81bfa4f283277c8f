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
			ts.MappingName = "MDSMain";
			ts.RowHeadersVisible = false;
			AddColumn(ts, "MDSDate", "Date", 90);
			AddColumn(ts, "PDesc", "Primary Reason", 200);
			AddColumn(ts, "FDesc", "Form Type", 200);
			AddColumn(ts, "SubmissionDate", "Processing Date", 110);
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
			dvMDS = new DataView(ds.Tables["MDSMain"], "", "MDSDate", DataViewRowState.CurrentRows);
			dgMDS.DataSource = dvMDS;
			btnOpen.Enabled = dvMDS.Count > 0;
			Visible = true;
			return true;
		}

		/// <summary>The form an assessment opens in, from its form type text.</summary>
		public static MDSFormBase CreateForm(string strFormType)
		{
			string s = (strFormType == null ? "" : strFormType).ToUpper();
			bool bCorrection = s.IndexOf("CORRECTION") >= 0;
			if (s.IndexOf("QUARTERLY") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSQuarterlyCorrectionRequestForm() : new PanelMDSQuarterlyForm();
			if (s.IndexOf("PPS") >= 0 || s.IndexOf("MEDICARE") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSPPSCorrectionRequestForm() : new PanelMDSPPSForm();
			if (s.IndexOf("DISCHARGE") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSDischargeCorrectionRequestForm() : new PanelMDSDischargeForm();
			if (s.IndexOf("REENTRY") >= 0 || s.IndexOf("RE-ENTRY") >= 0)
				return bCorrection ? (MDSFormBase)new PanelMDSReentryCorrectionRequestForm() : new PanelMDSReentryForm();
			return bCorrection ? (MDSFormBase)new PanelMDSFullCorrectionRequestForm() : new PanelMDSFullForm();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (dvMDS == null || dvMDS.Count == 0)
				return;
			DataRowView drv = dvMDS[((CurrencyManager)BindingContext[dvMDS]).Position];

			MDSFormBase form = CreateForm(drv["FDesc"].ToString());
			form.Parent = Parent;
			form.Dock = DockStyle.Fill;
			Visible = false;
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(form);
			((iMDSForm)form).Initialize(Convert.ToInt32(drv["MDSID"]), this);
		}
	}
}
