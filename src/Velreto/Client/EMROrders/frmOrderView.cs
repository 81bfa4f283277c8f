/*
 * A modal dialog for choosing a medication and then one of that medication's predefined orders,
 * handing the choice back to the caller through public fields. Initialize must run first: it reads
 * facility defaults into the filter check boxes, runs the server medication search and binds the
 * results to the upper grid through ResetMedView. Every selection path (the Select button,
 * SetupMedDefault, or an alternative picked in the formulary dialog) goes through
 * SelectMedication. SelectMedication sets the DEA code icon, loads formulary status and calls
 * RebuildFullOrder to fetch the order list and fill the dose and frequency filters. Save,
 * Customize and the renal or hepatic adjustment path each build an OrderInfo XML string and an
 * OrderDescription, may pass them through a dispense-order dialog, and close with DialogResult.OK.
 * The Initialized and bSelected flags stop filter event handlers from rebuilding a view before its
 * data exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.EMR;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Holds the selection state shared by all handlers: the chosen medication's identifiers, the
	/// current order list in dsOrder and dvOrder, and the result fields FULL_ORDER_ID, PRN_ID,
	/// IVFlag, OrderDescription and OrderInfo, which the caller reads after the dialog returns OK.
	/// </summary>
	public class frmOrderView : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkGeneric;
		private System.Windows.Forms.CheckBox chkCommonMeds;
		private System.Windows.Forms.CheckBox chkNPO;
		private Velreto.Client.Common.DataGridCustom dgMeds;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkCommonOrders;
		private Velreto.Client.Common.CustomComboBox cmbFreq;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbDose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkPRN;
		private System.Windows.Forms.Label lblSelected;
		private Velreto.Client.Common.DataGridCustom dgOrder;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.Button btnCustomize;
		private System.Windows.Forms.Button btnRenalAdjustment;
		private System.Windows.Forms.Button btnRenalMono;
		private System.Windows.Forms.Button btnHepaticMono;
		private System.Windows.Forms.Button btnHepaticAdjustment;
		private Velreto.Client.Common.VelretoButton btnFormulary;
		private System.Windows.Forms.CheckBox chkFormulary;
		private System.Windows.Forms.PictureBox picDEACode;

		/// <summary>
		/// Stored by Initialize and sent unchanged to the server medication search.
		/// </summary>
		private string SearchText = "";
		/// <summary>
		/// IncludeAge decides whether AgeDays is computed. bSelected turns true only after
		/// SelectMedication has built an order list, and every order-side handler checks it first.
		/// </summary>
		private bool IncludeAge,bSelected;

		/// <summary>
		/// These column names serve both as grid column mapping names and as the keys used to read
		/// row values, so each must match a column in the server's tables.
		/// </summary>
		private string DescriptionField = "ORD_MED_DESC_LONG_TM";
		private string OrderDescriptionField = "ORDER_TEXT_LONG_TM";
		private string GenDescriptionField = "GENERIC_ORD_MED_DESC_LONG_TM";

		/// <summary>
		/// Result of the medication search; ResetMedView builds its view over the "OrderableMed"
		/// table in it.
		/// </summary>
		private DataSet dsData;
		/// <summary>
		/// Replaced by a new view on every medication filter change; the grid's current row is read
		/// through BindingContext on this view.
		/// </summary>
		private DataView dvMed;
		/// <summary>
		/// Stays false while Initialize sets the check boxes, so their CheckedChanged handlers do
		/// not call ResetMedView before dsData is loaded.
		/// </summary>
		private bool Initialized;
		/// <summary>
		/// Patient age in whole days, passed to both server searches; it stays 0 when age is not
		/// included or the birth date cannot be read.
		/// </summary>
		private int AgeDays;
		private string MedDesc = "";
		/// <summary>
		/// Result strings read by the caller after an OK close: the order sentence and the XML
		/// order details.
		/// </summary>
		public string OrderDescription = "";
		public string OrderInfo = "";
		private string GenericMedDesc = "";

        /// <summary>
        /// Filled by FullOrderListSelect. Its FullOrderList table feeds the order grid, and its
        /// ADJUSTMENT table supplies the codes read by the renal and hepatic buttons.
        /// </summary>
        private DataSet dsOrder;
        /// <summary>
        /// Set by SelectMedication and copied into every OrderInfo string built later.
        /// </summary>
        public int ORD_MED_ID, GCN_SEQNO, ORD_MED_REP_RTD_GENERIC_ID;
        private int GENERIC_ORD_MED_ID;
        private DataView dvOrder;
        private DataTable dtFreq;
        private DataTable dtDose;

        /// <summary>
        /// Order-set mode. It skips the payor warning and the formulary load, and disables the
        /// adjustment buttons. It also writes PATIENT_PARAM_REQ_CD into OrderInfo instead of
        /// opening the dispense dialog.
        /// </summary>
        private bool bOrderSet;
		/// <summary>
		/// Set from the chosen order row, or from the custom order form, whenever an order is
		/// taken.
		/// </summary>
		public int PRN_ID;
		/// <summary>
		/// Read from the cached SecurityContext and passed to every server call. A value below 2
		/// disables the renal and hepatic buttons.
		/// </summary>
		private int OVVersion;
		public int FULL_ORDER_ID;
		public int IVFlag;
		private EMRSecurityContext context;
		/// <summary>
		/// Null when formulary data was not loaded or its load failed; btnFormulary_Click uses that
		/// null to offer a load.
		/// </summary>
		public DataSet dsFormulary;
		/// <summary>
		/// Passed to the server formulary lookup.
		/// </summary>
		private DateTime dtCheck;
		/// <summary>
		/// Supplies the facility flags read in Initialize and is handed on to the dispense and
		/// adjustment forms.
		/// </summary>
		private EMRChartData objChartData;

		/// <summary>
		/// Only builds the controls. The dialog holds no data until Initialize is called.
		/// </summary>
		public frmOrderView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CenterToScreen();
		}

		/// <summary>
		/// Prepares the dialog for one search. It sets filter defaults, disables buttons the mode
		/// or version doesn't allow, creates the dose and frequency tables, computes the age, runs
		/// the medication search and binds it. It must be called before ShowDialog and before
		/// SetupMedDefault.
		/// </summary>
		public void Initialize(string SearchText, bool IncludeAge, bool bOrderSet, DateTime dtCheck,EMRChartData objChartData)
		{
			this.dtCheck = dtCheck;
			this.objChartData = objChartData;
			context = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");

			// The wait cursor covers the blocking server search and is reset once the results are
			// bound.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			this.bOrderSet = bOrderSet;
			OVVersion = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OVVersion;

			// Both flags are cleared first so the CheckedChanged events raised below do not
			// rebuild either grid.
			Initialized = false;
			bSelected = false;

			this.SearchText = SearchText;
			this.IncludeAge = IncludeAge;

			// Defaults used whenever a facility attribute cannot be read.
			Boolean bCommonMeds = true;
			Boolean bCommonOrders = true;
			Boolean bGenericMeds = false;
			Boolean bNPO = false;
			Boolean bCheckFormulary = true;
			Boolean bShowPRNs = false;            
            
            // Each flag is read in its own try block, so a missing table, an empty table, a
            // missing column or a non-int value leaves only that flag at its default. For example,
            // CommonMedsOnly = 0 clears bCommonMeds, while 1 or a missing value leaves it true.
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["CommonMedsOnly"] == 0) bCommonMeds =false;
            }
            catch{}
            
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["CommonOrdersOnly"] == 0) bCommonOrders = false;
            }
            catch{}
            
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["GenericMedsOnly"] == 1) bGenericMeds = true;
            }
            catch{}
            
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["NPO"] == 1) bNPO = true;
            }
            catch{}
            
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["CheckFormularyInfo"] == 0) bCheckFormulary = false;
            }
            catch{}
            
            try
            {
                if ((int)objChartData.dsData.Tables["EHRFacilityAttribute"].Rows[0]["ShowPRNs"] == 1) bShowPRNs = true;
            }
            catch{}

			// Setting Checked raises CheckedChanged, but with Initialized and bSelected both false
			// the handlers do nothing.
			chkCommonMeds.Checked = bCommonMeds;
			chkNPO.Checked = bNPO;
			chkGeneric.Checked = bGenericMeds;
			btnFormulary.Enabled = true;
			chkCommonOrders.Checked = bCommonOrders;
			chkPRN.Checked = bShowPRNs;
			chkFormulary.Checked = bCheckFormulary;

			// In order-set mode only the adjustment buttons are disabled; the monograph buttons
			// stay available.
			if (bOrderSet)
			{
				btnRenalAdjustment.Enabled = false;
				btnHepaticAdjustment.Enabled = false;
			}

			// Versions below 2 turn off all four renal and hepatic buttons, whatever the mode.
			if (OVVersion < 2)
			{
				btnRenalAdjustment.Enabled = false;
				btnHepaticAdjustment.Enabled = false;
				btnHepaticMono.Enabled = false;
				btnRenalMono.Enabled = false;
			}

			lblSelected.Text = "Selected Medication:";

			// Keyed on FREQ_INT_ID so RebuildFullOrder can use Rows.Find to skip duplicate
			// frequencies.
			dtFreq = new DataTable("FreqTab");
			dtFreq.Columns.Add(new DataColumn("FREQ_INT_ID", typeof(int)));
			dtFreq.Columns.Add(new DataColumn("FREQ_INT_TEXT_LONG", typeof(string)));
			// Sorts the "All" placeholder ahead of every real frequency.
			dtFreq.Columns.Add(new DataColumn("FREQ_SORT_GROUP", typeof(int), "IIF(FREQ_INT_ID = 0, 0, 1)"));
			dtFreq.PrimaryKey = new DataColumn[] { dtFreq.Columns["FREQ_INT_ID"] };

			// A dose is distinct only by its amount and unit together, so the auto-increment
			// DoseTabID serves as the single key. It is the combo box value, and ResetOrderView
			// uses it to find the dose row.
			dtDose = new DataTable("DoseTab");
			dtDose.Columns.Add(new DataColumn("DOSE_AMOUNT", typeof(decimal)));
			dtDose.Columns.Add(new DataColumn("DOSE_UOM_ABBR", typeof(string)));
			dtDose.Columns.Add(new DataColumn("Description", typeof(string)));
			dtDose.Columns.Add(new DataColumn("DoseTabID", typeof(int)));
			dtDose.Columns["DoseTabID"].AutoIncrement = true;
			dtDose.Columns["DoseTabID"].AutoIncrementSeed = 1;
			dtDose.Columns["DoseTabID"].AutoIncrementStep = 1;
			dtDose.PrimaryKey = new DataColumn[] { dtDose.Columns["DoseTabID"] };

			AgeDays = 0;

			// Age is computed only on request. If the birth date is null, .Value throws, the catch
			// swallows it and AgeDays stays 0.
			if (IncludeAge)
			{
				try
				{
					DateTime dtDOB = ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).DOB.Value;
					TimeSpan ts = DateTime.Today - dtDOB;
					// Convert.ToInt32 rounds TotalDays to the nearest whole day; a birth date 400
					// days before today gives AgeDays = 400.
					AgeDays = Convert.ToInt32(ts.TotalDays);
				}
				catch {}
			}

			// The server returns the medications matching SearchText for this age and version; the
			// security key is generated fresh for the call.
			Velreto.Server.FDB objFDB = new Velreto.Server.FDB();
			dsData = objFDB.OrderableMedSearch(SearchText,AgeDays,OVVersion,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			ResetMedView();

			// The order grid stays empty until a medication is selected.
			dgOrder.DataSource = null;

			System.Windows.Forms.Cursor.Current = Cursors.Default;

			// From here on, the medication filter check boxes rebuild the grid when they change.
			Initialized = true;
		}

		/// <summary>
		/// Preselects a medication and, optionally, one of its orders, so an existing order can be
		/// reopened. For example, with ORD_MED_ID 12 and FULL_ORDER_ID 40, the row whose ORD_MED_ID
		/// is 12 becomes current and is selected, and then the order row with FULL_ORDER_ID 40
		/// becomes current. A medication hidden by the active filters is not found.
		/// </summary>
		public void SetupMedDefault(int ORD_MED_ID, int FULL_ORDER_ID)
		{
			CurrencyManager cmMed = (CurrencyManager)this.BindingContext[dvMed];

			for(int i=0; i<dvMed.Count; i++)
			{
				if (Convert.ToInt32(dvMed[i]["ORD_MED_ID"]) == ORD_MED_ID)
				{
					cmMed.Position = i;
					// Runs the same path as the Select button, including the payor warning; if the
					// user declines it, the order list is not rebuilt.
					btnSelect_Click(this,new EventArgs());
					break;
				}
			}

			// Order positioning is skipped when no order list exists, it is empty, or
			// FULL_ORDER_ID is 0 or less.
			if (dvOrder != null && dvOrder.Count > 0 && FULL_ORDER_ID > 0)
			{
				CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dvOrder];

				for(int i=0; i<dvOrder.Count; i++)
				{
					if (Convert.ToInt32(dvOrder[i]["FULL_ORDER_ID"]) == FULL_ORDER_ID)
					{
						cmOrder.Position = i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the medication view from the three medication check boxes and rebinds the upper
		/// grid.
		/// </summary>
		private void ResetMedView()
		{
			System.Windows.Forms.DataGridColumnStyle tsDesc;

			// The table style is added only once. Its MappingName must equal the table name for
			// the DataGrid to apply it to the bound view.
			if (dgMeds.TableStyles.Count == 0)
			{
				DataGridTableStyle tsMed = new DataGridTableStyle();
				tsMed.AllowSorting = false;
				tsMed.RowHeadersVisible = false;
				tsMed.MappingName = "OrderableMed";

				tsDesc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tsDesc.MappingName = DescriptionField;
				tsDesc.HeaderText = "Description";
				tsDesc.Width = 968;
				tsMed.GridColumnStyles.Add(tsDesc);

				dgMeds.TableStyles.Add(tsMed);
			}

			// Checked filters are joined with AND, and no checked box means no filter. Common plus
			// NPO gives "ORD_MED_COMMON_IND = 1 AND ORD_MED_NPO_IND = 1".
			string sFilter = "";

			if (chkCommonMeds.Checked)
				sFilter = "ORD_MED_COMMON_IND = 1";

			if (chkGeneric.Checked)
			{
				if (sFilter.Length > 0)
					sFilter = sFilter + " AND ";
				// The generic filter keeps only rows where the medication is its own generic
				// entry.
				sFilter = sFilter + "GENERIC_ORD_MED_ID = ORD_MED_ID";
			}

			if (chkNPO.Checked)
			{
				if (sFilter.Length > 0)
					sFilter = sFilter + " AND ";
				sFilter = sFilter + "ORD_MED_NPO_IND = 1";
			}

			// Rows are sorted by the server-supplied ORD_MED_SORT_ORDER column.
			dvMed = new DataView(dsData.Tables["OrderableMed"],sFilter,"ORD_MED_SORT_ORDER",DataViewRowState.CurrentRows);

			// The grid is cleared before the new view is attached, so it drops the old view's
			// binding first.
			dgMeds.DataSource = null;
			dgMeds.DataSource = dvMed;
		}

		/// <summary>
		/// Closes without touching the result fields; the caller sees DialogResult.Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// This handler and the two below it rebuild the medication view only after Initialize has
		/// finished.
		/// </summary>
		private void chkCommonMeds_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
				ResetMedView();
		}

		private void chkGeneric_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
				ResetMedView();
		}

		private void chkNPO_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
				ResetMedView();
		}

		/// <summary>
		/// Rebuilds the order view from the common-orders and PRN check boxes and the dose and
		/// frequency combo boxes, then rebinds the lower grid. dsOrder must already hold the
		/// selected medication's orders.
		/// </summary>
		private void ResetOrderView()
		{
			System.Windows.Forms.DataGridColumnStyle tsDesc;

			if (dgOrder.TableStyles.Count == 0)
			{
				DataGridTableStyle tsOrder = new DataGridTableStyle();
				tsOrder.AllowSorting = false;
				tsOrder.RowHeadersVisible = false;
				tsOrder.MappingName = "FullOrderList";

				tsDesc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tsDesc.MappingName = OrderDescriptionField;
				tsDesc.HeaderText = "Description";
				tsDesc.Width = 968;
				tsOrder.GridColumnStyles.Add(tsDesc);

				dgOrder.TableStyles.Add(tsOrder);
			}

			string sFilter = "";

			if (chkCommonOrders.Checked)
				sFilter = "COMMON_ORDER_IND = 1";

			// When PRN orders are hidden, only rows with PRN_ID 0 remain.
			if (!chkPRN.Checked)
			{
				if (sFilter.Length > 0)
					sFilter = sFilter + " AND ";
				sFilter = sFilter + "PRN_ID = 0";
			}

			// Index 0 is always the "All" row, because FREQ_SORT_GROUP sorts it first, so any
			// index above 0 is a real frequency.
			if (cmbFreq.SelectedIndex > 0)
			{
				if (sFilter.Length > 0)
					sFilter = sFilter + " AND ";
				sFilter = sFilter + "FREQ_INT_ID = " + cmbFreq.SelectedValue.ToString();
			}

			// The dose "All" row has an empty unit and sorts first by DOSE_UOM_ABBR, so index 0
			// again means no dose filter.
			if (cmbDose.SelectedIndex > 0)
			{
				// The combo box value is a DoseTabID, and the matching row supplies the amount and
				// unit pair. A row of 5 and mg adds "DOSE_AMOUNT = 5 AND DOSE_UOM_ABBR = 'mg'".
				DataRow drDose = dtDose.Rows.Find((int)cmbDose.SelectedValue);

				if (sFilter.Length > 0)
					sFilter = sFilter + " AND ";
				sFilter = sFilter + "DOSE_AMOUNT = " + drDose["DOSE_AMOUNT"].ToString() + " AND DOSE_UOM_ABBR = '" + drDose["DOSE_UOM_ABBR"].ToString() + "'";
			}

			// No sort is given, so orders keep the order the server returned them in.
			dvOrder = new DataView(dsOrder.Tables["FullOrderList"],sFilter,"",DataViewRowState.CurrentRows);

			dgOrder.DataSource = null;
			dgOrder.DataSource = dvOrder;
		}

		/// <summary>
		/// Fetches formulary status for the current ORD_MED_ID and colours the formulary button; it
		/// is called from SelectMedication and on demand from btnFormulary_Click.
		/// </summary>
		public void LoadFormulary()
		{
			// In order-set mode, or with the formulary box unchecked, nothing is fetched:
			// dsFormulary becomes null and the icon turns red.
			if (!bOrderSet && chkFormulary.Checked)
			{

				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				try 
				{
					Velreto.Server.FDB objFDB = new Velreto.Server.FDB();
					// The lookup is given a timeout of 600000 so a long formulary query does not
					// fail early.
					objFDB.Timeout = 600000;
                    dsFormulary = objFDB.GetFormularyInfo(ORD_MED_ID, ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, dtCheck, 
                        OVVersion, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

					// A plan ID above 0 means the patient has a formulary plan. If the plan table
					// has no rows, Rows[0] throws and the catch below handles it.
					if ((int)dsFormulary.Tables["FormularyPlanTab"].Rows[0]["FormularyPlanID"] > 0)
					{
                        bool AllForm = false;
                        // AllForm turns true if any row's status is outside the four listed
                        // values. If every row is "Not Listed/Unknown", or there are no rows, it
                        // stays false and the icon is red; one row with any other status turns the
                        // icon green.
                        foreach(DataRow r in dsFormulary.Tables["FormularyTab"].Rows)
                        {
                            string s = r["FormularyStatusCode"].ToString();
                            if (s != "Non Formulary/Unknown" && s != "Not Listed/Unknown" && s != "Non Formulary/Not Reimbursed" && s != "Not Listed/Not Reimbursed") AllForm = true;
                        }

                        btnFormulary.Enabled = true;
                        if (AllForm) btnFormulary.Icon = "formulary_g_24"; else btnFormulary.Icon = "formulary_r_24";
					}
					else
					{
						// With no plan, the button is disabled but shows the green icon.
						btnFormulary.Enabled = false;
						btnFormulary.Icon = "formulary_g_24";
					}
				}
				catch (Exception Err)
				{
					// A null dsFormulary lets btnFormulary_Click offer a reload later; the button
					// stays enabled with the red icon.
					dsFormulary = null;
					MessageBox.Show("Formulary Error: " + Err.Message + "\r\n" + Err.StackTrace);
					btnFormulary.Enabled = true;
					btnFormulary.Icon = "formulary_r_24";
				}

				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			else
			{
				dsFormulary = null;
				btnFormulary.Icon = "formulary_r_24";
			}
		}

		/// <summary>
		/// Loads the ORD_MED_ID, customize,  and returns FALSE if the med is not approved for the patient
		/// </summary>
		public bool SelectMedication(int ORD_MED_ID, int GENERIC_ORD_MED_ID, int GCN_SEQNO, int ORD_MED_REP_RTD_GENERIC_ID, string MedDesc, string GenericMedDesc)
		{
			// In order-set mode the payor check is skipped. Otherwise, when a non-generic
			// medication is chosen and the cached client's PayorID is 9, a Yes/No warning defaults
			// to No. Answering No returns false before any field changes, so the previous
			// selection stays as it was.
			if (!bOrderSet)
            {
                if (ORD_MED_ID != GENERIC_ORD_MED_ID && ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).PayorID == 9)
                {
                    if(MessageBox.Show("You have selected a non-generic drug for this Medicare Part A Patient. Continue with selection?","Medicare A Warning",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.No) return false;
                }
            }

            // The icon is blanked before the lookup, so a failed lookup never leaves the previous
            // medication's DEA icon showing.
            picDEACode.Image = new Bitmap(1, 1);
    
            try
            {
                Velreto.Server.FDB objFDB = new Velreto.Server.FDB();

                string sDEACode = objFDB.GetAdditionalTags(GCN_SEQNO, ORD_MED_REP_RTD_GENERIC_ID, ORD_MED_ID,
                    OVVersion, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // The tags are stripped so that only the bare number remains for Convert.ToInt32.
                sDEACode = sDEACode.Replace("<DEACode>", "");
                sDEACode = sDEACode.Replace("</DEACode>", "");

                try
                {

                    // Code 0 gives a blank image and 1 to 5 give the matching schedule image; any
                    // other number also leaves it blank. Non-numeric text throws and is swallowed,
                    // and the outer catch swallows a failed server call.
                    switch (Convert.ToInt32(sDEACode))
                    {
                        case 0: picDEACode.Image = new Bitmap(1, 1); break;
                        case 1: picDEACode.Image = Properties.Resources.dea_C1_16; break;
                        case 2: picDEACode.Image = Properties.Resources.dea_C2_16; break;
                        case 3: picDEACode.Image = Properties.Resources.dea_C3_16; break;
                        case 4: picDEACode.Image = Properties.Resources.dea_C4_16; break;
                        case 5: picDEACode.Image = Properties.Resources.dea_C5_16; break;
                    }
                }
                catch { }
            }
            catch { }

			lblSelected.Text = "Selected Medication: " + MedDesc;

			// The fields are stored before LoadFormulary and RebuildFullOrder, because both read
			// ORD_MED_ID.
			this.MedDesc = MedDesc;
			this.ORD_MED_ID = ORD_MED_ID;
            this.GENERIC_ORD_MED_ID = GENERIC_ORD_MED_ID;
            this.GCN_SEQNO = GCN_SEQNO;
            this.ORD_MED_REP_RTD_GENERIC_ID = ORD_MED_REP_RTD_GENERIC_ID;
			this.GenericMedDesc = GenericMedDesc;

			LoadFormulary();

			RebuildFullOrder();

			// Set last, so the order-side handlers stay inactive until dsOrder, the combo lists
			// and dvOrder all exist.
			bSelected = true;

			return true;
		}

		/// <summary>
		/// Sends the medication grid's current row to SelectMedication.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			if (dvMed == null)
			{
				MessageBox.Show("No medications match your search.");
				return;
			}

			CurrencyManager cmMed = (CurrencyManager)this.BindingContext[dvMed];

            // Position is -1 when the filtered view is empty, and then nothing is selected.
            if (cmMed.Position >= 0)
            {
                SelectMedication(Convert.ToInt32(dvMed[cmMed.Position]["ORD_MED_ID"]),Convert.ToInt32(dvMed[cmMed.Position]["GENERIC_ORD_MED_ID"]), Convert.ToInt32(dvMed[cmMed.Position]["GCN_SEQNO"]), 
                    Convert.ToInt32(dvMed[cmMed.Position]["ORD_MED_REP_RTD_GENERIC_ID"]),	dvMed[cmMed.Position][DescriptionField].ToString(), dvMed[cmMed.Position][GenDescriptionField].ToString());
            }
        }

		/// <summary>
		/// Fetches the selected medication's orders and adjustment data, rebuilds the dose and
		/// frequency filter lists from those orders, and rebinds the order grid.
		/// </summary>
		private void RebuildFullOrder()
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			Velreto.Server.FDB objFDB = new Velreto.Server.FDB();
			dsOrder = objFDB.FullOrderListSelect(ORD_MED_ID,AgeDays,OVVersion,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The lists are cleared and an "All" placeholder is added to each, so they hold only
			// this medication's values and "All" is always at index 0.
			dtFreq.Clear();
			dtDose.Clear();
			DataRow dr = dtFreq.NewRow();
			dr["FREQ_INT_ID"] = 0;
			dr["FREQ_INT_TEXT_LONG"] = "All";
			dtFreq.Rows.Add(dr);

			dr = dtDose.NewRow();
			dr["DOSE_AMOUNT"] = 0;
			dr["DOSE_UOM_ABBR"] = "";
			dr["Description"] = "All";
			dtDose.Rows.Add(dr);

			foreach(DataRow dr2 in dsOrder.Tables["FullOrderList"].Rows)
			{
				// Frequencies are deduplicated by key, and orders with a null frequency add
				// nothing. Three orders at frequency 7 add a single row for 7.
				if (dr2["FREQ_INT_ID"] != System.DBNull.Value && dtFreq.Rows.Find(Convert.ToInt32(dr2["FREQ_INT_ID"])) == null)
				{
					DataRow dr3 = dtFreq.NewRow();
					dr3["FREQ_INT_ID"] = Convert.ToInt32(dr2["FREQ_INT_ID"]);
					dr3["FREQ_INT_TEXT_LONG"] = dr2["FREQ_INT_TEXT_LONG"];
					dtFreq.Rows.Add(dr3);
				}

				// Doses are deduplicated on the amount and unit pair. The label drops trailing
				// zeros, so 2.50 with mg becomes "2.5 mg".
				if (dtDose.Select("DOSE_AMOUNT=" + dr2["DOSE_AMOUNT"].ToString() + " AND DOSE_UOM_ABBR='" + dr2["DOSE_UOM_ABBR"].ToString() + "'").GetLength(0) == 0)
				{
					DataRow dr3 = dtDose.NewRow();
					dr3["DOSE_AMOUNT"] = dr2["DOSE_AMOUNT"];
					dr3["DOSE_UOM_ABBR"] = dr2["DOSE_UOM_ABBR"];
					dr3["Description"] = ((decimal)dr2["DOSE_AMOUNT"]).ToString("0.########") + " " + dr2["DOSE_UOM_ABBR"].ToString();
					dtDose.Rows.Add(dr3);
				}
			}

			// Display and value members are set before DataSource. Binding raises
			// SelectedIndexChanged, which rebuilds the order view against the new dsOrder only
			// when an earlier medication has already set bSelected.
			cmbFreq.DisplayMember = "FREQ_INT_TEXT_LONG";
			cmbFreq.ValueMember = "FREQ_INT_ID";
			cmbFreq.DataSource = new DataView(dtFreq,"","FREQ_SORT_GROUP,FREQ_INT_TEXT_LONG",DataViewRowState.CurrentRows);

			cmbDose.DisplayMember = "Description";
			cmbDose.ValueMember = "DoseTabID";
			cmbDose.DataSource = new DataView(dtDose,"","DOSE_UOM_ABBR,DOSE_AMOUNT",DataViewRowState.CurrentRows);

			// This explicit call covers the first selection, when bSelected is still false and the
			// combo handlers have skipped the rebuild.
			ResetOrderView();

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// This handler and the three below it refilter the order grid only once a medication has
		/// been selected.
		/// </summary>
		private void chkCommonOrders_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bSelected)
				ResetOrderView();
		}
		private void chkPRN_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bSelected)
				ResetOrderView();
		}


		private void cmbDose_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bSelected)
				ResetOrderView();
		}

		private void cmbFreq_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bSelected)
				ResetOrderView();
		}

		/// <summary>
		/// Takes the current order row unchanged. It fills the public result fields and builds
		/// OrderInfo, then either closes with OK or passes the order through the dispense dialog
		/// first. Nothing happens without a selected medication and a current order row.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{
				CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dvOrder];

				if (cmOrder.Position >= 0)
				{
					FULL_ORDER_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["FULL_ORDER_ID"]);
					IVFlag = Convert.ToInt32(dvOrder[cmOrder.Position]["IV"]);

					OrderDescription = dvOrder[cmOrder.Position][OrderDescriptionField].ToString();

					// Text values are XML-escaped with SecurityElement.Escape; numbers are written
					// as they are.
					OrderInfo = "<OrderInfo>";
					OrderInfo = OrderInfo + "<FULL_ORDER_ID>" + FULL_ORDER_ID.ToString() + "</FULL_ORDER_ID>";
					OrderInfo = OrderInfo + "<ORD_MED_ID>" + ORD_MED_ID.ToString() + "</ORD_MED_ID>";
					OrderInfo = OrderInfo + "<GENERIC_ORD_MED_ID>" + GENERIC_ORD_MED_ID.ToString() + "</GENERIC_ORD_MED_ID>";
					OrderInfo = OrderInfo + "<GENERIC_ORD_MED>" + System.Security.SecurityElement.Escape(GenericMedDesc) + "</GENERIC_ORD_MED>";
					OrderInfo = OrderInfo + "<GCN_SEQNO>" + GCN_SEQNO.ToString() + "</GCN_SEQNO>";
					OrderInfo = OrderInfo + "<ORD_MED_REP_RTD_GENERIC_ID>" + ORD_MED_REP_RTD_GENERIC_ID + "</ORD_MED_REP_RTD_GENERIC_ID>";
					OrderInfo = OrderInfo + "<DOSE_AMOUNT>" + dvOrder[cmOrder.Position]["DOSE_AMOUNT"].ToString() + "</DOSE_AMOUNT>";
					OrderInfo = OrderInfo + "<DOSE_UOM_ID>" + dvOrder[cmOrder.Position]["DOSE_UOM_ID"].ToString() + "</DOSE_UOM_ID>";
					OrderInfo = OrderInfo + "<FREQ_INT_ID>" + dvOrder[cmOrder.Position]["FREQ_INT_ID"].ToString() + "</FREQ_INT_ID>";
					OrderInfo = OrderInfo + "<FREQ_INT>" + System.Security.SecurityElement.Escape(dvOrder[cmOrder.Position]["FREQ_INT_TEXT_LONG"].ToString()) + "</FREQ_INT>";
					OrderInfo = OrderInfo + "<IV>" + IVFlag.ToString() + "</IV>";
					// In order-set mode, a positive parameter code is carried inside OrderInfo
					// instead of being resolved here.
					if (Convert.ToInt32(dvOrder[cmOrder.Position]["PATIENT_PARAM_REQ_CD"]) >0 && bOrderSet)
						OrderInfo = OrderInfo + "<PATIENT_PARAM_REQ_CD>" + dvOrder[cmOrder.Position]["PATIENT_PARAM_REQ_CD"].ToString() + "</PATIENT_PARAM_REQ_CD>"; 
					OrderInfo = OrderInfo + "</OrderInfo>";            

					PRN_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["PRN_ID"]);

					// Show the dispense order screen if needed
					if (Convert.ToInt32(dvOrder[cmOrder.Position]["PATIENT_PARAM_REQ_CD"]) > 0 && !bOrderSet)
					{
						// The dispense dialog receives the built XML and may return replacements
						// for both strings. If it is cancelled, this form stays open, though
						// OrderInfo and OrderDescription already hold the values built above.
						frmDispenseOrder frmChild = new frmDispenseOrder();
						frmChild.Initialize(OrderDescription,OrderInfo,Convert.ToInt32(dvOrder[cmOrder.Position]["PATIENT_PARAM_REQ_CD"]),objChartData,"");
						frmChild.StartPosition = FormStartPosition.CenterParent;
						frmChild.ShowDialog(this);

						if (frmChild.DialogResult == DialogResult.OK)
						{
							OrderInfo = frmChild.OrderInfo;
							OrderDescription = frmChild.OrderDescription;
							DialogResult = DialogResult.OK;
							Close();
						}
					}
					else
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Opens the custom order form, seeded from the current order row. On OK, OrderInfo is
		/// built from the customized values, adding EXTRA_MSG, and handled the same way as Save.
		/// </summary>
		private void btnCustomize_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{
				CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dvOrder];

				if (cmOrder.Position >= 0)
				{
                    FULL_ORDER_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["FULL_ORDER_ID"]);
					IVFlag = Convert.ToInt32(dvOrder[cmOrder.Position]["IV"]);

					frmCustomOrder frmChild = new frmCustomOrder();
					// FREQ_INT_ID may be null on an order row; in that case 0 is passed to the
					// form.
					frmChild.Initialize(dvOrder[cmOrder.Position][OrderDescriptionField].ToString(), FULL_ORDER_ID, ORD_MED_ID, bOrderSet,
                        (decimal)dvOrder[cmOrder.Position]["DOSE_AMOUNT"],(decimal)dvOrder[cmOrder.Position]["DOSE_UOM_ID"],
						dvOrder[cmOrder.Position]["FREQ_INT_ID"] == System.DBNull.Value? 0 : (decimal)dvOrder[cmOrder.Position]["FREQ_INT_ID"],
						dvOrder[cmOrder.Position]["ADDITIONAL_INSTRUCTIONS_TEXT"].ToString(),
                        Convert.ToInt32(dvOrder[cmOrder.Position]["PRN_ID"]));

					frmChild.StartPosition = FormStartPosition.CenterParent;
					frmChild.ShowDialog(this);

					if (frmChild.DialogResult == DialogResult.OK)
					{
						// The form's order sentence, dose, unit, frequency and extra message
						// replace the row's values; IVFlag still comes from the row.
						OrderDescription = frmChild.OrderSentence;

						OrderInfo = "<OrderInfo>";
						OrderInfo = OrderInfo + "<FULL_ORDER_ID>" + FULL_ORDER_ID.ToString() + "</FULL_ORDER_ID>";
						OrderInfo = OrderInfo + "<ORD_MED_ID>" + ORD_MED_ID.ToString() + "</ORD_MED_ID>";
						OrderInfo = OrderInfo + "<GENERIC_ORD_MED_ID>" + GENERIC_ORD_MED_ID.ToString() + "</GENERIC_ORD_MED_ID>";
						OrderInfo = OrderInfo + "<GENERIC_ORD_MED>" + System.Security.SecurityElement.Escape(GenericMedDesc) + "</GENERIC_ORD_MED>";
						OrderInfo = OrderInfo + "<GCN_SEQNO>" + GCN_SEQNO.ToString() + "</GCN_SEQNO>";
                        OrderInfo = OrderInfo + "<ORD_MED_REP_RTD_GENERIC_ID>" + ORD_MED_REP_RTD_GENERIC_ID + "</ORD_MED_REP_RTD_GENERIC_ID>";
						OrderInfo = OrderInfo + "<DOSE_AMOUNT>" + frmChild.DOSE_AMOUNT.ToString() + "</DOSE_AMOUNT>";
						OrderInfo = OrderInfo + "<DOSE_UOM_ID>" + frmChild.DOSE_UOM_ID.ToString() + "</DOSE_UOM_ID>";
						OrderInfo = OrderInfo + "<FREQ_INT_ID>" + frmChild.FREQ_INT_ID.ToString() + "</FREQ_INT_ID>";
						OrderInfo = OrderInfo + "<FREQ_INT>" + System.Security.SecurityElement.Escape(frmChild.FREQ_INT.ToString()) + "</FREQ_INT>";
						OrderInfo = OrderInfo + "<IV>" + IVFlag.ToString() + "</IV>";
						OrderInfo = OrderInfo + "<EXTRA_MSG>" + System.Security.SecurityElement.Escape(frmChild.EXTRA_MSG.ToString()) + "</EXTRA_MSG>";
						if (frmChild.PATIENT_PARAM_REQ_CD > 0 && bOrderSet)
							OrderInfo = OrderInfo + "<PATIENT_PARAM_REQ_CD>" + frmChild.PATIENT_PARAM_REQ_CD.ToString() + "</PATIENT_PARAM_REQ_CD>";
						OrderInfo = OrderInfo + "</OrderInfo>";

						PRN_ID = frmChild.PRN_ID;
						// The PRN text chosen on the custom form is handed to the dispense dialog,
						// which the other paths call with an empty string.
						string PRN_TEXT = frmChild.PRN_TEXT;

						// Show the dispense order screen if needed
						if (!bOrderSet && frmChild.PATIENT_PARAM_REQ_CD > 0)
						{
							frmDispenseOrder frmChild2 = new frmDispenseOrder();
							frmChild2.Initialize(OrderDescription,OrderInfo,frmChild.PATIENT_PARAM_REQ_CD,objChartData,PRN_TEXT);
							frmChild2.StartPosition = FormStartPosition.CenterParent;
							frmChild2.ShowDialog(this);

							if (frmChild2.DialogResult == DialogResult.OK)
							{
								OrderInfo = frmChild2.OrderInfo;
								OrderDescription = frmChild2.OrderDescription;
								DialogResult = DialogResult.OK;
								Close();
							}
						}
						else
						{
							DialogResult = DialogResult.OK;
							Close();
						}
					}
				}
			}
			else
			{
				// Shown only when no medication has been selected; having no current order row
				// does nothing.
				MessageBox.Show("You must select a medication and order to customize.");
			}
		}

		/// <summary>
		/// Opens the renal monograph for the selected medication, based on the ADJUSTMENT table in
		/// dsOrder.
		/// </summary>
		private void btnRenalMono_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{
				int iAdj = 0;

				try
				{
					// A missing table, row or value leaves iAdj at 0, which shows the load failure
					// message.
					iAdj = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["RENAL_ADJUSTMENT_CD"].ToString());
				}
				catch
				{
				}

				// Codes 0, 2, 3 and 5 stop with a message. Code 4, and any other value such as 1,
				// falls through to the monograph lookup.
				if (iAdj == 0)
				{
					MessageBox.Show("Unable to load renal adjustment information.");
					return;
				}
				else if (iAdj == 2)
				{
					MessageBox.Show("Renal impairment is not relevant to the dosing of this drug.");
					return;
				}
				else if (iAdj == 3)
				{
					MessageBox.Show("Adjustment information is not available for this drug.");
					return;
				}
                else if (iAdj == 5)
                {
                    MessageBox.Show("This drug has not yet been reviewed for adjustment information.");
                    return;
                }
				else
				{
					int iM = 0;

					try
					{
						iM = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["RENAL_MONOGRAPH_ID"].ToString());
					}
					catch
					{
					}

					// Only a positive RENAL_MONOGRAPH_ID opens the monograph form; a missing or
					// zero ID shows a message.
					if (iM > 0)
					{
						frmMonograph frmChild = new frmMonograph();
						frmChild.Initialize(iM);
						frmChild.StartPosition = FormStartPosition.CenterParent;
						frmChild.ShowDialog(this);
						return;
					}
					else
					{
						MessageBox.Show("Unable to find Monograph for this drug.");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the renal monograph button, but reading the HEPATIC_ADJUSTMENT_CD and
		/// HEPATIC_MONOGRAPH_ID columns.
		/// </summary>
		private void btnHepaticMono_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{
				int iAdj = 0;

				try
				{
					iAdj = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["HEPATIC_ADJUSTMENT_CD"].ToString());
				}
				catch
				{
				}

				if (iAdj == 0)
				{
					MessageBox.Show("Unable to load hepatic adjustment information.");
					return;
				}
				else if (iAdj == 2)
				{
					MessageBox.Show("Hepatic impairment is not relevant to the dosing of this drug.");
					return;
				}
				else if (iAdj == 3)
				{
					MessageBox.Show("Adjustment information is not available for this drug.");
					return;
				}
                else if (iAdj == 5)
                {
                    MessageBox.Show("This drug has not yet been reviewed for adjustment information.");
                    return;
                }
				else
				{
					int iM = 0;

					try
					{
						iM = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["HEPATIC_MONOGRAPH_ID"].ToString());
					}
					catch
					{
					}

					if (iM > 0)
					{
						frmMonograph frmChild = new frmMonograph();
						frmChild.Initialize(iM);
						frmChild.StartPosition = FormStartPosition.CenterParent;
						frmChild.ShowDialog(this);
						return;
					}
					else
					{
						MessageBox.Show("Unable to find Monograph for this drug.");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Codes 0, 2, 3, 4 and 5 stop with a message. Any other code, such as 1, needs a current
		/// order row and opens ShowAdjustment with type 1.
		/// </summary>
		private void btnRenalAdjustment_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{
				int iAdj = 0;

				try
				{
					iAdj = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["RENAL_ADJUSTMENT_CD"].ToString());
				}
				catch
				{
				}

				if (iAdj == 0)
				{
					MessageBox.Show("Unable to load renal adjustment information.");
					return;
				}
				else if (iAdj == 2)
				{
					MessageBox.Show("Renal impairment is not relevant to the dosing of this drug.");
					return;
				}
				else if (iAdj == 3)
				{
					MessageBox.Show("Adjustment information is not available for this drug.");
					return;
				}
				else if (iAdj == 4)
				{
					MessageBox.Show("Adjustment information not available. See monograph to determine adjustment.");
					return;
				}
                else if (iAdj == 5)
                {
                    MessageBox.Show("This drug has not yet been reviewed for adjustment information.");
                    return;
                }
				else
				{
					CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dvOrder];

					if (cmOrder.Position >= 0)
					{
                        // The public result fields are set before the dialog opens, so they hold
                        // this row's values whether the adjustment is accepted or not.
                        FULL_ORDER_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["FULL_ORDER_ID"]);
						IVFlag = Convert.ToInt32(dvOrder[cmOrder.Position]["IV"]);

						string OrderSentence = dvOrder[cmOrder.Position][OrderDescriptionField].ToString();
                        PRN_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["PRN_ID"]);

						ShowAdjustment(1, FULL_ORDER_ID, OrderSentence,dvOrder[cmOrder.Position]["ADDITIONAL_INSTRUCTIONS_TEXT"].ToString());
					}
					else
					{
						MessageBox.Show("You must select an order to adjust.");
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the renal adjustment button, reading HEPATIC_ADJUSTMENT_CD and calling
		/// ShowAdjustment with type 2.
		/// </summary>
		private void btnHepaticAdjustment_Click(object sender, System.EventArgs e)
		{
			if (bSelected)
			{

				int iAdj = 0;

				try
				{
					iAdj = Convert.ToInt32(dsOrder.Tables["ADJUSTMENT"].Rows[0]["HEPATIC_ADJUSTMENT_CD"].ToString());
				}
				catch
				{
				}

				if (iAdj == 0)
				{
					MessageBox.Show("Unable to load hepatic adjustment information.");
					return;
				}
				else if (iAdj == 2)
				{
					MessageBox.Show("Hepatic impairment is not relevant to the dosing of this drug.");
					return;
				}
				else if (iAdj == 3)
				{
					MessageBox.Show("Adjustment information is not available for this drug.");
					return;
				}
				else if (iAdj == 4)
				{
					MessageBox.Show("Adjustment information not available. See monograph to determine adjustment.");
					return;
				}
                else if (iAdj == 5)
                {
                    MessageBox.Show("This drug has not yet been reviewed for adjustment information.");
                    return;
                }
				else
				{
					CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dvOrder];

					if (cmOrder.Position >= 0)
					{
                        FULL_ORDER_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["FULL_ORDER_ID"]);
						IVFlag = Convert.ToInt32(dvOrder[cmOrder.Position]["IV"]);

						string OrderSentence = dvOrder[cmOrder.Position][OrderDescriptionField].ToString();
                        PRN_ID = Convert.ToInt32(dvOrder[cmOrder.Position]["PRN_ID"]);
						ShowAdjustment(2, FULL_ORDER_ID, OrderSentence,dvOrder[cmOrder.Position]["ADDITIONAL_INSTRUCTIONS_TEXT"].ToString());
					}
					else
					{
						MessageBox.Show("You must select an order to adjust.");
					}
				}
			}
		}

		/// <summary>
		/// Opens the adjustment form for one order; the callers pass 1 for renal and 2 for hepatic.
		/// On OK it builds OrderInfo from the adjusted values in the same layout the Customize path
		/// uses, and closes directly or through the dispense dialog.
		/// </summary>
		private void ShowAdjustment(int AdjustmentType, int FULL_ORDER_ID, string OrderSentence, string EXTRA_MSG)
		{
			frmAdjustment frmChild = new frmAdjustment();
			frmChild.Initialize(OrderSentence, ORD_MED_ID, FULL_ORDER_ID,
				AdjustmentType, EXTRA_MSG, objChartData);
			frmChild.StartPosition = FormStartPosition.CenterParent;
			frmChild.ShowDialog(this);

			if (frmChild.DialogResult == DialogResult.OK)
			{
				OrderDescription = frmChild.OrderSentence;

				OrderInfo = "<OrderInfo>";
				OrderInfo = OrderInfo + "<FULL_ORDER_ID>" + FULL_ORDER_ID.ToString() + "</FULL_ORDER_ID>";
				OrderInfo = OrderInfo + "<ORD_MED_ID>" + ORD_MED_ID.ToString() + "</ORD_MED_ID>";
				OrderInfo = OrderInfo + "<GENERIC_ORD_MED_ID>" + GENERIC_ORD_MED_ID.ToString() + "</GENERIC_ORD_MED_ID>";
				OrderInfo = OrderInfo + "<GENERIC_ORD_MED>" + System.Security.SecurityElement.Escape(GenericMedDesc) + "</GENERIC_ORD_MED>";
				OrderInfo = OrderInfo + "<GCN_SEQNO>" + GCN_SEQNO.ToString() + "</GCN_SEQNO>";
				OrderInfo = OrderInfo + "<ORD_MED_REP_RTD_GENERIC_ID>" + ORD_MED_REP_RTD_GENERIC_ID + "</ORD_MED_REP_RTD_GENERIC_ID>";
				OrderInfo = OrderInfo + "<DOSE_AMOUNT>" + frmChild.DOSE_AMOUNT.ToString() + "</DOSE_AMOUNT>";
				OrderInfo = OrderInfo + "<DOSE_UOM_ID>" + frmChild.DOSE_UOM_ID.ToString() + "</DOSE_UOM_ID>";
				OrderInfo = OrderInfo + "<FREQ_INT_ID>" + frmChild.FREQ_INT_ID.ToString() + "</FREQ_INT_ID>";
				OrderInfo = OrderInfo + "<FREQ_INT>" + System.Security.SecurityElement.Escape(frmChild.FREQ_INT.ToString()) + "</FREQ_INT>";
				OrderInfo = OrderInfo + "<IV>" + IVFlag.ToString() + "</IV>";
				OrderInfo = OrderInfo + "<EXTRA_MSG>" + System.Security.SecurityElement.Escape(frmChild.EXTRA_MSG.ToString()) + "</EXTRA_MSG>";
				if(frmChild.PATIENT_PARAM_REQ_CD > 0 && bOrderSet)
					OrderInfo = OrderInfo + "<PATIENT_PARAM_REQ_CD>" + frmChild.PATIENT_PARAM_REQ_CD.ToString() + "</PATIENT_PARAM_REQ_CD>";
				OrderInfo = OrderInfo + "</OrderInfo>";

				// Show the dispense order screen if needed
				if (!bOrderSet && frmChild.PATIENT_PARAM_REQ_CD > 0)
				{
					frmDispenseOrder frmChild2 = new frmDispenseOrder();
					frmChild2.Initialize(OrderDescription,OrderInfo,frmChild.PATIENT_PARAM_REQ_CD,objChartData,"");
					frmChild2.StartPosition = FormStartPosition.CenterParent;
					frmChild2.ShowDialog(this);

					if (frmChild2.DialogResult == DialogResult.OK)
					{
						OrderInfo = frmChild2.OrderInfo;
						OrderDescription = frmChild2.OrderDescription;
						DialogResult = DialogResult.OK;
						Close();
					}
				}
				else
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		/// <summary>
		/// Shows formulary details, offering to load them first if needed, and lets the user switch
		/// to an alternative medication.
		/// </summary>
		private void btnFormulary_Click(object sender, System.EventArgs e)
		{
			// The load is offered only when a medication is selected; answering No leaves the
			// dialog without showing anything.
			if (dsFormulary == null && bSelected)
			{
				if (MessageBox.Show("Formulary information was not loaded. Would you like to load the formulary information now?","Load Formulary?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.No)
					return;

				// LoadFormulary can still leave dsFormulary null, in order-set mode, with the box
				// unchecked or after an error; then no details are shown.
				LoadFormulary();
			}

			if (dsFormulary != null)
			{
				frmFormularyInfo frmChild = new frmFormularyInfo();
				frmChild.Initialize(dsFormulary);
				frmChild.StartPosition = FormStartPosition.CenterParent;
				frmChild.ShowDialog(this);

				// On OK the alternative medication goes through SelectMedication, which reruns the
				// payor warning, the DEA icon, the formulary load and the order list rebuild.
				// Declining the warning keeps the current medication.
				if (frmChild.DialogResult == DialogResult.OK)
				{
					int NEW_ORD_MED_ID = frmChild.ORD_MED_ID;
					int NEW_GENERIC_ORD_MED_ID = frmChild.GENERIC_ORD_MED_ID;
					int NEW_GCN_SEQNO = frmChild.GCN_SEQ_NO;
					int NEW_ORD_MED_REP_RTD_GENERIC_ID = frmChild.ORD_MED_REP_RTD_GENERIC_ID;
					string NEW_ORD_MED_DESC_LONG_TM = frmChild.ORD_MED_DESC_LONG_TM;
					string NEW_GENERIC_ORD_MED_DESC_LONG_TM = frmChild.GENERIC_ORD_MED_DESC_LONG_TM;

					SelectMedication(NEW_ORD_MED_ID,NEW_GENERIC_ORD_MED_ID,NEW_GCN_SEQNO,
						NEW_ORD_MED_REP_RTD_GENERIC_ID,NEW_ORD_MED_DESC_LONG_TM,NEW_GENERIC_ORD_MED_DESC_LONG_TM);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkGeneric = new System.Windows.Forms.CheckBox();
            this.chkCommonMeds = new System.Windows.Forms.CheckBox();
            this.chkNPO = new System.Windows.Forms.CheckBox();
            this.dgMeds = new Velreto.Client.Common.DataGridCustom();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnFormulary = new Velreto.Client.Common.VelretoButton();
            this.cmbFreq = new Velreto.Client.Common.CustomComboBox();
            this.cmbDose = new Velreto.Client.Common.CustomComboBox();
            this.chkPRN = new System.Windows.Forms.CheckBox();
            this.chkCommonOrders = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            this.dgOrder = new Velreto.Client.Common.DataGridCustom();
            this.btnCustomize = new System.Windows.Forms.Button();
            this.btnRenalAdjustment = new System.Windows.Forms.Button();
            this.btnRenalMono = new System.Windows.Forms.Button();
            this.btnHepaticMono = new System.Windows.Forms.Button();
            this.btnHepaticAdjustment = new System.Windows.Forms.Button();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.chkFormulary = new System.Windows.Forms.CheckBox();
            this.picDEACode = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeds)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDEACode)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkGeneric);
            this.groupBox1.Controls.Add(this.chkCommonMeds);
            this.groupBox1.Controls.Add(this.chkNPO);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(968, 41);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter Orderable Medications";
            // 
            // chkGeneric
            // 
            this.chkGeneric.AutoSize = true;
            this.chkGeneric.Location = new System.Drawing.Point(142, 18);
            this.chkGeneric.Name = "chkGeneric";
            this.chkGeneric.Size = new System.Drawing.Size(116, 17);
            this.chkGeneric.TabIndex = 2;
            this.chkGeneric.Text = "Generic Meds Only";
            this.chkGeneric.UseVisualStyleBackColor = true;
            this.chkGeneric.CheckedChanged += new System.EventHandler(this.chkGeneric_CheckedChanged);
            // 
            // chkCommonMeds
            // 
            this.chkCommonMeds.AutoSize = true;
            this.chkCommonMeds.Location = new System.Drawing.Point(6, 19);
            this.chkCommonMeds.Name = "chkCommonMeds";
            this.chkCommonMeds.Size = new System.Drawing.Size(120, 17);
            this.chkCommonMeds.TabIndex = 1;
            this.chkCommonMeds.Text = "Common Meds Only";
            this.chkCommonMeds.UseVisualStyleBackColor = true;
            this.chkCommonMeds.CheckedChanged += new System.EventHandler(this.chkCommonMeds_CheckedChanged);
            // 
            // chkNPO
            // 
            this.chkNPO.AutoSize = true;
            this.chkNPO.Location = new System.Drawing.Point(287, 18);
            this.chkNPO.Name = "chkNPO";
            this.chkNPO.Size = new System.Drawing.Size(49, 17);
            this.chkNPO.TabIndex = 0;
            this.chkNPO.Text = "NPO";
            this.chkNPO.UseVisualStyleBackColor = true;
            this.chkNPO.CheckedChanged += new System.EventHandler(this.chkNPO_CheckedChanged);
            // 
            // dgMeds
            // 
            this.dgMeds.AllowSorting = false;
            this.dgMeds.BackColor = System.Drawing.Color.White;
            this.dgMeds.BackgroundColor = System.Drawing.Color.White;
            this.dgMeds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMeds.CaptionVisible = false;
            this.dgMeds.DataMember = "";
            this.dgMeds.EpisodeNumber = "";
            this.dgMeds.FlatMode = true;
            this.dgMeds.ForeColor = System.Drawing.Color.Black;
            this.dgMeds.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgMeds.Location = new System.Drawing.Point(12, 59);
            this.dgMeds.MultipleEpisodes = false;
            this.dgMeds.MultiSelect = false;
            this.dgMeds.Name = "dgMeds";
            this.dgMeds.PanelName = "";
            this.dgMeds.ParentRowsVisible = false;
            this.dgMeds.ReadOnly = true;
            this.dgMeds.RowHeadersVisible = false;
            this.dgMeds.SelectionBackColor = System.Drawing.Color.White;
            this.dgMeds.SelectionForeColor = System.Drawing.Color.Black;
            this.dgMeds.Size = new System.Drawing.Size(968, 200);
            this.dgMeds.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(12, 263);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(145, 24);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Select Medication";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnFormulary);
            this.groupBox2.Controls.Add(this.cmbFreq);
            this.groupBox2.Controls.Add(this.cmbDose);
            this.groupBox2.Controls.Add(this.chkPRN);
            this.groupBox2.Controls.Add(this.chkCommonOrders);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 317);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(963, 59);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter Orders";
            // 
            // btnFormulary
            // 
            this.btnFormulary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFormulary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormulary.Icon = "formulary_g_24";
            this.btnFormulary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFormulary.Location = new System.Drawing.Point(829, 13);
            this.btnFormulary.Name = "btnFormulary";
            this.btnFormulary.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnFormulary.ReadOnlyDisabled = false;
            this.btnFormulary.Size = new System.Drawing.Size(128, 40);
            this.btnFormulary.TabIndex = 6;
            this.btnFormulary.Text = "Formulary Info";
            this.btnFormulary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFormulary.UseVisualStyleBackColor = false;
            this.btnFormulary.Click += new System.EventHandler(this.btnFormulary_Click);
            // 
            // cmbFreq
            // 
            this.cmbFreq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq.FormattingEnabled = true;
            this.cmbFreq.Location = new System.Drawing.Point(468, 32);
            this.cmbFreq.Name = "cmbFreq";
            this.cmbFreq.Size = new System.Drawing.Size(157, 21);
            this.cmbFreq.TabIndex = 5;
            this.cmbFreq.SelectedIndexChanged += new System.EventHandler(this.cmbFreq_SelectedIndexChanged);
            // 
            // cmbDose
            // 
            this.cmbDose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDose.FormattingEnabled = true;
            this.cmbDose.Location = new System.Drawing.Point(264, 32);
            this.cmbDose.Name = "cmbDose";
            this.cmbDose.Size = new System.Drawing.Size(157, 21);
            this.cmbDose.TabIndex = 3;
            this.cmbDose.SelectedIndexChanged += new System.EventHandler(this.cmbDose_SelectedIndexChanged);
            // 
            // chkPRN
            // 
            this.chkPRN.AutoSize = true;
            this.chkPRN.Location = new System.Drawing.Point(142, 36);
            this.chkPRN.Name = "chkPRN";
            this.chkPRN.Size = new System.Drawing.Size(84, 17);
            this.chkPRN.TabIndex = 1;
            this.chkPRN.Text = "Show PRNs";
            this.chkPRN.UseVisualStyleBackColor = true;
            this.chkPRN.CheckedChanged += new System.EventHandler(this.chkPRN_CheckedChanged);
            // 
            // chkCommonOrders
            // 
            this.chkCommonOrders.AutoSize = true;
            this.chkCommonOrders.Location = new System.Drawing.Point(6, 36);
            this.chkCommonOrders.Name = "chkCommonOrders";
            this.chkCommonOrders.Size = new System.Drawing.Size(125, 17);
            this.chkCommonOrders.TabIndex = 0;
            this.chkCommonOrders.Text = "Common Orders Only";
            this.chkCommonOrders.UseVisualStyleBackColor = true;
            this.chkCommonOrders.CheckedChanged += new System.EventHandler(this.chkCommonOrders_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(465, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Frequency";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(261, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Dose";
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelected.Location = new System.Drawing.Point(43, 301);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(127, 13);
            this.lblSelected.TabIndex = 5;
            this.lblSelected.Text = "Selected Medication:";
            // 
            // dgOrder
            // 
            this.dgOrder.AllowSorting = false;
            this.dgOrder.BackColor = System.Drawing.Color.White;
            this.dgOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgOrder.CaptionVisible = false;
            this.dgOrder.DataMember = "";
            this.dgOrder.EpisodeNumber = "";
            this.dgOrder.FlatMode = true;
            this.dgOrder.ForeColor = System.Drawing.Color.Black;
            this.dgOrder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgOrder.Location = new System.Drawing.Point(12, 382);
            this.dgOrder.MultipleEpisodes = false;
            this.dgOrder.MultiSelect = false;
            this.dgOrder.Name = "dgOrder";
            this.dgOrder.PanelName = "";
            this.dgOrder.ParentRowsVisible = false;
            this.dgOrder.ReadOnly = true;
            this.dgOrder.RowHeadersVisible = false;
            this.dgOrder.SelectionBackColor = System.Drawing.Color.White;
            this.dgOrder.SelectionForeColor = System.Drawing.Color.Black;
            this.dgOrder.Size = new System.Drawing.Size(963, 242);
            this.dgOrder.TabIndex = 6;
            // 
            // btnCustomize
            // 
            this.btnCustomize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCustomize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomize.Location = new System.Drawing.Point(12, 634);
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Size = new System.Drawing.Size(85, 24);
            this.btnCustomize.TabIndex = 9;
            this.btnCustomize.Text = "Customize";
            this.btnCustomize.UseVisualStyleBackColor = true;
            this.btnCustomize.Click += new System.EventHandler(this.btnCustomize_Click);
            // 
            // btnRenalAdjustment
            // 
            this.btnRenalAdjustment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRenalAdjustment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRenalAdjustment.Location = new System.Drawing.Point(103, 634);
            this.btnRenalAdjustment.Name = "btnRenalAdjustment";
            this.btnRenalAdjustment.Size = new System.Drawing.Size(145, 24);
            this.btnRenalAdjustment.TabIndex = 10;
            this.btnRenalAdjustment.Text = "Renal Adjustment";
            this.btnRenalAdjustment.UseVisualStyleBackColor = true;
            this.btnRenalAdjustment.Click += new System.EventHandler(this.btnRenalAdjustment_Click);
            // 
            // btnRenalMono
            // 
            this.btnRenalMono.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRenalMono.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRenalMono.Location = new System.Drawing.Point(775, 295);
            this.btnRenalMono.Name = "btnRenalMono";
            this.btnRenalMono.Size = new System.Drawing.Size(97, 24);
            this.btnRenalMono.TabIndex = 11;
            this.btnRenalMono.Text = "Renal Mono";
            this.btnRenalMono.UseVisualStyleBackColor = true;
            this.btnRenalMono.Click += new System.EventHandler(this.btnRenalMono_Click);
            // 
            // btnHepaticMono
            // 
            this.btnHepaticMono.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHepaticMono.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHepaticMono.Location = new System.Drawing.Point(878, 295);
            this.btnHepaticMono.Name = "btnHepaticMono";
            this.btnHepaticMono.Size = new System.Drawing.Size(97, 24);
            this.btnHepaticMono.TabIndex = 12;
            this.btnHepaticMono.Text = "Hepatic Mono";
            this.btnHepaticMono.UseVisualStyleBackColor = true;
            this.btnHepaticMono.Click += new System.EventHandler(this.btnHepaticMono_Click);
            // 
            // btnHepaticAdjustment
            // 
            this.btnHepaticAdjustment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHepaticAdjustment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHepaticAdjustment.Location = new System.Drawing.Point(254, 634);
            this.btnHepaticAdjustment.Name = "btnHepaticAdjustment";
            this.btnHepaticAdjustment.Size = new System.Drawing.Size(145, 24);
            this.btnHepaticAdjustment.TabIndex = 13;
            this.btnHepaticAdjustment.Text = "Hepatic Adjustment";
            this.btnHepaticAdjustment.UseVisualStyleBackColor = true;
            this.btnHepaticAdjustment.Click += new System.EventHandler(this.btnHepaticAdjustment_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(814, 630);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(900, 630);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkFormulary
            // 
            this.chkFormulary.AutoSize = true;
            this.chkFormulary.Location = new System.Drawing.Point(188, 267);
            this.chkFormulary.Name = "chkFormulary";
            this.chkFormulary.Size = new System.Drawing.Size(160, 17);
            this.chkFormulary.TabIndex = 14;
            this.chkFormulary.Text = "Check Formulary Information";
            this.chkFormulary.UseVisualStyleBackColor = true;
            // 
            // picDEACode
            // 
            this.picDEACode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDEACode.Location = new System.Drawing.Point(22, 298);
            this.picDEACode.Name = "picDEACode";
            this.picDEACode.Size = new System.Drawing.Size(16, 16);
            this.picDEACode.TabIndex = 15;
            this.picDEACode.TabStop = false;
            // 
            // frmOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 672);
            this.ControlBox = false;
            this.Controls.Add(this.picDEACode);
            this.Controls.Add(this.chkFormulary);
            this.Controls.Add(this.btnHepaticAdjustment);
            this.Controls.Add(this.btnHepaticMono);
            this.Controls.Add(this.btnRenalMono);
            this.Controls.Add(this.btnRenalAdjustment);
            this.Controls.Add(this.btnCustomize);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgOrder);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgMeds);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOrderView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Medication Order Selection";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeds)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDEACode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
