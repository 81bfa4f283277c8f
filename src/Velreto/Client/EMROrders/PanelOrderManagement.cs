/*
 * Shows an episode's orders, switching between a list of all active orders and a detail panel that
 * is created the first time it is needed. Initialize must run first: it caches the security
 * context and chart data, applies access checks and Add-menu gating, wires the list panel's events
 * and does the first fetch. Every fetch goes through RefreshData(int, int, int, int), which
 * replaces the shared dsOrder and, while a detail view is active, rebuilds dtNew. ChangePanel
 * refetches, then re-initializes the list or shows the detail panel and initializes it with a type
 * code through RefreshData(int) and RefreshPanel. The Add menu opens modal order dialogs, and when
 * one returns OK the list is refetched.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Velreto.Client.EMR;
using Velreto.Client.EMRSecurity;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Hosts the all-active order list and a lazily created detail panel, switching between them by
	/// panel name. The Add menu items are gated by EMR security options.
	/// </summary>
	public class PanelOrderManagement : Velreto.Client.Common.CustomUserControl
	{
		#region Variables
		/// <summary>
		/// Latest orders DataSet. Each four-argument RefreshData call replaces it, and it is then
		/// handed to the list panel.
		/// </summary>
		private DataSet dsOrder;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stays null until ChangePanel receives a name other than "pnlAll". After that the same
		/// instance is reused.
		/// </summary>
		private  PanelOrderDetail pnlOrderDetail;
		private  EMRChartData objChartData;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;

		/// <summary>
		/// Next-administration schedule table built by ScheduleHelper. It is rebuilt only while
		/// LoadDetails is true.
		/// </summary>
		private DataTable dtNew;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox checkBox12;
		private PanelOrderAllActive pnlOrderAllActive;
		/// <summary>
		/// Guards the OrdersTab access check so it runs once per instance.
		/// </summary>
		private bool logged;
		/// <summary>
		/// Null until Initialize reads it from the cache. RefreshData dereferences it for the key
		/// and the clinician ID, so fetching before Initialize would fail.
		/// </summary>
		private SecurityContext sContext;
		/// <summary>
		/// ChangePanel calls RefreshData(1, 0, 0, 0) before it updates this flag. The schedule
		/// rebuild in that fetch therefore follows the view that was showing before the switch.
		/// </summary>
		private bool LoadDetails;
		private ContextMenuStrip mnuAdd;
		private System.Windows.Forms.ToolStripMenuItem addMedicationMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNursingMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addTherapyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addGeneralMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addOrderSetMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addLabMenuItem;
		private Velreto.Client.Common.VelretoButton velretoButton1;
		private System.Windows.Forms.CheckBox checkBox13;
		private System.Windows.Forms.CheckBox checkBox14;
		private System.Windows.Forms.CheckBox checkBox15;
		private System.Windows.Forms.CheckBox checkBox16;
		#endregion

		/// <summary>
		/// Builds only the designer controls. No data is loaded until Initialize is called.
		/// </summary>
		public PanelOrderManagement()
		{
			InitializeComponent();
		}

		#region Initialization

		public void Initialize(EMRChartData objChartData)
		{
            // The cached object is cast directly. ApplySecurity and RefreshData both rely on it
            // being a SecurityContext.
            sContext = ((SecurityContext)(Cache.GetCacheObject("SecurityContext")));
			this.objChartData = objChartData;
			// ApplySecurity reads sContext and objChartData, so both must be assigned before this
			// call.
			ApplySecurity();
			// Handlers are removed before being added so that calling Initialize again does not
			// stack duplicates. Otherwise one RefreshAllActive or ChangePanel event would run the
			// refresh once per earlier call.
			this.pnlOrderAllActive.RefreshAllActive -= new System.EventHandler(this.pnlOrderAllActive_RefreshAllActive);
			this.pnlOrderAllActive.ChangePanel -= new Velreto.Client.Common.StringValueEventHandler(this.pnlOrderAllActive_ChangePanel);
			this.pnlOrderAllActive.RefreshAllActive +=new EventHandler(pnlOrderAllActive_RefreshAllActive);
			this.pnlOrderAllActive.ChangePanel +=new Velreto.Client.Common.StringValueEventHandler(pnlOrderAllActive_ChangePanel);
			// The first fetch happens here, after the handlers are wired. The list panel is
			// therefore populated and subscribed by the time Initialize returns.
			RefreshAllActive();
		}

        /// <summary>
        /// Attached in ChangePanel when the detail panel is created. It lets that panel request a
        /// switch, for example back to "pnlAll".
        /// </summary>
        private void pnlOrderDetail_ChangePanel(object sender, Velreto.Client.Common.StringValueEventArgs e)
        {
            this.ChangePanel(e.Value);
        }
		private void pnlOrderAllActive_RefreshAllActive(object sender, System.EventArgs e)
		{
			this.RefreshAllActive();
		}
		private void pnlOrderAllActive_ChangePanel(object sender, Velreto.Client.Common.StringValueEventArgs e)
		{
			this.ChangePanel(e.Value);
		}

		#endregion
		/// <summary>
		/// Forwards only to the list panel. The detail panel is not told.
		/// </summary>
		public void SetSignature()
		{
			this.pnlOrderAllActive.SetSignature();
        }
        #region Signature and Security

        #region Apply Security
        private void ApplySecurity()
		{
            // The OrdersTab access check runs only on the first Initialize of this instance. Later
            // calls skip it and only re-evaluate the menu options.
            if (!logged)
            {
                // Uses the episode from objChartData, whereas RefreshData takes its episode from
                // the cached ClientContext.
                sContext.CheckAccess("OrdersTab","",objChartData.cc.EpisodeID, true);
                logged = true;
            }
            // Read from the cache on every call rather than stored in a field.
            EMRSecurityContext eMRContext = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            // A CheckOption result of 0 disables the matching Add item. This method never
            // re-enables an item.
            if (eMRContext.CheckOption("Orders", "Order Management", "Add General Order") == 0)
            {
                this.addGeneralMenuItem.Enabled = false;
            }
            if (eMRContext.CheckOption("Orders", "Order Management", "Add Medication Order") == 0)
            {
                this.addMedicationMenuItem.Enabled = false;
            }
            if (eMRContext.CheckOption("Orders", "Order Management", "Add Treatment-Therapy Order") == 0)
            {
                this.addTherapyMenuItem.Enabled = false;
            }
            if (eMRContext.CheckOption("Orders", "Order Management", "Add Treatment-Nursing Order") == 0)
            {
                this.addNursingMenuItem.Enabled = false;
            }
            if (eMRContext.CheckOption("Orders", "Order Management", "Add Order Set") == 0)
            {
                this.addOrderSetMenuItem.Enabled = false;
            }
            if (eMRContext.CheckOption("Orders", "Order Management", "Add Lab Order") == 0)
            {
                this.addLabMenuItem.Enabled = false;
            }
		}
		#endregion

		#endregion
		
		#region Refresh Data
        /// <summary>
        /// Fetches approved orders only (1, 0, 0, 0) and hands the new DataSet to the all-active
        /// panel.
        /// </summary>
        private void RefreshAllActive()
        {
            this.RefreshData(1, 0, 0, 0);
            // Must follow the fetch, because RefreshData replaces dsOrder with a new instance and
            // the panel needs that new reference.
            pnlOrderAllActive.Initialize(dsOrder, objChartData);
        }
		/// <summary>
		/// Driven by ChangePanel events from either panel. It refetches, toggles visibility, then
		/// initializes the detail panel with a type code when the name matches one.
		/// </summary>
		private void ChangePanel(string PanelName)
		{
            //refresh data to ensure the correct/updated data is being shown
            this.RefreshData(1, 0, 0, 0);
            // If the fetch returns null, nothing else runs. The currently visible panel stays as
            // it is.
            if (this.dsOrder != null)
            {
                if (PanelName == "pnlAll")
                {
                    this.LoadDetails = false;
                    if (this.pnlOrderDetail != null)
                    {
                        this.pnlOrderDetail.Visible = false;
                    }
                    if (this.pnlOrderAllActive != null)
                    {
                        this.pnlOrderAllActive.Visible = true;
                    }
                    // Re-initialized with the DataSet fetched at the top of this method, so the
                    // list reflects the latest server state.
                    pnlOrderAllActive.Initialize(dsOrder, objChartData);
                }
                else
                {
                    this.LoadDetails = true;
                    // The detail panel is created once and then reused. Its handlers are attached
                    // only here, so repeated switches never subscribe twice.
                    if (this.pnlOrderDetail == null)
                    {
                        // Creation happens before the switch below. That order guarantees
                        // RefreshPanel finds a non-null detail panel.
                        pnlOrderDetail = new PanelOrderDetail();
                        this.pnlOrderDetail.Location = new Point(0, 0);
                        // The initial size is copied from this control, and the anchors keep it
                        // matched on resize.
                        this.pnlOrderDetail.Width = this.Width;
                        this.pnlOrderDetail.Height = this.Height;
                        this.pnlOrderDetail.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top;
                        this.pnlOrderDetail.ChangePanel += new Velreto.Client.Common.StringValueEventHandler(this.pnlOrderDetail_ChangePanel);
                        this.pnlOrderDetail.DataRowRemoved += new EventHandler(pnlOrderDetail_DataRowRemoved);
                        // Added after the list panel, so the detail panel sits on top when it is
                        // visible.
                        this.Controls.Add(this.pnlOrderDetail);
                    }
                    this.pnlOrderAllActive.Visible = false;
                    this.pnlOrderDetail.Visible = true;
                }
                // Panel names map to order type codes: Medication 1, Therapy 2, General 3, Nursing
                // 4, Signature 100. "pnlAll" and unknown names match no case. An unknown name
                // still shows the detail panel but leaves it uninitialized.
                switch (PanelName)
                {
                    case "pnlMedication":
                        // RefreshData(int) does not fetch from the server. It only initializes the
                        // detail panel, for example "pnlNursing" leads to RefreshData(4), then
                        // RefreshPanel("pnlNursing"), then Initialize(4, objChartData).
                        this.RefreshData(1);
                        break;

                    case "pnlTherapy":
                        this.RefreshData(2);
                        break;

                    case "pnlNursing":
                        this.RefreshData(4);
                        break;

                    case "pnlGeneral":
                        this.RefreshData(3);
                        break;

                    case "pnlSignature":
                        this.RefreshData(100);
                        break;
                }
            }
		}

		/// <summary>
		/// Passes an integer type code straight to RefreshData(int), so it accepts the same codes:
		/// 1, 2, 3, 4 and 100.
		/// </summary>
		private void pnlOrderDetail_RefreshData(object sender, Velreto.Client.Common.IntegerValueEventArgs e)
		{
			this.RefreshData(e.Value);
		}
		/// <summary>
		/// Attached when the detail panel is created. It runs each time that panel raises
		/// DataRowRemoved.
		/// </summary>
		private void pnlOrderDetail_DataRowRemoved(object sender, EventArgs e)
		{
			this.EnableSignatureButtons();
		}

		private void EnableSignatureButtons()
		{
			
		}
		/// <summary>
		/// Reaches pnlOrderDetail through RefreshPanel, so the detail panel must already exist.
		/// </summary>
		private void RefreshData(int OrderType)
		{
			// Any code other than 1, 2, 3, 4 or 100 falls through and leaves the detail panel
			// unchanged.
			switch (OrderType)
			{
				case 1:
					this.RefreshPanel("pnlMedication");
					break;
				case 2:
					this.RefreshPanel("pnlTherapy");
					break;
				case 3:
					this.RefreshPanel("pnlGeneral");
					break;
				case 4:
					this.RefreshPanel("pnlNursing");
					break;
				case 100:
					this.RefreshPanel("pnlSignature");
					break;
			}

		}

		/// <summary>
		/// The four integers are passed to the server in this order: approved, discontinued,
		/// expired, signature. Within this class only (1, 0, 0, 0) is used. Nothing is returned;
		/// callers read the results from dsOrder and dtNew.
		/// </summary>
		public void RefreshData(int ShowApproved, int ShowDiscontinued, int ShowExpired, int ShowSignature)
		{
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			if (this.dsOrder != null)
			{
				// The old DataSet is emptied in place before being replaced. Any panel still
				// holding the previous reference sees empty tables until it is initialized with
				// the new one, as RefreshAllActive and ChangePanel do.
				this.dsOrder.Clear();
			}
			// The episode comes from the cached ClientContext, not from objChartData. A new
			// security key is generated on every fetch.
			this.dsOrder = oOrder.EMROrderManagementSelect(((ClientContext)(Cache.GetCacheObject("ClientContext"))).EpisodeID,ShowApproved,ShowDiscontinued,ShowExpired,ShowSignature,
                this.sContext.GenerateKey());

			// The schedule table is rebuilt only while a detail view is showing. It uses the
			// DataSet fetched just above.
			if (this.LoadDetails == true)
			{
				// A new helper is created for every rebuild.
				ScheduleHelper sch = new ScheduleHelper();
				if (dtNew != null)
				{
					// The previous table is emptied in place before being replaced, the same way
					// dsOrder is.
					dtNew.Clear();
				}
				// Built from the DataSet fetched just above, scoped to the clinician in sContext.
				dtNew = sch.NextAdministrationSchedule(this.dsOrder, sContext.ClinicianID);
			}
		}

		/// <summary>
		/// Codes passed to the detail panel must match those in RefreshData(int). For example,
		/// "pnlNursing" uses 4, not 3.
		/// </summary>
		private void RefreshPanel(string PanelToRefresh)
		{
			// Names other than the five listed do nothing. Only "pnlSignature" also calls
			// EnableSignatureButtons after initializing.
			switch (PanelToRefresh)
			{
				case "pnlMedication":
                    pnlOrderDetail.Initialize(1, this.objChartData);
					break;
				case "pnlTherapy":
                    pnlOrderDetail.Initialize(2, this.objChartData);
					break;
				case "pnlNursing":
                    pnlOrderDetail.Initialize(4, this.objChartData);
					break;
				case "pnlGeneral":
                    pnlOrderDetail.Initialize(3, this.objChartData);
					break;
				case "pnlSignature":
                    pnlOrderDetail.Initialize(100, this.objChartData);
					EnableSignatureButtons();
					break;
			}
		}
		#endregion

		#region Menu Commands
		/// <summary>
		/// Each Add handler follows the same pattern: create the dialog, initialize it, show it
		/// modally centred on the parent form, and refetch on OK. Only the medication dialog also
		/// receives objChartData here.
		/// </summary>
		private void addMedicationMenuItem_Click(object sender, System.EventArgs e)
		{
			Velreto.Client.Orders.frmPharmacyOrder frm = new Velreto.Client.Orders.frmPharmacyOrder();
			
			frm.Initialize(true, objChartData);
			frm.StartPosition = FormStartPosition.CenterParent;
			
			// ShowDialog blocks until the dialog closes, so the DialogResult check below sees how
			// it was closed.
			frm.ShowDialog(this.ParentForm);
			// The list is refreshed only when the dialog returns OK. A cancelled dialog leaves the
			// current data untouched.
			if (frm.DialogResult == DialogResult.OK)
			{
				int OrderID = frm.SavedOrderID;
				this.RefreshAllActive();
			}
		}

		private void addNursingMenuItem_Click(object sender, System.EventArgs e)
		{
			// The nursing dialog is initialized with the flag only and no chart data.
			Velreto.Client.Orders.frmNursingOrder frm = new Velreto.Client.Orders.frmNursingOrder();
		
			frm.Initialize(true);
			frm.StartPosition = FormStartPosition.CenterParent;
			
			frm.ShowDialog(this.ParentForm);
			if (frm.DialogResult == DialogResult.OK)
			{
				int OrderID = frm.SavedOrderID;
				this.RefreshAllActive();
			}
		}

		private void addTherapyMenuItem_Click(object sender, System.EventArgs e)
		{
			// The therapy dialog is initialized with the flag only, like the nursing one.
			Velreto.Client.Orders.frmTreatmentOrder frm = new Velreto.Client.Orders.frmTreatmentOrder();
			
			frm.Initialize(true);
			frm.StartPosition = FormStartPosition.CenterParent;
			
			frm.ShowDialog(this.ParentForm);
			if (frm.DialogResult == DialogResult.OK)
			{
				int OrderID = frm.SavedOrderID;
				this.RefreshAllActive();
			}
		}

		/// <summary>
		/// Shared by the General item and the typed handlers below. They differ only in the
		/// GeneralOrderType they pass.
		/// </summary>
		private void LoadGeneralOrder(int GeneralOrderType)
		{
			Velreto.Client.Orders.frmGeneralOrder frm = new Velreto.Client.Orders.frmGeneralOrder();
			
			// GeneralOrderType values used in this class are 0 (general and other), 1 (consult), 2
			// (dietary) and 4 (radiology).
			frm.Initialize(true, GeneralOrderType);
			frm.StartPosition = FormStartPosition.CenterParent;
			
			frm.ShowDialog(this.ParentForm);
			if (frm.DialogResult == DialogResult.OK)
			{
				int OrderID = frm.SavedOrderID;
				this.RefreshAllActive();
			}
		}

        private void addOrderSetMenuItem_Click(object sender, EventArgs e)
        {
			// The order set dialog receives the chart data. Unlike the other dialogs, no saved
			// order ID is read from it.
			Velreto.Client.Orders.frmOrderSetSelect frm = new Velreto.Client.Orders.frmOrderSetSelect();
			
			frm.Initialize(this.objChartData);
			frm.StartPosition = FormStartPosition.CenterParent;
			
			frm.ShowDialog(this.ParentForm);
			if (frm.DialogResult == DialogResult.OK)
			{
				this.RefreshAllActive();
			}
        }

		private void consultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Type 1 is the consult code passed to LoadGeneralOrder.
			this.LoadGeneralOrder(1);
		}
		/// <summary>
		/// Passes 2 to LoadGeneralOrder.
		/// </summary>
		private void dietaryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LoadGeneralOrder(2);
		}
		/// <summary>
		/// Passes 0, the same value the General menu item uses.
		/// </summary>
		private void otherToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LoadGeneralOrder(0);
		}
		/// <summary>
		/// Passes 4 to LoadGeneralOrder.
		/// </summary>
		private void radiologyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LoadGeneralOrder(4);
		}

		private void addLabMenuItem_Click(object sender, EventArgs e)
		{
			// The lab dialog's Initialize takes no arguments, so it gets neither the flag nor the
			// chart data.
			Velreto.Client.EMROrders.frmGeneralLabOrder frm = new Velreto.Client.EMROrders.frmGeneralLabOrder();
			
			frm.Initialize();
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);
			if (frm.DialogResult == DialogResult.OK)
			{
				this.RefreshAllActive();
			}
		}

		private void addGeneralMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the same type 0 as the "other" item.
			this.LoadGeneralOrder(0);
		}
		#endregion

		#region Finalization
		protected override void Dispose( bool disposing )
		{
			// mnuAdd is created with components, so it is released here. The detail panel is in
			// Controls and is disposed by the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Creates mnuAdd under components and sets it as the list panel's ContextMenuStrip, so
		/// right-clicking the list opens the Add items that ApplySecurity gates. pnlOrderAllActive
		/// is the only control added to Controls here. The detail panel is added later, in
		/// ChangePanel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mnuAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addMedicationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNursingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addTherapyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addGeneralMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addLabMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addOrderSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.velretoButton1 = new Velreto.Client.Common.VelretoButton();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.checkBox16 = new System.Windows.Forms.CheckBox();
			this.pnlOrderAllActive = new Velreto.Client.EMROrders.PanelOrderAllActive();
			this.mnuAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuAdd
			// 
			this.mnuAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMedicationMenuItem,
            this.addNursingMenuItem,
            this.addTherapyMenuItem,
            this.addGeneralMenuItem,
            this.addLabMenuItem,
            this.addOrderSetMenuItem});
			this.mnuAdd.Name = "mnuAdd";
			this.mnuAdd.Size = new System.Drawing.Size(178, 136);
			// 
			// addMedicationMenuItem
			// 
			this.addMedicationMenuItem.Name = "addMedicationMenuItem";
			this.addMedicationMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addMedicationMenuItem.Text = "Medication";
			this.addMedicationMenuItem.Click += new System.EventHandler(this.addMedicationMenuItem_Click);
			// 
			// addNursingMenuItem
			// 
			this.addNursingMenuItem.Name = "addNursingMenuItem";
			this.addNursingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addNursingMenuItem.Text = "Treatment-Nursing";
			this.addNursingMenuItem.Click += new System.EventHandler(this.addNursingMenuItem_Click);
			// 
			// addTherapyMenuItem
			// 
			this.addTherapyMenuItem.Name = "addTherapyMenuItem";
			this.addTherapyMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addTherapyMenuItem.Text = "Treatment-Therapy";
			this.addTherapyMenuItem.Click += new System.EventHandler(this.addTherapyMenuItem_Click);
			// 
			// addGeneralMenuItem
			// 
			this.addGeneralMenuItem.Name = "addGeneralMenuItem";
			this.addGeneralMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addGeneralMenuItem.Text = "General";
			this.addGeneralMenuItem.Click += new System.EventHandler(this.addGeneralMenuItem_Click);
			// 
			// addLabMenuItem
			// 
			this.addLabMenuItem.Name = "addLabMenuItem";
			this.addLabMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addLabMenuItem.Text = "Lab";
			this.addLabMenuItem.Click += new System.EventHandler(this.addLabMenuItem_Click);
			// 
			// addOrderSetMenuItem
			// 
			this.addOrderSetMenuItem.Name = "addOrderSetMenuItem";
			this.addOrderSetMenuItem.Size = new System.Drawing.Size(177, 22);
			this.addOrderSetMenuItem.Text = "Order Set";
			this.addOrderSetMenuItem.Click += new System.EventHandler(this.addOrderSetMenuItem_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(15, 145);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(146, 17);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "Signatures Required Only";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(15, 94);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(61, 17);
			this.checkBox2.TabIndex = 2;
			this.checkBox2.Text = "Expired";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(15, 62);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(88, 17);
			this.checkBox3.TabIndex = 1;
			this.checkBox3.Text = "Discontinued";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(15, 30);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(72, 17);
			this.checkBox4.TabIndex = 0;
			this.checkBox4.Text = "Approved";
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(15, 145);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(146, 17);
			this.checkBox5.TabIndex = 3;
			this.checkBox5.Text = "Signatures Required Only";
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new System.Drawing.Point(15, 94);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(61, 17);
			this.checkBox6.TabIndex = 2;
			this.checkBox6.Text = "Expired";
			this.checkBox6.UseVisualStyleBackColor = true;
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new System.Drawing.Point(15, 62);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(88, 17);
			this.checkBox7.TabIndex = 1;
			this.checkBox7.Text = "Discontinued";
			this.checkBox7.UseVisualStyleBackColor = true;
			// 
			// checkBox8
			// 
			this.checkBox8.AutoSize = true;
			this.checkBox8.Location = new System.Drawing.Point(15, 30);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(72, 17);
			this.checkBox8.TabIndex = 0;
			this.checkBox8.Text = "Approved";
			this.checkBox8.UseVisualStyleBackColor = true;
			// 
			// checkBox9
			// 
			this.checkBox9.AutoSize = true;
			this.checkBox9.Location = new System.Drawing.Point(15, 145);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(146, 17);
			this.checkBox9.TabIndex = 3;
			this.checkBox9.Text = "Signatures Required Only";
			this.checkBox9.UseVisualStyleBackColor = true;
			// 
			// checkBox10
			// 
			this.checkBox10.AutoSize = true;
			this.checkBox10.Location = new System.Drawing.Point(15, 94);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(61, 17);
			this.checkBox10.TabIndex = 2;
			this.checkBox10.Text = "Expired";
			this.checkBox10.UseVisualStyleBackColor = true;
			// 
			// checkBox11
			// 
			this.checkBox11.AutoSize = true;
			this.checkBox11.Location = new System.Drawing.Point(15, 62);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(88, 17);
			this.checkBox11.TabIndex = 1;
			this.checkBox11.Text = "Discontinued";
			this.checkBox11.UseVisualStyleBackColor = true;
			// 
			// checkBox12
			// 
			this.checkBox12.AutoSize = true;
			this.checkBox12.Location = new System.Drawing.Point(15, 30);
			this.checkBox12.Name = "checkBox12";
			this.checkBox12.Size = new System.Drawing.Size(72, 17);
			this.checkBox12.TabIndex = 0;
			this.checkBox12.Text = "Approved";
			this.checkBox12.UseVisualStyleBackColor = true;
			// 
			// velretoButton1
			// 
			this.velretoButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.velretoButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.velretoButton1.Icon = "change_24";
			this.velretoButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.velretoButton1.Location = new System.Drawing.Point(49, 138);
			this.velretoButton1.Name = "velretoButton1";
			this.velretoButton1.Size = new System.Drawing.Size(85, 32);
			this.velretoButton1.TabIndex = 4;
			this.velretoButton1.Text = "Refresh";
			this.velretoButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.velretoButton1.UseVisualStyleBackColor = false;
			// 
			// checkBox13
			// 
			this.checkBox13.AutoSize = true;
			this.checkBox13.Location = new System.Drawing.Point(15, 106);
			this.checkBox13.Name = "checkBox13";
			this.checkBox13.Size = new System.Drawing.Size(146, 17);
			this.checkBox13.TabIndex = 3;
			this.checkBox13.Text = "Signatures Required Only";
			this.checkBox13.UseVisualStyleBackColor = true;
			// 
			// checkBox14
			// 
			this.checkBox14.AutoSize = true;
			this.checkBox14.Location = new System.Drawing.Point(15, 69);
			this.checkBox14.Name = "checkBox14";
			this.checkBox14.Size = new System.Drawing.Size(61, 17);
			this.checkBox14.TabIndex = 2;
			this.checkBox14.Text = "Expired";
			this.checkBox14.UseVisualStyleBackColor = true;
			// 
			// checkBox15
			// 
			this.checkBox15.AutoSize = true;
			this.checkBox15.Location = new System.Drawing.Point(15, 46);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(88, 17);
			this.checkBox15.TabIndex = 1;
			this.checkBox15.Text = "Discontinued";
			this.checkBox15.UseVisualStyleBackColor = true;
			// 
			// checkBox16
			// 
			this.checkBox16.AutoSize = true;
			this.checkBox16.Location = new System.Drawing.Point(15, 23);
			this.checkBox16.Name = "checkBox16";
			this.checkBox16.Size = new System.Drawing.Size(72, 17);
			this.checkBox16.TabIndex = 0;
			this.checkBox16.Text = "Approved";
			this.checkBox16.UseVisualStyleBackColor = true;
			// 
			// pnlOrderAllActive
			// 
			this.pnlOrderAllActive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlOrderAllActive.ContextMenuStrip = this.mnuAdd;
			this.pnlOrderAllActive.Location = new System.Drawing.Point(0, 0);
			this.pnlOrderAllActive.Name = "pnlOrderAllActive";
			this.pnlOrderAllActive.Size = new System.Drawing.Size(784, 550);
			this.pnlOrderAllActive.TabIndex = 3;
			// 
			// PanelOrderManagement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.pnlOrderAllActive);
			this.Name = "PanelOrderManagement";
			this.Size = new System.Drawing.Size(784, 550);
			this.mnuAdd.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
