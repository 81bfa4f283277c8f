/*
 * Shows one episode's insurance spans in a grid ordered by Priority, and hosts a payer-specific
 * detail editor below the grid for viewing, adding and editing a span. Initialize loads the spans
 * from the server and rebinds the grid. An unsuppressed selection change outside edit mode calls
 * PopulateDetail, which lets InitDetailBase pick and mount a detail type from the span's master
 * insurance and payor IDs, then copies the row into it. Save and cancel arrive as events wired on
 * each detail: save runs IsValid, sends one row through SaveToServer with the income and
 * co-insurance sets in dsNAMI and dsCoins, then reloads and reselects the saved span. Up, Down and
 * drag-and-drop send grid indices to the server as priority positions, so the view must stay
 * sorted on Priority, while mblnSuppressGrid and midxCurrentRow decide which selection changes
 * reload the detail or ask before discarding edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Census;
using Velreto.Client.PrintDoc;
using Velreto.Client.Common;
using Velreto.Client.CarePlan;
using Velreto.ServerProxy;
using System.Data.SqlClient;
using System.Xml;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Collections.Generic;

namespace Velreto.Client.Census
{
	/// <summary>
	/// This panel lists a resident episode's insurance spans in priority order and shows one detail
	/// editor per payer type.
	/// </summary>
	public class PanelResidentInsuranceA : CustomUserControl, iResIns
	{
        #region Custom Components
        /// <summary>
        /// Read-only, single-row grid bound to dvResIns. Edit, Delete, Up, Down and the note dialog
        /// treat its binding position as the current row, not InsSpanID.
        /// </summary>
        private Velreto.Client.Common.DataGridViewCustom dgResInsEdit;
        #endregion

        #region WinForm Components ------------------------------------------

        private System.Windows.Forms.GroupBox grpAddEdit;
        private System.Windows.Forms.Label lblAddPolicy;
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private VelretoButton btnDelete;
        private VelretoButton btnPrint;
        private VelretoButton btnNote;
        private VelretoButton btnDown;
        private VelretoButton btnUp;
        private System.ComponentModel.Container components = null;

        #endregion WinForm Components -------------------------------------

        #region Local Members ------------------------------------------

        /// <summary>
        /// Taken from the client context in each Initialize. Span reads, saves, priority changes
        /// and the chart's MDS calls are all scoped by it.
        /// </summary>
        private int EpisodeID = 0;
        /// <summary>
        /// Server client created anew in each Initialize and shared by the span load, save,
        /// priority, income and co-insurance calls. Deletes and the Medicaid list after a save use
        /// their own new client.
        /// </summary>
        private Velreto.Server.Client c;
        /// <summary>
        /// Default view of the XREFInsuranceSpan table, sorted on Priority by SetUpDataGrid. Every
        /// row index in the panel, from the binding position to the drag indices and the positions
        /// sent to SetResInsPriority, is an index into this view.
        /// </summary>
        private System.Data.DataView dvResIns;
        /// <summary>
        /// Span set last returned by GetResIns, holding the XREFInsuranceSpan table and the
        /// InsuranceNameTable lookup. ResetData replaces it on each reload, and IsValid and the
        /// policy prefill read its span table directly.
        /// </summary>
        private System.Data.DataSet dsResIns;
        /// <summary>
        /// Income rows for the current span. GetNAMITotal and InitDetailBase replace it, and
        /// SaveToServer sends whatever it holds along with the span, so it has to belong to the
        /// span being saved.
        /// </summary>
        public System.Data.DataSet dsNAMI = new System.Data.DataSet();
        /// <summary>
        /// Co-insurance and coverage-limit rows for the current span. LoadCoins and InitDetailBase
        /// replace it, and SaveToServer passes it through TZProcessDataSet and sends it with the
        /// span.
        /// </summary>
        public System.Data.DataSet dsCoins = new System.Data.DataSet();
        /// <summary>
        /// Copy of InsuranceNameTable keyed on InsuranceID, used to look up MasterInsuranceID and
        /// PayorID for a grid row or a picked payor.
        /// </summary>
        private System.Data.DataTable dtPayor;
        /// <summary>
        /// Grid row index under the mouse at mouse-down. The drop handler compares it with
        /// intRowDragEnd.
        /// </summary>
        private int intRowDragBegin;
        /// <summary>
        /// Grid row index under the drop point. It becomes dvResIns.Count for a drop below the last
        /// row and stays -1 for other misses.
        /// </summary>
        private int intRowDragEnd;
        /// <summary>
        /// Income dialog, built anew on each click of the detail's income button.
        /// </summary>
        private FormNAMIInsEdit frmNAMI;
        /// <summary>
        /// Span ID shown in the detail, set from the row in PopulateDetail and set to 0 by Add.
        /// Values above 0 unlock notes, overrides, income editing and the chart load, and LoadCoins
        /// and GetNAMITotal fetch data for this ID.
        /// </summary>
        public int InsSpanID = 0;
        /// <summary>
        /// These four describe the span or payor in the detail, and InitDetailBase chooses,
        /// configures and places the detail from them. Add sets master and payor to int.MinValue
        /// and the other two to 0. Clearing the picker sets master and payor to -1.
        /// </summary>
        private int mintMasterInsID;
        private int mintPayorID;
        private int mintSubplanLevelType;
        private int mintMedicaidBillingType;
        /// <summary>
        /// Display text for the co-insurance and coverage limit in effect today. LoadCoins sets
        /// each one as currency, a percent or "Not Set", and the text is copied into the
        /// third-party detail after each load or dialog.
        /// </summary>
        public string CoinsAmount = "";
        public string CoverageLimitAmount = "";

        /// <summary>
        /// Backing field for EditMode. EnableUI sets it. Save clears it before the server call and
        /// sets it again when the save fails. While it is true, grid row changes can prompt to
        /// discard.
        /// </summary>
        private bool editmode = false;

        /// <summary>
        /// Security context read from the cache at each Initialize. It is used for access checks,
        /// panel security and the key passed to every server call.
        /// </summary>
        private SecurityContext sContext;
        /// <summary>
        /// Client context read at the same time. It supplies the episode ID, the episode start for
        /// the chart and the header text for printing.
        /// </summary>
        private ClientContext cContext;

        /// <summary>
        /// This is true while code changes the grid selection, so SelectionChanged ignores it.
        /// </summary>
        private bool mblnSuppressGrid = false;
        /// <summary>
        /// Coverage chart. Initialize shows it when the facility allows it and spans exist, and
        /// InitDetailBase hides it and shows it again only in the below-chart layout.
        /// </summary>
        private InsuranceGantt iGantt;
        /// <summary>
        /// XML from the latest chart load, kept so a bar click opens the acuity view on the same
        /// data.
        /// </summary>
        private XmlDocument mdocInsuranceAcuity;
        private XmlDocument mdocMDSSchedule;

        /// <summary>
        /// Host for the single detail editor currently shown. InitDetailBase sets its top and
        /// stretches it to the bottom of the group box.
        /// </summary>
        private Panel pnlSelectedDetail;
        /// <summary>
        /// Detail editor currently shown. It is null after Initialize until a row selection or Add
        /// mounts one. Populating, validating and saving all go through it.
        /// </summary>
        private ResidentInsuranceDetailBase mDetailBase = null;
        protected Velreto.Client.Common.ctlLine lineAddPolicy;
        /// <summary>
        /// int.MinValue means no row position has been recorded yet.
        /// </summary>
        private int midxCurrentRow = int.MinValue;
        /// <summary>
        /// This is the span ID just saved, or int.MinValue when none.
        /// </summary>
        private int mintSavedRecordID = int.MinValue;
        /// <summary>
        /// Payor picker, visible only while adding. IsValid reads its InsuranceID, which
        /// PopulateDetail also sets to the selected row's payor.
        /// </summary>
        private ctlInsuranceDisplay ctlNewPayor;
        /// <summary>
        /// Facility setting read in Initialize, false until a facility row supplies it.
        /// </summary>
        private bool mblnDisplayInsuranceGantt;

        /// <summary>
        /// These are the pending, verified and informational values of the row last loaded, used
        /// for comparison on save.
        /// </summary>
        private int isPending = 0;
        private int isVerified = 0;
        private int isInformational = 0;

        #endregion Local Members -----------------------------------------

        /// <summary>
        /// Delegate for OnOpenCollections, whose arguments carry the current payor ID.
        /// </summary>
        public delegate void OpenCollectionsEventHandler(object Panel, OpenCollectionEventArgs Args);
        public event OpenCollectionsEventHandler OnOpenCollections;

        private VelretoButton btnPrivateStatement;
        private VelretoButton btnCopy;
        private VelretoButton btnCollections;
        /// <summary>
        /// This is the time of the last drag auto-scroll, used to throttle scrolling.
        /// </summary>
        private DateTime LastScroll = System.DateTime.Now;
        /// <summary>
        /// This holds one reusable detail editor per payer type for the current episode.
        /// </summary>
        private List<ResidentInsuranceDetailBase> mlstDetailCache = new List<ResidentInsuranceDetailBase>();

		/// <summary>
		/// Builds the designer controls only. Nothing is loaded until Initialize is called.
		/// </summary>
		public PanelResidentInsuranceA()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// This is true while adding or editing.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

		/// <summary>
		/// Loads or reloads everything for the episode in the client context: access checks, the
		/// span set, the chart setting, the payor lookup, a cleared and locked editor, and the grid
		/// binding. It returns false and hides the panel only when the user has no access, and true
		/// otherwise. Deletes, drags, copies and the overlap result on save call it again to
		/// rebuild from server data.
		/// </summary>
		public bool Initialize()
		{
            // Both contexts are read from the cache on every call, so each reload uses the episode
            // cached at that moment.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            // Resetting this ensures SetUpDataGrid selects the first row.
            mintSavedRecordID = int.MinValue;
            mlstDetailCache.Clear();

            // Initialize is also the reload path after deletes, drags and copies. It detaches the
            // shown detail and empties the cache, so detail panels are rebuilt.
            if (pnlSelectedDetail.Controls.Count > 0)
            {
                pnlSelectedDetail.Controls.RemoveAt(0);
                pnlSelectedDetail.Controls.Clear();
            }

            // With no detail, ClearUI and EnableUI leave the editor alone until a row selection or
            // Add mounts one.
            mDetailBase = null;

            EpisodeID = cContext.EpisodeID;
            // Without access the panel hides itself and returns false before any data is loaded.
            if (sContext.CheckAccess("Resident Insurance", "", EpisodeID, true) == (int)AccessLevel.NO_ACCESS)
            {
                base.Visible = false;
                return false;
            }

            // The Collections button follows its own access item for this episode, separate from
            // the panel's own access.
            if (sContext.CheckAccess("Collections Acct View", "", EpisodeID, false) == (int)AccessLevel.NO_ACCESS)
            {
                btnCollections.Visible = false;
            }
            else
            {
                btnCollections.Visible = true;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Forgetting the recorded row stops the first selection after a reload from being
            // compared with a row of the old data.
            midxCurrentRow = int.MinValue;

            c = new Velreto.Server.Client ();
            ResetData();

            // Only the chart flag is read from the facility's MDS settings. If no row comes back,
            // the flag keeps its previous value.
            System.Data.DataSet dsMDS = new Velreto.Server.MDS().MDS3_FacilityDefinedData(sContext.OrgUnitID, sContext.GenerateKey());
            if (dsMDS != null && dsMDS.Tables.Count > 0 && dsMDS.Tables[0].Rows.Count > 0)
            {
                // Convert.ToBoolean throws on DBNull, so a returned row must carry a value in
                // DisplayInsuranceGantt.
                mblnDisplayInsuranceGantt = Convert.ToBoolean(dsMDS.Tables[0].Rows[0]["DisplayInsuranceGantt"]);
            }

            // The chart shows only when the facility setting allows it and at least one span
            // exists.
            iGantt.Visible = mblnDisplayInsuranceGantt && dvResIns.Count > 0;

            dtPayor = new System.Data.DataTable();
            // dtPayor is rebuilt only here. Saves and priority moves replace dsResIns through
            // ResetData but keep this lookup as it is.
            dtPayor = dsResIns.Tables["InsuranceNameTable"].Copy();
            // The primary key makes dtPayor.Rows.Find work by InsuranceID.
            dtPayor.PrimaryKey = new DataColumn[] { dtPayor.Columns["InsuranceID"] };

            // Copy is offered only when the resident has more than one episode.
            if (cContext.GetEpisodes().Count > 1)
            {
                btnCopy.Visible = true;
            }
            else
            {
                btnCopy.Visible = false;
            }

            base.Visible = true;

            // Any exception from ClearUI is ignored, so a failure while resetting the picker,
            // detail or chart does not stop the grid from loading.
            try
            {
                ClearUI();
            }
            catch { }

            // EnableUI locks the editor and sets the list buttons before the grid is rebound.
            EnableUI(false, "");
            // SetUpDataGrid rebinds the reloaded view and selects row 0 when spans exist.
            // Initialize reset mintSavedRecordID above, so no saved span is waiting for
            // reselection.
            SetUpDataGrid();
            Cursor.Current = Cursors.Default;

            return true;
		}

        /// <summary>
        /// Fetches the episode's spans and points dvResIns at the new span table. The grid keeps
        /// showing the previous view until SetUpDataGrid rebinds it, so the two calls are used
        /// together.
        /// </summary>
        private void ResetData()
        {
            dsResIns = c.GetResIns(EpisodeID, sContext.GenerateKey());
            dvResIns = dsResIns.Tables["XREFInsuranceSpan"].DefaultView;
        }

        #region Component Designer generated code ------------------------------------------

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides sizes and anchors, it wires the grid's selection, sort, drag
        /// and mouse events, the picker's InsuranceSelected, the chart's BarClicked and LoadChart,
        /// and each button's Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelResidentInsuranceA));
            this.dgResInsEdit = new Velreto.Client.Common.DataGridViewCustom();
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.ctlNewPayor = new Velreto.Client.Common.ctlInsuranceDisplay();
            this.lineAddPolicy = new Velreto.Client.Common.ctlLine();
            this.pnlSelectedDetail = new System.Windows.Forms.Panel();
            this.lblAddPolicy = new System.Windows.Forms.Label();
            this.iGantt = new Velreto.Client.Common.InsuranceGantt();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnDown = new Velreto.Client.Common.VelretoButton();
            this.btnUp = new Velreto.Client.Common.VelretoButton();
            this.btnNote = new Velreto.Client.Common.VelretoButton();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.btnPrivateStatement = new Velreto.Client.Common.VelretoButton();
            this.btnCopy = new Velreto.Client.Common.VelretoButton();
            this.btnCollections = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgResInsEdit)).BeginInit();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgResInsEdit
            // 
            this.dgResInsEdit.AllowUserToAddRows = false;
            this.dgResInsEdit.AllowUserToDeleteRows = false;
            this.dgResInsEdit.AllowUserToResizeRows = false;
            this.dgResInsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgResInsEdit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgResInsEdit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgResInsEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgResInsEdit.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgResInsEdit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgResInsEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgResInsEdit.EnableHeadersVisualStyles = false;
            this.dgResInsEdit.EpisodeNumber = "";
            this.dgResInsEdit.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgResInsEdit.IsKeyStrokeEnabled = false;
            this.dgResInsEdit.KeyStrokeSearchField = "";
            this.dgResInsEdit.Location = new System.Drawing.Point(8, 8);
            this.dgResInsEdit.MultipleEpisodes = false;
            this.dgResInsEdit.MultiSelect = false;
            this.dgResInsEdit.Name = "dgResInsEdit";
            this.dgResInsEdit.PanelName = "";
            this.dgResInsEdit.ReadOnly = true;
            this.dgResInsEdit.RowHeadersVisible = false;
            this.dgResInsEdit.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgResInsEdit.RowTemplate.Height = 18;
            this.dgResInsEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgResInsEdit.Size = new System.Drawing.Size(738, 121);
            this.dgResInsEdit.TabIndex = 0;
            this.dgResInsEdit.TabStop = false;
            this.dgResInsEdit.SelectionChanged += new System.EventHandler(this.dgResInsEdit_SelectionChanged);
            this.dgResInsEdit.Sorted += new System.EventHandler(this.dgResInsEdit_Sorted);
            this.dgResInsEdit.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgResInsEdit_DragDrop);
            this.dgResInsEdit.DragOver += new System.Windows.Forms.DragEventHandler(this.dgResInsEdit_DragOver);
            this.dgResInsEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgResInsEdit_MouseDown);
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.ctlNewPayor);
            this.grpAddEdit.Controls.Add(this.lineAddPolicy);
            this.grpAddEdit.Controls.Add(this.pnlSelectedDetail);
            this.grpAddEdit.Controls.Add(this.lblAddPolicy);
            this.grpAddEdit.Controls.Add(this.iGantt);
            this.grpAddEdit.Location = new System.Drawing.Point(4, 167);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 398);
            this.grpAddEdit.TabIndex = 8;
            this.grpAddEdit.TabStop = false;
            // 
            // ctlNewPayor
            // 
            this.ctlNewPayor.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.AllowedInsuranceIDSelections")));
            this.ctlNewPayor.AllowPayorSelection = false;
            this.ctlNewPayor.AllowSubPlanSelection = false;
            this.ctlNewPayor.DefaultToAll = false;
            this.ctlNewPayor.FacilityID = int.MinValue;
            this.ctlNewPayor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNewPayor.ForceSubplansVisible = false;
            this.ctlNewPayor.InsuranceID = int.MinValue;
            this.ctlNewPayor.Location = new System.Drawing.Point(24, 41);
            this.ctlNewPayor.Name = "ctlNewPayor";
            this.ctlNewPayor.PayorsDeprecated = null;
            this.ctlNewPayor.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.RemovedInsuranceIDs")));
            this.ctlNewPayor.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.RestrictedInsuranceIDSelections")));
            this.ctlNewPayor.Size = new System.Drawing.Size(722, 25);
            this.ctlNewPayor.TabIndex = 1;
            this.ctlNewPayor.Visible = false;
            this.ctlNewPayor.InsuranceSelected += new Velreto.Client.Common.IntegerValueEventHandler(this.ctlNewPayor_InsuranceSelected);
            // 
            // lineAddPolicy
            // 
            this.lineAddPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAddPolicy.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lineAddPolicy.LineWidth = 1;
            this.lineAddPolicy.Location = new System.Drawing.Point(133, 32);
            this.lineAddPolicy.Name = "lineAddPolicy";
            this.lineAddPolicy.Size = new System.Drawing.Size(632, 1);
            this.lineAddPolicy.TabIndex = 4;
            this.lineAddPolicy.TabStop = false;
            this.lineAddPolicy.Text = "ctlLine2";
            // 
            // pnlSelectedDetail
            // 
            this.pnlSelectedDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectedDetail.Location = new System.Drawing.Point(3, 94);
            this.pnlSelectedDetail.Name = "pnlSelectedDetail";
            this.pnlSelectedDetail.Size = new System.Drawing.Size(778, 50);
            this.pnlSelectedDetail.TabIndex = 2;
            // 
            // lblAddPolicy
            // 
            this.lblAddPolicy.AutoSize = true;
            this.lblAddPolicy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddPolicy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblAddPolicy.Location = new System.Drawing.Point(6, 20);
            this.lblAddPolicy.Name = "lblAddPolicy";
            this.lblAddPolicy.Size = new System.Drawing.Size(124, 16);
            this.lblAddPolicy.TabIndex = 0;
            this.lblAddPolicy.Text = "Add Policy: Payor";
            this.lblAddPolicy.Visible = false;
            // 
            // iGantt
            // 
            this.iGantt.AdmittanceDate = new System.DateTime(((long)(0)));
            this.iGantt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGantt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.iGantt.InsurancePayoutDays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("iGantt.InsurancePayoutDays")));
            this.iGantt.IsOngoing = false;
            this.iGantt.Location = new System.Drawing.Point(9, 20);
            this.iGantt.MDSEvents = ((System.Collections.Generic.List<Velreto.Client.Common.MDSEvent>)(resources.GetObject("iGantt.MDSEvents")));
            this.iGantt.Name = "iGantt";
            this.iGantt.ShowMDSSchedule = false;
            this.iGantt.Size = new System.Drawing.Size(763, 61);
            this.iGantt.TabIndex = 3;
            this.iGantt.Text = "insuranceGantt1";
            this.iGantt.BarClicked += new Velreto.Client.Common.GanttBarEventHandler(this.iGantt_BarClicked);
            this.iGantt.LoadChart += new System.EventHandler(this.iGantt_LoadChart);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(7, 138);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(88, 138);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(169, 138);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleName = "Rank";
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Icon = "arrow_dn_14";
            this.btnDown.Location = new System.Drawing.Point(752, 36);
            this.btnDown.Name = "btnDown";
            this.btnDown.ReadOnlyDisabled = false;
            this.btnDown.Size = new System.Drawing.Size(32, 24);
            this.btnDown.TabIndex = 10;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleName = "Rank";
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up_14";
            this.btnUp.Location = new System.Drawing.Point(752, 8);
            this.btnUp.Name = "btnUp";
            this.btnUp.ReadOnlyDisabled = false;
            this.btnUp.Size = new System.Drawing.Size(32, 24);
            this.btnUp.TabIndex = 9;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNote
            // 
            this.btnNote.AccessibleName = "Progress Note";
            this.btnNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNote.Icon = "note_yellow_19";
            this.btnNote.Location = new System.Drawing.Point(260, 135);
            this.btnNote.Name = "btnNote";
            this.btnNote.ReadOnlyDisabled = false;
            this.btnNote.Size = new System.Drawing.Size(32, 32);
            this.btnNote.TabIndex = 4;
            this.btnNote.UseVisualStyleBackColor = false;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(298, 135);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrivateStatement
            // 
            this.btnPrivateStatement.AccessibleName = "Private Statement Note";
            this.btnPrivateStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrivateStatement.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrivateStatement.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrivateStatement.Icon = "note_24";
            this.btnPrivateStatement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrivateStatement.Location = new System.Drawing.Point(336, 135);
            this.btnPrivateStatement.Name = "btnPrivateStatement";
            this.btnPrivateStatement.ReadOnlyDisabled = false;
            this.btnPrivateStatement.Size = new System.Drawing.Size(174, 32);
            this.btnPrivateStatement.TabIndex = 6;
            this.btnPrivateStatement.Text = "Private Statement Note";
            this.btnPrivateStatement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrivateStatement.UseVisualStyleBackColor = false;
            this.btnPrivateStatement.Click += new System.EventHandler(this.btnPrivateStatement_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleName = "Private Statement Note";
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCopy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Icon = "config_24";
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(664, 135);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnCopy.ReadOnlyDisabled = false;
            this.btnCopy.Size = new System.Drawing.Size(82, 32);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCollections
            // 
            this.btnCollections.AccessibleName = "Collections";
            this.btnCollections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCollections.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCollections.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollections.Icon = "go_24";
            this.btnCollections.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCollections.Location = new System.Drawing.Point(516, 135);
            this.btnCollections.Name = "btnCollections";
            this.btnCollections.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnCollections.ReadOnlyDisabled = false;
            this.btnCollections.Size = new System.Drawing.Size(104, 32);
            this.btnCollections.TabIndex = 11;
            this.btnCollections.Text = "Collections";
            this.btnCollections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCollections.UseVisualStyleBackColor = false;
            this.btnCollections.Click += new System.EventHandler(this.btnCollections_Click);
            // 
            // PanelResidentInsuranceA
            // 
            this.AccessibleName = "Resident Insurance";
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.btnCollections);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPrivateStatement);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnNote);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.grpAddEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgResInsEdit);
            this.Name = "PanelResidentInsuranceA";
            this.Size = new System.Drawing.Size(792, 574);
            ((System.ComponentModel.ISupportInitialize)(this.dgResInsEdit)).EndInit();
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion -------------------------------------------------------------------------


        /// <summary>
        /// Resets the picker to no payor for the user's facility, clears the shown detail if there
        /// is one, and resets the chart with the episode start as its admittance date.
        /// </summary>
        private void ClearUI()
        {
            ctlNewPayor.FacilityID = sContext.OrgUnitID;
            ctlNewPayor.InsuranceID = int.MinValue;

            if (mDetailBase != null)
            {
                mDetailBase.ClearUI();
            }

            // The cast needs EpisodeBegin to hold a date.
            iGantt.AdmittanceDate = (DateTime)cContext.EpisodeBegin;
            iGantt.Reset();
        }

        /// <summary>
        /// Switches between browse and edit. Edit disables the list actions and lets the detail
        /// enable its controls for Mode, and browse reverses that. Panel security and per-button
        /// read-only checks are then layered on top of these states.
        /// </summary>
        private void EnableUI(bool pEnable, string Mode)
		{
            this.editmode = pEnable;
            this.btnAdd.Enabled = !pEnable;
            this.btnEdit.Enabled = !pEnable;
            this.btnDelete.Enabled = !pEnable;
            this.btnCopy.Enabled = !pEnable;

            // The binding position decides whether the current row can move up or down.
            int tmpInt = dgResInsEdit.BindingContext[dvResIns].Position;

            // Note, Print and Private Statement need at least one span in the view. Collections
            // depends only on the mode.
            this.btnNote.Enabled = !pEnable && dvResIns.Count > 0;
            this.btnPrint.Enabled = !pEnable && dvResIns.Count > 0;
            this.btnPrivateStatement.Enabled = !pEnable && dvResIns.Count > 0;
            this.btnCollections.Enabled = !pEnable;
            // With three spans, position 0 enables only Down, position 2 only Up and position 1
            // both, before the access checks below.
            this.btnUp.Enabled = !pEnable && tmpInt > 0;
            this.btnDown.Enabled = !pEnable && tmpInt < dvResIns.Count - 1;

            if (mDetailBase != null)
            {
                mDetailBase.EnableControls(pEnable, Mode);
            }

            // The add-payor picker, its caption and its line are hidden in every mode.
            // btnAdd_Click shows them again after this call.
            lblAddPolicy.Visible = false;
            ctlNewPayor.Visible = false;
            lineAddPolicy.Visible = false;

            sContext.SetPanelSecurity(base.Controls, "Resident Insurance");



            // SetPanelSecurity runs first, and these checks can then only disable a button, never
            // enable one. Up and Down share the "Rank" name and so share one access check.
            this.btnAdd.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnAdd.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
            this.btnEdit.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnEdit.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
            this.btnDelete.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnDelete.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
            this.btnUp.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnUp.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
            this.btnDown.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnDown.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);

            this.btnPrivateStatement.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnPrivateStatement.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);

            // With no spans, Edit and Delete stay disabled whatever the access level.
            if (dsResIns.Tables["XREFInsuranceSpan"].Rows.Count == 0)
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        #region Episode Insurance Detail Functions

        /// <summary>
        /// Runs when the chart asks to load. For a saved span it fetches acuity dates as payout
        /// days, then the assessment schedule between the first and last of them, and adds one MDS
        /// event per assessment. While adding, InsSpanID is 0 and nothing is loaded.
        /// </summary>
        private void iGantt_LoadChart(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (InsSpanID > 0)
            {
                // The chart's payout and event lists are cleared first because they are appended
                // to below.
                iGantt.Reset();
                Velreto.Server.MDS mds = new Velreto.Server.MDS();
                mdocInsuranceAcuity = new XmlDocument();
                // The acuity XML is kept in mdocInsuranceAcuity so a later bar click shows the
                // same data.
                mdocInsuranceAcuity.LoadXml(mds.MDS3_AcuityLevels(EpisodeID, InsSpanID, sContext.GenerateKey()));
                int intCount = 0;
                // Only date nodes without a transferReason attribute become payout days.
                foreach (XmlNode nodMDSDate in mdocInsuranceAcuity.DocumentElement.SelectNodes("date[not(@transferReason)]"))
                {
                    // Payout dates are appended in document order. The schedule request below
                    // takes the first and last of them as its range.
                    iGantt.InsurancePayoutDays.Add(Convert.ToDateTime(nodMDSDate.InnerText));
                    intCount++;

                    // For an ongoing span, collection stops after 111 payout dates so the chart
                    // stays bounded. Spans with an end date take every date.
                    if (mDetailBase.CoverageEnd == DateTime.MinValue && intCount > 110) { break; }
                }

                //sometimes the iGantt.InsurancePayoutDays doesn't even get the final CoverageEnd date
                iGantt.IsOngoing = (mDetailBase.CoverageEnd == DateTime.MinValue);

                mdocMDSSchedule = new XmlDocument();
                if (iGantt.InsurancePayoutDays.Count > 0)
                {
                    // The assessment schedule is requested only from the first to the last payout
                    // day, so it needs at least one payout date.
                    mdocMDSSchedule.LoadXml(mds.MDS3_AssessmentSchedule(EpisodeID, iGantt.InsurancePayoutDays[0], iGantt.InsurancePayoutDays[iGantt.InsurancePayoutDays.Count - 1], 0,InsSpanID, sContext.GenerateKey()));

                    // Each assessment node must carry scheduledDate, shortDesc, windowOpen,
                    // windowClose and canCombine, since those attributes are read without a null
                    // check.
                    foreach (XmlNode nodMDSDate in mdocMDSSchedule.DocumentElement.SelectNodes("VELLABEX/assessment"))
                    {
                        DateTime dtScheduled = Convert.ToDateTime(nodMDSDate.Attributes["scheduledDate"].Value);
                        // When an ARD attribute is present, it replaces the scheduled date on the
                        // chart.
                        if (nodMDSDate.Attributes["ARD"] != null)
                        {
                            dtScheduled = Convert.ToDateTime(nodMDSDate.Attributes["ARD"].Value);
                        }

                        MDSEvent.AssessmentStatus status = 0;
                        // Status takes the furthest stage present: submitted, then completed, then
                        // started. If none is present, it stays 0.
                        if (nodMDSDate.Attributes["submissionDate"] != null && nodMDSDate.Attributes["submissionDate"].Value.Length > 0)
                        {
                            status = MDSEvent.AssessmentStatus.Submitted;
                        }
                        else if (nodMDSDate.Attributes["completionDate"] != null && nodMDSDate.Attributes["completionDate"].Value.Length > 0)
                        {
                            status = MDSEvent.AssessmentStatus.Complete;
                        }
                        else if (nodMDSDate.Attributes["MDS3AssessmentID"] != null && nodMDSDate.Attributes["MDS3AssessmentID"].Value.Length > 0)
                        {
                            status = MDSEvent.AssessmentStatus.InProgress;
                        }

                        iGantt.MDSEvents.Add(new MDSEvent(
                            true,
                            nodMDSDate.Attributes["shortDesc"].Value,
                            dtScheduled,
                            Convert.ToDateTime(nodMDSDate.Attributes["windowOpen"].Value),
                            Convert.ToDateTime(nodMDSDate.Attributes["windowClose"].Value),
                            status,
                            Convert.ToBoolean(nodMDSDate.Attributes["canCombine"].Value)));
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the acuity view for the shown detail with its label, a start date and the two XML
        /// documents from the last chart load, modal over the parent form.
        /// </summary>
        private void iGantt_BarClicked(GanttBar sender)
        {
            FormAcuityView frm = new FormAcuityView();

            // The legacy coverage start is preferred and CoverageStart is the fallback. The
            // documents shown are those loaded by the last chart load.
            DateTime xCoverageStartLegacy = mDetailBase.CoverageStartLegacy;
            if (xCoverageStartLegacy == DateTime.MinValue)
            {
                xCoverageStartLegacy = mDetailBase.CoverageStart;
            }

            frm.Initialize(mDetailBase.InsuranceLabel, xCoverageStartLegacy, mdocInsuranceAcuity, mdocMDSSchedule);

            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// Starts a new span: edit mode in "add", the payor picker shown, the chart hidden, the IDs
        /// reset, and a detail built for the reset IDs. InsuranceSelected replaces that detail once
        /// a payor is picked.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // An add starts from no row and an unsaved span, with InsSpanID 0 and no master, payor
            // or subplan.
            midxCurrentRow = int.MinValue;
            // EnableUI hides the picker, so the picker, caption and line are shown after this
            // call, not before it.
            EnableUI(true, "add");
            lblAddPolicy.Visible = true;
            ctlNewPayor.Visible = true;
            lineAddPolicy.Visible = true;
            // The chart stays hidden for the rest of the add.
            iGantt.Visible = false;

            InsSpanID = 0;
            mintMasterInsID = int.MinValue;
            mintPayorID = int.MinValue;
            mintSubplanLevelType = 0;
            mintMedicaidBillingType = 0;

            // ClearUI leaves the picker at int.MinValue, so IsValid fails until a payor is picked.
            ClearUI();

            // editmode is already true, so InitDetailBase opens the new detail editable in "add"
            // mode. With InsSpanID at 0, any income or co-insurance load there fetches for span 0.
            InitDetailBase();
            ctlNewPayor.Focus();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles the detail's CancelClick.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The discard prompt appears only when the detail reports changes. PopulateDetail then
            // restores the saved row.
            if (mDetailBase.HasFormDataChanged)
            {
                if (MessageBox.Show("Are you sure that you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // EnableUI runs before PopulateDetail, so the detail rebuilt from the saved row opens
            // locked. After cancelling an add, the row still selected in the grid, if there is
            // one, is shown again.
            ClearUI();
            EnableUI(false, "");
            PopulateDetail();
        }

        /// <summary>
        /// Turns on edit mode for the row at the binding position. The detail already holds that
        /// row's values from PopulateDetail, so only the enabled state of the controls changes.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            //need to check if there is anything in the datagrid
           //if the datagrid is empty and the edit button is clicked 
           //an error will appear, causing this to fail

            if (this.dgResInsEdit.BindingContext[dvResIns].Position > -1)
            {
                this.EnableUI(true, "edit");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You must select a record to edit.");
            }
            
        }

        /// <summary>
        /// Loads the row at the binding position into a detail chosen by that row's master and
        /// payor IDs. Each column is copied with DBNull mapped to the MinValue of the field's type
        /// or to an empty string, then income or co-insurance data is loaded for the detail types
        /// that show it. With no current row, only ClearUI runs before Up and Down are set.
        /// </summary>
        private void PopulateDetail()
        {
            Cursor.Current = Cursors.WaitCursor;

            ClearUI();

            int intRow = this.dgResInsEdit.BindingContext[dvResIns].Position;
            if (intRow >= 0)
            {
                DataRowView drvwResIns = dvResIns[intRow];
                // InsSpanID and the four type fields are set before InitDetailBase, because it
                // places the detail and loads income or co-insurance data from them.
                InsSpanID = (int)drvwResIns["XREFInsuranceSpanID"];
                // InsuranceID must exist in InsuranceNameTable, because the master and payor IDs
                // come from that row.
                DataRow dr = dtPayor.Rows.Find((int)drvwResIns["InsuranceID"]);
                mintMasterInsID = (int)dr["MasterInsuranceID"];
                mintPayorID = (int)dr["PayorID"];
                mintSubplanLevelType = (int)drvwResIns["SubplanLevelType"];
                mintMedicaidBillingType = (int)drvwResIns["MedicaidBillingType"];

                InitDetailBase();

                // Layout is suspended while the fields are filled and is resumed once at the end.
                pnlSelectedDetail.SuspendLayout();
                // The picker mirrors the row's payor, so IsValid sees a payor selected when this
                // span is edited and saved.
                ctlNewPayor.InsuranceID = (int)drvwResIns["InsuranceID"];
                mDetailBase.XSpanID = InsSpanID;
                mDetailBase.InsuranceID = (int)drvwResIns["InsuranceID"];
                mDetailBase.InsuranceLabel = drvwResIns["InsuranceName"].ToString();
                // The loaded pending and verified values are also kept in fields. Save compares
                // against them to decide whether to offer the change across Medicaid spans.
                mDetailBase.IsPending = (int)drvwResIns["Pending"];
                mDetailBase.IsVerified = (int)drvwResIns["Verified"];
                mDetailBase.IsInformational = (int)drvwResIns["Informational"];

                isPending = (int)drvwResIns["Pending"];
                isVerified = (int)drvwResIns["Verified"];
                isInformational = (int)drvwResIns["Informational"];

                if (drvwResIns["QualifyingHospitalID"] != System.DBNull.Value)
                {
                    mDetailBase.HospitalID = (int)drvwResIns["QualifyingHospitalID"];
                }
                else
                {
                    mDetailBase.HospitalID = int.MinValue;   
                }

                // Null dates become DateTime.MinValue, and SaveToServer turns DateTime.MinValue
                // back into DBNull. The two mappings must stay paired.
                if (drvwResIns["BeginDate"] != System.DBNull.Value)
                {
                    mDetailBase.CoverageStart = (DateTime)drvwResIns["BeginDate"];
                }
                else
                {
                    mDetailBase.CoverageStart = DateTime.MinValue;
                }

                if (drvwResIns["EndDate"] != System.DBNull.Value)
                {
                    mDetailBase.CoverageEnd = (DateTime)drvwResIns["EndDate"];
                }
                else
                {
                    mDetailBase.CoverageEnd = DateTime.MinValue;
                }

                if (drvwResIns["IDNumber"] != System.DBNull.Value)
                {
                    mDetailBase.PolicyNumber = drvwResIns["IDNumber"].ToString();
                }
                else
                {
                    mDetailBase.PolicyNumber = string.Empty;
                }

                if (drvwResIns["Notes"] != System.DBNull.Value)
                {
                    mDetailBase.Notes = drvwResIns["Notes"].ToString();
                }
                else
                {
                    mDetailBase.Notes = string.Empty;
                }

                if (drvwResIns["CoverageStart"] != System.DBNull.Value)
                {
                    mDetailBase.CoverageStartLegacy = (DateTime)drvwResIns["CoverageStart"];
                }
                else
                {
                    mDetailBase.CoverageStartLegacy = DateTime.MinValue;
                }

                if (drvwResIns["CoinsStartDate"] != System.DBNull.Value)
                {
                    mDetailBase.CoInsuranceStart = (DateTime)drvwResIns["CoinsStartDate"];
                }
                else
                {
                    mDetailBase.CoInsuranceStart = DateTime.MinValue;
                }

                if (drvwResIns["QualifyingStartDate"] != System.DBNull.Value)
                {
                    mDetailBase.QualifyingStayStart = (DateTime)drvwResIns["QualifyingStartDate"];
                }
                else
                {
                    mDetailBase.QualifyingStayStart = DateTime.MinValue;
                }

                if (drvwResIns["ActiveCareEnd"] != System.DBNull.Value)
                {
                    mDetailBase.ActiveCareEnd = (DateTime)drvwResIns["ActiveCareEnd"];
                }
                else
                {
                    mDetailBase.ActiveCareEnd = DateTime.MinValue;
                }

                if (drvwResIns["QualifyingEndDate"] != System.DBNull.Value)
                {
                    mDetailBase.QualifyingStayEnd = (DateTime)drvwResIns["QualifyingEndDate"];
                }
                else
                {
                    mDetailBase.QualifyingStayEnd = DateTime.MinValue;
                }

                if (drvwResIns["OnsetofIllness"] != System.DBNull.Value)
                {
                    mDetailBase.OnsetOfIllness = (DateTime)drvwResIns["OnsetofIllness"];
                }
                else
                {
                    mDetailBase.OnsetOfIllness = DateTime.MinValue;
                }

                if (drvwResIns["DailyRate"] != System.DBNull.Value)
                {
                    mDetailBase.DailyRate = (decimal)drvwResIns["DailyRate"];
                }
                else
                {
                    // decimal.MinValue marks a missing rate, and SaveToServer writes it back as
                    // DBNull.
                    mDetailBase.DailyRate = decimal.MinValue;
                }

                // A null RateType leaves the detail's current value in place, which is the default
                // set in InitDetailBase.
                if (drvwResIns["RateType"] != System.DBNull.Value)
                {
                    mDetailBase.RateType = (int)drvwResIns["RateType"];
                }


                if (drvwResIns["PTFirstDate"] != System.DBNull.Value)
                {
                    mDetailBase.PTBegin = (DateTime)drvwResIns["PTFirstDate"];
                }
                else
                {
                    mDetailBase.PTBegin = DateTime.MinValue;
                }

                if (drvwResIns["PTTherapyCap"] != System.DBNull.Value)
                {
                    mDetailBase.PTEnd = (DateTime)drvwResIns["PTTherapyCap"];
                }
                else
                {
                    mDetailBase.PTEnd = DateTime.MinValue;
                }

                // A null visit count becomes int.MinValue here, but it is saved back as 0, not
                // null.
                if (drvwResIns["PTVisits"] != System.DBNull.Value)
                {
                    mDetailBase.PTVisits = (int)drvwResIns["PTVisits"];
                }
                else
                {
                    mDetailBase.PTVisits = int.MinValue;
                }


                if (drvwResIns["PTEvalDate"] != System.DBNull.Value)
                {
                    mDetailBase.PTEvaluation = (DateTime)drvwResIns["PTEvalDate"];
                }
                else
                {
                    mDetailBase.PTEvaluation = DateTime.MinValue;
                }


                if (drvwResIns["OTFirstDate"] != System.DBNull.Value)
                {
                    mDetailBase.OTBegin = (DateTime)drvwResIns["OTFirstDate"];
                }
                else
                {
                    mDetailBase.OTBegin = DateTime.MinValue;
                }

                if (drvwResIns["OTTherapyCap"] != System.DBNull.Value)
                {
                    mDetailBase.OTEnd = (DateTime)drvwResIns["OTTherapyCap"];
                }
                else
                {
                    mDetailBase.OTEnd = DateTime.MinValue;
                }

                if (drvwResIns["OTVisits"] != System.DBNull.Value)
                {
                    mDetailBase.OTVisits = (int)drvwResIns["OTVisits"];
                }
                else
                {
                    mDetailBase.OTVisits = int.MinValue;
                }


                if (drvwResIns["OTEvalDate"] != System.DBNull.Value)
                {
                    mDetailBase.OTEvaluation = (DateTime)drvwResIns["OTEvalDate"];
                }
                else
                {
                    mDetailBase.OTEvaluation = DateTime.MinValue;
                }


                if (drvwResIns["STFirstDate"] != System.DBNull.Value)
                {
                    mDetailBase.STBegin = (DateTime)drvwResIns["STFirstDate"];
                }
                else
                {
                    mDetailBase.STBegin = DateTime.MinValue;
                }

                if (drvwResIns["STTherapyCap"] != System.DBNull.Value)
                {
                    mDetailBase.STEnd = (DateTime)drvwResIns["STTherapyCap"];
                }
                else
                {
                    mDetailBase.STEnd = DateTime.MinValue;
                }

                if (drvwResIns["STVisits"] != System.DBNull.Value)
                {
                    mDetailBase.STVisits = (int)drvwResIns["STVisits"];
                }
                else
                {
                    mDetailBase.STVisits = int.MinValue;
                }


                if (drvwResIns["STEvalDate"] != System.DBNull.Value)
                {
                    mDetailBase.STEvaluation = (DateTime)drvwResIns["STEvalDate"];
                }
                else
                {
                    mDetailBase.STEvaluation = DateTime.MinValue;
                }


               
                // The NAMI total is reloaded from the server for Medicaid spans. Other types get
                // decimal.MinValue.
                if (mDetailBase is pnlResidentInsuranceDetailMedicaid)
                {//medicaid span
                    ((pnlResidentInsuranceDetailMedicaid)mDetailBase).NAMITotal = GetNAMITotal();
                }
                else
                {
                    mDetailBase.NAMITotal = decimal.MinValue;
                }

                if (mDetailBase is pnlResidentInsuranceDetail3rdParty)
                {//3rd party
                    // LoadCoins replaces dsCoins with this span's rows and recomputes the two
                    // display strings copied next.
                    LoadCoins();
                    ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoinsAmount = CoinsAmount;
                    ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoverageLimitAmount = CoverageLimitAmount;
                }

                // The flag is cleared after filling so that Cancel or a row change does not ask
                // about discarding loaded values.
                mDetailBase.HasFormDataChanged = false;
                pnlSelectedDetail.ResumeLayout(false);
                pnlSelectedDetail.PerformLayout();
            }

            // With no row, intRow is -1, so Up is disabled.
            EnableUpDown(intRow);
            // Resetting the recorded row means the next selection change is not treated as leaving
            // an edited row.
            midxCurrentRow = int.MinValue;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables Up for any row after the first and Down for any row before the last, then turns
        /// either off when the Rank item is read-only. With four spans, index 0 enables only Down
        /// and index 3 only Up. Edit mode is not consulted here.
        /// </summary>
        private void EnableUpDown(int pRowIndex)
        {
            this.btnUp.Enabled = pRowIndex > 0;
            this.btnDown.Enabled = pRowIndex < dvResIns.Count - 1;

            this.btnUp.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnUp.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
            this.btnDown.Enabled &= !(sContext.CheckAccess("Resident Insurance", this.btnDown.AccessibleName, 0, false) == (int)AccessLevel.READ_ONLY);
        }

        /// <summary>
        /// Handles the detail's OverrideClick. For a saved span it opens the claim override dialog
        /// with the span, its master, payor and billing type, and the detail's coverage dates.
        /// </summary>
        private void btnOverride_Click(object sender, System.EventArgs e)
        {
            if (InsSpanID > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                frmInsuranceOverride frm = new frmInsuranceOverride();
                frm.Initialize(InsSpanID, mintMasterInsID, mintPayorID, mintMedicaidBillingType, mDetailBase.CoverageEnd, mDetailBase.CoverageStart);

                Cursor.Current = Cursors.Default;
                frm.WindowState = FormWindowState.Normal;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this.FindForm());
            }
            else
            {
                MessageBox.Show("You must save the Insurance Span before you can edit the claim information values.");
            }
        }

        /// <summary>
        /// Handles the detail's NAMIClick. For a saved span it opens the income dialog, which is
        /// given this panel.
        /// </summary>
        private void btnNami_Click(object sender, System.EventArgs e)
        {
            if (InsSpanID > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                frmNAMI = new FormNAMIInsEdit(this);

                Cursor.Current = Cursors.Default;
                frmNAMI.WindowState = FormWindowState.Normal;
                frmNAMI.StartPosition = FormStartPosition.CenterParent;
                frmNAMI.ShowDialog(this.FindForm());
            }
            else
            {

                MessageBox.Show("You must save the Insurance Span before you can edit the Monthly Income values.");
            }
        }

        /// <summary>
        /// Returns true only when a payor is picked, the detail's own check passes and no other
        /// span with the same InsuranceID overlaps. All messages are shown together in one box. For
        /// payor ID 8 with a policy number, a Format.CheckMCDNum message offers to continue, and No
        /// returns false.
        /// </summary>
        private bool IsValid()
        {
            // With no detail mounted, validation fails without showing any message.
            if (mDetailBase == null) { return false; }

            StringBuilder sb = new StringBuilder();

            if (ctlNewPayor.InsuranceID < 0)
            {
                sb.AppendLine("You must select a Payor.");
            }

            // ValidationCheck's text is appended as is, so an empty result means the detail raised
            // nothing.
            sb.Append(mDetailBase.ValidationCheck());

            // The overlap scan runs only when no message has been collected yet. The first overlap
            // found ends the scan.
            if (sb.Length == 0)
            {
                foreach (DataRow dr in dsResIns.Tables["XREFInsuranceSpan"].Rows)
                {
                    // Overlap is only checked against spans with the same InsuranceID, and the
                    // span being edited is skipped by its own XREFInsuranceSpanID. Coverage end
                    // DateTime.MinValue means ongoing.
                    if ((int)dr["InsuranceID"] == mDetailBase.InsuranceID && InsSpanID != (int)dr["XREFInsuranceSpanID"])
                    {
                        // BeginDate is cast directly, so every span of the same plan needs one.
                        DateTime xStart = (DateTime)dr["BeginDate"];
                        if (dr["EndDate"] != System.DBNull.Value)
                        {
                            DateTime xEnd = (DateTime)dr["EndDate"];
                            if (mDetailBase.CoverageEnd == DateTime.MinValue)
                            {//'ongoing
                                // Here the new span is ongoing and the existing one has an end.
                                // The new span passes only if it starts strictly after the
                                // existing end. With an existing span of 01/01–03/31, a start of
                                // 04/01 passes and a start of 03/31 is rejected.
                                if (DateTime.Compare(mDetailBase.CoverageStart, xEnd) > 0)
                                { continue; }
                                else
                                {
                                    sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                    break;
                                }

                            }
                            else
                            {//has an end date
                                // Both spans have ends. The new span passes only if neither its
                                // start nor its end lies inside the existing span, and it does not
                                // enclose it. With an existing span of 02/01–02/28, 03/01–03/31
                                // passes, while 01/15–02/10 and 01/01–03/31 are rejected.
                                if (DateTime.Compare(mDetailBase.CoverageStart, xStart) < 0 || DateTime.Compare(mDetailBase.CoverageStart, xEnd) > 0) 
                                {
                                    if (DateTime.Compare(mDetailBase.CoverageEnd, xStart) < 0 || DateTime.Compare(mDetailBase.CoverageEnd, xEnd) > 0)
                                    {
                                        if (DateTime.Compare(mDetailBase.CoverageStart, xStart) > 0 || DateTime.Compare(mDetailBase.CoverageEnd, xEnd) < 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            //bad
                                            sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //bad
                                        sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                        break;
                                    }
                                }
                                else
                                {
                                    //bad
                                    sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                    break;
                                } 
                            }
                        }
                        else
                        {
                            // The existing span is ongoing. A new ongoing span always overlaps it,
                            // and a new span with an end passes only if it ends strictly before
                            // the existing start. With an existing start of 05/01, an end of 04/30
                            // passes and an end of 05/01 is rejected.
                            if (mDetailBase.CoverageEnd == DateTime.MinValue)
                            {
                                sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                break;
                            }
                            else if (DateTime.Compare(xStart, mDetailBase.CoverageEnd) <= 0)
                            {
                                sb.AppendLine("Insurance records for the same plan cannot have overlapping dates.");
                                break;
                            }
                        }
                    }
                }
            }

            // The format warning runs only when no error was collected. After a Yes, sb is still
            // empty and true is returned.
            if (sb.Length > 0)
            {
                MessageBox.Show (sb.ToString ());
            }
            else if (mDetailBase.PolicyNumber.Length > 0 && mintPayorID == 8)
            {
                string strError = Format.CheckMCDNum(mDetailBase.PolicyNumber);
                if (strError.Length > 0)
                {
                    if (MessageBox.Show(strError + "\r\nWould you like to continue anyway?", "Medicaid Format Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            return sb.Length == 0;
        }

        /// <summary>
        /// Checks a money text box: it strips dollar signs, parses, rejects negatives and fractions
        /// of a cent, and writes the stripped text back only when valid. "$12.50" becomes "12.50"
        /// and returns true, while "1.005" fails because 1.005 % 0.01 is 0.005.
        /// </summary>
        public bool CheckMoneyBox(TextBox txtMoney)
        {
            string s = txtMoney.Text.Replace("$", "");
            decimal dec = decimal.MinValue;
            // An empty box fails to parse and gets the same message as any other unparseable text.
            try
            {
                dec = Convert.ToDecimal(s);
            }
            catch
            {
                MessageBox.Show("Please enter a valid number.");
                return false;
            }

            if (dec < 0)
            {
                MessageBox.Show("Number entered must not be negative.");
                return false;
            }
            else if ((dec % (decimal).01) > 0)
            {
                MessageBox.Show("Number entered was not a valid price.");
                return false;
            }
            else
            {
                txtMoney.Text = s;
                return true;
            }
        }

        /// <summary>
        /// Selects the grid row whose XREFInsuranceSpanID matches and sets Up and Down from its
        /// index. With spans 40, 41 and 42 in view order, asking for 42 selects index 2.
        /// </summary>
        private void PositionGrid(int IspanID)
        {
            // The flag covers only ClearSelection, so clearing neither refills the detail nor
            // prompts.
            mblnSuppressGrid = true;
            dgResInsEdit.ClearSelection();
            mblnSuppressGrid = false;

            // If the span is not found, ctrow ends at Count. Down is then disabled and Up is
            // enabled whenever rows exist.
            int ctrow = 0;
            // The loop walks the view in Priority order, so ctrow is also the grid index.
            foreach (DataRowView drw in dvResIns)
            {
                if (Convert.ToInt32(drw["XREFInsuranceSpanID"]) == IspanID)
                {
                    dgResInsEdit.SelectGridRowByIndex(ctrow);
                    break;
                }
                ctrow++;
            }

            EnableUpDown(ctrow);
        }

        /// <summary>
        /// Handles the detail's SaveClick. A valid span is sent to the server. On success the spans
        /// are reloaded and the saved span reselected, a failed save keeps the panel in edit, and
        /// the -1 overlap result reloads the whole panel.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsValid())
            {
                // Edit mode is dropped and grid events are suppressed before the server call, so
                // the reload that follows neither prompts nor refills the detail early.
                editmode = false;
                mblnSuppressGrid = true;

                mintSavedRecordID = SaveToServer();

                // A return of int.MinValue means the save failed, so the panel stays in edit with
                // the user's values.
                if (mintSavedRecordID == int.MinValue)
                {
                    editmode = true;
                    mblnSuppressGrid = false;
                }
                // A return of -1 means the server found an overlapping span for this plan. The
                // whole panel is reinitialized from server data rather than kept in edit.
                else if (mintSavedRecordID == -1)
                {

                    System.Windows.Forms.MessageBox.Show("An Insurance record for this plan was found in the system, Insurance plans cannot have overlapping dates.\r\n\r\nThis panel will be refreshed to match the existing system data.", "Duplicate Insurance Error");
                    // Initialize resets mintSavedRecordID to int.MinValue, so the reload selects
                    // row 0 rather than any saved span.
                    this.Initialize();
                }
                else
                {
                    // The Medicaid span list for this client and facility is fetched after every
                    // successful save. It is used only when the shown detail is a Medicaid detail.
                    DataSet xResInsMedicaid = new Velreto.Server.Client().ResInsMedicaid_Select(((ClientContext)Cache.GetCacheObject("ClientContext")).ID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // The prompt is offered only for a Medicaid detail when the resident has other
                    // spans with ParentID 8. It appears only if pending or verified differs from
                    // the values captured in PopulateDetail.
                    if (mDetailBase is pnlResidentInsuranceDetailMedicaid && xResInsMedicaid.Tables[0].Select("ParentID=8 AND XREFInsuranceSpanID <> " + mintSavedRecordID.ToString()).GetLength(0) > 0)
                    {//also check to see if this is a medicaid row
                        if (mDetailBase.IsPending != isPending || mDetailBase.IsVerified != isVerified)
                        {
                            if (MessageBox.Show("Would you like to apply the change of pending / verified you made to this span to all Medicaid spans for this resident?", "Apply across all Medicaid spans?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                FormAcceptChanges frm = new FormAcceptChanges();
                                // The dialog receives the Medicaid list, the saved span's ID and
                                // the new pending and verified values.
                                frm.Initialize(xResInsMedicaid.Tables[0], mintSavedRecordID, mDetailBase.IsPending, mDetailBase.IsVerified);
                                frm.ShowDialog();
                            }
                        }
                    }

                    // The client context is refreshed before data is reloaded. mintSavedRecordID
                    // stays set through SetUpDataGrid so that it does not auto-select row 0, and
                    // PositionGrid selects the saved span instead. Only after that is the ID
                    // reset.
                    ResetClientContext();
                    ResetData();

                    SetUpDataGrid();
                    EnableUI(false, "");
                    PositionGrid(mintSavedRecordID);
                    mintSavedRecordID = int.MinValue;
                    // Panel security is applied last, after EnableUI and the reselection.
                    sContext.SetPanelSecurity(base.Controls, "Resident Insurance");
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Starts a drag on every mouse-down over a data row. The payload is the current row's
        /// DataRow, and the drop handler reorders by the recorded indices.
        /// </summary>
        private void dgResInsEdit_MouseDown(object obj, MouseEventArgs mea)
        {
            int hit;
            DataRow dtRow;

            hit = dgResInsEdit.HitTest(mea.X, mea.Y).RowIndex;
            // Mouse-downs on the header or on empty space give -1 and start no drag.
            if (hit > -1)
            {
                intRowDragBegin = hit;

                // The dragged row is taken from the current row, while the start index comes from
                // the hit test.
                dtRow = dvResIns[dgResInsEdit.CurrentRow.Index].Row;

                DoDragDrop(dtRow, DragDropEffects.Move);
            }
        }

        private void dgResInsEdit_DragDrop(object obj, DragEventArgs drd)
        {
            DataRow drv = (DataRow)drd.Data.GetData(typeof(DataRow));            
            int hit;

            // The drop point is shifted by the grid's location before hit-testing.
            Point pt = base.PointToClient(new System.Drawing.Point(drd.X - dgResInsEdit.Location.X, drd.Y - dgResInsEdit.Location.Y));
            hit = dgResInsEdit.HitTest(pt.X, pt.Y).RowIndex;
            intRowDragEnd = hit;

            // Positions are grid indices, which match Priority order because the view is sorted on
            // Priority and columns cannot be re-sorted. A zero difference is a drop onto the
            // dragged row. A difference of -1 is a drop onto the row just below it, which is
            // skipped because the server would receive the same position as start and end. For
            // example, dragging row 2 onto row 3 gives -1.
            int Direction = intRowDragBegin - intRowDragEnd;

            if (Direction != 0 && Direction != -1)
            {
                if (intRowDragEnd == -1)
                {
                    // A drop below the last row hits no cell, so the row is sent to the end, at
                    // index Count. Any other miss, such as a drop on the header, leaves the end at
                    // -1, makes no server call, but still reloads the panel.
                    if (dgResInsEdit.HitTest(pt.X, pt.Y).Type.ToString() == "None")
                    {
                        intRowDragEnd = dvResIns.Count;
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                if (intRowDragEnd != -1)
                {
                    try
                    {
                        // When moving down, the target is one less than the drop row because the
                        // row being dropped on ends up below the moved one. For example, dragging
                        // row 2 onto row 5 sends (2, 4), while dragging row 5 onto row 2 sends (5,
                        // 2).
                        if (intRowDragBegin < intRowDragEnd)
                        {
                            c.SetResInsPriority(EpisodeID, intRowDragBegin, intRowDragEnd - 1, sContext.GenerateKey());
                        }
                        else
                        {
                            c.SetResInsPriority(EpisodeID, intRowDragBegin, intRowDragEnd, sContext.GenerateKey());
                        }
                    }
                    catch (Exception ex)
                    {
                        frmUnityError unityError = new frmUnityError();
                        unityError.Initialize(ex);
                        unityError.ShowDialog();
                    }
                }

                // The panel is reloaded even when the server call failed, so the grid always shows
                // the server's order.
                ResetClientContext();
                this.Initialize();
                Cursor.Current = Cursors.Default;

            }
        }

        /// <summary>
        /// Allows a Move on every drag-over and scrolls the grid when the pointer nears an edge.
        /// </summary>
        private void dgResInsEdit_DragOver(object obj, DragEventArgs dro)
        {
            dro.Effect = DragDropEffects.Move;

            // Auto-scroll during a drag fires at most once per second, and only when the pointer
            // is within 20 pixels of the top or bottom edge.
            if (LastScroll.AddSeconds(1) < System.DateTime.Now)
            {
                // Both bands are measured in screen coordinates from the top of the grid's display
                // rectangle. The lower band uses the grid's full height.
                if (dro.Y < (dgResInsEdit.RectangleToScreen(dgResInsEdit.DisplayRectangle).Y + 20))
                {
                    dgResInsEdit.ScrollUp();
                }
                else if (dro.Y > (dgResInsEdit.RectangleToScreen(dgResInsEdit.DisplayRectangle).Y + dgResInsEdit.Height - 20))
                {
                    dgResInsEdit.ScrollDown();
                }

                // The timestamp is reset after every check past the one-second wait, whether or
                // not a scroll happened.
                LastScroll = System.DateTime.Now;
            }
        }

        /// <summary>
        /// After the grid reports a sort, the current row is selected again at its new index.
        /// </summary>
        private void dgResInsEdit_Sorted(object sender, EventArgs e)
        {
            if (dgResInsEdit.CurrentRow != null)
            {
                dgResInsEdit.SelectGridRowByIndex(dgResInsEdit.CurrentRow.Index);
            }
        }

        private void dgResInsEdit_SelectionChanged(object obj, System.EventArgs e)
        {
            // Programmatic selection changes set this flag so they do not reload the detail or
            // prompt.
            if (mblnSuppressGrid) { return; }

            if (editmode)
            {
                // In edit mode, moving to another row asks before discarding. Answering No returns
                // the selection to the span being edited. A change is only questioned once a
                // previous position has been recorded.
                if (midxCurrentRow > int.MinValue)
                {
                    if (midxCurrentRow != dgResInsEdit.BindingContext[dvResIns].Position)
                    {
                        if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            EnableUI(false, "");
                            PopulateDetail();
                        }
                        else
                        {
                            PositionGrid(InsSpanID);
                        }
                    }
                }
            }
            else
            {
                PopulateDetail();
            }
            // The position is recorded after every unsuppressed change, so the next change in edit
            // mode is compared with it. btnAdd_Click resets it, so while adding, the first row
            // change does not prompt but the second one does.
            midxCurrentRow = dgResInsEdit.BindingContext[dvResIns].Position;
        }

        /// <summary>
        /// Binds the grid to the current dvResIns sorted on Priority and builds the eight columns
        /// only on the first call. It then selects row 0 unless mintSavedRecordID marks a span that
        /// PositionGrid will select.
        /// </summary>
        private void SetUpDataGrid()
        {
            // Binding and sorting run with the flag set, so they neither refill the detail nor
            // prompt.
            mblnSuppressGrid = true;

            #region grdResIns

            dgResInsEdit.PanelName = "Resident Insurance";

            // Columns are built only on the first call, and later calls only rebind the reloaded
            // view.
            if (dgResInsEdit.Columns.Count == 0)
            {
                dgResInsEdit.RowHeadersVisible = false;
                dgResInsEdit.AutoGenerateColumns = false;
                // Autosizing is off while the columns are added and is switched to Fill after
                // binding.
                dgResInsEdit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                // Drag reordering is allowed only with full access to "Priority".
                dgResInsEdit.AllowDrop = (sContext.CheckAccess("Resident Insurance", "Priority", 0, false) == (int)AccessLevel.READ_WRITE);


                DataGridViewColumnCustom priorityColumn = new DataGridViewColumnCustom();
                priorityColumn.DataPropertyName = "Priority";
                // The Priority column is shown under the header Rank.
                priorityColumn.HeaderText = "Rank";
                priorityColumn.MinimumWidth = 35;
                priorityColumn.FillWeight = 1;
                dgResInsEdit.AddGridColumn(priorityColumn);

                DataGridViewNotesColumn notesColumn = new DataGridViewNotesColumn();
                notesColumn.DataPropertyName = "NoteFlag";
                notesColumn.HeaderText = "Notes";
                notesColumn.MinimumWidth = 35;
                notesColumn.FillWeight = 1;
                dgResInsEdit.AddGridColumn(notesColumn);

                DataGridViewColumnCustom payorColumn = new DataGridViewColumnCustom();
                payorColumn.DataPropertyName = "InsuranceName";
                payorColumn.HeaderText = "Insurance Name";
                payorColumn.MinimumWidth = 300;
                payorColumn.FillWeight = 75;
                dgResInsEdit.AddGridColumn(payorColumn);

                DataGridViewShortDateColumn BeginColumn = new DataGridViewShortDateColumn();
                BeginColumn.DataPropertyName = "BeginDate";
                BeginColumn.HeaderText = "Begin Date";
                BeginColumn.MinimumWidth = 70;
                BeginColumn.FillWeight = 5;
                dgResInsEdit.AddGridColumn(BeginColumn);

                DataGridViewShortDateColumn EndColumn = new DataGridViewShortDateColumn();
                EndColumn.DataPropertyName = "EndDate";
                EndColumn.HeaderText = "End Date";
                EndColumn.MinimumWidth = 70;
                EndColumn.FillWeight = 5;
                dgResInsEdit.AddGridColumn(EndColumn);

                DataGridViewColumnCustom policyNumberColumn = new DataGridViewColumnCustom();
                policyNumberColumn.DataPropertyName = "IDNumber";
                policyNumberColumn.HeaderText = "Policy Number";
                policyNumberColumn.MinimumWidth = 100;
                policyNumberColumn.FillWeight = 10;
                dgResInsEdit.AddGridColumn(policyNumberColumn);

                DataGridViewColumnCustom pendingColumn = new DataGridViewColumnCustom();
                pendingColumn.DataPropertyName = "PDesc";
                pendingColumn.HeaderText = "Pending";
                pendingColumn.MinimumWidth = 50;
                pendingColumn.FillWeight = 2;
                dgResInsEdit.AddGridColumn(pendingColumn);

                DataGridViewColumnCustom verifiedColumn = new DataGridViewColumnCustom();
                verifiedColumn.DataPropertyName = "VDesc";
                verifiedColumn.HeaderText = "Verified";
                verifiedColumn.MinimumWidth = 50;
                verifiedColumn.FillWeight = 2;
                dgResInsEdit.AddGridColumn(verifiedColumn);

                // Columns are not sortable because grid indices are passed to SetResInsPriority as
                // priority positions.
                foreach (DataGridViewColumn xColumn in dgResInsEdit.Columns)
                {
                    xColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // The sort is set right after binding. PositionGrid, the Up and Down moves and the
            // drag indices all rely on this Priority order.
            dgResInsEdit.DataSource = dvResIns;
            dvResIns.Sort = "Priority";
            dgResInsEdit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgResInsEdit.AutoResizeColumns();

            mblnSuppressGrid = false;

            // Row 0 is auto-selected unless a just-saved span is about to be positioned.
            if (dvResIns.Count > 0 && mintSavedRecordID == int.MinValue)
            {
                dgResInsEdit.SelectGridRowByIndex(0);
            }
            #endregion
        }

		/// <summary>
		/// Builds a one-row XREFInsuranceSpan table from the detail's values and sends it with
		/// dsNAMI and dsCoins to SetResIns. It returns the span ID from the server's reply, which
		/// btnSave_Click reads as failure when int.MinValue and as an overlap when -1. An exception
		/// shows the error form and returns int.MinValue.
		/// </summary>
		private int SaveToServer()
		{
			DataSet dsResInsSave = new DataSet("InsuranceSpanDS");

			DataTable dtResInsSave = new DataTable ("XREFInsuranceSpan");
			dtResInsSave.Columns.Add ("XREFInsuranceSpanID", typeof (int));
			dtResInsSave.Columns.Add ("SpanID", typeof (int));
			dtResInsSave.Columns.Add ("IDNumber", typeof (string));
			dtResInsSave.Columns.Add ("ContactID", typeof (int));
			dtResInsSave.Columns.Add ("Priority", typeof (int));
			dtResInsSave.Columns.Add ("InsuranceID", typeof (int));
			dtResInsSave.Columns.Add ("BeginDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("EndDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("Pending", typeof (int));
			dtResInsSave.Columns.Add ("Verified", typeof (int));
			dtResInsSave.Columns.Add ("CoInsStartDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("Notes", typeof (string));
			dtResInsSave.Columns.Add ("PTFirstDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("OTFirstDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("STFirstDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("PTVisits", typeof (int));
			dtResInsSave.Columns.Add ("OTVisits", typeof (int));
			dtResInsSave.Columns.Add ("STVisits", typeof (int));
            dtResInsSave.Columns.Add("QualifyingStartDate", typeof(DateTime));
			dtResInsSave.Columns.Add ("QualifyingEndDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("QualifyingHospitalID", typeof (int));
			dtResInsSave.Columns.Add ("DailyRate", typeof (decimal));
			dtResInsSave.Columns.Add ("CoverageStart", typeof (DateTime));
			dtResInsSave.Columns.Add ("OnsetofIllness", typeof (DateTime));
			dtResInsSave.Columns.Add ("PTTherapyCap", typeof (DateTime));
			dtResInsSave.Columns.Add ("OTTherapyCap", typeof (DateTime));
			dtResInsSave.Columns.Add ("STTherapyCap", typeof (DateTime));
			dtResInsSave.Columns.Add ("PTEvalDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("OTEvalDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("STEvalDate", typeof (DateTime));
			dtResInsSave.Columns.Add ("ActiveCareEnd", typeof (DateTime));
            dtResInsSave.Columns.Add("Informational", typeof(int));
            dtResInsSave.Columns.Add("RateType", typeof(int));

            dsResInsSave.Tables.Add(dtResInsSave);
			
			DataRow drResInsSave = dsResInsSave.Tables["XREFInsuranceSpan"].NewRow();
			// InsSpanID is 0 when the span was started with Add.
			drResInsSave["XREFInsuranceSpanID"] = InsSpanID;
			// SpanID carries the episode ID.
			drResInsSave["SpanID"] = EpisodeID;
			drResInsSave["IDNumber"] = mDetailBase.PolicyNumber;
			drResInsSave["Notes"] = mDetailBase.Notes;
			// Priority is always sent as 0 from this panel.
			drResInsSave["Priority"] = 0;
			drResInsSave["InsuranceID"] = mDetailBase.InsuranceID;
			drResInsSave["Pending"] = mDetailBase.IsPending;
			drResInsSave["Verified"] = mDetailBase.IsVerified;
			drResInsSave["BeginDate"] = mDetailBase.CoverageStart;

			// DateTime.MinValue, int.MinValue and decimal.MinValue mean "not entered" and are
			// written as DBNull. Visit counts are the exception and are written as 0.
			if (mDetailBase.CoverageEnd != DateTime.MinValue)
				drResInsSave["EndDate"] = mDetailBase.CoverageEnd;
			else
				drResInsSave["EndDate"] = System.DBNull.Value;

			if (mDetailBase.CoverageStartLegacy != DateTime.MinValue)
				drResInsSave["CoverageStart"] = mDetailBase.CoverageStartLegacy;
			else
				drResInsSave["CoverageStart"] = System.DBNull.Value;

			if (mDetailBase.CoInsuranceStart != DateTime.MinValue)
				drResInsSave["CoinsStartDate"] = mDetailBase.CoInsuranceStart;
			else
				drResInsSave["CoinsStartDate"] = System.DBNull.Value;

			if (mDetailBase.DailyRate != decimal.MinValue)
				drResInsSave["DailyRate"] = mDetailBase.DailyRate;
			else
				drResInsSave["DailyRate"] = System.DBNull.Value;

            if (mDetailBase.RateType != int.MinValue)
                drResInsSave["RateType"] = mDetailBase.RateType;
            else
                drResInsSave["RateType"] = System.DBNull.Value;

			
			if (mDetailBase.QualifyingStayStart != DateTime.MinValue)
				drResInsSave["QualifyingStartDate"] = mDetailBase.QualifyingStayStart;
			else
				drResInsSave["QualifyingStartDate"] = System.DBNull.Value;

			if (mDetailBase.QualifyingStayEnd != DateTime.MinValue)
				drResInsSave["QualifyingEndDate"] = mDetailBase.QualifyingStayEnd;
			else
				drResInsSave["QualifyingEndDate"] = System.DBNull.Value;

            if (mDetailBase.ActiveCareEnd != DateTime.MinValue)
                drResInsSave["ActiveCareEnd"] = mDetailBase.ActiveCareEnd;
            else
                drResInsSave["ActiveCareEnd"] = System.DBNull.Value;


			if (mDetailBase.OnsetOfIllness != DateTime.MinValue)
				drResInsSave["OnsetofIllness"] = mDetailBase.OnsetOfIllness;
			else
				drResInsSave["OnsetofIllness"] = System.DBNull.Value;

			if (mDetailBase.HospitalID != int.MinValue) 
				drResInsSave["QualifyingHospitalID"] = mDetailBase.HospitalID;
			else
				drResInsSave["QualifyingHospitalID"] = System.DBNull.Value;

			if (mDetailBase.PTBegin != DateTime.MinValue)
				drResInsSave["PTFirstDate"] = mDetailBase.PTBegin;
			else
				drResInsSave["PTFirstDate"] = System.DBNull.Value;

			if (mDetailBase.PTVisits != int.MinValue)
				drResInsSave["PTVisits"] = mDetailBase.PTVisits;
			else
				drResInsSave["PTVisits"] = 0;

			if (mDetailBase.PTEnd != DateTime.MinValue)
				drResInsSave["PTTherapyCap"] = mDetailBase.PTEnd;
			else
				drResInsSave["PTTherapyCap"] = System.DBNull.Value;


			if (mDetailBase.PTEvaluation != DateTime.MinValue)
				drResInsSave["PTEvalDate"] = mDetailBase.PTEvaluation;
			else
				drResInsSave["PTEvalDate"] = System.DBNull.Value;

			if (mDetailBase.OTBegin != DateTime.MinValue)
				drResInsSave["OTFirstDate"] = mDetailBase.OTBegin;
			else
				drResInsSave["OTFirstDate"] = System.DBNull.Value;

			if (mDetailBase.OTVisits != int.MinValue)
				drResInsSave["OTVisits"] = mDetailBase.OTVisits;
			else
				drResInsSave["OTVisits"] = 0;

			if (mDetailBase.OTEnd != DateTime.MinValue)
				drResInsSave["OTTherapyCap"] = mDetailBase.OTEnd;
			else
				drResInsSave["OTTherapyCap"] = System.DBNull.Value;


			if (mDetailBase.OTEvaluation != DateTime.MinValue)
				drResInsSave["OTEvalDate"] = mDetailBase.OTEvaluation;
			else
				drResInsSave["OTEvalDate"] = System.DBNull.Value;

			if (mDetailBase.STBegin != DateTime.MinValue)
				drResInsSave["STFirstDate"] = mDetailBase.STBegin;
			else
				drResInsSave["STFirstDate"] = System.DBNull.Value;

			if (mDetailBase.STVisits != int.MinValue)
				drResInsSave["STVisits"] = mDetailBase.STVisits;
			else
				drResInsSave["STVisits"] = 0;

			if (mDetailBase.STEnd != DateTime.MinValue)
				drResInsSave["STTherapyCap"] = mDetailBase.STEnd;
			else
				drResInsSave["STTherapyCap"] = System.DBNull.Value;


			if (mDetailBase.STEvaluation != DateTime.MinValue)
				drResInsSave["STEvalDate"] = mDetailBase.STEvaluation;
			else
				drResInsSave["STEvalDate"] = System.DBNull.Value;

            
            drResInsSave["Informational"] = mDetailBase.IsInformational;
		    
			dsResInsSave.Tables["XREFInsuranceSpan"].Rows.Add (drResInsSave);

			// Both sets pass through TZProcessDataSet before they are sent. The income set is sent
			// as loaded.
			CommonFunctions.TZProcessDataSet(dsResInsSave, "server", "server");
            CommonFunctions.TZProcessDataSet(dsCoins, "server", "server");


            try
            {
                //make the call to the server
                DataTable returnInfo = c.SetResIns(EpisodeID, dsResInsSave, dsNAMI, dsCoins, sContext.GenerateKey());

                // The first row of the reply carries both the span ID and the acuity refresh flag.
                int spanId = (int)returnInfo.Rows[0]["XREFInsuranceSpanID"];
                // An acuity refresh failure is only a warning. The saved span ID is still
                // returned.
                if (spanId > 0 && !Convert.ToBoolean(returnInfo.Rows[0]["AcuityUpdateSuccess"]))
                {
                    MessageBox.Show("While updating the insurance, an attempt to refresh Acuity records has failed. Please notify an administrator of this event.", "Acuity Refresh Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return spanId;
            }
            catch (Exception ex)
            {
                frmUnityError unityError = new frmUnityError();
                unityError.Initialize(ex);
                unityError.ShowDialog();
                // On an exception, the error form is shown and int.MinValue is returned.
                return int.MinValue;
            }


		}

        /// <summary>
        /// This has no effect when no detail is shown.
        /// </summary>
        public void SetFinalAmount(decimal pFinalAmount)
        {
            if (mDetailBase != null)
            {
                mDetailBase.NAMITotal = pFinalAmount;
            }
        }

        /// <summary>
        /// After confirmation, deletes the span at the binding position, then refreshes the client
        /// context and reloads the panel.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Are you sure that you wish to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                int intRow = this.dgResInsEdit.BindingContext[dvResIns].Position;
                if (intRow > -1)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The ID comes from the view row at the binding position, not from
                        // InsSpanID.
                        int intResInsSpanID = (int)dvResIns[intRow]["XREFInsuranceSpanID"];
                        // A negative result means the span cannot be deleted, as the message
                        // states. Any other result reloads the whole panel.
                        if (new Velreto.Server.Client().DelResIns(intResInsSpanID, sContext.GenerateKey ()) < 0)
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Cannot delete insurance span.  Billing has already been processed for the resident under this span.");
                        }
                        else
                        {
                            ResetClientContext();
                            // Initialize rebuilds the grid and its selection. EnableUI,
                            // PopulateDetail and panel security then run again for the row at the
                            // binding position after the reload.
                            Initialize();
                            EnableUI(false, "");
                            PopulateDetail();
                            sContext.SetPanelSecurity(base.Controls, "Resident Insurance");
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    {
                        frmUnityError unityError = new frmUnityError();
                        unityError.Initialize(ex);
                        unityError.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("You must select a record to delete.");
                }
            }
        }

        /// <summary>
        /// Shows a print form for the grid's rows, headed with the episode number and resident name
        /// from the client context. With no spans it only shows a message.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
			if (dvResIns.Count > 0)
			{
				Cursor.Current = Cursors.WaitCursor;

                PrintDataGrid pdg = new PrintDataGrid();
				pdg.Initialize(dgResInsEdit, dvResIns, "Resident Insurance", "Episode #: " + cContext.EpisodeNumber.ToString() + "   Resident Name: " + cContext.LastName.ToString() + ", " + cContext.FirstName.ToString() + " " + cContext.MiddleName.ToString(), string.Empty);
	
				Cursor.Current = Cursors.Default;

                pdg.Show();
			}
			else
			{
				MessageBox.Show("There are no rows in the grid.");
			}
		}

        /// <summary>
        /// Opens the episode comments form modally over the parent form.
        /// </summary>
        private void btnNote_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmComments frm = new frmComments();
            // The comments form opens read-only unless the user has full access to "Progress
            // Note".
            frm.Initialize(4, (ClientContext)Cache.GetCacheObject("ClientContext"), (sContext.CheckAccess("Resident Insurance", "Progress Note", 0, false) != (int)AccessLevel.READ_WRITE));

            Cursor.Current = Cursors.Default;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// Handles a payor pick. It looks up the master and payor IDs, rebuilds the detail for
        /// them, and copies the picker's ID and label into it. While adding, it also prefills the
        /// policy number from an existing span with the same payor.
        /// </summary>
        private void ctlNewPayor_InsuranceSelected(object sender, IntegerValueEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            int intInsuranceID;
            // int.MinValue means the picker was cleared. Master and payor are set to -1, which
            // matches no detail type, so a base detail is shown.
            if (e.Value == int.MinValue)
            {
                intInsuranceID = -1;
                mintMasterInsID = -1;
                mintPayorID = -1;
            }
            else
            {
                intInsuranceID = e.Value;
                // The picked InsuranceID must be in dtPayor. Otherwise dr is null and the casts
                // fail.
                DataRow dr = dtPayor.Rows.Find(intInsuranceID);
                mintMasterInsID = (int)dr["MasterInsuranceID"];
                mintPayorID = (int)dr["PayorID"];
            }

            InitDetailBase();
            if (mDetailBase != null)
            {
                mDetailBase.InsuranceID = ctlNewPayor.InsuranceID;
                mDetailBase.InsuranceLabel = ctlNewPayor.Text;
            

                // The spans are sorted by BeginDate then Priority, so the last match wins. That is
                // the policy number from the latest-starting span with the same payor. Spans whose
                // InsuranceID is missing from dtPayor are skipped by the catch.
                DataView dvResInsDuplicates = new DataView(dsResIns.Tables["XREFInsuranceSpan"], "", "BeginDate, Priority", DataViewRowState.CurrentRows);
                string strPolicyNo = "";
                foreach (DataRowView drv in dvResInsDuplicates)
                {
                    try
                    {
                        DataRow drowDuplicate = dtPayor.Rows.Find((int)drv["InsuranceID"]);
                        if ((int)drowDuplicate["PayorID"] == mintPayorID)
                        {
                            // With same-payor spans beginning 01/01 and 06/01, the number from the
                            // 06/01 span is the one left in strPolicyNo.
                            strPolicyNo = drv["IDNumber"].ToString();
                        }
                    }
                    catch { }
                }

                // The prefill applies only to new spans, meaning InsSpanID 0.
                if (strPolicyNo.Length >= 0 && InsSpanID == 0)
                {
                    mDetailBase.PolicyNumber = strPolicyNo;
                }
                // The flag is cleared so that the prefilled values do not count as user changes
                // when the user cancels.
                mDetailBase.HasFormDataChanged = false;
            }

        
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Picks the detail editor for mintMasterInsID and mintPayorID, reusing one cached instance
        /// per type. It resets dsNAMI and dsCoins, loads income or co-insurance data where the type
        /// shows it, and mounts the detail in pnlSelectedDetail. Medicaid maps to the Medicaid
        /// detail, Medicare to MedicareA for payor 9 and MedicareB otherwise, private or managed
        /// care to the third-party detail, other-coinsurance to a cached base detail, and any other
        /// value to a fresh base detail.
        /// </summary>
        private void InitDetailBase()
        {

            mDetailBase = null;
            // The chart is hidden here and shown again only in the below-chart placement further
            // down.
            iGantt.Visible = false;
            // Fresh income and co-insurance sets are created so that data loaded for one span is
            // never saved with another.
            dsNAMI = new DataSet();
            dsCoins = new DataSet();
            // Each detail type is built once and reused from mlstDetailCache, so its event
            // handlers are wired only once. An unknown master type gets a new uncached base detail
            // each time.
            if (mintMasterInsID == (int)ResInsType.mstrMedicaid)
            {
                mDetailBase = mlstDetailCache.Find(delegate(ResidentInsuranceDetailBase detail) { return (detail is pnlResidentInsuranceDetailMedicaid); });
                if (mDetailBase == null)
                {
                    mDetailBase = AddDetailToCache(GetInitializedDetail(new pnlResidentInsuranceDetailMedicaid()));
                }

                ((pnlResidentInsuranceDetailMedicaid)mDetailBase).NAMITotal = GetNAMITotal();
            }
            else if (mintMasterInsID == (int)ResInsType.mstrMedicare)
            {
                if (mintPayorID == 9)
                {
                    mDetailBase = mlstDetailCache.Find(delegate(ResidentInsuranceDetailBase detail) { return (detail is pnlResidentInsuranceDetailMedicareA); });
                    if (mDetailBase == null)
                    {
                        mDetailBase = AddDetailToCache(GetInitializedDetail(new pnlResidentInsuranceDetailMedicareA()));
                    }
                }
                else
                {
                    mDetailBase = mlstDetailCache.Find(delegate(ResidentInsuranceDetailBase detail) { return (detail is pnlResidentInsuranceDetailMedicareB); });
                    if (mDetailBase == null)
                    {
                        mDetailBase = AddDetailToCache(GetInitializedDetail(new pnlResidentInsuranceDetailMedicareB()));
                    }
                }
            }
            else if (mintMasterInsID == (int)ResInsType.mstrPrivatePayor || mintMasterInsID == (int)ResInsType.mstrManagedCare)
            {
                mDetailBase = mlstDetailCache.Find(delegate(ResidentInsuranceDetailBase detail) { return (detail is pnlResidentInsuranceDetail3rdParty); });
                if (mDetailBase == null)
                {
                    mDetailBase = AddDetailToCache(GetInitializedDetail(new pnlResidentInsuranceDetail3rdParty()));
                }



                // Co-insurance data is fetched for InsSpanID as it stands, which is 0 while
                // adding.
                LoadCoins();
                ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoinsAmount = CoinsAmount;
                ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoverageLimitAmount = CoverageLimitAmount;
            }
            else if (mintMasterInsID == (int)ResInsType.mstrOtherInsCoinsurance)
            {
                // The other-coinsurance detail is the cached entry that is none of the four
                // derived types.
                mDetailBase = mlstDetailCache.Find(delegate(ResidentInsuranceDetailBase detail) { return (!(detail is pnlResidentInsuranceDetailMedicaid)
                                                                                                          && !(detail is pnlResidentInsuranceDetailMedicareA)
                                                                                                          && !(detail is pnlResidentInsuranceDetailMedicareB)
                                                                                                          && !(detail is pnlResidentInsuranceDetail3rdParty)); });
                if (mDetailBase == null)
                {
                    mDetailBase = AddDetailToCache(GetInitializedDetail(new ResidentInsuranceDetailBase()));
                }
            }
            else
            {
                mDetailBase = GetInitializedDetail(new ResidentInsuranceDetailBase());
            }

            // RemoveAt and Clear only detach the previous detail from the panel. A cached detail
            // stays alive for reuse.
            if (pnlSelectedDetail.Controls.Count > 0)
            {
                pnlSelectedDetail.Controls.RemoveAt(0);
                pnlSelectedDetail.Controls.Clear();
            }

            if (mDetailBase != null)
            {
                // ClearUI runs on every mount, so a reused detail starts empty before
                // PopulateDetail refills it.
                mDetailBase.ClearUI();

                // The informational combo is shown only for payor 9 or for private or managed-care
                // masters. Its defaults are set here, but in PopulateDetail RateType from the row
                // is assigned afterwards and overrides them.
                if (mintPayorID == 9 || mintMasterInsID == (int)ResInsType.mstrPrivatePayor || mintMasterInsID == (int)ResInsType.mstrManagedCare)
                {
                    mDetailBase.cboInformational.Visible = mDetailBase.lblInformational.Visible = true;
                }
                else
                {
                    mDetailBase.cboInformational.Visible = mDetailBase.lblInformational.Visible = false;
                }


                mDetailBase.MasterInsuranceID = mintMasterInsID;
                mDetailBase.PayorID = mintPayorID;
                mDetailBase.xMedicaidBillingTypeID = mintMedicaidBillingType;
                // Mode is always "add" here, and the enabled state comes from editmode. The Edit
                // button later passes "edit" through EnableUI.
                mDetailBase.EnableControls(editmode, "add");
                
                //default non claim required values
                if (mDetailBase.cboInformational.Visible)
                {
                    // Index 1 and RateType 0 are the starting values whenever the combo is
                    // visible.
                    mDetailBase.cboInformational.SelectedIndex= 1;
                    mDetailBase.RateType = 0;
                }


                // While adding, the detail sits below the payor picker. For payor 9, or private or
                // managed care with subplan level 1, it sits below the chart when the chart is
                // enabled. Otherwise it sits at the top.
                if (ctlNewPayor.Visible)
                {
                    // With the picker at its designed top of 41 and height of 25, the detail
                    // starts at 76.
                    pnlSelectedDetail.Top = ctlNewPayor.Bottom + 10;
                }
                else if (mintPayorID == 9 || ((mintMasterInsID == (int)ResInsType.mstrPrivatePayor || mintMasterInsID == (int)ResInsType.mstrManagedCare) && mintSubplanLevelType == 1))
                {    // has subs
                    if (mblnDisplayInsuranceGantt)
                    {
                        iGantt.Visible = true;
                        // With the chart at its designed top of 20 and height of 61, the detail
                        // starts at 84.
                        pnlSelectedDetail.Top = iGantt.Bottom + 3;
                    }
                    else
                    {
                        pnlSelectedDetail.Top = 11;
                    }
                }
                else
                {
                    pnlSelectedDetail.Top = 11;
                }

                // add panels
                pnlSelectedDetail.Controls.Add(mDetailBase);

                // setting control width
                mDetailBase.Width = pnlSelectedDetail.Width;
                mDetailBase.Height = pnlSelectedDetail.Height;
            }

            // The detail panel is stretched to fill the rest of the group box below its new top.
            pnlSelectedDetail.Height = grpAddEdit.Height - pnlSelectedDetail.Top - 3;

            sContext.SetPanelSecurity(base.Controls, "Resident Insurance");
        }

        /// <summary>
        /// Adds the detail to the cache and returns it, so assigning and caching happen in one
        /// expression.
        /// </summary>
        private ResidentInsuranceDetailBase AddDetailToCache(ResidentInsuranceDetailBase pNewDetail)
        {
            mlstDetailCache.Add(pNewDetail);
            return pNewDetail;
        }

        /// <summary>
        /// This wires save, cancel and dialog events to this panel for each new detail instance.
        /// </summary>
        private ResidentInsuranceDetailBase GetInitializedDetail(ResidentInsuranceDetailBase pNewDetail)
        {
            
            pNewDetail.Initialize();
            // Anchoring on all sides lets the detail follow pnlSelectedDetail when InitDetailBase
            // resizes it.
            pNewDetail.Location = new Point(0, 0);
            pNewDetail.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            pNewDetail.SaveClick += new System.EventHandler(btnSave_Click);
            pNewDetail.CancelClick += new System.EventHandler(btnCancel_Click);
            pNewDetail.OverrideClick += new System.EventHandler(btnOverride_Click);
            pNewDetail.NAMIClick += new System.EventHandler(btnNami_Click);
            pNewDetail.CoinsClick += new System.EventHandler(pNewDetail_CoinsClick);
            pNewDetail.CoverageLimitClick += new System.EventHandler(pNewDetail_CoverageLimitClick);
            pNewDetail.NoteClick += new System.EventHandler(pNewDetail_NoteClick);

            return pNewDetail;
        }

        /// <summary>
        /// Handles the detail's NoteClick for the row at the grid's binding position.
        /// </summary>
        private void pNewDetail_NoteClick(object sender, EventArgs e)
        {
            // Notes, overrides and income need a saved span, meaning InsSpanID greater than 0.
            if (InsSpanID > 0)
            {
                int intRow = this.dgResInsEdit.BindingContext[dvResIns].Position;
                FormInsuranceNotes frm = new FormInsuranceNotes();
                frm.WindowState = FormWindowState.Normal;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Initialize((int)dvResIns[intRow]["XREFInsuranceSpanID"]);
                frm.ShowDialog(this.FindForm());

                if (frm.DialogResult == DialogResult.OK)
                {
                    mDetailBase.SetNote(frm.FullNote);
                    // The local view row is updated so the grid shows the note flag without a
                    // server reload.
                    dvResIns[intRow]["NoteFlag"] = frm.FullNote.Length > 0 ? 1 : 0;
                    dvResIns[intRow]["Notes"] = frm.FullNote;
                    dgResInsEdit.Refresh();
                }
            }
            else
            {
                MessageBox.Show("You must save the Insurance Span before you can edit the notes.");
            }
        }

        /// <summary>
        /// Handles the detail's CoverageLimitClick. It opens the coverage-limit dialog with this
        /// panel, then copies CoverageLimitAmount into the detail, which must be the third-party
        /// type for the cast.
        /// </summary>
        private void pNewDetail_CoverageLimitClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            FormCoverageEdit frm = new FormCoverageEdit(this);

            Cursor.Current = Cursors.Default;
            frm.WindowState = FormWindowState.Normal;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.FindForm());

            ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoverageLimitAmount = CoverageLimitAmount;
        }

        /// <summary>
        /// Handles the detail's CoinsClick the same way, and copies CoinsAmount into the
        /// third-party detail afterwards.
        /// </summary>
        private void pNewDetail_CoinsClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            FormCoinsEdit frm = new FormCoinsEdit(this);

            Cursor.Current = Cursors.Default;
            frm.WindowState = FormWindowState.Normal;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.FindForm());

            ((pnlResidentInsuranceDetail3rdParty)mDetailBase).CoinsAmount = CoinsAmount;
        }

        private void PtOtStClear()
        {
            // This has no effect when no detail is shown.
            if (mDetailBase != null)
            {
                mDetailBase.TherapyClear();
            }
        }

        #endregion

        #region Priority

        /// <summary>
        /// Moves the current row one place later in priority. The last row stays where it is.
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            int intRow = this.dgResInsEdit.BindingContext[dvResIns].Position;
            if (intRow < dvResIns.Count - 1) { MoveGridItem(intRow, 1); }

        }

        /// <summary>
        /// Moves the current row one place earlier in priority. The first row stays where it is.
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            int intRow = this.dgResInsEdit.BindingContext[dvResIns].Position;
            if (intRow > 0) { MoveGridItem(intRow, -1); }
        }

        /// <summary>
        /// Sends the current and target view indices to the server, reloads the spans and reselects
        /// the moved span by its ID. Moving index 2 down sends (2, 3), and moving it up sends (2,
        /// 1). A server error is shown, and the reload still runs.
        /// </summary>
        private void MoveGridItem(int CurPos, int Direction)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Both buttons pass the binding position as CurPos, so intRowR equals it.
            int intRowR = this.dgResInsEdit.BindingContext[dvResIns].Position;
            // The span ID is captured before the reload so that the same span can be reselected at
            // its new position.
            int intSelRow = (int)dvResIns[intRowR]["XREFInsuranceSpanID"];

            int NewPos = CurPos + Direction;

            try
            {
                // CurPos and NewPos are view indices, which match Priority order.
                c.SetResInsPriority(EpisodeID, CurPos, NewPos, sContext.GenerateKey());
            }
            catch(Exception ex)
            {
                frmUnityError unityError = new frmUnityError();
                unityError.Initialize(ex);
                unityError.ShowDialog();
            }

            Cursor.Current = Cursors.WaitCursor;
            ResetClientContext();
            mblnSuppressGrid = true;
            ResetData();
            SetUpDataGrid();
            mblnSuppressGrid = false;

            // SetUpDataGrid selects row 0, so PositionGrid is needed to land on the moved span.
            PositionGrid(intSelRow);

            Cursor.Current = Cursors.Default;
        }

        private void ResetClientContext()
        {
            // This rewrites the cached client context with its own values while its change event
            // is suppressed, so other listeners are not notified.
            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            cContext.SuppressChangeEvent = true;
            cContext.Set(cContext.ID, cContext.ClientNumber, cContext.EpisodeID, cContext.EpisodeNumber, cContext.EpisodeBegin, cContext.EpisodeEnd, cContext.Readmit, cContext.FirstName, cContext.LastName, cContext.MiddleName, cContext.Gender, cContext.DOB, cContext.LocationUnit, cContext.LocationRoom, cContext.LocationBed, cContext.Status, 1, "");
            cContext.SuppressChangeEvent = false;
        }
        #endregion

        /// <summary>
        /// Fetches co-insurance and coverage-limit rows for InsSpanID into dsCoins and adds a
        /// display column to the limits. It then sets CoinsAmount and CoverageLimitAmount from the
        /// rows in effect today.
        /// </summary>
        private void LoadCoins()
        {
            dsCoins = c.GetResInsCoinsCoverage(InsSpanID, sContext.GenerateKey());

            // The AmountText column is added on every call. That works because dsCoins was just
            // replaced by a fresh server result.
            dsCoins.Tables["XREFInsuranceCoverageLimit"].Columns.Add(new DataColumn("AmountText", typeof(string)));
            foreach (DataRow drowCoverageLimit in dsCoins.Tables["XREFInsuranceCoverageLimit"].Rows)
            {
                // In the listed rows, Type 0 shows as currency and every other type as a
                // whole-number percent.
                if ((int)drowCoverageLimit["Type"] == 0)
                {
                    // Amount is turned into text and back into a decimal, then formatted as
                    // currency in the current culture.
                    drowCoverageLimit["AmountText"] = Convert.ToDecimal(drowCoverageLimit["Amount"].ToString()).ToString("C");
                }
                else
                {
                    drowCoverageLimit["AmountText"] = Convert.ToInt32(drowCoverageLimit["Amount"]).ToString() + "%";
                }
            }

            // The row that counts is the newest EffectiveDate not after today, and today itself is
            // included. The filter compares against a MM/dd/yyyy literal. If no row qualifies, the
            // text shown is "Not Set".
            DataView dvCoins = new DataView(dsCoins.Tables["XREFInsuranceCoins"], "EffectiveDate <= '" + DateTime.Today.ToString("MM/dd/yyyy") + "'", "EffectiveDate DESC", DataViewRowState.CurrentRows);
            // With rows effective 01/01 and 07/01 and today at 03/15, the 01/01 amount is used.
            if (dvCoins.Count > 0)
            {
                CoinsAmount = Convert.ToDecimal(dvCoins[0]["Amount"].ToString()).ToString("C");
            }
            else
            {
                CoinsAmount = "Not Set";
            }

            DataView dvCoverageLimit = new DataView(dsCoins.Tables["XREFInsuranceCoverageLimit"], "EffectiveDate <= '" + DateTime.Today.ToString("MM/dd/yyyy") + "'", "EffectiveDate DESC", DataViewRowState.CurrentRows);
            if (dvCoverageLimit.Count > 0)
            {
                // For the current limit, only Type 1 shows as a percent, for example 20%. Every
                // other type shows as currency, for example $1,500.00.
                if ((int)dvCoverageLimit[0]["Type"] == 1)
                {
                    CoverageLimitAmount = Convert.ToInt32(dvCoverageLimit[0]["Amount"]).ToString() + "%";
                }
                else
                {
                    CoverageLimitAmount = Convert.ToDecimal(dvCoverageLimit[0]["Amount"].ToString()).ToString("C");
                }
            }
            else
            {
                CoverageLimitAmount = "Not Set";
            }
        }

        /// <summary>
        /// Returns today's income total for InsSpanID. A span with no active rows gives 0.
        /// </summary>
        private decimal GetNAMITotal()
        {
            decimal dec;
            dec = (decimal)0;
            // This replaces dsNAMI, and that set is what SaveToServer sends with the span.
            dsNAMI = c.GetResInsNAMI(InsSpanID, sContext.GenerateKey());

            // Only income rows active today count, and a null BeginDate or EndDate is treated as
            // open. Decrease types subtract and all other types add. For example, 500 plus a 100
            // decrease gives 400. Rows with an empty Amount are skipped.
            foreach (DataRowView drwNAMI in new DataView(dsNAMI.Tables["XREFNAMIInsuranceSpan"], "(BeginDate is null or BeginDate <= '" + DateTime.Today.ToString() + "') AND (EndDate is null OR EndDate >= '" + DateTime.Today.ToString() + "')", "", DataViewRowState.CurrentRows))
            {
                // DBNull prints as an empty string, so a null Amount is skipped before the decimal
                // cast.
                if (drwNAMI["Amount"].ToString() != "")
                {
                    if ((int)drwNAMI["xNAMITypeID"] == (int)NAMIType.mstrDecrease)
                    {
                        dec -= (decimal)drwNAMI["Amount"];
                    }
                    else
                    {
                        dec += (decimal)drwNAMI["Amount"];
                    }
                }
            }

            return dec;
        }

        /// <summary>
        /// Opens the private statement notes form, which is initialized without any span or episode
        /// from this panel.
        /// </summary>
        private void btnPrivateStatement_Click(object sender, EventArgs e)
        {
            FormPrivateStatementNotes frm = new FormPrivateStatementNotes();
            frm.WindowState = FormWindowState.Normal;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Initialize();
            frm.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// Opens the copy dialog with the client, episode, facility and the current span view.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            FormCopyInsurance frm = new FormCopyInsurance();
            frm.Initialize(cContext.ID, cContext.EpisodeID, sContext.OrgUnitID, dvResIns);

            // ShowDialog fails on a form that is already visible, so Visible is cleared first.
            frm.Visible = false;
            // The panel reloads only when the copy dialog returns OK.
            frm.ShowDialog(this.FindForm());

            if (frm.DialogResult == DialogResult.OK)
            {
                this.Initialize();
            }
        }

        private void btnCollections_Click(object sender, EventArgs e)
        {
            // This passes the current payor ID, which is int.MinValue or -1 when no payor is
            // selected.
            if (OnOpenCollections != null)
                OnOpenCollections(this, new OpenCollectionEventArgs(mintPayorID));
        }

        public void SetReadOnly(bool value)
        {
        }
	}
}
