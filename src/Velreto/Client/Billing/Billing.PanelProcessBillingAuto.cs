/*
 * Shows a facility's automatic billing schedules in a grid and edits the selected one through a
 * payor picker, a bill-scheduling control and a run-frequency control. Initialize checks access
 * and reads the facility's retro-process flag from the cached OrgUnitSupport data set. It then
 * runs ClearUI, ResetDataGrid, PopulateUI and DisableUI to load rows from the server and show the
 * selected schedule read-only. Add and Edit enter edit mode through EnableUI. Save validates all
 * three groups, sends a one-row "Save" table to ProcessBillingSchedule_Update and reloads on
 * success, and Delete sends the same table shape with RecordStatus -1. The grid's SelectionChanged
 * handler and the button handlers all read and reset the shared fields ProcessBillingScheduleID,
 * editmode, dvGridData and the two auto-process flags.
 */
namespace Velreto.Client.Billing
{
    /// <summary>
    /// Implements iBillProcessing. Its instance fields hold the view and edit state between grid
    /// and button events, so handlers that use sContext or dvGridData rely on Initialize having set
    /// them.
    /// </summary>
    public class PanelProcessBillingAuto : Velreto.Client.Common.CustomUserControl, global::iBillProcessing
    {
        /// <summary>
        /// Set by EnableUI. Cleared by DisableUI and by a successful save. The SelectionChanged
        /// handler reads it to decide whether to ask before discarding.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// Taken from the cache in Initialize. It supplies the facility ID, the key passed with
        /// each server call, and the panel security settings.
        /// </summary>
        private SecurityContext sContext;
        /// <summary>
        /// ID of the schedule in the editor. PopulateUI sets it from the selected row, Add sets it
        /// to 0, and a successful save sets it to the server's result. Save, Delete and Details act
        /// on it.
        /// </summary>
        private int ProcessBillingScheduleID;
        /// <summary>
        /// Mirrors the facility's RetroProcessFlag. DisableUI enables Add, Edit and Delete only
        /// when it is true.
        /// </summary>
        private bool AutoProcessingOn;
        /// <summary>
        /// View of the server's Schedule table over its current rows. Every RefreshData replaces
        /// it, and ResetDataGrid binds it to the grid.
        /// </summary>
        private System.Data.DataView dvGridData;
        /// <summary>
        /// Holds the ID passed to Initialize(int) so the grid can be positioned on it once loading
        /// has finished.
        /// </summary>
        private int pProcessBillingScheduleID;
        /// <summary>
        /// The Active state of the selected schedule as loaded, set by PopulateUI and compared in
        /// btnSave_Click.
        /// </summary>
        private bool WasAutoProcessOn;
        /// <summary>
        /// The Active state being saved, set by btnSave_Click just before the server call.
        /// </summary>
        private bool IsAutoProcessOn;
        /// <summary>
        /// Starts at 1. ctlBill_OnIntervalChange writes it from the event and passes it on to
        /// ctlFrequency.PopulateInterval.
        /// </summary>
        private int OptionSupport = 1;

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the child controls only. No data is loaded until one of the Initialize overloads
        /// is called.
        /// </summary>
        public PanelProcessBillingAuto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True from Add or Edit until Save succeeds, Cancel is confirmed, or a selection change is
        /// confirmed as a discard.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

