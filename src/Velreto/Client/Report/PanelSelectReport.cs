/*
 * Lets the user pick one report of a given report type and hands it on to the criteria panel.
 * Initialize loads the DataSet, from the server when online or from the client caller otherwise,
 * and builds a row filter that drops reports the security context denies. It then binds the
 * category combo and the report list to DataViews over that DataSet. Changing the category
 * rebuilds the list view with the same filter plus a category or favorites clause, and selecting a
 * report shows its description and records its security name. Next, or a double-click, swaps a new
 * PanelCriteria into the cached "PanelList" and passes it the selected ReportID.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class PanelSelectReport : CustomUserControl
	{
		private System.Windows.Forms.ListBox lstReport;
		private System.Windows.Forms.Label lblReportSelector;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Server.Report r;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Report type given to Initialize; passed on to PanelCriteria and used to pick the help
		/// topic.
		/// </summary>
		private int ReportType;
		private Velreto.Client.Common.CustomComboBox cmbCategory;
		private System.Data.DataView dvReportList;
		private System.Data.DataView dvCat;
		private Velreto.Client.Common.VelretoButton btnHelp;
		private System.Data.DataSet ds;
		private System.Windows.Forms.GroupBox grpDesc;
		private System.Windows.Forms.Label lblReportDescription;
        private SecurityContext sContext;
        /// <summary>
        /// SecurityName of the most recently selected report row; stays empty until the list raises
        /// a selection.
        /// </summary>
        private string ReportSecurity = "";
        /// <summary>
        /// SecurityName of the first BaseInfo row, which describes the report type as a whole.
        /// </summary>
        private string TypeSecurity = "";
        /// <summary>
        /// RowFilter expression for dvReportList, e.g. "ReportID &gt; 0 AND ReportID &lt;&gt; 7 AND
        /// ReportID &lt;&gt; 12" when two reports are denied.
        /// </summary>
        private StringBuilder sbSecurityCheck = new StringBuilder();

		public PanelSelectReport()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstReport = new System.Windows.Forms.ListBox();
			this.lblReportSelector = new System.Windows.Forms.Label();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbCategory = new Velreto.Client.Common.CustomComboBox();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.grpDesc = new System.Windows.Forms.GroupBox();
			this.lblReportDescription = new System.Windows.Forms.Label();
			this.grpDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstReport
			// 
			this.lstReport.Anchor = ((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lstReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstReport.ItemHeight = 16;
			this.lstReport.Location = new System.Drawing.Point(88, 79);
			this.lstReport.Name = "lstReport";
			this.lstReport.Size = new System.Drawing.Size(600, 356);
			this.lstReport.TabIndex = 1;
			this.lstReport.SelectedIndexChanged += new System.EventHandler(this.lstReport_SelectedChanged);
			this.lstReport.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstReport_MouseDoubleClick);
			// 
			// lblReportSelector
			// 
			this.lblReportSelector.AutoSize = true;
			this.lblReportSelector.Location = new System.Drawing.Point(85, 63);
			this.lblReportSelector.Name = "lblReportSelector";
			this.lblReportSelector.Size = new System.Drawing.Size(81, 13);
			this.lblReportSelector.TabIndex = 1;
			this.lblReportSelector.Text = "Report Selector";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(712, 558);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(85, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Category";
			// 
			// cmbCategory
			// 
			this.cmbCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategory.Location = new System.Drawing.Point(88, 27);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(288, 21);
			this.cmbCategory.TabIndex = 0;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectionChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(656, 41);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(32, 32);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// grpDesc
			// 
			this.grpDesc.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.grpDesc.Controls.Add(this.lblReportDescription);
			this.grpDesc.Location = new System.Drawing.Point(88, 456);
			this.grpDesc.Name = "grpDesc";
			this.grpDesc.Size = new System.Drawing.Size(598, 134);
			this.grpDesc.TabIndex = 6;
			this.grpDesc.TabStop = false;
			this.grpDesc.Text = "Report Description";
			// 
			// lblReportDescription
			// 
			this.lblReportDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblReportDescription.Location = new System.Drawing.Point(3, 16);
			this.lblReportDescription.Name = "lblReportDescription";
			this.lblReportDescription.Size = new System.Drawing.Size(592, 115);
			this.lblReportDescription.TabIndex = 0;
			// 
			// PanelSelectReport
			// 
			this.Controls.Add(this.grpDesc);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lstReport);
			this.Controls.Add(this.lblReportSelector);
			this.Controls.Add(this.label1);
			this.Name = "PanelSelectReport";
			this.Size = new System.Drawing.Size(800, 600);
			this.grpDesc.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Also called again from PanelViewReport's Finish button, so every piece of per-call state
		/// is rebuilt here rather than in the constructor.
		/// </summary>
		public void Initialize(int ReportType)
		{
			this.ReportType = ReportType;

            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Recreated on each call so exclusions from an earlier Initialize do not pile up.
            sbSecurityCheck = new StringBuilder();
            // Base clause that is always true for listed reports, so each later " AND ..." has a
            // left-hand term.
            sbSecurityCheck.Append("ReportID > 0");

            if (sContext.AppOnline == 1)
            {
                r = new Velreto.Server.Report();
                ds = r.GetReportList(ReportType, sContext.OrgUnitID, sContext.GenerateKey());
                // Access to the report type itself is checked first; if it is denied, the panel is
                // hidden and nothing is bound.
                if (sContext.CheckAccess(ds.Tables["BaseInfo"].Rows[0]["SecurityName"].ToString(), "", 0, true) == (int)AccessLevel.NO_ACCESS)
                {
                    this.Visible = false;
                    return;
                }
                foreach (System.Data.DataRow dr in ds.Tables["ReportList"].Rows)
                {
                    // A report is excluded when the user has no access to it under the type's
                    // security name, or when the cached context has ActiveUnityFacility of at
                    // least 1 and the report is one of the two FaceSheet reports.
                    if (sContext.CheckAccess(ds.Tables["BaseInfo"].Rows[0]["SecurityName"].ToString(), dr["SecurityName"].ToString(), 0, false) == (int)AccessLevel.NO_ACCESS
                        || (((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility >= 1 && (dr["SecurityName"].ToString() == "FaceSheet By Organizational Unit" || dr["SecurityName"].ToString() == "FaceSheet By Resident")))
                    {
                        sbSecurityCheck.Append(" AND ReportID <> " + dr["ReportID"].ToString());
                    }
                }
            }
            else
            {
                // Offline, no access checks run, so the filter stays "ReportID > 0".
                Velreto.Client.ClientCaller.GetData GetD = new Velreto.Client.ClientCaller.GetData();
                ds = GetD.GetReports();
            }

            TypeSecurity = ds.Tables["BaseInfo"].Rows[0]["SecurityName"].ToString();

			// Favorites are tried first; if any match, a "Favorites" category (Rank -10, id -1) is
			// added so it sorts ahead of "All" (Rank -1, id 0).
			dvReportList = new System.Data.DataView (ds.Tables["ReportList"],sbSecurityCheck.ToString() + " AND Favorite=1","DisplayName",System.Data.DataViewRowState.CurrentRows);
			System.Data.DataTable dtRC = ds.Tables["ReportCategory"];
			
			if(dvReportList.Count > 0)
			{
				System.Data.DataRow drFavorites = dtRC.NewRow();
				drFavorites["Rank"] = -10;
				drFavorites["Description"] = "Favorites";
				drFavorites["xReportSubTypeID"] = -1;
				dtRC.Rows.Add(drFavorites);
			}
			else	//if there are no favorites defined, then just display all the reports.
				dvReportList = new System.Data.DataView (ds.Tables["ReportList"],sbSecurityCheck.ToString(),"DisplayName",System.Data.DataViewRowState.CurrentRows);

			// DataSource is cleared before rebinding, so the list drops its binding to the
			// previous view before the new one is attached.
			lstReport.DataSource = null;
			lstReport.DataSource = dvReportList;
			lstReport.DisplayMember = "DisplayName";
			lstReport.ValueMember = "ReportID";

			System.Data.DataRow drNew = dtRC.NewRow();
			drNew["Rank"] = -1;
			drNew["Description"] = "All";
			drNew["xReportSubTypeID"] = 0;
			dtRC.Rows.Add(drNew);

			// Sorted by Rank then Description, so the category list begins with Favorites (when
			// present), then All, then the loaded categories in their own rank order.
			dvCat = new System.Data.DataView(dtRC, "", "Rank,Description", System.Data.DataViewRowState.CurrentRows);
			cmbCategory.DataSource = null;
			cmbCategory.DisplayMember = "Description";
			cmbCategory.ValueMember = "xReportSubTypeID";

			// Bound after DisplayMember and ValueMember are set, so SelectedValue already reads
			// xReportSubTypeID once a row is selected.
			cmbCategory.DataSource = dvCat;

			this.Visible = true;
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(lstReport.SelectedIndex >= 0)
			{
				PanelCriteria pc = new PanelCriteria();
				pc.Dock = System.Windows.Forms.DockStyle.Fill;
				Parent.Controls.Add(pc);
				// "PanelList" keeps the visible panel at index 0; it is hidden and replaced by the
				// new criteria panel.
				System.Collections.ArrayList prevPane = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
				if(prevPane.Count > 0)
				{
					((Control)prevPane[0]).Visible = false;
					prevPane.RemoveAt(0);
				}
				prevPane.Add(pc);
				
				try
				{
                    // SelectedValue is the ReportID, because ValueMember is "ReportID".
                    pc.Initialize(ReportType, (int)lstReport.SelectedValue, this, TypeSecurity, ReportSecurity);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Rebuilds the report list for the chosen category; the description box is cleared because
		/// the old selection no longer applies.
		/// </summary>
		private void cmbCategory_SelectionChanged(object sender, System.EventArgs e)
		{
			if(cmbCategory.SelectedIndex >= 0)
			{
				lblReportDescription.Text = "";
				lstReport.DataSource = null;
				StringBuilder sb = new StringBuilder();
                // Online, the security exclusions built in Initialize are reused; offline, only
                // the base clause is used.
                if (sContext.AppOnline == 1)
                {
                    sb.Append(sbSecurityCheck.ToString());
                }
                else
                {
                    sb.Append("ReportID > 0");
                }

				// A positive value is a real subtype, -1 is Favorites, and 0 (All) adds no clause.
				// For example, subtype 4 gives "... AND xReportSubTypeID =4".
				if((int)cmbCategory.SelectedValue > 0)
					sb.Append(" AND xReportSubTypeID =" + dvCat[cmbCategory.SelectedIndex]["xReportSubTypeID"].ToString());
				else if((int)cmbCategory.SelectedValue == -1)
					sb.Append(" AND Favorite=1");
				
				dvReportList = new System.Data.DataView (ds.Tables["ReportList"], sb.ToString(),"DisplayName",System.Data.DataViewRowState.CurrentRows);

				lstReport.DataSource = dvReportList;
				lstReport.DisplayMember = "DisplayName";
				lstReport.ValueMember = "ReportID";
			}
		}

		private void lstReport_SelectedChanged(object sender, System.EventArgs e)
		{
			if(lstReport.SelectedIndex >= 0)
			{
				// Indexes dvReportList by SelectedIndex, which works because the list is bound to
				// that same view in the same order.
				lblReportDescription.Text = dvReportList[lstReport.SelectedIndex]["ReportDescription"].ToString();
                ReportSecurity = dvReportList[lstReport.SelectedIndex]["SecurityName"].ToString();
			}
		}

		private void lstReport_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(lstReport.SelectedIndex < 0)
				return;

			// Goes through btnNext's handler, so a double-click and Next take the same path.
			btnNext.PerformClick();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Each listed report type opens its own topic in the same help file; any other type
			// opens the general on-demand reports topic.
			switch(ReportType)
			{
				case 10: //census
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"Census_On-Demand_Forms.htm");
					break;
				case 11: //resident
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"Resident_Fund_On-Demand_Forms.htm");
					break;							
				case 19: //Billing
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"Billing_On-Demand_Forms.htm");
					break;																		
				case 23: //Collections
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"Running_Collections_Reports.htm");
					break;			
				case 25: //Pricing
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"On_Demand_Pricing_Reports.htm");
					break;						
				default: 
					Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"On-Demand_Reports.htm");
					break;
			}
		}
    }
}
