/*
 * Shows accounts-receivable history for the resident in the shared client context as a read-only
 * grid, with totals for charge, reimbursement and balance. Initialize reads the security and
 * client contexts from the cache and sets the defaults. Pressing Go validates the dates, sends a
 * one-row request to the billing server and replaces dsData with the reply. BuildDataSet then
 * derives four tables and an invoice list from the reply's ARDetail table. SetDataView picks one
 * of those tables from the view and Summary/Detail choices, filters it into dvGridData, totals it
 * and has ResetDataGrid rebuild the columns and bind. GridSetup, dsData, dvGridData and
 * ArchiveData are the state these steps share, and Initialize must run before any other member
 * because it sets the two contexts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Velreto.Client.Billing
{
	public class PanelARInquiry : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Summary and Detail choose between the grouped and the ungrouped table in SetDataView. No
		/// change handler is attached, so a new choice shows only after the next Go or a change of
		/// invoice selection.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoSummary;
		private System.Windows.Forms.RadioButton rdoDetail;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Initialize adds the items in a fixed order. SetDataView, rgvAR_MouseUp and the security
		/// step compare SelectedIndex with 0 and 1, so reordering the items changes which table
		/// each name shows.
		/// </summary>
		private Velreto.Client.Common.CustomComboBox cmbView;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Read only when Go builds the request row, where it decides the DateType value sent to
		/// the server.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoServiceDate;
		private System.Windows.Forms.RadioButton rdoInvoiceDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.VelretoButton btnGo;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Bound to the Invoice table, whose row 0 is "All" with InvoiceID 0. Its SelectedValue
		/// becomes the InvoiceID filter in SetDataView, and its index drives the Previous and Next
		/// buttons.
		/// </summary>
		private Velreto.Client.Common.CustomComboBox cmbInvoice;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnPrevious;
		/// <summary>
		/// False until a Go completes. While it is false, cmbInvoice_SelectedIndexChanged skips
		/// SetDataView, which needs the tables BuildDataSet adds. Without this flag, binding the
		/// combo in Initialize would try to filter a dataset that holds only the Invoice table.
		/// </summary>
		private bool GridSetup = false;
		/// <summary>
		/// IsValid checks this picker's text and btnGo_Click parses it with DateTime.Parse.
		/// Initialize fills both pickers with MM/dd/yyyy text or leaves them empty.
		/// </summary>
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		/// <summary>
		/// Holds the server reply plus the tables BuildDataSet adds to it. Each Go replaces it, and
		/// menuItem4_Click also assigns the claim reply to it.
		/// </summary>
		private System.Data.DataSet dsData = null;
		/// <summary>
		/// The grid, the footer totals, printing and the context-menu check all read this filtered,
		/// sorted view. Initialize sets it to a view with no table, so Count stays 0 until the
		/// first Go.
		/// </summary>
		private System.Data.DataView dvGridData = null;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// SetDataView writes this as currency text. PaymentDetailHandler later parses the same
		/// text back to adjust it, so it must stay in a form Decimal.Parse accepts once "$" and ","
		/// are removed.
		/// </summary>
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.Label lblReimb;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Sent to the server as MultiEpisode 1 or 0. It is also read each time a row is formatted,
		/// to shade rows from other episodes.
		/// </summary>
		private System.Windows.Forms.CheckBox chkMultiEpisode;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblTotalCharge;
		/// <summary>
		/// InitializeComponent wires the menu items. The menu opens only from rgvAR_MouseUp.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// Adds "Balance &lt;&gt; 0" to the view filter in SetDataView. Like the other choices, it
		/// takes effect on the next Go or change of invoice selection.
		/// </summary>
		private System.Windows.Forms.CheckBox chkShowOutstanding;
		private Velreto.Client.Common.VelretoButton btnPrint;
		private Velreto.Client.Common.VelretoButton btnHelp;
		/// <summary>
		/// Read from the cache in Initialize. The access checks in Initialize, AddGridViewColumn
		/// and SetDataView use it, and so does the request key in btnGo_Click.
		/// </summary>
		private SecurityContext sContext;
		/// <summary>
		/// Also read from the cache in Initialize. EpisodeID goes into the request, EpisodeNumber
		/// sets the grid position and the row shading, and the name fields build the print header.
		/// </summary>
		private ClientContext cContext;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Decides whether ArchiveData is 0 or 1 when Go runs. Changing it afterwards has no effect
		/// on the detail windows until the next Go.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoArchived;
		private System.Windows.Forms.RadioButton rdoCurrent;
		/// <summary>
		/// 0 for current data and 1 for archived. It is set by the last Go and passed to the server
		/// and to the payment, AR detail and claim lookups. Before any Go it is 0.
		/// </summary>
		private int ArchiveData;
		/// <summary>
		/// Payor filter. Its InsuranceID is read at Go, and a negative value is sent to the server
		/// as 0.
		/// </summary>
		private Velreto.Client.Common.ctlInsuranceDisplay ctrlPayor;
		/// <summary>
		/// ResetDataGrid builds the columns in code, because InitializeComponent turns
		/// AutoGenerateColumns off. Editing, adding and deleting rows are also disabled there.
		/// </summary>
		private Telerik.WinControls.UI.RadGridView rgvAR;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only. The contexts, the grid view and the data are set in
		/// Initialize, so handlers that read sContext, cContext or dvGridData depend on Initialize
		/// having run first.
		/// </summary>
		public PanelARInquiry()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container when one exists. base.Dispose is called in both the
		/// disposing and finalizing paths, so the base class can always release its own resources.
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
		#endregion

		/// <summary>
		/// The panel never edits data, so it never reports edit mode.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Sets up the panel for the resident in the client context. The data stays empty until Go
		/// is pressed.
		/// </summary>
		public void Initialize()
		{
			// Both contexts come from the shared cache. The panel therefore reflects whichever
			// resident and user are current when Initialize is called, and calling it again picks
			// up a new resident.
			sContext = (SecurityContext) Cache.GetCacheObject("SecurityContext");
			cContext = (ClientContext) Cache.GetCacheObject("ClientContext");
			// Loads the theme object and applies it to the grid by its name.
			Telerik.WinControls.Themes.Office2010SilverTheme tt = new Telerik.WinControls.Themes.Office2010SilverTheme();
			tt.DeserializeTheme();
			this.rgvAR.ThemeName = tt.ThemeName;
            // The group panel is found by a fixed position in the grid's element tree. The cast or
            // index may fail, so any error is ignored and the default height is kept.
            try
            {
                (this.rgvAR.RootElement.Children[0].Children[0].Children[0] as Telerik.WinControls.UI.GroupPanelElement).MaxHeight = 58;
            }
            catch {
            }
			// Reset before the invoice combo is bound further down. The SelectedIndexChanged
			// raised by that binding then only updates the arrow buttons.
			GridSetup = false;
			// The archive choice goes back to Current on every call, before the access check. A
			// later Go fetches current data unless the user picks Archived again.
			rdoCurrent.Checked = true;
			// The footer starts at $0.00 because no data is loaded yet. SetDataView overwrites
			// these labels after each Go.
			lblBalance.Text = "$0.00";
			lblReimb.Text = "$0.00";
			lblTotalCharge.Text = "$0.00";
			// Access level 3 hides the whole panel and skips the remaining setup.
			if (sContext.CheckAccess("AR Inquiry","",cContext.EpisodeID,true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}			
			// The wait cursor is set only after the access check, so a hidden panel leaves the
			// cursor as it was.
			Cursor.Current = Cursors.WaitCursor;
			// A view with no table has Count 0. This lets ResetDataGrid, btnPrint_Click and
			// rgvAR_MouseUp run before the first Go without touching a table.
			dvGridData = new DataView();
			// The payor control is configured on every call. InsuranceID starts at int.MinValue,
			// which btnGo_Click sends to the server as 0 until the user picks a payor.
			this.ctrlPayor.SetRecordVisible(6, true);
			this.ctrlPayor.ForceSubplansVisible = true;
			this.ctrlPayor.InsuranceID = int.MinValue;
			this.ctrlPayor.DefaultToAll = true;

			// Clearing first stops repeated Initialize calls from adding the two names again.
			cmbView.Items.Clear();
			cmbView.Items.Add("Resident Register");
			cmbView.Items.Add("Resident Billing History");
			// Index 1 (Billing History) with Detail is the default. This is also the only view in
			// which the context menu opens.
			cmbView.SelectedIndex = 1;
			// Together these defaults give the History Detail view by service date, for the
			// current episode only.
			rdoDetail.Checked = true;
			rdoServiceDate.Checked = true;
			// Both boxes start cleared. A first Go therefore fetches a single episode and shows
			// outstanding and settled rows alike.
			chkMultiEpisode.Checked = false;
			chkShowOutstanding.Checked = false;
			
			// An Invoice table holding only "All" is bound to the combo, so the combo has a valid
			// index 0 before the first fetch.
			dsData = new DataSet("DataDS");
			// This table only seeds the combo before the first fetch. After each Go, BuildDataSet
			// builds a fresh Invoice table on the server's dataset.
			DataTable dtInvoice = new DataTable("Invoice");
			dtInvoice.Columns.Add("InvoiceID",typeof(System.Int32));
			dtInvoice.Columns.Add("InvoiceNum",typeof(System.String));
			dsData.Tables.Add(dtInvoice);

			DataRow drInvoice = dsData.Tables["Invoice"].NewRow();
			drInvoice["InvoiceNum"] = "All";
			drInvoice["InvoiceID"] = 0;
			dsData.Tables["Invoice"].Rows.Add(drInvoice);
			
			// Binding a new DataSource raises SelectedIndexChanged. GridSetup is false here, so
			// the handler only disables the Previous and Next buttons.
			cmbInvoice.DataSource = dsData.Tables["Invoice"];		
			cmbInvoice.DisplayMember = "InvoiceNum";
			cmbInvoice.ValueMember = "InvoiceID";
			cmbInvoice.SelectedIndex = 0;			

			// IsNull is tested first, so the cast to DateTime runs only when a value is present.
			if (!cContext.EpisodeBegin.IsNull)
			{
				// The default range runs from the first day of the episode's start month to today.
				// Without an episode begin date, both dates are left empty and IsValid will
				// require a begin date.
				dtpcBeginDate.Text = ((DateTime)cContext.EpisodeBegin).ToString("MM/01/yyyy");
				// "MM/01/yyyy" keeps the month and year and writes a literal 01 for the day. An
				// episode beginning on the 17th of a month starts the range on the 1st of that
				// month, and the range ends on today's date.
				dtpcEndDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
			}
			else
			{
				dtpcBeginDate.Text = "";
				dtpcEndDate.Text = "";			
			}
			// dvGridData has no table at this point, so this clears any columns from an earlier
			// load and leaves the grid empty.
			ResetDataGrid();
			// Applied after all the defaults, so the assignments above do not overwrite whatever
			// it changes on the controls.
			sContext.SetPanelSecurity(this.Controls, "AR Inquiry");
			// Made visible here because an earlier call may have hidden the panel for lack of
			// access.
			this.Visible = true;			
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Designer-generated layout. It also wires every event handler the panel uses: the Go,
		/// Print, Help, Previous and Next clicks, the invoice combo change, the four menu items,
		/// and the grid's two formatting events and mouse-up. No change handler is attached to the
		/// view combo, the radio buttons, the check boxes or the payor control, so their values are
		/// read only when Go runs or the invoice combo calls SetDataView. Some ctrlPayor defaults
		/// set here, such as DefaultToAll and ForceSubplansVisible, are overridden in Initialize.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelARInquiry));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ctrlPayor = new Velreto.Client.Common.ctlInsuranceDisplay();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbView = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.rdoDetail = new System.Windows.Forms.RadioButton();
			this.rdoSummary = new System.Windows.Forms.RadioButton();
			this.chkMultiEpisode = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkShowOutstanding = new System.Windows.Forms.CheckBox();
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rdoInvoiceDate = new System.Windows.Forms.RadioButton();
			this.rdoServiceDate = new System.Windows.Forms.RadioButton();
			this.btnGo = new Velreto.Client.Common.VelretoButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnPrevious = new Velreto.Client.Common.VelretoButton();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.cmbInvoice = new Velreto.Client.Common.CustomComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblBalance = new System.Windows.Forms.Label();
			this.lblReimb = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblTotalCharge = new System.Windows.Forms.Label();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rdoArchived = new System.Windows.Forms.RadioButton();
			this.rdoCurrent = new System.Windows.Forms.RadioButton();
			this.rgvAR = new Telerik.WinControls.UI.RadGridView();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgvAR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgvAR.MasterTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox1.Controls.Add(this.ctrlPayor);
			this.groupBox1.Controls.Add(this.btnHelp);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbView);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.rdoDetail);
			this.groupBox1.Controls.Add(this.rdoSummary);
			this.groupBox1.Location = new System.Drawing.Point(56, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 128);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// ctrlPayor
			// 
			this.ctrlPayor.AccessibleName = "Payor Select";
			this.ctrlPayor.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.AllowedInsuranceIDSelections")));
			this.ctrlPayor.DefaultToAll = false;
			this.ctrlPayor.FacilityID = -2147483648;
			this.ctrlPayor.ForceSubplansVisible = false;
			this.ctrlPayor.InsuranceID = -2147483648;
			this.ctrlPayor.Location = new System.Drawing.Point(10, 97);
			this.ctrlPayor.Name = "ctrlPayor";
			this.ctrlPayor.PayorsDeprecated = null;
			this.ctrlPayor.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RemovedInsuranceIDs")));
			this.ctrlPayor.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RestrictedInsuranceIDSelections")));
			this.ctrlPayor.Size = new System.Drawing.Size(285, 25);
			this.ctrlPayor.TabIndex = 4;
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(192, 44);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 32);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Payor";
			// 
			// cmbView
			// 
			this.cmbView.AccessibleName = "View Select";
			this.cmbView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbView.Location = new System.Drawing.Point(10, 51);
			this.cmbView.Name = "cmbView";
			this.cmbView.Size = new System.Drawing.Size(176, 21);
			this.cmbView.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "View";
			// 
			// rdoDetail
			// 
			this.rdoDetail.AccessibleName = "Summary Select";
			this.rdoDetail.Location = new System.Drawing.Point(90, 10);
			this.rdoDetail.Name = "rdoDetail";
			this.rdoDetail.Size = new System.Drawing.Size(56, 24);
			this.rdoDetail.TabIndex = 1;
			this.rdoDetail.Text = "Detail";
			// 
			// rdoSummary
			// 
			this.rdoSummary.AccessibleName = "Summary Select";
			this.rdoSummary.Location = new System.Drawing.Point(10, 10);
			this.rdoSummary.Name = "rdoSummary";
			this.rdoSummary.Size = new System.Drawing.Size(72, 24);
			this.rdoSummary.TabIndex = 0;
			this.rdoSummary.Text = "Summary";
			// 
			// chkMultiEpisode
			// 
			this.chkMultiEpisode.AutoSize = true;
			this.chkMultiEpisode.Location = new System.Drawing.Point(152, 52);
			this.chkMultiEpisode.Name = "chkMultiEpisode";
			this.chkMultiEpisode.Size = new System.Drawing.Size(109, 17);
			this.chkMultiEpisode.TabIndex = 4;
			this.chkMultiEpisode.Text = "View All Episodes";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox2.Controls.Add(this.chkShowOutstanding);
			this.groupBox2.Controls.Add(this.dtpcEndDate);
			this.groupBox2.Controls.Add(this.dtpcBeginDate);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.rdoInvoiceDate);
			this.groupBox2.Controls.Add(this.rdoServiceDate);
			this.groupBox2.Controls.Add(this.chkMultiEpisode);
			this.groupBox2.Location = new System.Drawing.Point(368, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(304, 128);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// chkShowOutstanding
			// 
			this.chkShowOutstanding.AutoSize = true;
			this.chkShowOutstanding.Location = new System.Drawing.Point(152, 93);
			this.chkShowOutstanding.Name = "chkShowOutstanding";
			this.chkShowOutstanding.Size = new System.Drawing.Size(137, 17);
			this.chkShowOutstanding.TabIndex = 5;
			this.chkShowOutstanding.Text = "Show Outstanding Only";
			// 
			// dtpcEndDate
			// 
			this.dtpcEndDate.AccessibleName = "End Date Select";
			this.dtpcEndDate.Location = new System.Drawing.Point(16, 93);
			this.dtpcEndDate.LowCalendar = Velreto.Client.Common.ControlConstants.VelretoDate.NOW;
			this.dtpcEndDate.MonthOnly = false;
			this.dtpcEndDate.Name = "dtpcEndDate";
			this.dtpcEndDate.Size = new System.Drawing.Size(112, 24);
			this.dtpcEndDate.TabIndex = 3;
			// 
			// dtpcBeginDate
			// 
			this.dtpcBeginDate.AccessibleName = "Begin Date Select";
			this.dtpcBeginDate.Location = new System.Drawing.Point(16, 52);
			this.dtpcBeginDate.LowCalendar = Velreto.Client.Common.ControlConstants.VelretoDate.NOW;
			this.dtpcBeginDate.MonthOnly = false;
			this.dtpcBeginDate.Name = "dtpcBeginDate";
			this.dtpcBeginDate.Size = new System.Drawing.Size(112, 24);
			this.dtpcBeginDate.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 77);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "End Date";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Begin Date";
			// 
			// rdoInvoiceDate
			// 
			this.rdoInvoiceDate.AccessibleName = "Date Type Select";
			this.rdoInvoiceDate.Location = new System.Drawing.Point(120, 10);
			this.rdoInvoiceDate.Name = "rdoInvoiceDate";
			this.rdoInvoiceDate.Size = new System.Drawing.Size(104, 24);
			this.rdoInvoiceDate.TabIndex = 1;
			this.rdoInvoiceDate.Text = "Invoice Date";
			// 
			// rdoServiceDate
			// 
			this.rdoServiceDate.AccessibleName = "Date Type Select";
			this.rdoServiceDate.Location = new System.Drawing.Point(16, 10);
			this.rdoServiceDate.Name = "rdoServiceDate";
			this.rdoServiceDate.Size = new System.Drawing.Size(88, 24);
			this.rdoServiceDate.TabIndex = 0;
			this.rdoServiceDate.Text = "Service Date";
			// 
			// btnGo
			// 
			this.btnGo.AccessibleName = "Go Button";
			this.btnGo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGo.Icon = "go_24";
			this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGo.Location = new System.Drawing.Point(678, 121);
			this.btnGo.Name = "btnGo";
			this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
			this.btnGo.ReadOnlyDisabled = false;
			this.btnGo.Size = new System.Drawing.Size(80, 32);
			this.btnGo.TabIndex = 3;
			this.btnGo.Text = "GO";
			this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnGo.UseVisualStyleBackColor = false;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.btnPrevious);
			this.groupBox3.Controls.Add(this.btnNext);
			this.groupBox3.Controls.Add(this.cmbInvoice);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Location = new System.Drawing.Point(56, 528);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(702, 64);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			// 
			// btnPrevious
			// 
			this.btnPrevious.AccessibleName = "Invoice Select";
			this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrevious.Icon = "arrow_back_vista_24";
			this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrevious.Location = new System.Drawing.Point(413, 25);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Padding = new System.Windows.Forms.Padding(0, 0, 42, 0);
			this.btnPrevious.ReadOnlyDisabled = false;
			this.btnPrevious.Size = new System.Drawing.Size(32, 32);
			this.btnPrevious.TabIndex = 2;
			this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrevious.UseVisualStyleBackColor = false;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Invoice Select";
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(448, 25);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 42, 0);
			this.btnNext.ReadOnlyDisabled = false;
			this.btnNext.Size = new System.Drawing.Size(32, 32);
			this.btnNext.TabIndex = 3;
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// cmbInvoice
			// 
			this.cmbInvoice.AccessibleName = "Invoice Select";
			this.cmbInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbInvoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInvoice.Location = new System.Drawing.Point(239, 32);
			this.cmbInvoice.Name = "cmbInvoice";
			this.cmbInvoice.Size = new System.Drawing.Size(168, 21);
			this.cmbInvoice.TabIndex = 1;
			this.cmbInvoice.SelectedIndexChanged += new System.EventHandler(this.cmbInvoice_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label5.Location = new System.Drawing.Point(239, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Invoice #";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(554, 500);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(76, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Total Balance:";
			// 
			// lblBalance
			// 
			this.lblBalance.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblBalance.Location = new System.Drawing.Point(636, 500);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(104, 16);
			this.lblBalance.TabIndex = 8;
			// 
			// lblReimb
			// 
			this.lblReimb.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblReimb.Location = new System.Drawing.Point(446, 500);
			this.lblReimb.Name = "lblReimb";
			this.lblReimb.Size = new System.Drawing.Size(96, 16);
			this.lblReimb.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(330, 500);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Total Reimbursement:";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(154, 500);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 13);
			this.label9.TabIndex = 10;
			this.label9.Text = "Total Charge:";
			// 
			// lblTotalCharge
			// 
			this.lblTotalCharge.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblTotalCharge.Location = new System.Drawing.Point(231, 500);
			this.lblTotalCharge.Name = "lblTotalCharge";
			this.lblTotalCharge.Size = new System.Drawing.Size(88, 16);
			this.lblTotalCharge.TabIndex = 11;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Payment Detail";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Select);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "AR Detail";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Select);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "GL Detail";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "Claim Detail";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Icon = "print_24";
			this.btnPrint.Location = new System.Drawing.Point(56, 490);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.ReadOnlyDisabled = false;
			this.btnPrint.Size = new System.Drawing.Size(32, 32);
			this.btnPrint.TabIndex = 12;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox4.Controls.Add(this.rdoArchived);
			this.groupBox4.Controls.Add(this.rdoCurrent);
			this.groupBox4.Location = new System.Drawing.Point(56, 7);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(169, 29);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			// 
			// rdoArchived
			// 
			this.rdoArchived.AccessibleName = "Archived Select";
			this.rdoArchived.AutoSize = true;
			this.rdoArchived.Location = new System.Drawing.Point(79, 9);
			this.rdoArchived.Name = "rdoArchived";
			this.rdoArchived.Size = new System.Drawing.Size(67, 17);
			this.rdoArchived.TabIndex = 1;
			this.rdoArchived.TabStop = true;
			this.rdoArchived.Text = "Archived";
			this.rdoArchived.UseVisualStyleBackColor = true;
			// 
			// rdoCurrent
			// 
			this.rdoCurrent.AccessibleName = "Current Select";
			this.rdoCurrent.AutoSize = true;
			this.rdoCurrent.Location = new System.Drawing.Point(10, 9);
			this.rdoCurrent.Name = "rdoCurrent";
			this.rdoCurrent.Size = new System.Drawing.Size(59, 17);
			this.rdoCurrent.TabIndex = 0;
			this.rdoCurrent.TabStop = true;
			this.rdoCurrent.Text = "Current";
			this.rdoCurrent.UseVisualStyleBackColor = true;
			// 
			// rgvAR
			// 
			this.rgvAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rgvAR.Location = new System.Drawing.Point(56, 166);
			// 
			// rgvAR
			// 
			this.rgvAR.MasterTemplate.AllowAddNewRow = false;
			this.rgvAR.MasterTemplate.AllowCellContextMenu = false;
			this.rgvAR.MasterTemplate.AllowColumnChooser = false;
			this.rgvAR.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.rgvAR.MasterTemplate.AllowColumnReorder = false;
			this.rgvAR.MasterTemplate.AllowDeleteRow = false;
			this.rgvAR.MasterTemplate.AllowEditRow = false;
			this.rgvAR.MasterTemplate.AutoExpandGroups = true;
			this.rgvAR.MasterTemplate.AutoGenerateColumns = false;
			this.rgvAR.MasterTemplate.ShowRowHeaderColumn = false;
			this.rgvAR.Name = "rgvAR";
			this.rgvAR.Size = new System.Drawing.Size(702, 318);
			this.rgvAR.TabIndex = 3;
			this.rgvAR.Text = "radGridView";
			this.rgvAR.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvAR_RowFormatting);
			this.rgvAR.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvAR_ViewRowFormatting);
			this.rgvAR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rgvAR_MouseUp);
			// 
			// PanelARInquiry
			// 
			this.Controls.Add(this.rgvAR);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.lblTotalCharge);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblBalance);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblReimb);
			this.Name = "PanelARInquiry";
			this.Size = new System.Drawing.Size(800, 600);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgvAR.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgvAR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Requires a begin date that passes CheckValidDate and a selected resident. The end date
		/// is optional but must be valid if entered. All errors are shown together in one message.
		/// </summary>
		private bool IsValid()
		{
			// Messages are collected in one string, so every problem is reported in a single
			// dialog rather than stopping at the first one.
			string strErr = "";
			
			// An empty begin date is reported as required rather than invalid. CheckValidDate runs
			// only on non-empty text.
			if (dtpcBeginDate.Text.Length > 0)
			{
				if (!dtpcBeginDate.CheckValidDate())
				{
					strErr += "Invalid Begin Date\r\n";
				}
			}
			else
			{
				strErr += "Begin Date required\r\n";
			}

			// No message is added for an empty end date. btnGo_Click then sends DBNull for it.
			if (dtpcEndDate.Text.Length > 0)
			{
				if (!dtpcEndDate.CheckValidDate())
				{
					strErr += "Invalid End Date\r\n";
				}
			}
			
			// EpisodeID 0 means no resident is selected.
			if (cContext.EpisodeID == 0)
			{
				strErr += "Resident required\r\n";
			}

			// If there is any message, the method shows it and returns false. btnGo_Click then
			// makes no request and leaves the current grid and dsData as they were.
			if (strErr.Length > 0)
			{
				MessageBox.Show(strErr);
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Rebuilds the grid columns for whichever of the four tables dvGridData is bound to, then
		/// binds the grid. AutoGenerateColumns is off, so a table name not listed here shows no
		/// columns.
		/// </summary>
		public void ResetDataGrid()
		{
			// The columns are rebuilt on every call, so each column's field access is also checked
			// again on every call.
			int i = 0;

			Cursor.Current = Cursors.WaitCursor;

//		Set the current position to the correct one
			for (i=0;i<dvGridData.Count;i++)
			{
				// The first row whose EpisodeNumber text equals the context's EpisodeNumber
				// becomes the current position. With no match, the position is left unchanged. All
				// four tables have an EpisodeNumber column, so the lookup works in every view.
				if (dvGridData[i]["EpisodeNumber"].ToString() == cContext.EpisodeNumber)
				{
					// The position is stored in this panel's BindingContext under dvGridData.
					// SetDataView creates a new DataView each time, which gets its own binding
					// manager, so the position is set again on each rebuild.
					this.BindingContext[dvGridData].Position = i;
					break;
				}
			}

			// The previous table's columns are removed before the new set is added, because the
			// four tables use different column names.
			this.rgvAR.Columns.Clear();

			// Before any fetch, the view from Initialize has no table, so the grid stays empty
			// with no columns.
			if (dvGridData.Table != null)
			{
				// The table name selects the column set, so these case labels must match the names
				// BuildDataSet gives its tables.
				switch (dvGridData.Table.TableName)
				{		
					// Each column's FieldName must match a column that BuildDataSet creates. The
					// order of the AddGridViewColumn calls is the left-to-right order in the grid.
					// Money columns use "{0:c}" with right alignment, and date columns use
					// "{0:MM/dd/yyyy}".
					case "RegisterSummary":
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSiI = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSiI.FieldName = "InvoiceNum";
	                    RSiI.HeaderText = "Invoice #";
	                    RSiI.Width = 80;
	                    AddGridViewColumn(RSiI);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSca = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSca.FieldName = "ChargeAmount";
	                    RSca.HeaderText = "Charge Amount";
	                    RSca.FormatString = "{0:c}";
	                    RSca.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSca.Width = 80;
	                    AddGridViewColumn(RSca);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSna = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSna.FieldName = "NAMIAmount";
	                    RSna.HeaderText = "Monthly Income";
	                    RSna.FormatString = "{0:c}";
	                    RSna.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSna.Width = 100;
	                    AddGridViewColumn(RSna);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSra = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSra.FieldName = "ReimburseAmount";
	                    RSra.HeaderText = "Reimb Amount";
	                    RSra.FormatString = "{0:c}";
	                    RSra.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSra.Width = 80;
	                    AddGridViewColumn(RSra);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSpa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSpa.FieldName = "PaymentAmount";
	                    RSpa.HeaderText = "Payment Amount";
	                    RSpa.FormatString = "{0:c}";
	                    RSpa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSpa.Width = 80;
	                    AddGridViewColumn(RSpa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSb.FieldName = "Balance";
	                    RSb.HeaderText = "Balance";
	                    RSb.FormatString = "{0:c}";
	                    RSb.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSb.Width = 80;
	                    AddGridViewColumn(RSb);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSeN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSeN.FieldName = "EpisodeNumber";
	                    RSeN.HeaderText = "Episode #";
	                    RSeN.Width = 100;
	                    AddGridViewColumn(RSeN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSbd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSbd.FieldName = "BillDate";
	                    RSbd.HeaderText = "Bill Date";
	                    RSbd.FormatString = "{0:MM/dd/yyyy}";
	                    RSbd.Width = 100;
	                    AddGridViewColumn(RSbd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSp = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSp.FieldName = "Payor";
	                    RSp.HeaderText = "Payor";
	                    RSp.Width = 100;
	                    AddGridViewColumn(RSp);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSaa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSaa.FieldName = "AllowanceAmount";
	                    RSaa.HeaderText = "Allowance Amount";
	                    RSaa.FormatString = "{0:c}";
	                    RSaa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSaa.Width = 100;
	                    AddGridViewColumn(RSaa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RScD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RScD.FieldName = "ChargeDays";
	                    RScD.HeaderText = "Charge Days";
	                    RScD.Width = 100;
	                    AddGridViewColumn(RScD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RScD1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RScD1.FieldName = "CoInsDays";
	                    RScD1.HeaderText = "Co-insurance Days";
	                    RScD1.Width = 100;
	                    AddGridViewColumn(RScD1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSq.FieldName = "Quantity";
	                    RSq.HeaderText = "Quantity";
	                    RSq.Width = 100;
	                    AddGridViewColumn(RSq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSar = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSar.FieldName = "AdjustmentAmount";
	                    RSar.HeaderText = "Reimb Adjustments";
	                    RSar.FormatString = "{0:c}";
	                    RSar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSar.Width = 110;
	                    AddGridViewColumn(RSar);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSba = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSba.FieldName = "BDWOAmount";
	                    RSba.HeaderText = "BD/WO Adjustments";
	                    RSba.FormatString = "{0:c}";
	                    RSba.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RSba.Width = 110;
	                    AddGridViewColumn(RSba);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSaD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSaD.FieldName = "AdjustedDays";
	                    RSaD.HeaderText = "Adjusted Days";
	                    RSaD.Width = 100;
	                    AddGridViewColumn(RSaD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSaC = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSaC.FieldName = "AdjustedCoInsDays";
	                    RSaC.HeaderText = "Adjusted Co-ins Days";
	                    RSaC.Width = 120;
	                    AddGridViewColumn(RSaC);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSaq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSaq.FieldName = "AdjustedQuantity";
	                    RSaq.HeaderText = "Adjusted Quantity";
	                    RSaq.Width = 100;
	                    AddGridViewColumn(RSaq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSpd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSpd.FieldName = "PaidDays";
	                    RSpd.HeaderText = "Paid Days";
	                    RSpd.Width = 100;
	                    AddGridViewColumn(RSpd);

	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSpc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSpc.FieldName = "PaidCoInsDays";
	                    RSpc.HeaderText = "Paid Co-ins Days";
	                    RSpc.Width = 100;
	                    AddGridViewColumn(RSpc);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RSpq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RSpq.FieldName = "PaidQuantity";
	                    RSpq.HeaderText = "PaidQuantity";
	                    RSpq.Width = 100;
	                    AddGridViewColumn(RSpq);
						break;

					// The same columns as RegisterSummary, plus ServiceDate. ServiceDate is the
					// third part of this table's group key and the last sort key in SetDataView.
					case "RegisterDetail":
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDiI = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDiI.FieldName = "InvoiceNum";
	                    RDiI.HeaderText = "Invoice #";
	                    RDiI.Width = 80;
	                    AddGridViewColumn(RDiI);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDsd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDsd.FieldName = "ServiceDate";
	                    RDsd.HeaderText = "Service Date";
	                    RDsd.FormatString = "{0:MM/dd/yyyy}";
	                    RDsd.Width = 80;
	                    AddGridViewColumn(RDsd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDca = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDca.FieldName = "ChargeAmount";
	                    RDca.HeaderText = "Charge Amount";
	                    RDca.FormatString = "{0:c}";
	                    RDca.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDca.Width = 80;
	                    AddGridViewColumn(RDca);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDna = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDna.FieldName = "NAMIAmount";
	                    RDna.HeaderText = "Monthly Income";
	                    RDna.FormatString = "{0:c}";
	                    RDna.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDna.Width = 100;
	                    AddGridViewColumn(RDna);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDra = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDra.FieldName = "ReimburseAmount";
	                    RDra.HeaderText = "Reimb Amount";
	                    RDra.FormatString = "{0:c}";
	                    RDra.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDra.Width = 80;
	                    AddGridViewColumn(RDra);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDpa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDpa.FieldName = "PaymentAmount";
	                    RDpa.HeaderText = "Payment Amount";
	                    RDpa.FormatString = "{0:c}";
	                    RDpa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDpa.Width = 80;
	                    AddGridViewColumn(RDpa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDb.FieldName = "Balance";
	                    RDb.HeaderText = "Balance";
	                    RDb.FormatString = "{0:c}";
	                    RDb.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDb.Width = 80;
	                    AddGridViewColumn(RDb);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDeN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDeN.FieldName = "EpisodeNumber";
	                    RDeN.HeaderText = "Episode #";
	                    RDeN.Width = 100;
	                    AddGridViewColumn(RDeN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDbd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDbd.FieldName = "BillDate";
	                    RDbd.HeaderText = "Bill Date";
	                    RDbd.FormatString = "{0:MM/dd/yyyy}";
	                    RDbd.Width = 100;
	                    AddGridViewColumn(RDbd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDp = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDp.FieldName = "Payor";
	                    RDp.HeaderText = "Payor";
	                    RDp.Width = 100;
	                    AddGridViewColumn(RDp);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDaa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDaa.FieldName = "AllowanceAmount";
	                    RDaa.HeaderText = "Allowance Amount";
	                    RDaa.FormatString = "{0:c}";
	                    RDaa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDaa.Width = 100;
	                    AddGridViewColumn(RDaa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDcD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDcD.FieldName = "ChargeDays";
	                    RDcD.HeaderText = "Charge Days";
	                    RDcD.Width = 100;
	                    AddGridViewColumn(RDcD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDcD1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDcD1.FieldName = "CoInsDays";
	                    RDcD1.HeaderText = "Co-insurance Days";
	                    RDcD1.Width = 100;
	                    AddGridViewColumn(RDcD1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDq.FieldName = "Quantity";
	                    RDq.HeaderText = "Quantity";
	                    RDq.Width = 100;
	                    AddGridViewColumn(RDq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDar = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDar.FieldName = "AdjustmentAmount";
	                    RDar.HeaderText = "Reimb Adjustments";
	                    RDar.FormatString = "{0:c}";
	                    RDar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDar.Width = 110;
	                    AddGridViewColumn(RDar);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDba = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDba.FieldName = "BDWOAmount";
	                    RDba.HeaderText = "BD/WO Adjustments";
	                    RDba.FormatString = "{0:c}";
	                    RDba.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    RDba.Width = 110;
	                    AddGridViewColumn(RDba);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDaD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDaD.FieldName = "AdjustedDays";
	                    RDaD.HeaderText = "Adjusted Days";
	                    RDaD.Width = 100;
	                    AddGridViewColumn(RDaD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDaC = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDaC.FieldName = "AdjustedCoInsDays";
	                    RDaC.HeaderText = "Adjusted Co-ins Days";
	                    RDaC.Width = 120;
	                    AddGridViewColumn(RDaC);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDaq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDaq.FieldName = "AdjustedQuantity";
	                    RDaq.HeaderText = "Adjusted Quantity";
	                    RDaq.Width = 100;
	                    AddGridViewColumn(RDaq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDpd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDpd.FieldName = "PaidDays";
	                    RDpd.HeaderText = "Paid Days";
	                    RDpd.Width = 100;
	                    AddGridViewColumn(RDpd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDpc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDpc.FieldName = "PaidCoInsDays";
	                    RDpc.HeaderText = "Paid Co-ins Days";
	                    RDpc.Width = 100;
	                    AddGridViewColumn(RDpc);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn RDpq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    RDpq.FieldName = "PaidQuantity";
	                    RDpq.HeaderText = "Paid Quantity";
	                    RDpq.Width = 100;
	                    AddGridViewColumn(RDpq);
						break;

					// These columns read NAMITotal where the Register columns read NAMIAmount.
					// They also add ServiceName, ServiceGroup, Location and ARSource, which only
					// the History tables fill.
					case "HistoryDetail":
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDiN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDiN.FieldName = "InvoiceNum";
	                    HDiN.HeaderText = "Invoice #";
	                    HDiN.Width = 80;
	                    AddGridViewColumn(HDiN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDbd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    // In this table BeginDate and EndDate hold the same single service date.
	                    // BeginDate is therefore shown under the Service Date header, and EndDate
	                    // gets no column.
	                    HDbd.FieldName = "BeginDate";
	                    HDbd.HeaderText = "Service Date";
	                    HDbd.FormatString = "{0:MM/dd/yyyy}";
	                    HDbd.Width = 80;
	                    AddGridViewColumn(HDbd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDsn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDsn.FieldName = "ServiceName";
	                    HDsn.HeaderText = "Service";
	                    HDsn.Width = 100;
	                    AddGridViewColumn(HDsn);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDca = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDca.FieldName = "ChargeAmount";
	                    HDca.HeaderText = "Charge Amount";
	                    HDca.FormatString = "{0:c}";
	                    HDca.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDca.Width = 80;
	                    AddGridViewColumn(HDca);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDna = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDna.FieldName = "NAMITotal";
	                    HDna.HeaderText = "Monthly Income";
	                    HDna.FormatString = "{0:c}";
	                    HDna.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDna.Width = 100;
	                    AddGridViewColumn(HDna);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDra = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDra.FieldName = "ReimburseAmount";
	                    HDra.HeaderText = "Reimb Amount";
	                    HDra.FormatString = "{0:c}";
	                    HDra.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDra.Width = 80;
	                    AddGridViewColumn(HDra);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDpa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDpa.FieldName = "PaymentAmount";
	                    HDpa.HeaderText = "Payment Amount";
	                    HDpa.FormatString = "{0:c}";
	                    HDpa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDpa.Width = 80;
	                    AddGridViewColumn(HDpa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDb.FieldName = "Balance";
	                    HDb.HeaderText = "Balance";
	                    HDb.FormatString = "{0:c}";
	                    HDb.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDb.Width = 80;
	                    AddGridViewColumn(HDb);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDeN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDeN.FieldName = "EpisodeNumber";
	                    HDeN.HeaderText = "Episode #";
	                    HDeN.Width = 100;
	                    AddGridViewColumn(HDeN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDbd1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDbd1.FieldName = "BillDate";
	                    HDbd1.HeaderText = "Bill Date";
	                    HDbd1.FormatString = "{0:MM/dd/yyyy}";
	                    HDbd1.Width = 100;
	                    AddGridViewColumn(HDbd1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDsg = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDsg.FieldName = "ServiceGroup";
	                    HDsg.HeaderText = "Service Group";
	                    HDsg.Width = 100;
	                    AddGridViewColumn(HDsg);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDl = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDl.FieldName = "Location";
	                    HDl.HeaderText = "Location";
	                    HDl.Width = 100;
	                    AddGridViewColumn(HDl);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDp = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDp.FieldName = "Payor";
	                    HDp.HeaderText = "Payor";
	                    HDp.Width = 100;
	                    AddGridViewColumn(HDp);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDaa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDaa.FieldName = "AllowanceAmount";
	                    HDaa.HeaderText = "Allowance Amount";
	                    HDaa.FormatString = "{0:c}";
	                    HDaa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDaa.Width = 100;
	                    AddGridViewColumn(HDaa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDcD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDcD.FieldName = "ChargeDays";
	                    HDcD.HeaderText = "Charge Days";
	                    HDcD.Width = 100;
	                    AddGridViewColumn(HDcD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDcD1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDcD1.FieldName = "CoInsDays";
	                    HDcD1.HeaderText = "Co-insurance Days";
	                    HDcD1.Width = 100;
	                    AddGridViewColumn(HDcD1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDq.FieldName = "Quantity";
	                    HDq.HeaderText = "Quantity";
	                    HDq.Width = 100;
	                    AddGridViewColumn(HDq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDar = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDar.FieldName = "AdjustmentAmount";
	                    HDar.HeaderText = "Reimb Adjustments";
	                    HDar.FormatString = "{0:c}";
	                    HDar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDar.Width = 110;
	                    AddGridViewColumn(HDar);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDba = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDba.FieldName = "BDWOAmount";
	                    HDba.HeaderText = "BD/WO Adjustments";
	                    HDba.FormatString = "{0:c}";
	                    HDba.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HDba.Width = 110;
	                    AddGridViewColumn(HDba);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDaD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDaD.FieldName = "AdjustedDays";
	                    HDaD.HeaderText = "Adjusted Days";
	                    HDaD.Width = 100;
	                    AddGridViewColumn(HDaD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDaC = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDaC.FieldName = "AdjustedCoInsDays";
	                    HDaC.HeaderText = "Adjusted Co-ins Days";
	                    HDaC.Width = 120;
	                    AddGridViewColumn(HDaC);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDaq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDaq.FieldName = "AdjustedQuantity";
	                    HDaq.HeaderText = "Adjusted Quantity";
	                    HDaq.Width = 100;
	                    AddGridViewColumn(HDaq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDpd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDpd.FieldName = "PaidDays";
	                    HDpd.HeaderText = "Paid Days";
	                    HDpd.Width = 100;
	                    AddGridViewColumn(HDpd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDpc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDpc.FieldName = "PaidCoInsDays";
	                    HDpc.HeaderText = "Paid Co-ins Days";
	                    HDpc.Width = 100;
	                    AddGridViewColumn(HDpc);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDpq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDpq.FieldName = "PaidQuantity";
	                    HDpq.HeaderText = "Paid Quantity";
	                    HDpq.Width = 100;
	                    AddGridViewColumn(HDpq);
	                    // ARSource has a column only in this view, because only HistoryDetail is
	                    // filled with it.
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HDs = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HDs.FieldName = "ARSource";
	                    HDs.HeaderText = "Source";
	                    HDs.Width = 100;
	                    AddGridViewColumn(HDs);
						break;

					// Shows both ends of each merged run of service dates. Location is in the
					// table but gets no column in this view.
					case "HistorySummary":
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSiN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSiN.FieldName = "InvoiceNum";
	                    HSiN.HeaderText = "Invoice #";
	                    HSiN.Width = 80;
	                    AddGridViewColumn(HSiN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSbd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSbd.FieldName = "BeginDate";
	                    HSbd.HeaderText = "Begin Date";
	                    HSbd.FormatString = "{0:MM/dd/yyyy}";
	                    HSbd.Width = 80;
	                    AddGridViewColumn(HSbd);
	                    // EndDate is the last date merged into the run. It differs from BeginDate
	                    // only when consecutive dates were merged.
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSsD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSsD.FieldName = "EndDate";
	                    HSsD.HeaderText = "End Date";
	                    HSsD.FormatString = "{0:MM/dd/yyyy}";
	                    HSsD.Width = 80;
	                    AddGridViewColumn(HSsD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSsn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSsn.FieldName = "ServiceName";
	                    HSsn.HeaderText = "Service";
	                    HSsn.Width = 100;
	                    AddGridViewColumn(HSsn);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSca = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSca.FieldName = "ChargeAmount";
	                    HSca.HeaderText = "Charge Amount";
	                    HSca.FormatString = "{0:c}";
	                    HSca.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSca.Width = 80;
	                    AddGridViewColumn(HSca);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSna = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSna.FieldName = "NAMITotal";
	                    HSna.HeaderText = "Monthly Income";
	                    HSna.FormatString = "{0:c}";
	                    HSna.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSna.Width = 100;
	                    AddGridViewColumn(HSna);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSra = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSra.FieldName = "ReimburseAmount";
	                    HSra.HeaderText = "Reimb Amount";
	                    HSra.FormatString = "{0:c}";
	                    HSra.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSra.Width = 80;
	                    AddGridViewColumn(HSra);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSpa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSpa.FieldName = "PaymentAmount";
	                    HSpa.HeaderText = "Payment Amount";
	                    HSpa.FormatString = "{0:c}";
	                    HSpa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSpa.Width = 80;
	                    AddGridViewColumn(HSpa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSb.FieldName = "Balance";
	                    HSb.HeaderText = "Balance";
	                    HSb.FormatString = "{0:c}";
	                    HSb.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSb.Width = 80;
	                    AddGridViewColumn(HSb);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSeN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSeN.FieldName = "EpisodeNumber";
	                    HSeN.HeaderText = "Episode #";
	                    HSeN.Width = 100;
	                    AddGridViewColumn(HSeN);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSbd1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSbd1.FieldName = "BillDate";
	                    HSbd1.HeaderText = "Bill Date";
	                    HSbd1.FormatString = "{0:MM/dd/yyyy}";
	                    HSbd1.Width = 100;
	                    AddGridViewColumn(HSbd1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSsg = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSsg.FieldName = "ServiceGroup";
	                    HSsg.HeaderText = "Service Group";
	                    HSsg.Width = 100;
	                    AddGridViewColumn(HSsg);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSp = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSp.FieldName = "Payor";
	                    HSp.HeaderText = "Payor";
	                    HSp.Width = 100;
	                    AddGridViewColumn(HSp);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSaa = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSaa.FieldName = "AllowanceAmount";
	                    HSaa.HeaderText = "Allowance Amount";
	                    HSaa.FormatString = "{0:c}";
	                    HSaa.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSaa.Width = 100;
	                    AddGridViewColumn(HSaa);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HScD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HScD.FieldName = "ChargeDays";
	                    HScD.HeaderText = "Charge Days";
	                    HScD.Width = 100;
	                    AddGridViewColumn(HScD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HScD1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HScD1.FieldName = "CoInsDays";
	                    HScD1.HeaderText = "Co-insurance Days";
	                    HScD1.Width = 100;
	                    AddGridViewColumn(HScD1);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSq.FieldName = "Quantity";
	                    HSq.HeaderText = "Quantity";
	                    HSq.Width = 100;
	                    AddGridViewColumn(HSq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSar = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSar.FieldName = "AdjustmentAmount";
	                    HSar.HeaderText = "Reimb Adjustments";
	                    HSar.FormatString = "{0:c}";
	                    HSar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSar.Width = 110;
	                    AddGridViewColumn(HSar);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSba = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSba.FieldName = "BDWOAmount";
	                    HSba.HeaderText = "BD/WO Adjustments";
	                    HSba.FormatString = "{0:c}";
	                    HSba.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
	                    HSba.Width = 110;
	                    AddGridViewColumn(HSba);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSaD = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSaD.FieldName = "AdjustedDays";
	                    HSaD.HeaderText = "Adjusted Days";
	                    HSaD.Width = 100;
	                    AddGridViewColumn(HSaD);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSaC = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSaC.FieldName = "AdjustedCoInsDays";
	                    HSaC.HeaderText = "Adjusted Co-ins Days";
	                    HSaC.Width = 120;
	                    AddGridViewColumn(HSaC);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSaq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSaq.FieldName = "AdjustedQuantity";
	                    HSaq.HeaderText = "Adjusted Quantity";
	                    HSaq.Width = 100;
	                    AddGridViewColumn(HSaq);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSpd = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSpd.FieldName = "PaidDays";
	                    HSpd.HeaderText = "Paid Days";
	                    HSpd.Width = 100;
	                    AddGridViewColumn(HSpd);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSpc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSpc.FieldName = "PaidCoInsDays";
	                    HSpc.HeaderText = "Paid Co-ins Days";
	                    HSpc.Width = 100;
	                    AddGridViewColumn(HSpc);
	                    Telerik.WinControls.UI.GridViewTextBoxColumn HSpq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
	                    HSpq.FieldName = "PaidQuantity";
	                    HSpq.HeaderText = "Paid Quantity";
	                    HSpq.Width = 100;
	                    AddGridViewColumn(HSpq);
						break;
				} // End Switch

				// The data source is set after the columns exist, so the columns bind by
				// FieldName.
				rgvAR.DataSource = dvGridData;

			} // End If has Data

			Cursor.Current = Cursors.Default;
		} // End function
		

		/// <summary>
		/// Adds a column to the grid. When the field-level access check returns more than 2, the
		/// FormatString is replaced with asterisks, so the values are masked while the column stays
		/// in place.
		/// </summary>
		private void AddGridViewColumn(Telerik.WinControls.UI.GridViewDataColumn column)
		{
			// The check passes episode 0 and the column's FieldName, so access is decided per
			// column rather than per resident. Values above READ_WRITE mask the column, but the
			// column is added in every case, so the layout and the printout still include it.
			if (sContext.CheckAccess("AR Inquiry", column.FieldName, 0, false) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
                column.FormatString = "********";
			}
			this.rgvAR.Columns.Add(column);
		}	

		/// <summary>
		/// Validates the inputs, fetches AR rows for the current resident from the server, rebuilds
		/// all grid tables and rebinds the invoice list and grid.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// Nothing below runs on invalid input, and IsValid has already shown its own message.
			if (IsValid())
			{
				// The fetch and the table build both run on the UI thread under the wait cursor.
				Cursor.Current = Cursors.WaitCursor;

				// GridSetup stays false while cmbInvoice is rebound below. Setting DataSource and
				// SelectedIndex raises SelectedIndexChanged, and the handler would otherwise call
				// SetDataView before the new data is fully set up.
				GridSetup = false;

				// The request is a one-row table named FetchRecord inside a dataset named FetchDS.
				// These column names and types are what GetARInquiry receives.
				System.Data.DataSet dsFetch = new System.Data.DataSet("FetchDS");
				System.Data.DataTable dtFetchRecord = new System.Data.DataTable("FetchRecord");
				dtFetchRecord.Columns.Add("EpisodeID",typeof(System.Int32));
				dtFetchRecord.Columns.Add("BeginDate",typeof(System.DateTime));
				dtFetchRecord.Columns.Add("EndDate",typeof(System.DateTime));
				dtFetchRecord.Columns.Add("InsuranceID",typeof(System.Int32));
				dtFetchRecord.Columns.Add("DateType",typeof(System.Int32));
				dtFetchRecord.Columns.Add("MultiEpisode",typeof(System.Int32));
				dsFetch.Tables.Add(dtFetchRecord);

				System.Data.DataRow drFetchRecord = dsFetch.Tables["FetchRecord"].NewRow();
				// EpisodeID is non-zero here, because IsValid rejects 0.
				drFetchRecord["EpisodeID"] = cContext.EpisodeID; 
				// IsValid has already required a begin date that passes CheckValidDate, so Parse
				// is expected to succeed here.
				drFetchRecord["BeginDate"] = DateTime.Parse(dtpcBeginDate.Text);
				// Only the length is tested, because IsValid has already rejected end-date text
				// that is present but invalid.
				if (dtpcEndDate.Text.Length > 0)
				{
					drFetchRecord["EndDate"] = DateTime.Parse(dtpcEndDate.Text);
				}
				else
				{
					// An empty end date is allowed by IsValid and is sent as DBNull.
					drFetchRecord["EndDate"] = System.DBNull.Value;
				}
				// A negative InsuranceID from the payor control (it is set to int.MinValue in
				// Initialize) is sent as 0.
				drFetchRecord["InsuranceID"] = (this.ctrlPayor.InsuranceID < 0) ? 0 : this.ctrlPayor.InsuranceID;
				// Initialize checks one of the two date-type buttons, so the else branch stands
				// for Invoice Date.
				if (rdoServiceDate.Checked)
				{
					// DateType 1 selects service dates and 2 selects invoice dates.
					drFetchRecord["DateType"] = 1;
				}
				else
				{
					drFetchRecord["DateType"] = 2;
				}
				// The check box is sent as the integer 1 or 0, matching the Int32 column type
				// above.
				if (chkMultiEpisode.Checked)
					drFetchRecord["MultiEpisode"] = 1;
				else
					drFetchRecord["MultiEpisode"] = 0;
				dsFetch.Tables["FetchRecord"].Rows.Add(drFetchRecord);

				
			
				// A new proxy is created for each Go and for each claim lookup. None is kept in a
				// field.
				Velreto.Server.Billing proxy = new Velreto.Server.Billing();
				// ArchiveData is kept in a field because the detail, payment and claim windows
				// opened later must read from the same store as this fetch.
				ArchiveData = 0;
				// Read from the radio button at the moment Go runs. The value stored here
				// therefore matches the data the grid shows until the next Go.
				if (rdoArchived.Checked)
				{
					ArchiveData = 1;
				}
				// The request dataset is passed through TZProcessDataSet before it goes to the
				// server.
				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsFetch, "server", "server");
				// The reply replaces dsData completely, so the tables built from an earlier fetch
				// go with it. GenerateKey is called again for each request.
				dsData = proxy.GetARInquiry(dsFetch,ArchiveData,sContext.GenerateKey());

				// BuildDataSet adds its tables to the dataset just returned, so it must run after
				// every fetch and before anything binds to those tables.
				BuildDataSet();

				// Binding the combo raises SelectedIndexChanged while GridSetup is still false, so
				// the handler only updates the buttons.
				cmbInvoice.DataSource = dsData.Tables["Invoice"];		
				cmbInvoice.DisplayMember = "InvoiceNum";
				cmbInvoice.ValueMember = "InvoiceID";
				// Index 0 is "All". It disables both arrow buttons and leaves the first view
				// unfiltered by invoice.
				cmbInvoice.SelectedIndex = 0;

				// Filters, totals and binds the new data using the current view, Summary/Detail
				// and outstanding choices.
				SetDataView();
				// Set only here, after dsData holds every derived table. From now on, each change
				// of invoice selection refilters the grid.
				GridSetup = true;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds dvGridData from the view combo, the Summary/Detail choice, the invoice
		/// selection and the outstanding-only box, then recomputes the three footer totals and
		/// rebinds the grid. Requires BuildDataSet to have run on dsData.
		/// </summary>
		private void SetDataView()
		{
			// With invoice ID 42 selected and Show Outstanding checked, the filter becomes
			// "InvoiceID = 42 AND Balance <> 0". With "All" selected and the box cleared, it stays
			// empty and every row is shown.
			string strFilter = "";
			decimal TotalBalance = (decimal)0.0;
			decimal TotalReimb = (decimal)0.0;
			decimal TotalCharge = (decimal)0.0;
			
			// Index 0 is the "All" entry, so it adds no InvoiceID condition.
			if (cmbInvoice.SelectedIndex > 0)
				strFilter = "InvoiceID = " + cmbInvoice.SelectedValue.ToString();

			if (chkShowOutstanding.Checked)
			{
				if (strFilter.Length > 0)
					strFilter = strFilter + " AND ";
				// Only the stored Balance is tested. Rows whose charges and credits net to exactly
				// zero are hidden.
				strFilter = strFilter + "Balance <> 0";
			}

			// cmbView index 0 is "Resident Register" and index 1 is "Resident Billing History".
			// These indexes must follow the order of the items added in Initialize.
			if (cmbView.SelectedIndex == 0)
			{
				// Every table is sorted by episode and then invoice, so rows of one invoice sit
				// together. The Detail views add a date as the last sort key.
				if (rdoSummary.Checked)
					dvGridData = new DataView(dsData.Tables["RegisterSummary"], strFilter, "EpisodeNumber,InvoiceNum",DataViewRowState.CurrentRows);		
				else
					dvGridData = new DataView(dsData.Tables["RegisterDetail"], strFilter, "EpisodeNumber,InvoiceNum,ServiceDate",DataViewRowState.CurrentRows);		
			}
			else
			{
				// The History tables sort on BeginDate because they have no ServiceDate column.
				if (rdoSummary.Checked)
					dvGridData = new DataView(dsData.Tables["HistorySummary"], strFilter, "EpisodeNumber,InvoiceNum",DataViewRowState.CurrentRows);		
				else
					dvGridData = new DataView(dsData.Tables["HistoryDetail"], strFilter, "EpisodeNumber,InvoiceNum, BeginDate",DataViewRowState.CurrentRows);		
			}
			// Totals are summed over the filtered rows, so the footer always matches what the grid
			// shows. With no rows, each total is $0.00.
			foreach(DataRowView dr in dvGridData)
			{
				// BuildDataSet sets Balance, ReimburseAmount and ChargeAmount on every row it
				// adds, so these conversions do not meet DBNull. For example, rows with Balance
				// 35.00 and -5.00 sum to 30.00, which is shown as $30.00.
				TotalBalance = TotalBalance + Convert.ToDecimal(dr["Balance"]);
				TotalReimb = TotalReimb + Convert.ToDecimal(dr["ReimburseAmount"]);
				TotalCharge = TotalCharge + Convert.ToDecimal(dr["ChargeAmount"]);	
			}
			// Formatted with the current culture's currency format. PaymentDetailHandler parses
			// lblBalance back from this text.
			lblBalance.Text = TotalBalance.ToString("C");
			lblReimb.Text = TotalReimb.ToString("C");
			lblTotalCharge.Text = TotalCharge.ToString("C");

			// Security is reapplied only for the History Detail view, the only view in which the
			// context menu is offered.
			ResetDataGrid();
			// update security
			if (dvGridData.Count > 0)
				if (!(rdoSummary.Checked || cmbView.SelectedIndex == 0))
					sContext.SetPanelSecurity(this.Controls, "AR Inquiry");
		}

		/// <summary>
		/// Builds the four grid tables (RegisterDetail, RegisterSummary, HistorySummary,
		/// HistoryDetail) and the Invoice list from the server's ARDetail table. Each grouped table
		/// walks a sorted view and keeps one running row. While the group key matches, that row
		/// accumulates. When the key changes, the row is added to its table and a new one is
		/// started. This only works because the view is sorted on the same leading columns as the
		/// key. If the sort is changed without changing the key comparison, one group splits into
		/// several rows.
		/// </summary>
		private void BuildDataSet()
		{
			// ResetDataGrid binds to these column names by FieldName, and SetDataView sorts and
			// filters on them.
			DataTable dtRegDetail = new DataTable("RegisterDetail");
			dtRegDetail.Columns.Add("EpisodeNumber",typeof(System.String));
			dtRegDetail.Columns.Add("BillDate",typeof(System.DateTime));
			dtRegDetail.Columns.Add("InvoiceNum",typeof(System.String));
			dtRegDetail.Columns.Add("Payor",typeof(System.String));
			dtRegDetail.Columns.Add("ChargeAmount",typeof(decimal));
			dtRegDetail.Columns.Add("ReimburseAmount",typeof(decimal));
			dtRegDetail.Columns.Add("AllowanceAmount",typeof(decimal));
			dtRegDetail.Columns.Add("NAMIAmount",typeof(decimal));
			dtRegDetail.Columns.Add("ChargeDays",typeof(int));
			dtRegDetail.Columns.Add("CoInsDays",typeof(int));
			dtRegDetail.Columns.Add("Quantity",typeof(int));
			dtRegDetail.Columns.Add("PaymentAmount",typeof(decimal));
			dtRegDetail.Columns.Add("AdjustmentAmount",typeof(decimal));
			dtRegDetail.Columns.Add("BDWOAmount",typeof(decimal));
			dtRegDetail.Columns.Add("AdjustedDays",typeof(int));
			dtRegDetail.Columns.Add("AdjustedCoInsDays",typeof(int));
			dtRegDetail.Columns.Add("AdjustedQuantity",typeof(int));
			dtRegDetail.Columns.Add("PaidDays",typeof(int));
			dtRegDetail.Columns.Add("PaidQuantity",typeof(int));
			dtRegDetail.Columns.Add("PaidCoInsDays",typeof(int));			
			dtRegDetail.Columns.Add("Balance",typeof(decimal));
			// InvoiceID is kept for the invoice filter in SetDataView, although no grid column
			// shows it.
			dtRegDetail.Columns.Add("InvoiceID",typeof(int));
			// ServiceDate is part of the RegisterDetail group key. The RegisterSummary clone keeps
			// the column but never fills it, so it stays DBNull there.
			dtRegDetail.Columns.Add("ServiceDate",typeof(System.DateTime));
			dsData.Tables.Add(dtRegDetail);

			// Clone copies the column layout without the rows, so both Register tables share one
			// schema.
			DataTable dtRegSum = dtRegDetail.Clone();
			dtRegSum.TableName = "RegisterSummary";
			dsData.Tables.Add(dtRegSum);

			// Besides the Register fields, this table keeps Location, ServiceName and
			// ServiceGroup, and holds a BeginDate and EndDate pair in place of ServiceDate.
			DataTable dtHistDetail = new DataTable("HistoryDetail");	
			dtHistDetail.Columns.Add("EpisodeNumber",typeof(System.String));
			dtHistDetail.Columns.Add("InvoiceNum",typeof(System.String));
			dtHistDetail.Columns.Add("BillDate",typeof(System.DateTime));
			dtHistDetail.Columns.Add("BeginDate",typeof(System.DateTime));
			dtHistDetail.Columns.Add("EndDate",typeof(System.DateTime));
			dtHistDetail.Columns.Add("ServiceGroup",typeof(System.String));
			dtHistDetail.Columns.Add("ChargeAmount",typeof(decimal));
			dtHistDetail.Columns.Add("ReimburseAmount",typeof(decimal));
			dtHistDetail.Columns.Add("AllowanceAmount",typeof(decimal));
			dtHistDetail.Columns.Add("NAMITotal",typeof(decimal));
			dtHistDetail.Columns.Add("ChargeDays",typeof(int));
			dtHistDetail.Columns.Add("CoInsDays",typeof(int));
			dtHistDetail.Columns.Add("Quantity",typeof(int));
			dtHistDetail.Columns.Add("PaymentAmount",typeof(decimal));
			dtHistDetail.Columns.Add("AdjustmentAmount",typeof(decimal));
			dtHistDetail.Columns.Add("BDWOAmount",typeof(decimal));
			dtHistDetail.Columns.Add("AdjustedDays",typeof(int));
			dtHistDetail.Columns.Add("AdjustedCoInsDays",typeof(int));
			dtHistDetail.Columns.Add("AdjustedQuantity",typeof(int));
			dtHistDetail.Columns.Add("PaidDays",typeof(int));
			dtHistDetail.Columns.Add("PaidCoInsDays",typeof(int));
			dtHistDetail.Columns.Add("PaidQuantity",typeof(int));
			dtHistDetail.Columns.Add("Location",typeof(System.String));
			dtHistDetail.Columns.Add("Payor",typeof(System.String));
			dtHistDetail.Columns.Add("ServiceName",typeof(System.String));
			dtHistDetail.Columns.Add("Balance",typeof(decimal));
			dtHistDetail.Columns.Add("InvoiceID",typeof(int));
			dtHistDetail.Columns.Add("ARID",typeof(int));
			dtHistDetail.Columns.Add("ARSource",typeof(System.String));
			// xServiceID is stored so PaymentDetailHandler can choose the paid bucket with the
			// same test the builder uses.
			dtHistDetail.Columns.Add("ServiceID",typeof(System.Int32));
			dtHistDetail.Columns.Add("xServiceID",typeof(System.Int32));
			dsData.Tables.Add(dtHistDetail);

			// HistorySummary copies this schema, so it also has ARID, ServiceID and xServiceID
			// columns that the summary never fills.
			DataTable dtHistSum = dtHistDetail.Clone();
			dtHistSum.TableName = "HistorySummary";
			dsData.Tables.Add(dtHistSum);

			// Build Register Detail DataTable			
			DataView dvARDetail = new DataView(dsData.Tables["ARDetail"],"","EpisodeNumber, InvoiceNum, ServiceDate", 
				DataViewRowState.CurrentRows);
			// These locals hold the key of the group being built. The three grouped passes below
			// reuse them, resetting them before each pass.
			string strInvoiceNum = "";
			DateTime dtServiceDate = System.DateTime.MinValue;
			// Not read in the two Register passes. It becomes part of the key only in the
			// HistorySummary pass.
			int intServiceID = 0;			
			// False until the first source row seeds the running row. It decides both whether the
			// loop is merging and whether a final flush is needed.
			bool bdrRegDetail = false;
			string strEpisodeNumber = "";
			// The running row is created up front but is added to the table only after at least
			// one source row has set bdrRegDetail. An empty ARDetail therefore gives an empty
			// RegisterDetail rather than a blank row.
			DataRow drRegDetail = dsData.Tables["RegisterDetail"].NewRow();
			// The view is sorted on EpisodeNumber, InvoiceNum and ServiceDate, so all rows sharing
			// those three values arrive in one unbroken run.
			foreach(DataRowView dr in dvARDetail)
			{
				// For example, three source rows for one episode, invoice and date, with charges
				// 100.00, 40.00 and 10.00, give one RegisterDetail row with ChargeAmount 150.00. A
				// fourth row with a later date starts a new row.
				if (bdrRegDetail)
				{
					// The group key for Register Detail is episode, invoice and exact service
					// date. This matches the first three sort columns of dvARDetail.
					if (dr["EpisodeNumber"].ToString() == strEpisodeNumber && dr["InvoiceNum"].ToString() == strInvoiceNum && DateTime.Compare((System.DateTime)dr["ServiceDate"],dtServiceDate) == 0) 
					{
						// Each source row's Quantity goes into exactly one of three buckets. Rows
						// whose xServiceID is 2, 3 or 6 go to ChargeDays. Otherwise, rows whose
						// ServiceID is 15 go to CoInsDays. Everything else goes to Quantity. The
						// xServiceID test is made first, so it wins when both would match. The
						// same three-way split is repeated below for the paid and adjusted counts
						// and in every other table, so all of them must be changed together.
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							// For example, a source row with xServiceID 3 and Quantity 2 adds 2 to
							// ChargeDays and nothing to CoInsDays or Quantity.
							drRegDetail["ChargeDays"] = (int)drRegDetail["ChargeDays"] + (int)dr["Quantity"];
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drRegDetail["CoInsDays"] = (int)drRegDetail["CoInsDays"] + (int)dr["Quantity"];
						}
						else
						{
							drRegDetail["Quantity"] = (int)drRegDetail["Quantity"] + (int)dr["Quantity"];
						}
						// The paid split repeats the first test, so paid units land in the same
						// bucket as the charged units. A row with no payment leaves every paid
						// count as it was.
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							// A unit counts as paid only when the source row has at least one
							// payment (PaymentCount > 0). In that case the row's whole Quantity is
							// added, not a share of it.
							if ((int)dr["PaymentCount"] > 0)
							{
								drRegDetail["PaidDays"] = (int)drRegDetail["PaidDays"] + (int)dr["Quantity"];
							}
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drRegDetail["PaidCoInsDays"] = (int)drRegDetail["PaidCoInsDays"] + (int)dr["Quantity"];
								}
							}
							else
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drRegDetail["PaidQuantity"] = (int)drRegDetail["PaidQuantity"] + (int)dr["Quantity"];
								}
							}
						}
						// AdjustedQuantity follows the same three buckets, so a row's adjusted
						// units always land in the same bucket as its charged units.
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drRegDetail["AdjustedDays"] = (int)drRegDetail["AdjustedDays"] + (int)dr["AdjustedQuantity"];
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								drRegDetail["AdjustedCoInsDays"] = (int)drRegDetail["AdjustedCoInsDays"] + (int)dr["AdjustedQuantity"];
							}
							else
							{
								drRegDetail["AdjustedQuantity"] = (int)drRegDetail["AdjustedQuantity"] + (int)dr["AdjustedQuantity"];
							}
						}

						// The money fields are summed through Convert.ToDecimal, which accepts
						// whatever numeric type the server column uses but throws on DBNull.
						drRegDetail["ChargeAmount"] = Convert.ToDecimal(drRegDetail["ChargeAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]);
						drRegDetail["PaymentAmount"] = Convert.ToDecimal(drRegDetail["PaymentAmount"]) +
							Convert.ToDecimal(dr["PaymentAmount"]);
						drRegDetail["AdjustmentAmount"] = Convert.ToDecimal(drRegDetail["AdjustmentAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						// The stored AllowanceAmount is the source allowance minus NAMITotal. For
						// example, an allowance of 20.00 with NAMITotal 15.00 stores 5.00. The
						// Reimburse and Balance lines below use the raw source allowance, not this
						// reduced figure.
						drRegDetail["AllowanceAmount"] = Convert.ToDecimal(drRegDetail["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMITotal"]);
						// ReimburseAmount is Charge - Allowance + Adjustment. For example, 100.00
						// - 20.00 + 10.00 = 90.00.
						drRegDetail["ReimburseAmount"] = Convert.ToDecimal(drRegDetail["ReimburseAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						// Balance is Charge - Allowance - Payment - BDWO + Adjustment. For
						// example, 100.00 - 20.00 - 50.00 - 5.00 + 10.00 = 35.00. SetDataView's
						// "Balance <> 0" filter and the totals depend on this figure.
						drRegDetail["Balance"] = Convert.ToDecimal(drRegDetail["Balance"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) -
							Convert.ToDecimal(dr["PaymentAmount"]) - Convert.ToDecimal(dr["BDWOAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						// NAMIAmount sums the same source NAMITotal that was subtracted from
						// AllowanceAmount, so adding the two gives back the raw allowance. For
						// example, an allowance of 30.00 with NAMITotal 12.00 stores 18.00 and
						// 12.00, which sum to 30.00.
						drRegDetail["NAMIAmount"] = Convert.ToDecimal(drRegDetail["NAMIAmount"]) +
							Convert.ToDecimal(dr["NAMITotal"]);
						// BDWOAmount is kept as a plain sum here. It also enters Balance above, as
						// a deduction.
						drRegDetail["BDWOAmount"] = Convert.ToDecimal(drRegDetail["BDWOAmount"]) +
							Convert.ToDecimal(dr["BDWOAmount"]);
					}
					else
					{
						// The key changed, so the finished row is stored and a new row is seeded
						// from the current source row. The seeding here must stay identical to the
						// first-record branch below.
						dsData.Tables["RegisterDetail"].Rows.Add(drRegDetail);
						drRegDetail = dsData.Tables["RegisterDetail"].NewRow();
						strInvoiceNum = dr["InvoiceNum"].ToString();
						dtServiceDate = (System.DateTime) dr["ServiceDate"];
						strEpisodeNumber = dr["EpisodeNumber"].ToString();
						drRegDetail["ServiceDate"] = dtServiceDate;
						drRegDetail["EpisodeNumber"] = dr["EpisodeNumber"].ToString();							
						// BillDate, InvoiceNum, Payor and InvoiceID come from the group's first
						// source row. Later rows in the same group do not change them.
						drRegDetail["BillDate"] = dr["BillDate"];
						drRegDetail["InvoiceNum"] = dr["InvoiceNum"].ToString();
						drRegDetail["Payor"] = dr["PayorName"].ToString();
						drRegDetail["InvoiceID"] = (int) dr["InvoiceID"];
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drRegDetail["ChargeDays"] = (int) dr["Quantity"];
							drRegDetail["AdjustedDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegDetail["PaidDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegDetail["PaidDays"] = 0;
							}
							// The two buckets this row does not use are set to zero explicitly.
							// The merge step above adds to them with (int) casts, which would fail
							// on DBNull.
							drRegDetail["CoInsDays"] = 0;
							drRegDetail["Quantity"] = 0;
							drRegDetail["AdjustedCoInsDays"] = 0;
							drRegDetail["AdjustedQuantity"] = 0;
							drRegDetail["PaidCoInsDays"] = 0;
							drRegDetail["PaidQuantity"] = 0;
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drRegDetail["CoInsDays"] = (int) dr["Quantity"];
							drRegDetail["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegDetail["PaidCoInsDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegDetail["PaidCoInsDays"] = 0;
							}
							drRegDetail["ChargeDays"] = 0;
							drRegDetail["Quantity"] = 0;
							drRegDetail["AdjustedDays"] = 0;
							drRegDetail["AdjustedQuantity"] = 0;
							drRegDetail["PaidDays"] = 0;
							drRegDetail["PaidQuantity"] = 0;
						}
						else
						{
							drRegDetail["Quantity"] = (int) dr["Quantity"];
							drRegDetail["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegDetail["PaidQuantity"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegDetail["PaidQuantity"] = 0;
							}
							drRegDetail["ChargeDays"] = 0;
							drRegDetail["CoInsDays"] = 0;
							drRegDetail["AdjustedDays"] = 0;
							drRegDetail["AdjustedCoInsDays"] = 0;
							drRegDetail["PaidDays"] = 0;
							drRegDetail["PaidCoInsDays"] = 0;
						}
						// The money fields are seeded with the same formulas as the merge branch,
						// starting from zero. A one-row group and a merged group therefore give
						// matching figures.
						drRegDetail["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
						drRegDetail["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
							Convert.ToDecimal(dr["NAMITotal"]);
						drRegDetail["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegDetail["NAMIAmount"] = Convert.ToDecimal(dr["NAMITotal"]);
						drRegDetail["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
						drRegDetail["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegDetail["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
						drRegDetail["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
							- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
					}
				}
				else // Set for first record
				{
					// The first source row only seeds the running row. It is stored when the key
					// next changes, or after the loop ends.
					bdrRegDetail = true;
					// This branch runs once per pass, for the first row in sort order. It sets the
					// key that the next row is compared against.
					strInvoiceNum = dr["InvoiceNum"].ToString();
					dtServiceDate = (System.DateTime) dr["ServiceDate"];
					strEpisodeNumber = dr["EpisodeNumber"].ToString();
					drRegDetail["ServiceDate"] = dtServiceDate;
					drRegDetail["EpisodeNumber"] = dr["EpisodeNumber"].ToString();
					drRegDetail["BillDate"] = dr["BillDate"];
					drRegDetail["InvoiceNum"] = dr["InvoiceNum"].ToString();
					drRegDetail["InvoiceID"] = (int) dr["InvoiceID"];
					drRegDetail["Payor"] = dr["PayorName"].ToString();
					if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
					{
						drRegDetail["ChargeDays"] = (int) dr["Quantity"];
						drRegDetail["AdjustedDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegDetail["PaidDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegDetail["PaidDays"] = 0;
						}
						drRegDetail["CoInsDays"] = 0;
						drRegDetail["Quantity"] = 0;
						drRegDetail["AdjustedCoInsDays"] = 0;
						drRegDetail["AdjustedQuantity"] = 0;
						drRegDetail["PaidCoInsDays"] = 0;
						drRegDetail["PaidQuantity"] = 0;
					}
					else if ((int)dr["ServiceID"] == 15)
					{
						drRegDetail["CoInsDays"] = (int) dr["Quantity"];
						drRegDetail["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegDetail["PaidCoInsDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegDetail["PaidCoInsDays"] = 0;
						}
						drRegDetail["ChargeDays"] = 0;
						drRegDetail["Quantity"] = 0;
						drRegDetail["AdjustedDays"] = 0;
						drRegDetail["AdjustedQuantity"] = 0;
						drRegDetail["PaidDays"] = 0;
						drRegDetail["PaidQuantity"] = 0;
					}
					else
					{
						drRegDetail["Quantity"] = (int) dr["Quantity"];
						drRegDetail["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegDetail["PaidQuantity"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegDetail["PaidQuantity"] = 0;
						}
						drRegDetail["ChargeDays"] = 0;
						drRegDetail["CoInsDays"] = 0;
						drRegDetail["AdjustedDays"] = 0;
						drRegDetail["AdjustedCoInsDays"] = 0;
						drRegDetail["PaidDays"] = 0;
						drRegDetail["PaidCoInsDays"] = 0;
					}
					drRegDetail["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
					drRegDetail["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
						Convert.ToDecimal(dr["NAMITotal"]);
					drRegDetail["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"])
						+ Convert.ToDecimal(dr["AdjustmentAmount"]); 
					drRegDetail["NAMIAmount"] = Convert.ToDecimal(dr["NAMITotal"]);
					drRegDetail["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
					drRegDetail["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
					drRegDetail["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
					drRegDetail["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
						- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
				}
			}
			// Flushes the last group, which the loop never stores because no key change follows
			// it.
			if (bdrRegDetail)
			{
				dsData.Tables["RegisterDetail"].Rows.Add(drRegDetail);
				bdrRegDetail = false;
			}

			// Build Register Summary DataTable			
			DataView dvARSummary = new DataView(dsData.Tables["ARDetail"],"","EpisodeNumber, InvoiceNum", 
				DataViewRowState.CurrentRows);
			// The key variables are cleared before the summary pass. ServiceDate is not part of
			// this key, so all service dates of one invoice within an episode collapse into one
			// row.
			strInvoiceNum = "";
			strEpisodeNumber = "";
			bool bdrRegSummary = false;
			// The running row comes from RegisterSummary, so its columns match the clone.
			DataRow drRegSummary = dsData.Tables["RegisterSummary"].NewRow();
			foreach(DataRowView dr in dvARSummary)
			{
				// For example, an invoice with two service dates gives two RegisterDetail rows but
				// only one RegisterSummary row, which holds their sums.
				if (bdrRegSummary)
				{
					// The key matches the two sort columns of dvARSummary.
					if (dr["InvoiceNum"].ToString() == strInvoiceNum && dr["EpisodeNumber"].ToString() == strEpisodeNumber) 
					{
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drRegSummary["ChargeDays"] = (int)drRegSummary["ChargeDays"] + (int)dr["Quantity"];
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drRegSummary["CoInsDays"] = (int)drRegSummary["CoInsDays"] + (int)dr["Quantity"];
						}
						else
						{
							drRegSummary["Quantity"] = (int)drRegSummary["Quantity"] + (int)dr["Quantity"];
						}
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							if ((int)dr["PaymentCount"] > 0)
							{
								drRegSummary["PaidDays"] = (int)drRegSummary["PaidDays"] + (int)dr["Quantity"];
							}
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drRegSummary["PaidCoInsDays"] = (int)drRegSummary["PaidCoInsDays"] + (int)dr["Quantity"];
								}
							}
							else
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drRegSummary["PaidQuantity"] = (int)drRegSummary["PaidQuantity"] + (int)dr["Quantity"];
								}
							}
						}
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drRegSummary["AdjustedDays"] = (int)drRegSummary["AdjustedDays"] + (int)dr["AdjustedQuantity"];
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								drRegSummary["AdjustedCoInsDays"] = (int)drRegSummary["AdjustedCoInsDays"] + (int)dr["AdjustedQuantity"];
							}
							else
							{
								drRegSummary["AdjustedQuantity"] = (int)drRegSummary["AdjustedQuantity"] + (int)dr["AdjustedQuantity"];
							}
						}
						drRegSummary["ChargeAmount"] = Convert.ToDecimal(drRegSummary["ChargeAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]);
						drRegSummary["PaymentAmount"] = Convert.ToDecimal(drRegSummary["PaymentAmount"]) +
							Convert.ToDecimal(dr["PaymentAmount"]);
						drRegSummary["AdjustmentAmount"] = Convert.ToDecimal(drRegSummary["AdjustmentAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegSummary["AllowanceAmount"] = Convert.ToDecimal(drRegSummary["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMITotal"]);
						drRegSummary["ReimburseAmount"] = Convert.ToDecimal(drRegSummary["ReimburseAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegSummary["Balance"] = Convert.ToDecimal(drRegSummary["Balance"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) -
							Convert.ToDecimal(dr["PaymentAmount"]) - Convert.ToDecimal(dr["BDWOAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegSummary["NAMIAmount"] = Convert.ToDecimal(drRegSummary["NAMIAmount"]) +
							Convert.ToDecimal(dr["NAMITotal"]);
						drRegSummary["BDWOAmount"] = Convert.ToDecimal(drRegSummary["BDWOAmount"]) +
							Convert.ToDecimal(dr["BDWOAmount"]);
					}
					else
					{
						dsData.Tables["RegisterSummary"].Rows.Add(drRegSummary);
						drRegSummary = dsData.Tables["RegisterSummary"].NewRow();
						strInvoiceNum = dr["InvoiceNum"].ToString();
						strEpisodeNumber = dr["EpisodeNumber"].ToString();
						drRegSummary["EpisodeNumber"] = dr["EpisodeNumber"].ToString();
						// BillDate and Payor are taken from the row that opens the group and are
						// not compared. Rows of one invoice with different payors still merge into
						// one summary row.
						drRegSummary["BillDate"] = dr["BillDate"];
						drRegSummary["InvoiceNum"] = dr["InvoiceNum"].ToString();
						drRegSummary["InvoiceID"] = (int) dr["InvoiceID"];
						drRegSummary["Payor"] = dr["PayorName"].ToString();
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drRegSummary["ChargeDays"] = (int) dr["Quantity"];
							drRegSummary["AdjustedDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegSummary["PaidDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegSummary["PaidDays"] = 0;
							}
							drRegSummary["CoInsDays"] = 0;
							drRegSummary["Quantity"] = 0;
							drRegSummary["AdjustedCoInsDays"] = 0;
							drRegSummary["AdjustedQuantity"] = 0;
							drRegSummary["PaidCoInsDays"] = 0;
							drRegSummary["PaidQuantity"] = 0;
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drRegSummary["CoInsDays"] = (int) dr["Quantity"];
							drRegSummary["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegSummary["PaidCoInsDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegSummary["PaidCoInsDays"] = 0;
							}
							drRegSummary["ChargeDays"] = 0;
							drRegSummary["Quantity"] = 0;
							drRegSummary["AdjustedDays"] = 0;
							drRegSummary["AdjustedQuantity"] = 0;
							drRegSummary["PaidDays"] = 0;
							drRegSummary["PaidQuantity"] = 0;
						}
						else
						{
							drRegSummary["Quantity"] = (int) dr["Quantity"];
							drRegSummary["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drRegSummary["PaidQuantity"] = (int) dr["Quantity"]; 
							}
							else
							{
								drRegSummary["PaidQuantity"] = 0;
							}
							drRegSummary["ChargeDays"] = 0;
							drRegSummary["CoInsDays"] = 0;
							drRegSummary["AdjustedDays"] = 0;
							drRegSummary["AdjustedCoInsDays"] = 0;
							drRegSummary["PaidDays"] = 0;
							drRegSummary["PaidCoInsDays"] = 0;
						}
						drRegSummary["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
						drRegSummary["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
							Convert.ToDecimal(dr["NAMITotal"]);
						drRegSummary["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegSummary["NAMIAmount"] = Convert.ToDecimal(dr["NAMITotal"]);
						drRegSummary["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
						drRegSummary["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
						drRegSummary["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
						drRegSummary["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
							- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
					}
				}
				else // Set for first record
				{
					bdrRegSummary = true;
					strInvoiceNum = dr["InvoiceNum"].ToString();
					strEpisodeNumber = dr["EpisodeNumber"].ToString();
					drRegSummary["EpisodeNumber"] = dr["EpisodeNumber"].ToString();
					drRegSummary["BillDate"] = dr["BillDate"];
					drRegSummary["InvoiceNum"] = dr["InvoiceNum"].ToString();
					drRegSummary["InvoiceID"] = (int) dr["InvoiceID"];
					drRegSummary["Payor"] = dr["PayorName"].ToString();
					if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
					{
						drRegSummary["ChargeDays"] = (int) dr["Quantity"];
						drRegSummary["AdjustedDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegSummary["PaidDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegSummary["PaidDays"] = 0;
						}
						drRegSummary["CoInsDays"] = 0;
						drRegSummary["Quantity"] = 0;
						drRegSummary["AdjustedCoInsDays"] = 0;
						drRegSummary["AdjustedQuantity"] = 0;
						drRegSummary["PaidCoInsDays"] = 0;
						drRegSummary["PaidQuantity"] = 0;
					}
					else if ((int)dr["ServiceID"] == 15)
					{
						drRegSummary["CoInsDays"] = (int) dr["Quantity"];
						drRegSummary["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegSummary["PaidCoInsDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegSummary["PaidCoInsDays"] = 0;
						}
						drRegSummary["ChargeDays"] = 0;
						drRegSummary["Quantity"] = 0;
						drRegSummary["AdjustedDays"] = 0;
						drRegSummary["AdjustedQuantity"] = 0;
						drRegSummary["PaidDays"] = 0;
						drRegSummary["PaidQuantity"] = 0;
					}
					else
					{
						drRegSummary["Quantity"] = (int) dr["Quantity"];
						drRegSummary["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drRegSummary["PaidQuantity"] = (int) dr["Quantity"]; 
						}
						else
						{
							drRegSummary["PaidQuantity"] = 0;
						}
						drRegSummary["ChargeDays"] = 0;
						drRegSummary["CoInsDays"] = 0;
						drRegSummary["AdjustedDays"] = 0;
						drRegSummary["AdjustedCoInsDays"] = 0;
						drRegSummary["PaidDays"] = 0;
						drRegSummary["PaidCoInsDays"] = 0;
					}
					drRegSummary["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
					drRegSummary["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
						Convert.ToDecimal(dr["NAMITotal"]);
					drRegSummary["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
					drRegSummary["NAMIAmount"] = Convert.ToDecimal(dr["NAMITotal"]);
					drRegSummary["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
					drRegSummary["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
					drRegSummary["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
					drRegSummary["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
						- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
				}
			}
			// Flushes the last summary group, which the loop never stores because no key change
			// follows it.
			if (bdrRegSummary)
			{
				dsData.Tables["RegisterSummary"].Rows.Add(drRegSummary);
				bdrRegSummary = false;
			}

			// Build History Summary DataTable			
			DataView dvHSummary = new DataView(dsData.Tables["ARDetail"],"","EpisodeNumber, InvoiceNum, ServiceID, ServiceDate", 
				DataViewRowState.CurrentRows);
			// Sorting by ServiceID before ServiceDate puts each service's dates in order within an
			// invoice, which the one-day merge test depends on.
			strInvoiceNum = "";
			dtServiceDate = System.DateTime.MinValue;
			// Reset so the first comparison never uses a value left over. The first-record branch
			// also sets it from the opening row.
			intServiceID = 0;			
			bool bdrHistSummary = false;
			strEpisodeNumber = "";
			DataRow drHistSummary = dsData.Tables["HistorySummary"].NewRow();
			foreach(DataRowView dr in dvHSummary)
			{
				// A second row on the same date as the last merged one also merges. The test only
				// requires the new date to be no more than one day after that date, and the
				// ascending sort means it is never earlier.
				if (bdrHistSummary)
				{
					// Rows merge into the current History Summary row while episode, invoice and
					// ServiceID match and the next service date is no more than one day after the
					// last one merged. For example, dates of the 1st, 2nd and 3rd give one row
					// with BeginDate the 1st and EndDate the 3rd. A gap to the 5th starts a new
					// row.
					if (dr["EpisodeNumber"].ToString() == strEpisodeNumber && dr["InvoiceNum"].ToString() == strInvoiceNum && 
						(int) dr["ServiceID"] == intServiceID && DateTime.Compare(dtServiceDate.AddDays(1.0),(System.DateTime) dr["ServiceDate"]) >= 0) 
					{
						// The last merged date moves forward, so the one-day window is measured
						// from the end of the run rather than its start.
						dtServiceDate = (System.DateTime) dr["ServiceDate"];
						// EndDate follows the latest merged date, while BeginDate keeps the first
						// row's date.
						drHistSummary["EndDate"] = (System.DateTime) dr["ServiceDate"];
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drHistSummary["ChargeDays"] = (int)drHistSummary["ChargeDays"] + (int)dr["Quantity"];
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drHistSummary["CoInsDays"] = (int)drHistSummary["CoInsDays"] + (int)dr["Quantity"];
						}
						else
						{
							drHistSummary["Quantity"] = (int)drHistSummary["Quantity"] + (int)dr["Quantity"];
						}
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							if ((int)dr["PaymentCount"] > 0)
							{
								drHistSummary["PaidDays"] = (int)drHistSummary["PaidDays"] + (int)dr["Quantity"];
							}
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drHistSummary["PaidCoInsDays"] = (int)drHistSummary["PaidCoInsDays"] + (int)dr["Quantity"];
								}						
							}
							else
							{
								if ((int)dr["PaymentCount"] > 0)
								{
									drHistSummary["PaidQuantity"] = (int)drHistSummary["PaidQuantity"] + (int)dr["Quantity"];
								}
							}
						}
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drHistSummary["AdjustedDays"] = (int)drHistSummary["AdjustedDays"] + (int)dr["AdjustedQuantity"];
						}
						else
						{
							if ((int)dr["ServiceID"] == 15)
							{
								drHistSummary["AdjustedCoInsDays"] = (int)drHistSummary["AdjustedCoInsDays"] + (int)dr["AdjustedQuantity"];
							}
							else
							{
								drHistSummary["AdjustedQuantity"] = (int)drHistSummary["AdjustedQuantity"] + (int)dr["AdjustedQuantity"];
							}
						}

						drHistSummary["ChargeAmount"] = Convert.ToDecimal(drHistSummary["ChargeAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]);
						drHistSummary["PaymentAmount"] = Convert.ToDecimal(drHistSummary["PaymentAmount"]) +
							Convert.ToDecimal(dr["PaymentAmount"]);
						drHistSummary["AdjustmentAmount"] = Convert.ToDecimal(drHistSummary["AdjustmentAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						drHistSummary["AllowanceAmount"] = Convert.ToDecimal(drHistSummary["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMITotal"]);
						drHistSummary["ReimburseAmount"] = Convert.ToDecimal(drHistSummary["ReimburseAmount"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						drHistSummary["Balance"] = Convert.ToDecimal(drHistSummary["Balance"]) +
							Convert.ToDecimal(dr["ChargeAmount"]) - Convert.ToDecimal(dr["AllowanceAmount"]) -
							Convert.ToDecimal(dr["PaymentAmount"]) - Convert.ToDecimal(dr["BDWOAmount"]) +
							Convert.ToDecimal(dr["AdjustmentAmount"]);
						// History tables keep the income figure under NAMITotal, where the
						// Register tables use NAMIAmount. The grid columns and BuildDataSet must
						// use matching names for each table.
						drHistSummary["NAMITotal"] = Convert.ToDecimal(drHistSummary["NAMITotal"]) +
							Convert.ToDecimal(dr["NAMITotal"]);
						drHistSummary["BDWOAmount"] = Convert.ToDecimal(drHistSummary["BDWOAmount"]) +
							Convert.ToDecimal(dr["BDWOAmount"]);
					}
					else
					{
						// A change of episode, invoice or ServiceID, or a gap of more than one
						// day, stores the row and starts a new one.
						dsData.Tables["HistorySummary"].Rows.Add(drHistSummary);
						drHistSummary = dsData.Tables["HistorySummary"].NewRow();
						strInvoiceNum = dr["InvoiceNum"].ToString();
						dtServiceDate = (System.DateTime) dr["ServiceDate"];
						// intServiceID must be reset on every new group, because it is part of the
						// merge test above.
						intServiceID = (int) dr["ServiceID"];
						strEpisodeNumber = dr["EpisodeNumber"].ToString();
						drHistSummary["EpisodeNumber"] = dr["EpisodeNumber"].ToString();							
						drHistSummary["BillDate"] = dr["BillDate"];
						drHistSummary["InvoiceNum"] = dr["InvoiceNum"].ToString();
						drHistSummary["InvoiceID"] = (int) dr["InvoiceID"];
						// A new run begins and ends on its own date until later rows extend
						// EndDate.
						drHistSummary["BeginDate"] = dr["ServiceDate"];
						drHistSummary["EndDate"] = dr["ServiceDate"];
						// Location, Payor, ServiceName and ServiceGroup are taken from the run's
						// first row and are not part of the merge test.
						drHistSummary["Location"] = dr["Location"].ToString();
						drHistSummary["Payor"] = dr["PayorName"].ToString();
						drHistSummary["ServiceName"] = dr["ServiceName"].ToString();
						drHistSummary["ServiceGroup"] = dr["ServiceGroup"].ToString();
						if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
						{
							drHistSummary["ChargeDays"] = (int) dr["Quantity"];
							drHistSummary["AdjustedDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drHistSummary["PaidDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drHistSummary["PaidDays"] = 0;
							}
							drHistSummary["CoInsDays"] = 0;
							drHistSummary["Quantity"] = 0;
							drHistSummary["AdjustedCoInsDays"] = 0;
							drHistSummary["AdjustedQuantity"] = 0;
							drHistSummary["PaidCoInsDays"] = 0;
							drHistSummary["PaidQuantity"] = 0;
						}
						else if ((int)dr["ServiceID"] == 15)
						{
							drHistSummary["CoInsDays"] = (int) dr["Quantity"];
							drHistSummary["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drHistSummary["PaidCoInsDays"] = (int) dr["Quantity"]; 
							}
							else
							{
								drHistSummary["PaidCoInsDays"] = 0;
							}
							drHistSummary["ChargeDays"] = 0;
							drHistSummary["Quantity"] = 0;
							drHistSummary["AdjustedDays"] = 0;
							drHistSummary["AdjustedQuantity"] = 0;
							drHistSummary["PaidDays"] = 0;
							drHistSummary["PaidQuantity"] = 0;
						}
						else
						{
							drHistSummary["Quantity"] = (int) dr["Quantity"];
							drHistSummary["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
							if ((int) dr["PaymentCount"] > 0)
							{
								drHistSummary["PaidQuantity"] = (int) dr["Quantity"]; 
							}
							else
							{
								drHistSummary["PaidQuantity"] = 0;
							}
							drHistSummary["ChargeDays"] = 0;
							drHistSummary["CoInsDays"] = 0;
							drHistSummary["AdjustedDays"] = 0;
							drHistSummary["AdjustedCoInsDays"] = 0;
							drHistSummary["PaidDays"] = 0;
							drHistSummary["PaidCoInsDays"] = 0;
						}
						drHistSummary["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
						drHistSummary["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
							Convert.ToDecimal(dr["NAMITotal"]);
						drHistSummary["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
						drHistSummary["NAMITotal"] = Convert.ToDecimal(dr["NAMITotal"]);
						drHistSummary["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
						drHistSummary["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
						drHistSummary["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
						drHistSummary["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
							Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
							- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
					}
				}
				else // Set for first record
				{
					bdrHistSummary = true;
					strInvoiceNum = dr["InvoiceNum"].ToString();
					dtServiceDate = (System.DateTime) dr["ServiceDate"];
					intServiceID = (int) dr["ServiceID"];
					strEpisodeNumber = dr["EpisodeNumber"].ToString();
					drHistSummary["EpisodeNumber"] = dr["EpisodeNumber"].ToString();							
					drHistSummary["BillDate"] = dr["BillDate"];
					drHistSummary["InvoiceNum"] = dr["InvoiceNum"].ToString();
					drHistSummary["InvoiceID"] = (int) dr["InvoiceID"];
					drHistSummary["BeginDate"] = dr["ServiceDate"];
					drHistSummary["EndDate"] = dr["ServiceDate"];
					drHistSummary["Location"] = dr["Location"].ToString();
					drHistSummary["Payor"] = dr["PayorName"].ToString();
					drHistSummary["ServiceName"] = dr["ServiceName"].ToString();
					drHistSummary["ServiceGroup"] = dr["ServiceGroup"].ToString();
					if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
					{
						drHistSummary["ChargeDays"] = (int) dr["Quantity"];
						drHistSummary["AdjustedDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drHistSummary["PaidDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drHistSummary["PaidDays"] = 0;
						}
						drHistSummary["CoInsDays"] = 0;
						drHistSummary["Quantity"] = 0;
						drHistSummary["AdjustedCoInsDays"] = 0;
						drHistSummary["AdjustedQuantity"] = 0;
						drHistSummary["PaidCoInsDays"] = 0;
						drHistSummary["PaidQuantity"] = 0;
					}
					else if ((int)dr["ServiceID"] == 15)
					{
						drHistSummary["CoInsDays"] = (int) dr["Quantity"];
						drHistSummary["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drHistSummary["PaidCoInsDays"] = (int) dr["Quantity"]; 
						}
						else
						{
							drHistSummary["PaidCoInsDays"] = 0;
						}
						drHistSummary["ChargeDays"] = 0;
						drHistSummary["Quantity"] = 0;
						drHistSummary["AdjustedDays"] = 0;
						drHistSummary["AdjustedQuantity"] = 0;
						drHistSummary["PaidDays"] = 0;
						drHistSummary["PaidQuantity"] = 0;
					}
					else
					{
						drHistSummary["Quantity"] = (int) dr["Quantity"];
						drHistSummary["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
						if ((int) dr["PaymentCount"] > 0)
						{
							drHistSummary["PaidQuantity"] = (int) dr["Quantity"]; 
						}
						else
						{
							drHistSummary["PaidQuantity"] = 0;
						}
						drHistSummary["ChargeDays"] = 0;
						drHistSummary["CoInsDays"] = 0;
						drHistSummary["AdjustedDays"] = 0;
						drHistSummary["AdjustedCoInsDays"] = 0;
						drHistSummary["PaidDays"] = 0;
						drHistSummary["PaidCoInsDays"] = 0;
					}
					drHistSummary["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
					drHistSummary["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
						Convert.ToDecimal(dr["NAMITotal"]);
					drHistSummary["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
					drHistSummary["NAMITotal"] = Convert.ToDecimal(dr["NAMITotal"]);
					drHistSummary["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
					drHistSummary["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
					drHistSummary["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
					drHistSummary["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
						Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
						- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
				}
			}
			// Flushes the last run of dates after the loop.
			if (bdrHistSummary)
			{
				dsData.Tables["HistorySummary"].Rows.Add(drHistSummary);
				bdrHistSummary = false;
			}
			
			// History Detail is not grouped. There is one output row per ARDetail row, with
			// BeginDate and EndDate both set to the single service date. This is the only table
			// that carries ARID, ServiceID and xServiceID, which the context menu and
			// PaymentDetailHandler read.
			DataView dvHDetail = new DataView(dsData.Tables["ARDetail"],"","EpisodeNumber,InvoiceNum", 
				DataViewRowState.CurrentRows);
			// There is one output row for each source row, so HistoryDetail has as many rows as
			// ARDetail. SetDataView re-sorts them by episode, invoice and BeginDate.
			foreach(DataRowView dr in dvHDetail)
			{
				// The drHistSummary variable is reused for each new HistoryDetail row. It no
				// longer refers to the summary row, which has already been stored.
				drHistSummary = dsData.Tables["HistoryDetail"].NewRow();
				drHistSummary["EpisodeNumber"] = dr["EpisodeNumber"].ToString();							
				drHistSummary["BillDate"] = dr["BillDate"];
				drHistSummary["InvoiceNum"] = dr["InvoiceNum"].ToString();
				drHistSummary["InvoiceID"] = (int) dr["InvoiceID"];
				drHistSummary["BeginDate"] = dr["ServiceDate"];
				drHistSummary["EndDate"] = dr["ServiceDate"];
				drHistSummary["Location"] = dr["Location"].ToString();
				drHistSummary["Payor"] = dr["PayorName"].ToString();
				drHistSummary["ServiceName"] = dr["ServiceName"].ToString();
				drHistSummary["ServiceGroup"] = dr["ServiceGroup"].ToString();
				// ServiceID and xServiceID are copied unchanged, so PaymentDetailHandler's bucket
				// rule sees the same values the builder used.
				drHistSummary["ServiceID"] = dr["ServiceID"];
				drHistSummary["xServiceID"] = dr["xServiceID"];
				if ((int)dr["xServiceID"] == 2 || (int)dr["xServiceID"] == 3 || (int)dr["xServiceID"] == 6)
				{
					drHistSummary["ChargeDays"] = (int) dr["Quantity"];
					drHistSummary["AdjustedDays"] = (int) dr["AdjustedQuantity"];
					if ((int) dr["PaymentCount"] > 0)
					{
						drHistSummary["PaidDays"] = (int) dr["Quantity"]; 
					}
					else
					{
						drHistSummary["PaidDays"] = 0;
					}
					drHistSummary["CoInsDays"] = 0;
					drHistSummary["Quantity"] = 0;
					drHistSummary["AdjustedCoInsDays"] = 0;
					drHistSummary["AdjustedQuantity"] = 0;
					drHistSummary["PaidCoInsDays"] = 0;
					drHistSummary["PaidQuantity"] = 0;
				}	
				else if ((int)dr["ServiceID"] == 15)
				{
					drHistSummary["CoInsDays"] = (int) dr["Quantity"];
					drHistSummary["AdjustedCoInsDays"] = (int) dr["AdjustedQuantity"];
					if ((int) dr["PaymentCount"] > 0)
					{
						drHistSummary["PaidCoInsDays"] = (int) dr["Quantity"]; 
					}
					else
					{
						drHistSummary["PaidCoInsDays"] = 0;
					}
					drHistSummary["ChargeDays"] = 0;
					drHistSummary["Quantity"] = 0;
					drHistSummary["AdjustedDays"] = 0;
					drHistSummary["AdjustedQuantity"] = 0;
					drHistSummary["PaidDays"] = 0;
					drHistSummary["PaidQuantity"] = 0;
				}	
				else
				{
					drHistSummary["Quantity"] = (int) dr["Quantity"];
					drHistSummary["AdjustedQuantity"] = (int) dr["AdjustedQuantity"];
					if ((int) dr["PaymentCount"] > 0)
					{
						drHistSummary["PaidQuantity"] = (int) dr["Quantity"]; 
					}
					else
					{
						drHistSummary["PaidQuantity"] = 0;
					}
					drHistSummary["ChargeDays"] = 0;
					drHistSummary["CoInsDays"] = 0;
					drHistSummary["AdjustedDays"] = 0;
					drHistSummary["AdjustedCoInsDays"] = 0;
					drHistSummary["PaidDays"] = 0;
					drHistSummary["PaidCoInsDays"] = 0;
				}
				drHistSummary["ChargeAmount"] = Convert.ToDecimal(dr["ChargeAmount"]);
				drHistSummary["AllowanceAmount"] = Convert.ToDecimal(dr["AllowanceAmount"]) - 
					Convert.ToDecimal(dr["NAMITotal"]);
				drHistSummary["ReimburseAmount"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
					Convert.ToDecimal(dr["AllowanceAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
				drHistSummary["NAMITotal"] = Convert.ToDecimal(dr["NAMITotal"]);
				drHistSummary["PaymentAmount"] = Convert.ToDecimal(dr["PaymentAmount"]);
				drHistSummary["AdjustmentAmount"] = Convert.ToDecimal(dr["AdjustmentAmount"]);
				drHistSummary["BDWOAmount"] = Convert.ToDecimal(dr["BDWOAmount"]);
				drHistSummary["Balance"] = Convert.ToDecimal(dr["ChargeAmount"]) - 
					Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["PaymentAmount"]) 
					- Convert.ToDecimal(dr["BDWOAmount"]) + Convert.ToDecimal(dr["AdjustmentAmount"]);
				// ARID is copied only here. The detail, payment, GL and claim windows open from
				// this table alone.
				drHistSummary["ARSource"] = dr["ARSource"].ToString();
				drHistSummary["ARID"] = dr["ARID"];
				dsData.Tables["HistoryDetail"].Rows.Add(drHistSummary);
			}

			// The Invoice table is rebuilt for each fetch with "All" (InvoiceID 0) at index 0.
			// cmbInvoice, SetDataView and the Previous/Next buttons all treat index 0 as "no
			// invoice filter".
			DataTable dtInvoice = new DataTable("Invoice");
			dtInvoice.Columns.Add("InvoiceID",typeof(System.Int32));
			dtInvoice.Columns.Add("InvoiceNum",typeof(System.String));
			dsData.Tables.Add(dtInvoice);

			DataRow drInvoice = dsData.Tables["Invoice"].NewRow();
			drInvoice["InvoiceNum"] = "All";
			drInvoice["InvoiceID"] = 0;
			dsData.Tables["Invoice"].Rows.Add(drInvoice);

			// Sorting by InvoiceNum lets one comparison with the previous value remove duplicates.
			// The list contains each invoice number once, in text order.
			DataView dvInvoice = new DataView(dsData.Tables["ARDetail"],"","InvoiceNum",DataViewRowState.CurrentRows);
			// Because the sort is text order, invoice numbers 9, 10, 10 and 11 are listed as 10,
			// 11 and 9 after "All".
			strInvoiceNum = "";
			foreach(DataRowView dr in dvInvoice)
			{
				if (dr["InvoiceNum"].ToString() != strInvoiceNum)
				{
					strInvoiceNum = dr["InvoiceNum"].ToString();
					drInvoice = dsData.Tables["Invoice"].NewRow();
					// When several source rows share an InvoiceNum, the entry keeps the InvoiceID
					// of the first such row in the sorted view.
					drInvoice["InvoiceID"] = (int) dr["InvoiceID"];
					drInvoice["InvoiceNum"] = dr["InvoiceNum"].ToString();
					dsData.Tables["Invoice"].Rows.Add(drInvoice);
				}
			}
		}

		/// <summary>
		/// Reapplies the invoice filter, then enables Previous and Next. Index 0 ("All") disables
		/// both. Previous is enabled only above index 1, so stepping back never lands on "All".
		/// </summary>
		private void cmbInvoice_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// The refilter runs before the buttons are set, so the grid already shows the chosen
			// invoice when the arrows change state.
			if (GridSetup)
				SetDataView();	
		
			if (cmbInvoice.SelectedIndex == 0)
			{
				btnNext.Enabled = false;
				btnPrevious.Enabled = false;
				return;
			}
			// For example, with "All" plus three invoices (Count 4), index 1 enables only Next,
			// index 2 enables both, and index 3 enables only Previous.
			if (cmbInvoice.SelectedIndex < cmbInvoice.Items.Count-1)
				btnNext.Enabled = true;
			else
				btnNext.Enabled = false;

			if (cmbInvoice.SelectedIndex > 1)
				btnPrevious.Enabled = true;
			else
				btnPrevious.Enabled = false;
		}

		/// <summary>
		/// Stops at index 1 so the "All" entry is skipped.
		/// </summary>
		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			if (cmbInvoice.SelectedIndex > 1)
				cmbInvoice.SelectedIndex = cmbInvoice.SelectedIndex - 1;	
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Each step sets SelectedIndex, which raises SelectedIndexChanged. That refilters the
			// grid and updates both buttons.
			if (cmbInvoice.SelectedIndex < cmbInvoice.Items.Count-1)
				cmbInvoice.SelectedIndex = cmbInvoice.SelectedIndex + 1;			
		}

		/// <summary>
		/// Opens payment detail for the selected row's ARID and updates the row when a payment
		/// change is reported.
		/// </summary>
		private void menuItem1_Select(object sender, System.EventArgs e)
		{
			// The menu acts on the grid's current row. If no bound row is current, nothing opens.
			if (rgvAR.CurrentRow != null && rgvAR.CurrentRow.DataBoundItem != null)
			{
				DataRowView DR = (DataRowView)rgvAR.CurrentRow.DataBoundItem;
				// ARID is read as an int, which holds only for HistoryDetail rows, and
				// rgvAR_MouseUp limits the menu to that view. ArchiveData makes the window read
				// the same store as the last Go.
				FormCollectionPayment frm = new FormCollectionPayment((int)DR["ARID"],ArchiveData);
				// The handler is attached before ShowDialog, so payment changes made while the
				// dialog is open update the row straight away.
				frm.PaymentDetailEvent += new PaymentDetailEventHandler(this.PaymentDetailHandler);
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog(this.ParentForm);
			}
		}

		private void menuItem2_Select(object sender, System.EventArgs e)
		{
			if (rgvAR.CurrentRow != null && rgvAR.CurrentRow.DataBoundItem != null)
			{
				DataRowView DR = (DataRowView)rgvAR.CurrentRow.DataBoundItem;	
				int ARID = (int) DR["ARID"];
				frmARInquiryDetail frmDetail = new frmARInquiryDetail();
				// The AR detail window is shown only if its Initialize returns true for this ARID
				// and archive setting.
				if (frmDetail.Initialize(ARID,ArchiveData))
				{
					frmDetail.StartPosition = FormStartPosition.CenterParent;
					frmDetail.ShowDialog(this.ParentForm);
				}
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if (rgvAR.CurrentRow != null && rgvAR.CurrentRow.DataBoundItem != null)
			{
				DataRowView DR = (DataRowView)rgvAR.CurrentRow.DataBoundItem;	
				int ARID = (int) DR["ARID"];
				frmGLDetailInquiry frmDetail = new frmGLDetailInquiry();
				// Unlike the payment and AR detail windows, the GL window receives only the ARID,
				// not ArchiveData.
				if (frmDetail.Initialize(ARID))
				{
					frmDetail.StartPosition = FormStartPosition.CenterParent;
					frmDetail.ShowDialog(this.ParentForm);
				}
			}
		}

		/// <summary>
		/// Applies a payment change reported by the payment window to the selected grid row and the
		/// footer balance. It relies on the row coming from HistoryDetail, which has ARID,
		/// xServiceID and ServiceID.
		/// </summary>
		private void PaymentDetailHandler(object sender, PaymentDetailEventArgs e) 
		{
			// The handler updates whichever row is current when the event arrives. The payment
			// window is shown modally, so the user cannot move the grid's current row while it is
			// open.
			if (rgvAR.CurrentRow != null && rgvAR.CurrentRow.DataBoundItem != null)
			{
				// Changes go to the underlying DataRow. The bound grid, and the totals from any
				// later SetDataView, both see them.
				DataRow DR = ((DataRowView)rgvAR.CurrentRow.DataBoundItem).Row;
				// Type -1 clears all three paid counts, whichever bucket the row uses.
				if (e.paymenttype == -1) // Cancel Type
				{
					DR["PaidDays"] = 0;
					DR["PaidQuantity"] = 0;
					DR["PaidCoInsDays"] = 0;
					DR["PaymentAmount"] = (decimal) DR["PaymentAmount"] - e.amount;
				}
				else if (e.paymenttype == 0) // Full Payment
				{
					// A full payment marks the row's own bucket as wholly paid. The bucket is
					// chosen by the same xServiceID/ServiceID split used in BuildDataSet.
					if ((int)DR["xServiceID"] == 2 || (int)DR["xServiceID"] == 3 || (int)DR["xServiceID"] == 6)
					{
						// For example, a row with ChargeDays 10 gets PaidDays 10, whatever
						// PaidDays held before.
						DR["PaidDays"] = DR["ChargeDays"];
					}
					else
					{
						if ((int)DR["ServiceID"] == 15)
						{
							DR["PaidCoInsDays"] = DR["CoInsDays"];
						}
						else
						{
							DR["PaidQuantity"] = DR["Quantity"];
						}
					}
					DR["PaymentAmount"] = (decimal) DR["PaymentAmount"] - e.amount;
				}
				else if (e.paymenttype == 1 || e.paymenttype == 5) // Partial Payment
				{
					// Types 1 and 5 change only the amount. The paid unit counts stay as they
					// were.
					DR["PaymentAmount"] = (decimal) DR["PaymentAmount"] - e.amount;
				}
				else // Adjustment/Writeoff
				{
					// Every other type moves BDWOAmount instead of PaymentAmount. The Balance
					// change below is the same either way.
					DR["BDWOAmount"] = (decimal) DR["BDWOAmount"] - e.amount;
				}
				// e.amount is subtracted from the payment or BD/WO amount and added to Balance by
				// the same value. For example, with amount 25.00, PaymentAmount 50.00 becomes
				// 25.00 and Balance 35.00 becomes 60.00.
				DR["Balance"] = (decimal) DR["Balance"] + e.amount;
				// The footer is updated by parsing its own currency text back, with "$" and ","
				// stripped, rather than by summing again. The charge and reimbursement totals are
				// not changed.
				lblBalance.Text = (Decimal.Parse(lblBalance.Text.Replace("$","").Replace(",",""), System.Globalization.NumberStyles.Currency) + e.amount).ToString("C");
			}
		}

		/// <summary>
		/// Sets the row height to the font height plus 5 pixels, so rows follow the font size.
		/// </summary>
		private void rgvAR_ViewRowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
		{ 
			// Runs for each visible row as it is formatted, so the height follows the row
			// element's current font.
			e.RowElement.RowInfo.Height = e.RowElement.Font.Height + 5;
		}

		/// <summary>
		/// The grid reuses row elements as it scrolls, so the local fill settings are reset on rows
		/// that should not be shaded. Otherwise the gray would carry over to other rows. In
		/// all-episodes mode, only rows from episodes other than the current one are shaded.
		/// </summary>
		private void rgvAR_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
		{
		    // The cell value is converted to text and compared with the context's EpisodeNumber
		    // string, the same comparison ResetDataGrid uses to set the position.
		    if (this.chkMultiEpisode.Checked && (e.RowElement.Data.Cells["EpisodeNumber"].Value).ToString() != cContext.EpisodeNumber)
		    {
		        e.RowElement.DrawFill = true;
		        e.RowElement.NumberOfColors = 1;
		        e.RowElement.BackColor = Color.LightGray;
		    }
		    else
		    {
		        e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
		        e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
		        e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
		    }
		}

		/// <summary>
		/// The context menu appears only for a right click in the History Detail view with at least
		/// one row. The other views' tables have no ARID column for the menu actions to read.
		/// </summary>
		private void rgvAR_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && dvGridData.Count > 0 && 
				!(rdoSummary.Checked || cmbView.SelectedIndex == 0))
			{
				// The point is taken relative to the grid, because the grid is passed as the
				// control the menu is shown on.
				contextMenu1.Show(rgvAR, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Prints the grid together with the current filtered view and a header built from the
		/// resident context. With no rows, a message is shown instead.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Count reflects the current filter, so a filter that hides every row also blocks
			// printing.
			if (dvGridData.Count > 0)
			{
				Velreto.Client.PrintDoc.PrintDataGrid frmPrint = new Velreto.Client.PrintDoc.PrintDataGrid();
				// The grid and the same filtered view are passed, so the printout follows the
				// on-screen view and order. The title is "AR History" in every view.
				frmPrint.Initialize(rgvAR, dvGridData, "AR History", "Episode #: " + cContext.EpisodeNumber.ToString() + "   Resident Name: " + cContext.LastName.ToString() + ", " + cContext.FirstName.ToString() + " " + cContext.MiddleName.ToString(), string.Empty, "AR Inquiry");
				// Shown modeless with Show, so the panel stays usable while the print window is
				// open.
				frmPrint.Show();				
			}
			else
			{
				MessageBox.Show("There are no rows in the grid.");
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at one fixed topic, which is the same for every view.
			Help.ShowHelp(this,"help/6NHelp.chm",HelpNavigator.Topic,"About_History_Display.htm");		
		}

		/// <summary>
		/// Fetches claim data for the selected row's ARID and opens the claim window only if at
		/// least one claim row returns. The result is stored in dsData.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// Uses the same guard as the other menu items, so nothing happens without a bound
			// current row.
			if (rgvAR.CurrentRow != null && rgvAR.CurrentRow.DataBoundItem != null)
			{
				Cursor.Current = Cursors.WaitCursor;
				DataRowView DR = (DataRowView) rgvAR.CurrentRow.DataBoundItem;	
				int ARID = (int) DR["ARID"];

				Velreto.Server.Billing proxy = new Velreto.Server.Billing();
				// The security context is read from the cache again rather than taken from
				// sContext. Its OrgUnitID and a newly generated key are passed along with the ARID
				// and the archive flag.
				dsData = proxy.GetARInquiryDetail_Claims(ARID, ArchiveData, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
				Cursor.Current = Cursors.Default;

				// The reply must contain a table named Claims. Its row count alone decides whether
				// the claim window opens or the message is shown.
				if (dsData.Tables["Claims"].Rows.Count > 0)
				{
					frmARClaimDetail frmClaims = new frmARClaimDetail();
					// The whole claim dataset is passed to the window's Initialize before the
					// window is shown.
					frmClaims.Initialize(dsData);
					frmClaims.StartPosition = FormStartPosition.CenterParent;
					frmClaims.ShowDialog(this.ParentForm);
				}
				else 
				{
					MessageBox.Show("The detail you are trying to view is on a claim that either predates or does not support claim form tracking.","",MessageBoxButtons.OK);
				}
			}
		}
	}
}