        /// <summary>
        /// Loads the panel and then selects the row with the given ID, returning the same result as
        /// Initialize(). An ID that is not in the grid leaves the first row selected by PopulateUI.
        /// </summary>
        public bool Initialize(int ProcessBillingScheduleID)
        {
            pProcessBillingScheduleID = ProcessBillingScheduleID;
            // The grid is positioned only after a successful load. When access is denied the panel
            // is hidden and nothing is selected.
            if (Initialize())
            {
                // DisableUI has already cleared editmode. If selecting this row raises
                // SelectionChanged, the handler reloads and shows this schedule without asking the
                // user.
                PositionGrid(pProcessBillingScheduleID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true once the panel has been loaded and shown, and false when access is denied.
        /// It sets the wait cursor for the load and puts back the default cursor after DisableUI.
        /// </summary>
        public bool Initialize()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // An access level above 2 hides the panel and returns false before any data is loaded.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            if (sContext.CheckAccess("Process Billing", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }

            System.Data.DataSet orgUnitSupport = (System.Data.DataSet)Cache.GetCacheObject("OrgUnitSupport");
            // Same cache key as sContext. Here it is read only for the facility ID used in the
            // FacilityAttribute filter.
            SecurityContext currentContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The facility's FacilityAttribute row must exist, because [0] throws on an empty
            // result. A flag of 1 allows Add, Edit and Delete. Any other value shows the red
            // notice and DisableUI keeps all three off.
            if ((int)orgUnitSupport.Tables["FacilityAttribute"].Select("FacilityID=" + currentContext.OrgUnitID.ToString())[0]["RetroProcessFlag"] == 1)
            {
                AutoProcessingOn = true;
                lblAutoBill.Visible = false;
            }
            else
            {
                AutoProcessingOn = false;
                lblAutoBill.Visible = true;
            }

            // Order matters here. PopulateUI reads the grid and dvGridData filled by
            // ResetDataGrid. DisableUI then uses the schedule ID that PopulateUI picked and the
            // row count.
            ClearUI();
            ResetDataGrid();
            PopulateUI();
            DisableUI();
            this.Visible = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;
        }

        /// <summary>
        /// Empties the editor and points the payor control at the current facility. It leaves the
        /// grid and ProcessBillingScheduleID alone, so each caller sets the ID itself.
        /// </summary>
        private void ClearUI()
        {
            ctlFrequency.ClearUI();
            ctlBill.ClearUI();
            chkAutoProcess.Checked = false;
            ctlPayor2.FacilityID = sContext.OrgUnitID;
            System.Xml.XmlDocument payorsXml = new System.Xml.XmlDocument();
            // An empty Insurances root keeps ChildNodes[0] present for isValid, which treats no
            // child payors as a missing payor.
            payorsXml.LoadXml("<Insurances />");
            ctlPayor2.PayorsXml = payorsXml;
        }

        /// <summary>
        /// Copies the selected grid row's stored values into the editor: Active into the check box,
        /// HasDetail into the Details button, and the InsuranceXML, BillDate and Frequency strings
        /// into the three controls. Each of those columns must hold well-formed XML, because
        /// LoadXml throws otherwise. With an empty grid nothing is selected, Details is turned off,
        /// and the editor keeps what it showed before.
        /// </summary>
        private void PopulateUI()
        {
            // An empty view turns Details off here. With rows present, the HasDetail check below
            // decides.
            if (dvGridData.Count == 0)
            {
                btnDetails.Enabled = false;
            }

            // When nothing is selected, the first row is selected so the editor always shows a
            // schedule while the grid has rows.
            if (dgProcessBillingSchedule.SelectedRows.Count == 0 && dgProcessBillingSchedule.RowCount > 0)
            {
                dgProcessBillingSchedule.Rows[0].IsSelected = true;
            }

            if (dgProcessBillingSchedule.SelectedRows.Count > 0)
            {
                Telerik.WinControls.UI.GridViewRowInfo selectedRow = dgProcessBillingSchedule.SelectedRows[0];
                // The cell value is unboxed straight to int, so the cast throws unless the column
                // holds an int.
                ProcessBillingScheduleID = (int)selectedRow.Cells["ProcessBillingScheduleID"].Value;
                // InsuranceXML, BillDate and Frequency are not grid columns, so the full row is
                // found again by ID in a copy of the view's table. For example, ID 42 builds the
                // filter "ProcessBillingScheduleID = 42". When nothing matches, the editor is left
                // as it was.
                System.Data.DataRow[] rows = dvGridData.ToTable().Select("ProcessBillingScheduleID = " + ProcessBillingScheduleID);
                if (rows.Length != 0)
                {
                    // Active is the reverse of the check box: Active = 0 checks "Disable Automatic
                    // Processing". WasAutoProcessOn keeps the stored state so btnSave_Click can
                    // tell whether this save switches the schedule on.
                    if ((int)rows[0]["Active"] == 0)
                    {
                        chkAutoProcess.Checked = true;
                        WasAutoProcessOn = false;
                    }
                    else
                    {
                        chkAutoProcess.Checked = false;
                        WasAutoProcessOn = true;
                    }

                    // HasDetail is read as an int, and any nonzero value turns Details on.
                    if ((int)rows[0]["HasDetail"] != 0)
                    {
                        btnDetails.Enabled = true;
                    }
                    else
                    {
                        btnDetails.Enabled = false;
                    }

                    System.Xml.XmlDocument insuranceXml = new System.Xml.XmlDocument();
                    insuranceXml.LoadXml(rows[0]["InsuranceXML"].ToString());
                    ctlPayor2.PayorsXml = insuranceXml;
                    // This line matters when PopulateUI runs after DisableUI, as in Cancel after
                    // Add. DisableUI passes the 0 that Add left, and this line replaces it with
                    // the selected row's ID.
                    ctlPayor2.editMode = ProcessBillingScheduleID;

                    System.Xml.XmlDocument billDateXml = new System.Xml.XmlDocument();
                    billDateXml.LoadXml(rows[0]["BillDate"].ToString());
                    ctlBill.SetUI(billDateXml);

                    System.Xml.XmlDocument frequencyXml = new System.Xml.XmlDocument();
                    frequencyXml.LoadXml(rows[0]["Frequency"].ToString());
                    // ctlBill is loaded first. Its OptionSupport is passed to ctlFrequency before
                    // the frequency XML is applied.
                    ctlFrequency.OptionSupport = ctlBill.OptionSupport;
                    ctlFrequency.SetUI(frequencyXml);
                }
            }
        }

        /// <summary>
        /// Leaves edit mode and sets the buttons for viewing. Add needs automatic processing on,
        /// and Edit and Delete also need at least one row. It sets state only and loads no data,
        /// and callers run it either before or after PopulateUI.
        /// </summary>
        public void DisableUI()
        {
            editmode = false;
            if (AutoProcessingOn)
            {
                btnAdd.Enabled = true;
                // Edit and Delete act on the selected row, so they stay off while the grid is
                // empty.
                if (dvGridData.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                }
            }
            else
            {
                btnAdd.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
            // Panel security is applied before the Save, Cancel and group settings below, so those
            // settings are the final state in view mode. groupBox1 stays disabled even when
            // automatic processing is on.
            sContext.SetPanelSecurity(this.Controls, "Process Billing");
            ctlPayor2.editMode = ProcessBillingScheduleID;
            groupBox1.Enabled = false;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Enters edit mode for both Add and Edit. It leaves the editor contents as they are, so
        /// Edit keeps the selected schedule's values and Add keeps what ClearUI just set.
        /// </summary>
        private void EnableUI()
        {
            editmode = true;
            // While editing, the payor control gets 0. In view mode DisableUI gives it the
            // selected schedule's ID.
            ctlPayor2.editMode = 0;
            ctlPayor2.btnSelect.Enabled = true;
            ctlPayor2.btnDisplayPayors.Enabled = true;
            ctlPayor2.btnClear.Enabled = true;
            groupBox1.Enabled = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            // Panel security runs before Add, Delete and Edit are forced off, so a security
            // setting cannot turn them back on while a schedule is being edited.
            sContext.SetPanelSecurity(this.Controls, "Process Billing");
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnEdit.Enabled = false;
        }

        /// <summary>
        /// Returns the payor error text, or an empty string when at least one payor is chosen.
        /// btnSave_Click appends the errors from the other two groups to this text.
        /// </summary>
        private string isValid()
        {
            string errors = "";
            // ChildNodes[0] is the Insurances root. A root with no child nodes means no payor was
            // chosen.
            if (!ctlPayor2.PayorsXml.ChildNodes[0].HasChildNodes)
            {
                errors += "At least one Payor(s) required\r\n";
            }
            return errors;
        }

        /// <summary>
        /// Nothing is sent until the payor list and both schedule controls report no errors. A
        /// successful save reloads the grid and returns to view mode. A rejected one shows a
        /// message and changes nothing else.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string errors = "";
            string frequency = "";
            string billDate = "";

            errors = isValid();

            // ReadUI runs for both controls even when the payor check has failed, so one message
            // box lists the errors of every group.
            string billResult = ctlBill.ReadUI();
            // ReadUI returns either the value to store or text that starts with the 9-character
            // "Error(s):" marker. Substring(11) drops that marker and the 2 characters after it.
            // Messages from both groups are added to the payor error so they all show in one box.
            if (billResult.Substring(0, 9) == "Error(s):")
            {
                errors = errors + "In the \"Bill Scheduling\" group you must:\r\n" + billResult.Substring(11);
            }
            else
            {
                billDate = billResult;
            }

            string frequencyResult = ctlFrequency.ReadUI();
            if (frequencyResult.Substring(0, 9) == "Error(s):")
            {
                errors = errors + "In the \"Frequency\" group you must:\r\n" + frequencyResult.Substring(11);
            }
            else
            {
                frequency = frequencyResult;
            }

            if (errors.Length == 0)
            {
                System.Data.DataSet saveData = new System.Data.DataSet();
                System.Data.DataTable saveTable = new System.Data.DataTable("Save");
                saveTable.Columns.Add("ProcessBillingScheduleID", typeof(int));
                saveTable.Columns.Add("FacilityID", typeof(string));
                saveTable.Columns.Add("InsuranceXML", typeof(string));
                saveTable.Columns.Add("Active", typeof(int));
                saveTable.Columns.Add("BillDate", typeof(string));
                saveTable.Columns.Add("Frequency", typeof(string));
                saveTable.Columns.Add("FrequencyDescription", typeof(string));
                saveTable.Columns.Add("RecordStatus", typeof(string));
                saveData.Tables.Add(saveTable);

                System.Data.DataRow row = saveData.Tables["Save"].NewRow();
                row["ProcessBillingScheduleID"] = ProcessBillingScheduleID;
                row["FacilityID"] = sContext.OrgUnitID;
                // The InnerXml of the payor document is the Insurances element with its child
                // payors, the same markup PopulateUI later loads back from InsuranceXML.
                row["InsuranceXML"] = ctlPayor2.PayorsXml.InnerXml;
                // The check box reads "Disable Automatic Processing", so checked stores Active = 0
                // and unchecked stores Active = 1. IsAutoProcessOn records the state being saved
                // so a failed save can be compared with WasAutoProcessOn.
                if (chkAutoProcess.Checked)
                {
                    row["Active"] = 0;
                    IsAutoProcessOn = false;
                }
                else
                {
                    row["Active"] = 1;
                    IsAutoProcessOn = true;
                }
                row["BillDate"] = billDate;
                row["Frequency"] = frequency;
                // Read after ReadUI and stored next to the frequency. The grid shows it in its
                // Description column.
                row["FrequencyDescription"] = ctlFrequency.FrequencyDescription;
                row["RecordStatus"] = 0;
                saveTable.Rows.Add(row);
                // AcceptChanges leaves the row Unchanged. A RecordStatus of 0 goes with a save,
                // and btnDelete_Click sends -1 in the same "Save" table shape.
                saveData.AcceptChanges();

                Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
                int result = billing.ProcessBillingSchedule_Update(saveData, sContext.GenerateKey());
                // A negative result is a conflict and nothing reloads, so the user stays in edit
                // mode with their input. -1000000 or lower means an automatic process conflict.
                // Any other negative value gets the "cannot be enabled" message only when the
                // schedule goes from off to on. For example, -5 with Active stored as 0 and the
                // box now unchecked gives that message.
                if (result < 0)
                {
                    if (result <= -1000000)
                    {
                        System.Windows.Forms.MessageBox.Show("There is already an Automatic Billing Process open for one of the Payors in this schedule.");
                    }
                    else if (!WasAutoProcessOn && IsAutoProcessOn)
                    {
                        System.Windows.Forms.MessageBox.Show("This cannot be enabled while a Manual Billing Process is open for one of the Payors in this schedule.");
                    }
                    else
                    {
                        // Reached for a negative result above -1000000 when the save does not
                        // switch the schedule from off to on, for example -5 while it stays on.
                        System.Windows.Forms.MessageBox.Show("There is already a Manual Billing Process open for one of the Payors in this schedule.");
                    }
                }
                else
                {
                    // editmode is cleared before the reload below. The selection changes it makes
                    // then take the plain refresh path in the SelectionChanged handler and do not
                    // ask the user to discard changes.
                    editmode = false;
                    // A non-negative result is the schedule's ID, which is the new ID after an
                    // add. PositionGrid runs only for a positive ID, so a result of 0 leaves the
                    // first row selected by PopulateUI.
                    ProcessBillingScheduleID = result;
                    // Same order as in Initialize, so the editor is rebuilt from the fresh server
                    // rows rather than from what was typed.
                    ClearUI();
                    ResetDataGrid();
                    PopulateUI();
                    if (result > 0)
                    {
                        PositionGrid(result);
                    }
                    DisableUI();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(errors, "Error(s)");
            }
        }

        /// <summary>
        /// Starts a new schedule from an empty editor while keeping the grid selection, so a later
        /// Cancel shows that row again through PopulateUI.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            ClearUI();
            EnableUI();
            // ID 0 marks a new schedule. Save sends it as is and takes the ID the server returns.
            ProcessBillingScheduleID = 0;
            ctlPayor2.Focus();
        }

        /// <summary>
        /// RefreshData must run first, because SetUpGrid checks dvGridData.Table before it builds
        /// any columns.
        /// </summary>
        private void ResetDataGrid()
        {
            RefreshData();
            // Columns are built only once. Every later reset only rebinds the new DataView, so
            // columns are not added twice.
            if (dgProcessBillingSchedule.Columns.Count == 0)
            {
                SetUpGrid();
            }
            dgProcessBillingSchedule.DataSource = dvGridData;
        }

        /// <summary>
        /// Fetches the facility's schedules and replaces dvGridData with a new view of the Schedule
        /// table. It does not rebind the grid, so after a call from SelectionChanged the grid keeps
        /// its earlier binding while PopulateUI looks rows up in the new view.
        /// </summary>
        private void RefreshData()
        {
            Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
            System.Data.DataSet scheduleData = billing.ProcessBillingSchedule_Select(sContext.OrgUnitID, sContext.GenerateKey());
            // Empty filter and sort strings keep every current row in the order the server
            // returned.
            dvGridData = new System.Data.DataView(scheduleData.Tables["Schedule"], "", "", System.Data.DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Adds six columns bound by field name, three of them hidden. If the view has no table,
        /// nothing is added and the column count stays 0, so the next ResetDataGrid tries again.
        /// </summary>
        private void SetUpGrid()
        {
            if (dvGridData.Table != null)
            {
                // The hidden ID and HasDetail columns must stay in the grid. PositionGrid and
                // PopulateUI read the ProcessBillingScheduleID cell by name.
                Telerik.WinControls.UI.GridViewTextBoxColumn scheduleIdColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                scheduleIdColumn.FieldName = "ProcessBillingScheduleID";
                scheduleIdColumn.HeaderText = "Schedule ID";
                scheduleIdColumn.Width = 10;
                scheduleIdColumn.IsVisible = false;
                AddGridViewColumn(scheduleIdColumn);

                Telerik.WinControls.UI.GridViewTextBoxColumn hasDetailColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                hasDetailColumn.FieldName = "HasDetail";
                hasDetailColumn.HeaderText = "HasDetail";
                hasDetailColumn.Width = 10;
                hasDetailColumn.IsVisible = false;
                AddGridViewColumn(hasDetailColumn);

                Telerik.WinControls.UI.GridViewTextBoxColumn payorColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                payorColumn.FieldName = "InsuranceName";
                payorColumn.HeaderText = "Payor";
                payorColumn.Width = 266;
                AddGridViewColumn(payorColumn);

                // Kept hidden. The grid shows the ActiveYN text column from the server in its
                // place.
                Telerik.WinControls.UI.GridViewCheckBoxColumn activeColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
                activeColumn.FieldName = "Active";
                activeColumn.HeaderText = "Active";
                activeColumn.Width = 10;
                activeColumn.IsVisible = false;
                AddGridViewColumn(activeColumn);

                Telerik.WinControls.UI.GridViewTextBoxColumn activeYNColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                activeYNColumn.FieldName = "ActiveYN";
                activeYNColumn.HeaderText = "Active";
                activeYNColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                activeYNColumn.Width = 90;
                AddGridViewColumn(activeYNColumn);

                Telerik.WinControls.UI.GridViewTextBoxColumn descriptionColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                descriptionColumn.FieldName = "FrequencyDescription";
                descriptionColumn.HeaderText = "Description";
                descriptionColumn.Width = 400;
                AddGridViewColumn(descriptionColumn);
            }
        }

        /// <summary>
        /// Adds each column SetUpGrid builds to the grid.
        /// </summary>
        private void AddGridViewColumn(Telerik.WinControls.UI.GridViewDataColumn column)
        {
            dgProcessBillingSchedule.Columns.Add(column);
        }

        /// <summary>
        /// Scans the rows in order and makes the first one whose hidden ID matches both selected
        /// and current, with the first column current. For example, with rows holding IDs 7, 12 and
        /// 30, PositionGrid(12) selects the second row and stops.
        /// </summary>
        private void PositionGrid(int ProcessBillingScheduleID)
        {
            // An ID of 0 or less, or an ID not in the grid, leaves the selection unchanged.
            if (ProcessBillingScheduleID > 0)
            {
                for (int i = 0; i < dgProcessBillingSchedule.Rows.Count; i++)
                {
                    if ((int)dgProcessBillingSchedule.Rows[i].Cells["ProcessBillingScheduleID"].Value == ProcessBillingScheduleID)
                    {
                        dgProcessBillingSchedule.Rows[i].IsSelected = true;
                        dgProcessBillingSchedule.CurrentRow = dgProcessBillingSchedule.Rows[i];
                        dgProcessBillingSchedule.CurrentColumn = dgProcessBillingSchedule.Columns[0];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the editor in step with the grid. Outside edit mode, every selection change
        /// fetches the rows again and shows the newly selected schedule.
        /// </summary>
        private void dgProcessBillingSchedule_SelectionChanged(object sender, System.EventArgs e)
        {
            if (editmode)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Data is reloaded from the server on every selection change, not only after a
                    // save. If the user answers No, nothing is reloaded and editing continues.
                    RefreshData();
                    // DisableUI sets the view-mode buttons first. PopulateUI then updates Details
                    // and the payor control for the new row.
                    DisableUI();
                    PopulateUI();
                }
            }
            else
            {
                RefreshData();
                PopulateUI();
            }
        }

        /// <summary>
        /// After the user confirms, deletes the schedule held in ProcessBillingScheduleID, which is
        /// the one PopulateUI last showed, and then reloads. The update's return value is not read
        /// here, and the reload shows whatever rows the server returns.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("By deleting an Autobiling schedule, you will not be able to access the Edit or Exception reports of this schedule for the last 6 months, are sure you want to delete the schedule?", "Delete Schedule?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                System.Data.DataSet deleteData = new System.Data.DataSet();
                System.Data.DataTable deleteTable = new System.Data.DataTable("Save");
                deleteTable.Columns.Add("ProcessBillingScheduleID", typeof(int));
                deleteTable.Columns.Add("FacilityID", typeof(string));
                deleteTable.Columns.Add("InsuranceXML", typeof(string));
                deleteTable.Columns.Add("Active", typeof(string));
                deleteTable.Columns.Add("BillDate", typeof(string));
                deleteTable.Columns.Add("Frequency", typeof(string));
                deleteTable.Columns.Add("FrequencyDescription", typeof(string));
                deleteTable.Columns.Add("RecordStatus", typeof(string));
                deleteData.Tables.Add(deleteTable);

                System.Data.DataRow row = deleteData.Tables["Save"].NewRow();
                row["ProcessBillingScheduleID"] = ProcessBillingScheduleID;
                row["FacilityID"] = sContext.OrgUnitID;
                row["InsuranceXML"] = "";
                row["Active"] = 0;
                row["BillDate"] = "";
                row["Frequency"] = "";
                row["FrequencyDescription"] = "";
                // A RecordStatus of -1 asks ProcessBillingSchedule_Update to delete the row. Only
                // the ID and facility carry values.
                row["RecordStatus"] = -1;
                deleteTable.Rows.Add(row);
                deleteData.AcceptChanges();

                Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
                billing.ProcessBillingSchedule_Update(deleteData, sContext.GenerateKey());
                // The grid is rebound first, so DisableUI sets Edit and Delete from the new row
                // count before PopulateUI refills the editor from the row now selected.
                ResetDataGrid();
                DisableUI();
                PopulateUI();
            }
        }

        /// <summary>
        /// Edits the schedule already shown. ProcessBillingScheduleID keeps the selected row's ID,
        /// so Save updates that schedule.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            EnableUI();
        }

        /// <summary>
        /// Puts a details panel for the selected schedule in place of this view. The new panel is
        /// added to the host control and takes the place of the first entry in the cached
        /// PanelList. It is then initialized with the schedule ID and the tabbed panel above this
        /// one.
        /// </summary>
        private void btnDetails_Click(object sender, System.EventArgs e)
        {
            PanelProcessBillingAutoDetails detailsPanel = new PanelProcessBillingAutoDetails();
            detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // This panel must sit four levels below the control that hosts the details panel, and
            // three levels below a PanelProcessBillingTabbed. Otherwise the cast below throws.
            this.Parent.Parent.Parent.Parent.Controls.Add(detailsPanel);
            System.Collections.ArrayList panelList = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
            // The cached panel list holds the shown panel at index 0. It is hidden and replaced,
            // so the list has one more entry only when it started empty.
            if (panelList.Count > 0)
            {
                ((System.Windows.Forms.Control)panelList[0]).Visible = false;
                panelList.RemoveAt(0);
            }
            panelList.Add(detailsPanel);
            // Initialize runs only after the panel is in both the control tree and the cached
            // list.
            detailsPanel.Initialize(ProcessBillingScheduleID, (PanelProcessBillingTabbed)this.Parent.Parent.Parent);
        }

        /// <summary>
        /// Opens the exclusion list as a modal dialog. This panel's grid and editor are not
        /// reloaded after it closes.
        /// </summary>
        private void btnExclude_Click(object sender, System.EventArgs e)
        {
            frmRetroExlusionList exclusionList = new frmRetroExlusionList();
            // The form is kept hidden until Initialize has run, then shown modally with this panel
            // as its owner.
            exclusionList.Visible = false;
            exclusionList.Initialize();
            exclusionList.ShowDialog(this);
        }

        /// <summary>
        /// After the user confirms, leaves edit mode and refills the editor from the selected row.
        /// dvGridData is not refreshed here, so the values come from the last fetch.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                DisableUI();
                PopulateUI();
            }
        }

        /// <summary>
        /// Handler for the bill control's OnIntervalChange, wired in InitializeComponent.
        /// </summary>
        private void ctlBill_OnIntervalChange(object ControlField, ChangedEventArgs e)
        {
            // A new bill interval changes which run intervals ctlFrequency offers.
            OptionSupport = e.OptionSupport;
            ctlFrequency.PopulateInterval(OptionSupport);
        }

        /// <summary>
        /// Disposes the designer container when called with disposing set, then lets the base
        /// control dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. It creates the child controls and places the payor picker, check box
        /// and both schedule groups inside groupBox1, so one Enabled flag switches the whole
        /// editor. It also wires the button Click handlers, the grid's SelectionChanged and
        /// ctlBill's OnIntervalChange.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPayor2 = new Velreto.Client.Common.ctlInsuranceMultiDisplay();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnDetails = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ctlBill = new Velreto.Client.Billing.ucBillSchedule();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctlFrequency = new Velreto.Client.Billing.ucFrequency();
            this.chkAutoProcess = new System.Windows.Forms.CheckBox();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.dgProcessBillingSchedule = new Telerik.WinControls.UI.RadGridView();
            this.btnExclude = new Velreto.Client.Common.VelretoButton();
            this.lblAutoBill = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProcessBillingSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProcessBillingSchedule.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlPayor2
            // 
            this.ctlPayor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlPayor2.DefaultToAll = false;
            this.ctlPayor2.editMode = 0;
            this.ctlPayor2.FacilityID = -2147483648;
            this.ctlPayor2.ForceSubplansVisible = false;
            this.ctlPayor2.Location = new System.Drawing.Point(18, 32);
            this.ctlPayor2.Name = "ctlPayor2";
            this.ctlPayor2.PayorsDeprecated = null;
            this.ctlPayor2.Size = new System.Drawing.Size(382, 25);
            this.ctlPayor2.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Payor:";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(608, 530);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 223);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.AccessibleName = "Process Button";
            this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Icon = "arrow_fwd_vista_24";
            this.btnDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetails.Location = new System.Drawing.Point(684, 220);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnDetails.ReadOnlyDisabled = false;
            this.btnDetails.Size = new System.Drawing.Size(90, 32);
            this.btnDetails.TabIndex = 9;
            this.btnDetails.Text = "Details";
            this.btnDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDetails.UseVisualStyleBackColor = false;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 223);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(694, 530);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.chkAutoProcess);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ctlPayor2);
            this.groupBox1.Location = new System.Drawing.Point(8, 255);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(766, 260);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ctlBill);
            this.groupBox3.Location = new System.Drawing.Point(18, 67);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(740, 90);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bill Scheduling";
            // 
            // ctlBill
            // 
            this.ctlBill.FrequencyDescription = null;
            this.ctlBill.Location = new System.Drawing.Point(7, 20);
            this.ctlBill.Name = "ctlBill";
            this.ctlBill.Size = new System.Drawing.Size(723, 58);
            this.ctlBill.TabIndex = 0;
            this.ctlBill.OnIntervalChange += new Velreto.Client.Billing.ucBillSchedule.BillIntervalChangedHandler(this.ctlBill_OnIntervalChange);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctlFrequency);
            this.groupBox2.Location = new System.Drawing.Point(18, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(740, 90);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Run Frequency";
            // 
            // ctlFrequency
            // 
            this.ctlFrequency.FrequencyDescription = null;
            this.ctlFrequency.Location = new System.Drawing.Point(7, 20);
            this.ctlFrequency.Name = "ctlFrequency";
            this.ctlFrequency.Size = new System.Drawing.Size(723, 58);
            this.ctlFrequency.TabIndex = 0;
            // 
            // chkAutoProcess
            // 
            this.chkAutoProcess.AutoSize = true;
            this.chkAutoProcess.Location = new System.Drawing.Point(411, 37);
            this.chkAutoProcess.Name = "chkAutoProcess";
            this.chkAutoProcess.Size = new System.Drawing.Size(166, 17);
            this.chkAutoProcess.TabIndex = 12;
            this.chkAutoProcess.Text = "Disable Automatic Processing";
            this.chkAutoProcess.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Delete Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 223);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // dgProcessBillingSchedule
            // 
            this.dgProcessBillingSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgProcessBillingSchedule.AutoSizeRows = true;
            this.dgProcessBillingSchedule.Location = new System.Drawing.Point(8, 3);
            // 
            // dgProcessBillingSchedule
            // 
            this.dgProcessBillingSchedule.MasterTemplate.AllowAddNewRow = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowCellContextMenu = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowColumnChooser = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowColumnReorder = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowDeleteRow = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowDragToGroup = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowEditRow = false;
            this.dgProcessBillingSchedule.MasterTemplate.AllowRowResize = false;
            this.dgProcessBillingSchedule.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.dgProcessBillingSchedule.MasterTemplate.EnableAlternatingRowColor = true;
            this.dgProcessBillingSchedule.MasterTemplate.ShowFilteringRow = false;
            this.dgProcessBillingSchedule.MasterTemplate.ShowHeaderCellButtons = true;
            this.dgProcessBillingSchedule.Name = "dgProcessBillingSchedule";
            this.dgProcessBillingSchedule.ReadOnly = true;
            this.dgProcessBillingSchedule.ShowGroupPanel = false;
            this.dgProcessBillingSchedule.ShowHeaderCellButtons = true;
            this.dgProcessBillingSchedule.Size = new System.Drawing.Size(766, 211);
            this.dgProcessBillingSchedule.TabIndex = 15;
            this.dgProcessBillingSchedule.Text = "radGridView1";
            this.dgProcessBillingSchedule.SelectionChanged += new System.EventHandler(this.dgProcessBillingSchedule_SelectionChanged);
            // 
            // btnExclude
            // 
            this.btnExclude.AccessibleName = "Process Button";
            this.btnExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExclude.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExclude.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExclude.Icon = "expand_24";
            this.btnExclude.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExclude.Location = new System.Drawing.Point(428, 220);
            this.btnExclude.Name = "btnExclude";
            this.btnExclude.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnExclude.ReadOnlyDisabled = false;
            this.btnExclude.Size = new System.Drawing.Size(143, 32);
            this.btnExclude.TabIndex = 16;
            this.btnExclude.Text = "Exclusion List";
            this.btnExclude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExclude.UseVisualStyleBackColor = false;
            this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
            // 
            // lblAutoBill
            // 
            this.lblAutoBill.AutoSize = true;
            this.lblAutoBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoBill.ForeColor = System.Drawing.Color.Red;
            this.lblAutoBill.Location = new System.Drawing.Point(8, 540);
            this.lblAutoBill.Name = "lblAutoBill";
            this.lblAutoBill.Size = new System.Drawing.Size(567, 13);
            this.lblAutoBill.TabIndex = 17;
            this.lblAutoBill.Text = "This page is disabled when the Run Retro Process option on the Auto Billing tab is" +
                " not set to auto.";
            this.lblAutoBill.Visible = false;
            // 
            // PanelProcessBillingAuto
            // 
            this.AccessibleName = "Process Billing";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAutoBill);
            this.Controls.Add(this.btnExclude);
            this.Controls.Add(this.dgProcessBillingSchedule);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Name = "PanelProcessBillingAuto";
            this.Size = new System.Drawing.Size(786, 574);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProcessBillingSchedule.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProcessBillingSchedule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Payor picker whose PayorsXml holds the Insurances document that isValid checks and
        /// btnSave_Click saves as InsuranceXML.
        /// </summary>
        private Velreto.Client.Common.ctlInsuranceMultiDisplay ctlPayor2;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnDetails;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAutoProcess;
        private Velreto.Client.Common.VelretoButton btnEdit;
        /// <summary>
        /// Read-only grid bound to dvGridData. Its hidden ProcessBillingScheduleID column
        /// identifies each row.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView dgProcessBillingSchedule;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Its ReadUI gives either the BillDate value to store or an error text, and its interval
        /// change sets the options ctlFrequency offers.
        /// </summary>
        private ucBillSchedule ctlBill;
        /// <summary>
        /// Its ReadUI gives either the Frequency value to store or an error text, and its
        /// FrequencyDescription is saved with it.
        /// </summary>
        private ucFrequency ctlFrequency;
        private Velreto.Client.Common.VelretoButton btnExclude;
        /// <summary>
        /// Red notice that Initialize shows when the facility's RetroProcessFlag is not 1.
        /// </summary>
        private System.Windows.Forms.Label lblAutoBill;
    }
}
