/*
 * Lets the user pick an organization unit and, optionally, a care-plan meeting, then lists that
 * unit's residents in pages of 19 rows, each with a check box. The checked residents are used to
 * download meeting letters, to print care-plan and discipline-summary reports, or to print a
 * meeting roster. Initialize must run first: it checks access, resets the panel, and reads or
 * creates the single-row "CPMeeting" dataset kept in the shared Cache. BuildDetail fetches the
 * residents into ds and a name-sorted view dv; MoveToPage draws one page from dv; UpdateHandler
 * writes each row's check state back into ds by EpisodeID. GetChecked turns the checked rows into
 * a "CPChecked" table, which the download, print and roster handlers all consume.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;

using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Panel for selecting the residents whose care plans are printed or whose meeting letters are downloaded.
	/// </summary>
	public class PanelResidentSelection : Velreto.Client.Common.CustomUserControl
	{
		#region Generated Fields
		private System.Windows.Forms.GroupBox gbOrgUnit;
		private System.Windows.Forms.TextBox txtOrgUnit;
		private Velreto.Client.Common.VelretoButton btnOrgUnitSelect;
		private Velreto.Client.Common.VelretoButton btnOrgUnitGo;
		private System.Windows.Forms.Panel panel1;
		private Velreto.Client.Common.VelretoButton btnDownload;
		private Velreto.Client.Common.VelretoButton btnPrint;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Unit chosen in FormUnitSelect. Initialize sets it to 0, and it is passed to
		/// ResidentSelectionSelect as the unit to list.
		/// </summary>
		private int mUnitID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private string mUnitName;
		/// <summary>
		/// Page count set by BuildDetail as the row count divided by RECORDS_PER_PAGE, rounded up.
		/// It also becomes the scroll bar Maximum.
		/// </summary>
		private int NumPages;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Label lblPage;
		private System.Windows.Forms.Label label23;
		/// <summary>
		/// Server result holding CPResidents, with a client-added Checked column and EpisodeID as
		/// primary key. It also holds FacilityAttribute, which btnPrint_Click reads. It stays null
		/// until the first BuildDetail.
		/// </summary>
		DataSet ds;
		/// <summary>
		/// View of CPResidents sorted by ResidentName; paging indexes this view, while check
		/// updates go to the ds rows by key.
		/// </summary>
		DataView dv;
		private Velreto.Client.Common.VelretoButton btnClearMeeting;
		private Velreto.Client.Common.VelretoButton btnSelectMeeting;
		private System.Windows.Forms.Label lblMeeting;
		/// <summary>
		/// Selected meeting, where 0 means no meeting. Select and clear keep it in step with row 0
		/// of the cached CPMeeting table.
		/// </summary>
		private int CPMeetingID;
		private string CPMeetingTitle;
		private System.DateTime CPMeetingDateTime;
		private string CPMeetingLocation;
		private System.Windows.Forms.Label label7;
		private Velreto.Client.Common.VelretoButton btnPrintRoster;
		#endregion
		
		/// <summary>
		/// Rows drawn per page; 40 residents give 3 pages of 19, 19 and 2 rows.
		/// </summary>
		const int RECORDS_PER_PAGE = 19;
		/// <summary>
		/// One-based page shown in panel1, kept equal to the scroll bar value.
		/// </summary>
		private int DisplayPage = 1;

		#region Constructor
		/// <summary>
		/// Constructor for PanelResidentSelection
		/// </summary>
		public PanelResidentSelection()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


		}
		#endregion


		#region Generated Code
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


		#region UserControl Designer Initialization Code

		/// <summary>
		/// The scroll bar has Minimum 1 and LargeChange 1, so each of its values is a page number
		/// from 1 to NumPages.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbOrgUnit = new System.Windows.Forms.GroupBox();
			this.btnOrgUnitGo = new Velreto.Client.Common.VelretoButton();
			this.btnOrgUnitSelect = new Velreto.Client.Common.VelretoButton();
			this.txtOrgUnit = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDownload = new Velreto.Client.Common.VelretoButton();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.lblPage = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.btnClearMeeting = new Velreto.Client.Common.VelretoButton();
			this.btnSelectMeeting = new Velreto.Client.Common.VelretoButton();
			this.lblMeeting = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnPrintRoster = new Velreto.Client.Common.VelretoButton();
			this.gbOrgUnit.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOrgUnit
			// 
			this.gbOrgUnit.AccessibleName = "Organization Unit";
			this.gbOrgUnit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.gbOrgUnit.Controls.Add(this.btnOrgUnitGo);
			this.gbOrgUnit.Controls.Add(this.btnOrgUnitSelect);
			this.gbOrgUnit.Controls.Add(this.txtOrgUnit);
			this.gbOrgUnit.Location = new System.Drawing.Point(8, 8);
			this.gbOrgUnit.Name = "gbOrgUnit";
			this.gbOrgUnit.Size = new System.Drawing.Size(784, 56);
			this.gbOrgUnit.TabIndex = 0;
			this.gbOrgUnit.TabStop = false;
			this.gbOrgUnit.Text = "Organization Unit";
			// 
			// btnOrgUnitGo
			// 
			this.btnOrgUnitGo.AccessibleName = "OrgUnit Go Button";
			this.btnOrgUnitGo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOrgUnitGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOrgUnitGo.Icon = "go_24";
			this.btnOrgUnitGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrgUnitGo.Location = new System.Drawing.Point(331, 17);
			this.btnOrgUnitGo.Name = "btnOrgUnitGo";
			this.btnOrgUnitGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
			this.btnOrgUnitGo.Size = new System.Drawing.Size(80, 32);
			this.btnOrgUnitGo.TabIndex = 2;
			this.btnOrgUnitGo.Text = "GO";
			this.btnOrgUnitGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOrgUnitGo.UseVisualStyleBackColor = false;
			this.btnOrgUnitGo.Click += new System.EventHandler(this.btnOrgUnitGo_Click);
			// 
			// btnOrgUnitSelect
			// 
			this.btnOrgUnitSelect.AccessibleName = "OrgUnit Select Button";
			this.btnOrgUnitSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOrgUnitSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOrgUnitSelect.Icon = "";
			this.btnOrgUnitSelect.Location = new System.Drawing.Point(294, 22);
			this.btnOrgUnitSelect.Name = "btnOrgUnitSelect";
			this.btnOrgUnitSelect.Size = new System.Drawing.Size(31, 23);
			this.btnOrgUnitSelect.TabIndex = 1;
			this.btnOrgUnitSelect.Text = "...";
			this.btnOrgUnitSelect.UseVisualStyleBackColor = false;
			this.btnOrgUnitSelect.Click += new System.EventHandler(this.btnOrgUnitSelect_Click);
			// 
			// txtOrgUnit
			// 
			this.txtOrgUnit.Location = new System.Drawing.Point(16, 24);
			this.txtOrgUnit.Name = "txtOrgUnit";
			this.txtOrgUnit.ReadOnly = true;
			this.txtOrgUnit.Size = new System.Drawing.Size(272, 20);
			this.txtOrgUnit.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(8, 96);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(776, 464);
			this.panel1.TabIndex = 1;
			// 
			// btnDownload
			// 
			this.btnDownload.AccessibleName = "Download Letters";
			this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDownload.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDownload.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDownload.Icon = "";
			this.btnDownload.Location = new System.Drawing.Point(553, 569);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(120, 23);
			this.btnDownload.TabIndex = 2;
			this.btnDownload.Text = "Download Letters";
			this.btnDownload.UseVisualStyleBackColor = false;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.AccessibleName = "Print Careplans Button";
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPrint.Icon = "";
			this.btnPrint.Location = new System.Drawing.Point(678, 569);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(120, 23);
			this.btnPrint.TabIndex = 3;
			this.btnPrint.Text = "Print Careplans";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Resident Name";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(192, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Episode #";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(288, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Resident #";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(392, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Admission Date";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(504, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Status";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.Location = new System.Drawing.Point(688, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "Select";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(784, 96);
			this.vScrollBar1.Minimum = 1;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(16, 464);
			this.vScrollBar1.TabIndex = 0;
			this.vScrollBar1.Value = 1;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// lblPage
			// 
			this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblPage.Location = new System.Drawing.Point(45, 574);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(24, 16);
			this.lblPage.TabIndex = 28;
			this.lblPage.Text = "1";
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label23.Location = new System.Drawing.Point(5, 574);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(40, 16);
			this.label23.TabIndex = 27;
			this.label23.Text = "Page:";
			// 
			// btnClearMeeting
			// 
			this.btnClearMeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClearMeeting.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClearMeeting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearMeeting.Icon = "del_16";
			this.btnClearMeeting.Location = new System.Drawing.Point(392, 569);
			this.btnClearMeeting.Name = "btnClearMeeting";
			this.btnClearMeeting.Size = new System.Drawing.Size(31, 23);
			this.btnClearMeeting.TabIndex = 31;
			this.btnClearMeeting.UseVisualStyleBackColor = false;
			this.btnClearMeeting.Click += new System.EventHandler(this.btnClearMeeting_Click);
			// 
			// btnSelectMeeting
			// 
			this.btnSelectMeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectMeeting.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelectMeeting.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnSelectMeeting.Icon = "";
			this.btnSelectMeeting.Location = new System.Drawing.Point(355, 569);
			this.btnSelectMeeting.Name = "btnSelectMeeting";
			this.btnSelectMeeting.Size = new System.Drawing.Size(31, 23);
			this.btnSelectMeeting.TabIndex = 30;
			this.btnSelectMeeting.Text = "...";
			this.btnSelectMeeting.UseVisualStyleBackColor = false;
			this.btnSelectMeeting.Click += new System.EventHandler(this.btnSelectMeeting_Click);
			// 
			// lblMeeting
			// 
			this.lblMeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMeeting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMeeting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMeeting.Location = new System.Drawing.Point(75, 568);
			this.lblMeeting.Name = "lblMeeting";
			this.lblMeeting.Size = new System.Drawing.Size(274, 24);
			this.lblMeeting.TabIndex = 29;
			this.lblMeeting.Text = "Meeting: 08/20/2004 - Test Meeting Title";
			this.lblMeeting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.Location = new System.Drawing.Point(616, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 39;
			this.label7.Text = "Location";
			// 
			// btnPrintRoster
			// 
			this.btnPrintRoster.AccessibleName = "Print Careplans Button";
			this.btnPrintRoster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintRoster.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrintRoster.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPrintRoster.Icon = "";
			this.btnPrintRoster.Location = new System.Drawing.Point(428, 569);
			this.btnPrintRoster.Name = "btnPrintRoster";
			this.btnPrintRoster.Size = new System.Drawing.Size(120, 23);
			this.btnPrintRoster.TabIndex = 40;
			this.btnPrintRoster.Text = "Print Roster";
			this.btnPrintRoster.UseVisualStyleBackColor = false;
			this.btnPrintRoster.Click += new System.EventHandler(this.btnPrintRoster_Click);
			// 
			// PanelResidentSelection
			// 
			this.AccessibleName = "CarePlan Resident Selection";
			this.Controls.Add(this.btnPrintRoster);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.btnClearMeeting);
			this.Controls.Add(this.btnSelectMeeting);
			this.Controls.Add(this.lblMeeting);
			this.Controls.Add(this.lblPage);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gbOrgUnit);
			this.Controls.Add(this.vScrollBar1);
			this.Name = "PanelResidentSelection";
			this.Size = new System.Drawing.Size(800, 600);
			this.gbOrgUnit.ResumeLayout(false);
			this.gbOrgUnit.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion




		private void btnOrgUnitSelect_Click(object sender, System.EventArgs e)
		{
			// The dialog starts on the current mUnitID; choosing a unit does not reload the list,
			// which happens on GO.
			FormUnitSelect selectOrgUnit = new FormUnitSelect(mUnitID);
			selectOrgUnit.StartPosition = FormStartPosition.CenterParent;
			DialogResult res = selectOrgUnit.ShowDialog(ParentForm);
			if (res == DialogResult.OK)
			{
				mUnitID = selectOrgUnit.UnitID;
				mUnitName = selectOrgUnit.OrgUnitName;
				txtOrgUnit.Text = mUnitName;
			}

		}


		#region Security Access
		/// <summary>
		/// Checks access, resets the panel and loads the current meeting from the cache.
		/// </summary>
		public void Initialize()
		{
			// Without access the panel is only hidden, and none of the reset below runs.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess ("Careplan Resident Selection", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) == (int) AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}

			// Clears the unit and any drawn rows, and disables paging and actions until GO or a
			// meeting selection rebuilds the list.
			mUnitID = 0;
			panel1.Controls.Clear();
			vScrollBar1.Enabled = false;

			// The text box shows the security context's unit name while mUnitID stays 0.
			mUnitName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName;
			this.txtOrgUnit.Text = mUnitName;
			btnDownload.Enabled = false;
			btnPrint.Enabled = false;
			btnPrintRoster.Enabled = false;
			
			// The cached meeting outlives this control's resets, so a meeting chosen earlier is
			// restored here from row 0, the table's only row.
			if(Cache.CheckCacheExists("CPMeeting"))
			{
				
				//get CPMeetingID from cache
				
				DataRow dr = ((DataSet)Cache.GetCacheObject("CPMeeting")).Tables["CPMeeting"].Rows[0];
				CPMeetingID = (int)dr["CPMeetingID"];
				// ID 0 marks the no-meeting row; only a real meeting enables Download before GO is
				// pressed.
				if(CPMeetingID == 0)
				{
					lblMeeting.ForeColor = Color.Red;
					lblMeeting.Text = "NO MEETING";
				}
				else
				{
					lblMeeting.ForeColor = Color.Black;
					lblMeeting.Text = dr["Description"].ToString();
					CPMeetingTitle = dr["Description"].ToString();
					CPMeetingDateTime = (DateTime)dr["MeetingDate"];
					CPMeetingLocation = dr["Location"].ToString();
					btnDownload.Enabled = true;
				}
			}
			else
			{
				// First use: builds the same four columns that the select and clear handlers later
				// overwrite, with one no-meeting row.
				DataSet MeetingDS = new DataSet("MeetingDS");

				DataTable MeetingTable = new DataTable("CPMeeting");
				MeetingTable.Columns.Add(new DataColumn ("CPMeetingID",typeof(int)));
				MeetingTable.Columns.Add(new DataColumn("Description",typeof(string)));
				MeetingTable.Columns.Add(new DataColumn("MeetingDate",typeof(DateTime)));
                MeetingTable.Columns.Add(new DataColumn("Location", typeof(string)));

				MeetingDS.Tables.Add(MeetingTable);
				
				//insert default row of no meeting
				DataRow dr = MeetingDS.Tables["CPMeeting"].NewRow();
				dr["CPMeetingID"] = 0;
				dr["Description"] = "NO MEETING";
				this.CPMeetingID = 0;

				MeetingDS.Tables["CPMeeting"].Rows.Add(dr);

				// The key is registered first and then given the dataset; every later read assumes
				// Tables["CPMeeting"].Rows[0] exists.
				Cache.AddtoCache("CPMeeting","",-1);
				Cache.SetCacheObject("CPMeeting",MeetingDS);
            
				lblMeeting.ForeColor = Color.Red;
				lblMeeting.Text = "NO MEETING";


			}
				


			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Careplan Resident Selection");
			// Shown only after SetPanelSecurity has adjusted the controls for this panel.
			this.Visible = true;
		}


		#endregion

		#region Go
		
		
		private void btnOrgUnitGo_Click(object sender, System.EventArgs e)
		{
				// Enabled before BuildDetail so that BuildDetail can switch it off again when the
				// list fits on one page.
				vScrollBar1.Enabled = true;
				// BuildDetail clamps DisplayPage against the old value, then it is forced back to
				// the first page.
				this.BuildDetail();
				this.DisplayPage = 1;
				this.MoveToPage();

				// Actions are enabled here, and the following SetPanelSecurity pass can disable
				// some of them again.
				btnDownload.Enabled = true;
				btnPrint.Enabled = true;
				btnPrintRoster.Enabled = true;
				
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Careplan Resident Selection");
		}
		#endregion

		#region Make String
		private void BuildDetail()
		{
			Velreto.Server.Careplan proxy = new Velreto.Server.Careplan();
			ds = new DataSet();
			// Asks the server for residents of the user's unit, the chosen unit and the current
			// meeting, using a freshly generated key.
			ds = proxy.ResidentSelectionSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, mUnitID,this.CPMeetingID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Checked is a client-only column. The EpisodeID key lets UpdateHandler find a row
			// with Rows.Find.
			ds.Tables["CPResidents"].Columns.Add("Checked",typeof(int));
			ds.Tables["CPResidents"].PrimaryKey = new DataColumn[] { ds.Tables["CPResidents"].Columns["EpisodeID"] };

			// With a meeting every resident starts checked; with no meeting none do.
			foreach(DataRow dr in ds.Tables["CPResidents"].Rows)
			{
				if(this.CPMeetingID == 0)
					dr["Checked"] = 0;
				else dr["Checked"] = 1;
			}
			

			// Integer division, rounded up below: 40 rows give 40/19 = 2 with remainder 2, so 3
			// pages; 38 rows give exactly 2; 0 rows give 0.
			NumPages = ds.Tables["CPResidents"].Rows.Count / RECORDS_PER_PAGE;
			dv = new DataView(ds.Tables["CPResidents"],"","ResidentName",DataViewRowState.CurrentRows);

			if (ds.Tables["CPResidents"].Rows.Count % RECORDS_PER_PAGE > 0)
				NumPages ++;
			// With one page or fewer, paging is disabled; otherwise values run from 1 to NumPages.
			if (NumPages <= 1)
				vScrollBar1.Enabled = false;
			else
				vScrollBar1.Maximum = NumPages;

			// With 0 rows this sets DisplayPage to 0, but both callers set it to 1 right after.
			if(NumPages < DisplayPage)
				DisplayPage = NumPages;
		}

		#endregion

		#region Move to Page

		private void MoveToPage()
		{
			int I;
			
			foreach (Control c in panel1.Controls)
			{
				try
				{
					panel1.Controls.Remove(c);
				}
				catch
				{
				}
			}

			panel1.Controls.Clear();

			// Layout is suspended while up to 19 row controls are added, and resumed after the
			// loop.
			panel1.SuspendLayout();

			lblPage.Text = DisplayPage.ToString ();
			
			// The view index is RECORDS_PER_PAGE*(DisplayPage-1)+I, so page 2 with I=0 reads
			// dv[19]. Indexes past the row count are skipped, which leaves the last page partly
			// filled.
			for(I = 0;I<RECORDS_PER_PAGE;I++ )

				if(RECORDS_PER_PAGE * (DisplayPage - 1) + I < ds.Tables["CPResidents"].Rows.Count)
				{
					DataRowView row = dv[RECORDS_PER_PAGE * (DisplayPage - 1) + I];

                    string sName = row["ResidentName"].ToString();

					// Each row control gets its EpisodeID and its current Checked value, so checks
					// made on other pages reappear when a page is redrawn.
					ControlResidentSelection ControlResidentSelection = new ControlResidentSelection((int)row["EpisodeID"],
						row["EpisodeNumber"].ToString(),row["ResidentNumber"].ToString(),
						(DateTime) row["BeginDate"],
						sName,row["Status"].ToString(),
						(((int) row["Checked"] == 1)? true : false)
						,row["Location"].ToString()
						);
					

					
					panel1.Controls.Add(ControlResidentSelection);
					ControlResidentSelection.Location = new System.Drawing.Point(0,
														I * (ControlResidentSelection).Height);
					
					
					ControlResidentSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left |AnchorStyles.Right;
					ControlResidentSelection.Width = panel1.Width;
					// Each new control reports check changes to UpdateHandler, which is the only
					// path that writes Checked after BuildDetail.
					ControlResidentSelection.OnItemCheckedChanged += new ControlResidentSelection.ItemCheckedChangedEventHandler (UpdateHandler);
					
				}
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
		}
		#endregion


		#region Checking Edit Mode
		/// <summary>
		/// Returns false unconditionally; this panel keeps no editable state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
		#endregion
		#region Scroll Bars

		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The page is redrawn only when scrolling ends and the value actually changed, not at
			// every step of a drag.
			if ((e.Type == ScrollEventType.EndScroll) && (DisplayPage != vScrollBar1.Value))
			{
				DisplayPage = vScrollBar1.Value;
				MoveToPage();
			}

		}

		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the page label live during a drag, before the list is redrawn.
			lblPage.Text = vScrollBar1.Value.ToString();
		}

		#endregion

		#region Update Datatable

		public void UpdateHandler(object ControlResidentSelection,CPResidentSelectionEventArgs UpdateArgs)
		{
			
			// EventID is matched against the EpisodeID primary key; an unknown ID leaves ds
			// unchanged.
			DataRow row = ds.Tables["CPResidents"].Rows.Find(UpdateArgs.EventID);

			if (row != null)
			{
				if (UpdateArgs.EventFlag == true)
					row["Checked"] = 1;
				else
					row["Checked"] = 0;
			}
		}
		#endregion

		#region Download
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			DataSet dsChecked = GetChecked();

			// GetChecked returns an empty table before any list is built, which leads to the
			// no-selection message.
			if (dsChecked.Tables["CPChecked"].Rows.Count > 0)
			{


				// Without a meeting the click does nothing more.
				if (this.CPMeetingID > 0)
				{

					foreach(DataRow row in dsChecked.Tables["CPChecked"].Rows)
					{
						row["MeetingID"] = this.CPMeetingID;
					}

					Cursor.Current = Cursors.WaitCursor;

					// The server builds the letters from the checked rows and returns a list of
					// file names; an empty list produces the error message.
					String[] files = new Velreto.Server.Careplan().DownloadLetters(dsChecked,((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

					Cursor.Current = Cursors.Default;

					if (files.Length>0)
					{
						FormFileDownload frmDownload;
						Thread t;
						frmDownload = new FormFileDownload(files,false);
						// The download runs on a worker thread while the modal dialog is shown.
						// The thread is aborted once the dialog closes.
						t = new Thread(new ThreadStart(frmDownload.DownloadFile));
						t.Start();

						frmDownload.ShowDialog(this.ParentForm);
						t.Abort();
					}
					else
					{
						MessageBox.Show("There was an error in trying to retrieve the file.");
					}
				}
			}
			else
			{
				MessageBox.Show("There are no residents selected.");
			}
		}
		#endregion

		#region Print


		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			DataSet dsChecked = GetChecked();

			if (dsChecked.Tables["CPChecked"].Rows.Count > 0)
			{
				frmPrintOptions selectOptions = new frmPrintOptions ();
				// The options dialog's choices become the include flags passed to
				// RCPMain.GetReport below.
				selectOptions.DisableOptions (false);
				selectOptions.StartPosition = FormStartPosition.CenterParent;
				selectOptions.ShowDialog(this.ParentForm);

				// Any other ProcessOK value cancels the print without a message.
				if (selectOptions.ProcessOK == 1)
				{

					Cursor.Current = Cursors.WaitCursor;
					
					DataSet dsWorkSheet = new DataSet ();

						// Loads a full worksheet for each checked episode; this is slow and shows
						// a status form per episode.
						dsWorkSheet = RebuildData (dsChecked);

						DataSet dsDisciplineSummary = BuildDisciplineSummary(dsWorkSheet);
						
						RCPDiscipline rCPD = new RCPDiscipline();

                        // The summary report is built from the derived table plus the current
                        // meeting fields, which are empty or default when no meeting is set.
                        RptCPDisciplineSummary rptCpDisciplineSummary = (RptCPDisciplineSummary)rCPD.GetReport(dsDisciplineSummary, CPMeetingTitle, CPMeetingDateTime, CPMeetingLocation, CPMeetingID);


					RCPMain rCP = new RCPMain ();
					ReportClass rptCarePlan;

					// CPTabReportDefault comes from ds, the resident selection result. A value of
					// 0 selects RptCPMain with layout argument 0, and any other value selects
					// RptCPMainTabular with argument 1.
					if ((int) ds.Tables["FacilityAttribute"].Rows[0]["CPTabReportDefault"] == 0)
					{				
						rptCarePlan = (RptCPMain)rCP.GetReport (dsWorkSheet, selectOptions.IncludeClosedInfo, selectOptions.IncludeRevisions, 0, selectOptions.IncludeDescription, 0, "Comprehensive Plan of Care", selectOptions.IncludeEvaluation);
					}
					else
					{
						rptCarePlan = (RptCPMainTabular)rCP.GetReport (dsWorkSheet, selectOptions.IncludeClosedInfo, selectOptions.IncludeRevisions, 0, selectOptions.IncludeDescription, 1, "Comprehensive Plan of Care", selectOptions.IncludeEvaluation);
					}

					frmViewReport frmReport = new frmViewReport ();

					// Tab names pair with reports by index, so the two arrays must stay in the
					// same order.
					string[] tabs = new String[2] {"Careplan Report", "Discipline Summary Report"};
					ReportClass[] rptReports = new ReportClass[2] {rptCarePlan, rptCpDisciplineSummary};

					frmReport.Initialize(tabs, rptReports);
					
					Cursor.Current = Cursors.Default;
					frmReport.StartPosition = FormStartPosition.CenterParent;	
					frmReport.ShowDialog(this.ParentForm);

				}
			}
			else
			{
				MessageBox.Show("There are no residents selected.");
			}

		}
		#endregion

		#region Discipline Summary
		private  DataSet BuildDisciplineSummary (DataSet dsWorkSheet)
		{
			// Builds one row per approach-discipline link whose approach has Version 9999. The
			// goal is found through the approach's CPParentID as CPSetID, and the problem through
			// the goal's CPParentID.
			DataTable table  = new DataTable ("DisciplineSummary");
			table.Columns.Add ("EpisodeID" ,typeof(int));
			table.Columns.Add ("EpisodeNumber"	,typeof(string));
			table.Columns.Add ("ResidentName"	,typeof(string));
			table.Columns.Add ("ResidentNumber" ,typeof(string));
			table.Columns.Add ("ProblemTitle"	,typeof(string));
			table.Columns.Add ("ProblemID"	,typeof(int));
			table.Columns.Add ("ProblemDate"	,typeof(DateTime));
			table.Columns.Add ("GoalTitle"		,typeof(string));
			table.Columns.Add ("GoalID"		,typeof(int));
			table.Columns.Add ("GoalDate"		,typeof(DateTime));
			table.Columns.Add ("ApproachTitle"  ,typeof(string));
			table.Columns.Add ("ApproachID"  ,typeof(int));
			table.Columns.Add ("ApproachDate"  ,typeof(DateTime));
			table.Columns.Add ("Discipline"		,typeof(string));
			table.Columns.Add ("EpisodeBeginDate",typeof(DateTime));

			DataSet dsSummary = new DataSet ("DisciplineSummary");
			dsSummary.Tables.Add(table);

			foreach (DataRow dRow in dsWorkSheet.Tables["CPApproachDiscipline"].Rows)
			{
				// Only the first matching approach is used; links with no match, or whose approach
				// has another Version, add no row.
				DataRow [] dRows = dsWorkSheet.Tables["CPApproach"].Select ("CPApproachID = '" + dRow["CPApproachID"].ToString () + "'");

				if(dRows.Length >0 && (int)dRows[0]["Version"] == 9999)
				{
					DataRow dr = dsSummary.Tables["DisciplineSummary"].NewRow ();
					dr["ApproachID"] = (int) dRows[0]["CPApproachID"];
					dr["ApproachTitle"] = dRows[0]["Title"].ToString ();
					dr["ApproachDate"] = DateTime.Parse (dRows[0]["ModifyDate"].ToString ());
					dr["EpisodeID"] = (int) dRows[0]["EpisodeID"];
					DataRow [] dRows2 = dsWorkSheet.Tables["xCPDiscipline"].Select ("xCPDisciplineID = '" + dRow["xCPDisciplineID"].ToString () + "'");

					// A discipline ID not found in xCPDiscipline leaves Discipline null, but the
					// row is still added.
					if(dRows2.Length>0)
					{
						dr["Discipline"] = dRows2[0]["Description"].ToString ();
					}

					DataRow [] dRows3 = dsWorkSheet.Tables["CPGoal"].Select ("CPSetID = '" + dRows[0]["CPParentID"].ToString () + "' AND Version = '9999'");
					if (dRows3.Length>0)
					{
						dr["GoalID"] = (int) dRows3[0]["CPGoalID"];
						dr["GoalTitle"] = dRows3[0]["Title"].ToString ();
						dr["GoalDate"] = DateTime.Parse (dRows3[0]["ModifyDate"].ToString ());
					}
					
					// The problem is looked up only when a goal was found, so a missing goal also
					// leaves the problem, episode and resident columns null.
					DataRow [] dRows4 = dRows3.Length > 0 ? dsWorkSheet.Tables["CPProblem"].Select ("CPSetID = '" + dRows3[0]["CPParentID"].ToString () + "' AND Version = '9999'") : new DataRow[0];
					
					if(dRows4.Length>0)
					{
						dr["ProblemID"] = (int) dRows4[0]["CPProblemID"];
						dr["ProblemTitle"] = dRows4[0]["Title"].ToString ();
						dr["ProblemDate"] = DateTime.Parse (dRows4[0]["ModifyDate"].ToString ());
						dr["EpisodeNumber"] = dRows4[0]["EpisodeNumber"].ToString ();
						dr["ResidentName"] = dRows4[0]["ClientName"].ToString ();
						dr["ResidentNumber"] = dRows4[0]["ClientNumber"].ToString ();
						dr["EpisodeBeginDate"] = dRows4[0]["EpisodeBegin"].ToString ();
					}
	
					dsSummary.Tables["DisciplineSummary"].Rows.Add (dr);
				}
			}

			return dsSummary;
		}
		#endregion

		#region Get Data
		DataSet RebuildData (DataSet dsEpisodes)
		{

			Velreto.Server.Careplan proxy = new Velreto.Server.Careplan();
			
			string sUserName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;

			// Called once with the user name, before any worksheet threads start.
			proxy.ResetProcess(sUserName,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());


			DataSet dsResult;
			DataSet dsReturn = new DataSet ();
			int iLastRow = 0;

			// Episodes are fetched one at a time, because each fetch goes through StatusClass's
			// static Stopped flag and dsReturn field.
			foreach (DataRow dr in dsEpisodes.Tables["CPChecked"].Rows)
			{
				// Start the thread
				StatusClass.Stopped = 0;
				// StatusClass.Stopped is reset to 0 just before this, and the loop below polls the
				// status form until the worker sets it to a nonzero value.
				Thread t;
				t = new Thread(new ParameterizedThreadStart(StatusClass.WorksheetSelectMany));
				// The worker receives the current meeting ID and the episode ID in positions 0 and
				// 3 of this array.
				object o = new int [4] {this.CPMeetingID,1,0,(int)dr["EpisodeID"]};
				t.Start(o);
				frmStatus status = new frmStatus();

				// Show status form
				status.StartPosition = FormStartPosition.CenterScreen;
				status.Show(this.ParentForm);
				while (StatusClass.Stopped == 0) 
				{
					// Update status form
					status.UpdateStatusSingle();
				}

				// Fetch return values
				dsResult = StatusClass.dsReturn;

				// Close status form
				status.Close();
				t.Abort();

				// Each episode's result passes through TZProcessDataSet with the listed column
				// names before merging, so the merged set holds only processed rows.
				CommonFunctions.TZProcessDataSet(dsResult,"server","facility", new string [] { "RecordDate",
																							  "CPEval~ModifyDate",
																							  "CPEval~CreateDate",
																							  "CPNotes~ModifyDate",
																							  "CPNotes~CreateDate"
																							  },
												new String [0]);

				// The first result is copied with its schema; later results are imported row by
				// row into tables of the same name, so those tables must exist in the first
				// result.
				if (iLastRow == 0)
				{
					dsReturn = dsResult.Copy();

				} 
				else
				{
					foreach (DataTable dt in dsResult.Tables)
					{						
						foreach (DataRow dRow in dt.Rows)
						{
							dsReturn.Tables[dt.TableName].ImportRow(dRow);
						}

					}
				}

				iLastRow ++;

			}

			// Lookup tables are added once after the loop; BuildDisciplineSummary reads
			// xCPDiscipline from here.
			DataSet dsLookup = proxy.LookupSelect (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			dsReturn.Tables.Add (dsLookup.Tables["CPSource"].Copy());
			dsReturn.Tables.Add (dsLookup.Tables["xCPDiscipline"].Copy());
			dsReturn.Tables.Add (dsLookup.Tables["Clinician"].Copy());
			
			dsReturn.Tables.Add (dsLookup.Tables["FacilityAttribute"].Copy());

			return dsReturn;
		}

		/// <summary>
		/// Builds a new CPChecked table on each call, in ds row order rather than the name-sorted
		/// view order; it holds one row for each checked resident.
		/// </summary>
		DataSet GetChecked ()
		{
			DataSet dsResult = new DataSet ();
			DataTable dtCPChecked = new DataTable("CPChecked");
			dtCPChecked.Columns.Add("EpisodeID",typeof(int));
			dtCPChecked.Columns.Add("MeetingID",typeof(int));
			dtCPChecked.Columns.Add("MeetingTitle",typeof(string));
			dtCPChecked.Columns.Add("MeetingLocation",typeof(string));
			dtCPChecked.Columns.Add("MeetingDateTime",typeof(DateTime));
			dtCPChecked.Columns.Add("ResidentName",typeof(string));
			dtCPChecked.Columns.Add("ResidentNumber",typeof(string));
			dtCPChecked.Columns.Add("Location",typeof(string));
			dtCPChecked.Columns.Add("EpisodeNumber",typeof(string));
			dtCPChecked.Columns.Add("AdmitDate",typeof(DateTime));

			dsResult.Tables.Add (dtCPChecked);

			if ((ds != null) && (ds.Tables["CPResidents"].Rows.Count>0))
			{
                foreach (DataRow dr in ds.Tables["CPResidents"].Rows)
                {
                    try
                    {
                        if ((int)dr["Checked"] == 1)
                        {
                            DataRow newRow = dsResult.Tables["CPChecked"].NewRow();

                            newRow["EpisodeID"] = (int)dr["EpisodeID"];
                            // With no meeting, rows get ID 0, the title "No Meeting", an empty
                            // location and a null date; otherwise they get the current meeting
                            // fields.
                            if (this.CPMeetingID == 0)
                            {
                                newRow["MeetingID"] = this.CPMeetingID;
                                newRow["MeetingTitle"] = "No Meeting";
                                newRow["MeetingLocation"] = "";
                                newRow["MeetingDateTime"] = DBNull.Value;
                            }
                            else
                            {
                                newRow["MeetingID"] = this.CPMeetingID;
                                newRow["MeetingTitle"] = this.CPMeetingTitle;
                                newRow["MeetingLocation"] = this.CPMeetingLocation;
                                newRow["MeetingDateTime"] = this.CPMeetingDateTime;
                            }
                            newRow["ResidentName"] = dr["ResidentName"].ToString();
                            newRow["ResidentNumber"] = dr["ResidentNumber"].ToString();
                            newRow["Location"] = dr["Location"].ToString();
                            newRow["EpisodeNumber"] = dr["EpisodeNumber"].ToString();
                            // The resident's BeginDate is copied as AdmitDate.
                            newRow["AdmitDate"] = (DateTime)dr["BeginDate"];
                            dsResult.Tables["CPChecked"].Rows.Add(newRow);
                        }

                    }
                    catch
                    {
                    }
                }
			}

			return dsResult;
		}

		#endregion

        #region Meeting

        private void btnSelectMeeting_Click(object sender, System.EventArgs e)
        {
            FormMeetingSelect frm = new FormMeetingSelect();

            frm.Initialize();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);

            

            // A negative iMeetingID leaves the meeting, the cache and the list unchanged.
            if (frm.iMeetingID >= 0)
            {
                // Writing into cached row 0 lets a later Initialize restore this meeting.
                DataSet cache = ((DataSet)Cache.GetCacheObject("CPMeeting"));
                cache.Tables["CPMeeting"].Rows[0]["CPMeetingID"] = frm.iMeetingID;
                cache.Tables["CPMeeting"].Rows[0]["Description"] = frm.strTitle;
                cache.Tables["CPMeeting"].Rows[0]["MeetingDate"] = frm.MeetingDate;
                cache.Tables["CPMeeting"].Rows[0]["Location"] = frm.MeetingLocation;

                CPMeetingID = frm.iMeetingID;
                CPMeetingDateTime = frm.MeetingDate;
                CPMeetingLocation = frm.MeetingLocation;
                CPMeetingTitle = frm.strTitle;

                lblMeeting.ForeColor = Color.Black;
                lblMeeting.Text = frm.strTitle;

                // While a meeting is set, the unit box is locked; the list is rebuilt for the
                // current mUnitID with every resident checked.
                gbOrgUnit.Enabled = false;
                vScrollBar1.Enabled = true;
                this.BuildDetail();
                this.DisplayPage = 1;
                this.MoveToPage();

                btnPrint.Enabled = true;
                btnPrintRoster.Enabled = true;
                btnDownload.Enabled = true;

                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Careplan Resident Selection");
            }
        }

        private void btnClearMeeting_Click(object sender, System.EventArgs e)
        {
            DataSet cache = ((DataSet)Cache.GetCacheObject("CPMeeting"));
            // Resets the cached row to the same values Initialize creates, so later panels also
            // see no meeting.
            cache.Tables["CPMeeting"].Rows[0]["CPMeetingID"] = 0;
            cache.Tables["CPMeeting"].Rows[0]["MeetingDate"] = DBNull.Value;
            cache.Tables["CPMeeting"].Rows[0]["Description"] = "NO MEETING";  
            cache.Tables["CPMeeting"].Rows[0]["Location"] = "";

            this.CPMeetingID = 0;
            this.CPMeetingDateTime = DateTime.MinValue;
            this.CPMeetingLocation = "";
            this.CPMeetingTitle = "";
            lblMeeting.ForeColor = Color.Red;
            lblMeeting.Text = "NO MEETING";

            // Only the row controls are removed; ds keeps the last list and its Checked flags.
            panel1.Controls.Clear();
            gbOrgUnit.Enabled = true;
            btnDownload.Enabled = false;
            btnPrintRoster.Enabled = false;

        }

        #endregion

        #region PrintRoster

        private void btnPrintRoster_Click(object sender, System.EventArgs e)
        {
            DataSet dsChecked = GetChecked();

            // The roster is built straight from the CPChecked table, with or without a meeting.
            if (dsChecked.Tables["CPChecked"].Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                RCPMeetingRoster meetingRoster = new RCPMeetingRoster();
                ReportClass rptRoster;

                rptRoster = (RptCPMeetingRoster)meetingRoster.GetReport(dsChecked);

                frmViewReport frmReport = new frmViewReport();

                string[] tabs = new String[1] { "Careplan Meeting Roster" };
                ReportClass[] rptReports = new ReportClass[1] {rptRoster}; 

                frmReport.Initialize(tabs, rptReports);

                Cursor.Current = Cursors.Default;
                frmReport.StartPosition = FormStartPosition.CenterParent;
                frmReport.ShowDialog(this.ParentForm);

               
            }
            else
            {
                MessageBox.Show("There are no residents selected.");
            }
        }

        #endregion


	}

	#region CPResidentSelectionEventArgs
	/// <summary>
	/// Carries a row control's check change: EventID is matched as the EpisodeID key, and EventFlag
	/// is the new checked state.
	/// </summary>
	public class CPResidentSelectionEventArgs : EventArgs
	{
		public readonly int EventID;
		public readonly bool EventFlag;

		public CPResidentSelectionEventArgs (int EventID, bool EventFlag)
		{
			this.EventID = EventID;
			this.EventFlag = EventFlag;
		}

	}
	#endregion
}
