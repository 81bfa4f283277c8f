/*
 * A WinForms user control that lists charts in a grid and lets the user add, edit and soft-delete
 * them through the EMR server. Initialize checks access from the cached security context, loads
 * the chart list into the typed dataset, then builds a filtered, sorted DataView that the grid
 * binds to. Add and edit open modal dialogs whose events come back through chartSelected or
 * details_ListUpdated. Those handlers save the row through ModifyChart and rebuild the grid.
 * ModifyChart also refreshes the cached chart list after each save, and _editMode is raised around
 * each dialog or delete so CheckEditMode can report it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;
using Velreto.Client.EMRData;
using Velreto.Server;

namespace Velreto.Client.Charting.Admin
{
    public class ChartAdmin : CustomUserControl
    {
		// Fields
		private dsChart charts;
		/// <summary>
		/// View over charts.EMRChart. ResetChartGrid replaces it on every refresh, so any reference
		/// held to an older view goes stale.
		/// </summary>
		private DataView dvCharts;
        /// <summary>
        /// ID of a chart that was just added, or int.MinValue when none is pending. ResetChartGrid
        /// selects that row once and then sets it back to int.MinValue.
        /// </summary>
        private int mintNewChartRowID = int.MinValue;
		/// <summary>
		/// Set while a modal dialog or a delete runs. ShowDialog blocks, so the flag stays set
		/// until the dialog closes.
		/// </summary>
		private bool _editMode = false;
		private System.ComponentModel.IContainer components;

		// Constructor
		public ChartAdmin()
		{
			// The dataset exists before the designer code runs and for the control's whole life;
			// LoadChartData clears and refills it rather than replacing it.
			this.charts = new dsChart();
			
			InitializeComponent();
		}

        public bool CheckEditMode()
        {
            return _editMode;
        }

		// Instance Methods
        public void Initialize()
        {
            // An access level numerically above READ_WRITE hides the control without loading any
            // data.
            SecurityContext security = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // Check to see if user does not have rights to view page
            if (security.CheckAccess("Dashboard Charts", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
            }
            else 
            { 
                // Loading must come before the reset, because ResetChartGrid builds its view over
                // the freshly filled EMRChart table.
                LoadChartData();
                ResetChartGrid();

                Visible = true;
                dgCharts.Focus();
            }
        }

		#region Utility Methods

        private void ResetChartGrid()
        {
            // Capture the selected index before rebinding, since assigning a new DataSource resets
            // the grid's selection.
            int index = this.GetSelectedIndex();
            string sortState = "";

            if ( this.dvCharts != null )
            {
                sortState = this.dvCharts.Sort;
            }

            // A column sort chosen in the grid takes precedence over the view's sort. For example,
            // sorting the Chart ID column descending gives "EMRChartID DESC".
            if ( this.dgCharts.SortedColumn != null )
            {
				sortState = this.dgCharts.SortedColumn.DataPropertyName + 
                    (this.dgCharts.SortOrder == SortOrder.Descending ? " DESC" : "");
            }
            
		    // The RecordStatus >= 0 filter hides rows that DeleteChart marked with -1.
		    this.dvCharts = new DataView(this.charts.EMRChart, "RecordStatus >= 0", 
				sortState, DataViewRowState.CurrentRows);
			// With no prior sort state the list falls back to alphabetical by DisplayName.
			this.dvCharts.Sort = (sortState.Length > 0) ? sortState : "DisplayName";
		 
            // Apply to dataview
            this.dgCharts.AutoGenerateColumns = false;
            this.dgCharts.DataSource = this.dvCharts;
            this.PositionGrid(index);

            // This runs after PositionGrid, so selecting a newly added chart overrides the
            // restored index.
            if (mintNewChartRowID > int.MinValue)
            {
                SelectChartRowByID(mintNewChartRowID);
                mintNewChartRowID = int.MinValue;
            }
        }

        /// <summary>
        /// Restores the grid position through the CurrencyManager, clamping to the last row. For
        /// example, index 5 with 3 rows gives position 2, and a negative index gives position 0.
        /// </summary>
        private void PositionGrid(int index)
        {
            // Reposition the row
            CurrencyManager mgr = (CurrencyManager)this.BindingContext[this.dvCharts];
            int newRows = 0;

            if (index >= 0)
            {
                mgr.Position = (index >= mgr.Count) ? mgr.Count - 1 : index;
            }
            else
            {
                mgr.Position = newRows;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected, so a refresh then lands on the first row.
        /// </summary>
        private int GetSelectedIndex()
        {
            if (this.dgCharts.SelectedRows.Count > 0)
            {
                return this.dgCharts.SelectedRows[0].Index;
            }
            return 0;
        }

        /// <summary>
        /// Pulls the full chart list from the server and merges its first table into the cleared
        /// dataset.
        /// </summary>
        private void LoadChartData()
        {
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            Velreto.Server.EMR server = new Velreto.Server.EMR();
            DataSet ds = server.GetEMRChartList( securityContext.GenerateKey() );

            // Clear empties the whole dataset first, so repeated loads do not pile up duplicate
            // rows.
            this.charts.Clear();
            this.charts.EMRChart.Merge( ds.Tables[0] );
        }

        /// <summary>
        /// Soft-deletes the selected chart by setting RecordStatus to -1 and saving it. The server
        /// is first asked whether any dashboard still uses the chart.
        /// </summary>
        private void DeleteChart()
        {
            dsChart.EMRChartRow row = GetSelectedChartRow();
            if (row == null)
            {
                return;
            }

            // Ensure chart not attached to any dashboards
            if (GetDashboardCount(row.EMRChartID) == 0)
            {
                row.RecordStatus = -1;
                try
                {
                    ModifyChart(row);
                }
                catch (Exception ex)
                {
                    // RejectChanges returns RecordStatus to its last accepted value, so the row
                    // stays visible after a failed save.
                    row.RejectChanges();
                    MessageBox.Show("Unable to save.\n" + ex.Message);
                }
                // Rebuilding the view applies the RecordStatus filter, which removes the deleted
                // row from the grid.
                ResetChartGrid();
            }
            else
            {
                MessageBox.Show("You cannot delete a chart that is assigned to a dashboard.", "Cannot Delete Chart", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Asks the server how many dashboards reference the chart; DeleteChart goes ahead only
        /// when this is zero.
        /// </summary>
        private int GetDashboardCount(int chartId)
        {
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            Velreto.Server.EMR server = new Velreto.Server.EMR();
            return server.EMRGetDashboardCountByChart( chartId, securityContext.GenerateKey() );
        }
		#endregion

        #region Button Handlers
        /// <summary>
        /// Called when delete button is clicked.
        /// Check to see if chart has already been assigned.
        /// </summary>
        private void btnDeleteChart_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete the selected chart?", "Delete Chart?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _editMode = true;
                DeleteChart();
                _editMode = false;
            }
        }

        /// <summary>
        /// Called when add button is clicked
        /// </summary>
        private void btnAddChart_Click(object sender, EventArgs e)
        {
            _editMode = true;

            frmChartTemplateSelect selectForm = new frmChartTemplateSelect();
            // The template dialog receives the shared dataset; a chosen template comes back
            // through the ChartSelected event into chartSelected.
            selectForm.Initialize(charts);
            selectForm.ChartSelected += new EventHandler<ChartChangedEventArgs>(chartSelected);
            selectForm.StartPosition = FormStartPosition.CenterParent;
            selectForm.ShowDialog(this.ParentForm);
            _editMode = false;
        }

        /// <summary>
        /// Saves only for events raised by the three dialog types, either adding or updating by the
        /// event's action. Every call, whatever the sender, ends with a grid rebuild.
        /// </summary>
        protected void chartSelected(object sender, ChartChangedEventArgs e)
        {
            if (sender is frmChartDetails || sender is frmFieldDetails || sender is frmChartTemplateSelect)
            {
                if (e.Action == ChartAction.Add)
                {
                    AddChartToList(e.Chart);
                }
                else if (e.Action == ChartAction.Update)
                {
                    UpdateChart(e.Chart);
                }
            }

            // Reload Grid
            ResetChartGrid();
        }


        /// <summary>
        /// Save new chart to database, add to list.
        /// </summary>
        private void AddChartToList(ChartControlBase chartControlBase)
        {
            // An ID of 0 and a RecordStatus of 0 mark the row as new. ModifyChart replaces the ID
            // with the one the server returns.
            dsChart.EMRChartRow row = charts.EMRChart.NewEMRChartRow();

            chartControlBase.ID = 0;
            chartControlBase.RecordStatus = 0;

            row.EMRChartID = 0;
            row.xEMRChartTypeID = (int)chartControlBase.Type;
            row.Description = "";
            row.DisplayName = chartControlBase.DisplayName;
            row.RecordStatus = 0;
            row.SecurityName = chartControlBase.DisplayName.Trim();
            row.ChartDefinitions = chartControlBase.GetTemplate();

            // Add row to list
            charts.EMRChart.AddEMRChartRow(row);

            // Save to db
            try
            {
                ModifyChart(row);
                // The server-assigned ID must be copied back before SaveFieldRules, because field
                // rules are stored against the chart ID.
                chartControlBase.ID = row.EMRChartID;
                if (chartControlBase.Type == ChartType.DocumentField)
                {
                    SaveFieldRules(chartControlBase.ID, (FieldContainer)chartControlBase);
                }
                // chartSelected calls ResetChartGrid next, which uses this ID to select the new
                // row.
                mintNewChartRowID = row.EMRChartID;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Sends a document-field chart's read-only rule to the server. This happens only when both
        /// the field and its rule are present; otherwise nothing is saved.
        /// </summary>
        private void SaveFieldRules(int chartID, FieldContainer fieldContainer)
        {
            if (fieldContainer.Field != null && fieldContainer.Field.Rule != null)
            {
                // Create Security Key
                SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                Velreto.Server.EMR server = new Velreto.Server.EMR();
                server.EMRChartReadOnlyFieldUpdate(chartID, fieldContainer.Field.DocumentType, fieldContainer.Field.Field, (int)fieldContainer.Field.Rule.Status, 
                    (int)fieldContainer.Field.Rule.FunctionType, fieldContainer.Field.Rule.Count, securityContext.GenerateKey());
            }
        }

        /// <summary>
        /// Save chart details to database
        /// </summary>
        private void ModifyChart(dsChart.EMRChartRow chartRow)
        {
            // Create Security Key
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // Save to db
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            // The server returns the chart's ID; for a new row sent with ID 0, this is the newly
            // assigned ID.
            int newId = server.EMRChartSave(chartRow.EMRChartID, chartRow.DisplayName, chartRow.SecurityName, chartRow.xEMRChartTypeID,
                chartRow.RecordStatus, chartRow.Description, chartRow.ChartDefinitions, securityContext.GenerateKey());

            chartRow.EMRChartID = newId;
            // AcceptChanges makes the saved values the row's original values, so a later
            // RejectChanges reverts only to this point.
            chartRow.AcceptChanges();

            // Update in cache
            if (!Cache.CheckCacheExists("EMRChart"))
            {
                Cache.AddtoCache("EMRChart", "", -1);
            }

            Cache.SetCacheObject("EMRChart", server.GetEMRChartList(securityContext.GenerateKey()) );
            server = null;
        }

        /// <summary>
        /// Save edited chart to database, update in list.
        /// </summary>
        private void UpdateChart(ChartControlBase chartControlBase)
        {
            // The grid's current selection identifies which row is updated; if nothing is
            // selected, the edit is silently not saved.
            dsChart.EMRChartRow row = GetSelectedChartRow();

            if (row != null)
            {
                row.xEMRChartTypeID = (int)chartControlBase.Type;
                row.DisplayName = chartControlBase.DisplayName;
                // RecordStatus is forced back to 0, the same value used for new charts.
                row.RecordStatus = 0;
                row.SecurityName = chartControlBase.DisplayName.Trim();

                row.ChartDefinitions = chartControlBase.GetTemplate();

                // Save to db
                try
                {
                    ModifyChart(row);
                    if (chartControlBase.Type == ChartType.DocumentField)
                    {
                        SaveFieldRules(row.EMRChartID, (FieldContainer)chartControlBase);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to save.\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Called when edit button is clicked or when item in grid is double-clicked
        /// </summary>
        private void btnEditChart_Click(object sender, EventArgs e)
        {
            if (this.dgCharts.SelectedRows.Count > 0)
            {
                // The wait cursor covers building the chart and its dialog and is restored before
                // the dialog is shown.
                Cursor.Current = Cursors.WaitCursor;
                _editMode = true;

                //createform depending on chart type
                ChartControlBase chart = ChartControlBase.GetChartFromRow(GetSelectedChartRow(), true);
                Form form = null;
                if (chart is ListingContainer)
                {
                    form = new frmListDetails(((ListingContainer)chart).ListType != ListingTypes.Default);
                    ((frmListDetails)form).Initialize((ListingContainer)chart, charts);
                    ((frmListDetails)form).ListUpdated += new EventHandler<ListContainerEventArgs>(details_ListUpdated);
                }
                else if (chart is FieldContainer)
                {
                    form = new frmFieldDetails();
                    ((frmFieldDetails)form).Initialize((FieldContainer)chart);
                    ((frmFieldDetails)form).ChartUpdated += new EventHandler<ChartChangedEventArgs>(chartSelected);
                }
                else
                {
                    form = new frmChartDetails();
                    ((frmChartDetails)form).Initialize(chart, charts);
                    ((frmChartDetails)form).ChartUpdated += new EventHandler<ChartChangedEventArgs>(chartSelected);
                }

                Cursor.Current = Cursors.Default;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
                _editMode = false;
            }
        }
        /// <summary>
        /// Saves only a non-null list container raised by the list or template dialog. The grid is
        /// rebuilt either way.
        /// </summary>
        private void details_ListUpdated(object sender, ListContainerEventArgs e)
        {
            if (e.ListContainer != null)
            {
                if (sender is frmListDetails || sender is frmChartTemplateSelect)
                {
                    UpdateChart(e.ListContainer);
                }
            }

            // Reload Grid
            ResetChartGrid();
        }
        private void dgCharts_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Double-clicking reuses the edit path, which itself checks that a row is selected.
            btnEditChart_Click(this, new EventArgs());
        }

        /// <summary>
        /// Returns the typed row behind the first selected grid row, or null when none is selected.
        /// MultiSelect is off, so there is at most one.
        /// </summary>
        private dsChart.EMRChartRow GetSelectedChartRow()
        {
            if (this.dgCharts.SelectedRows.Count > 0)
            {
                DataRowView view = (DataRowView)dgCharts.SelectedRows[0].DataBoundItem;
                return view.Row as dsChart.EMRChartRow;
            }

            return null;
        }

        /// <summary>
        /// Loops through grid and selects the row with the given chart ID
        /// </summary>
        private void SelectChartRowByID(int pintChartId)
        {
            // If no grid row carries the ID, index 0 is kept and the first row is selected.
            int indToSelect = 0;

            foreach (DataGridViewRow gridRow in dgCharts.Rows)
            {
                DataRowView rowView = (DataRowView)gridRow.DataBoundItem;
                if (((dsChart.EMRChartRow)rowView.Row).EMRChartID == pintChartId)
                {
                    indToSelect = gridRow.Index;
                    break;
                }
            }

            dgCharts.SelectGridRowByIndex(indToSelect);
        }
        #endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDeleteChart = new VelretoButton();
            this.btnEditChart = new VelretoButton();
            this.btnAddChart = new VelretoButton();
            this.dgCharts = new DataGridViewCustom();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChartID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgCharts)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeleteChart
            // 
            this.btnDeleteChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteChart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteChart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteChart.Icon = "del_16";
            this.btnDeleteChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteChart.Location = new System.Drawing.Point(722, 508);
            this.btnDeleteChart.Name = "btnDeleteChart";
            this.btnDeleteChart.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteChart.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteChart.TabIndex = 7;
            this.btnDeleteChart.Text = "Delete";
            this.btnDeleteChart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteChart.UseVisualStyleBackColor = false;
            this.btnDeleteChart.Click += new System.EventHandler(this.btnDeleteChart_Click);
            // 
            // btnEditChart
            // 
            this.btnEditChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditChart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditChart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditChart.Icon = "edit_16";
            this.btnEditChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditChart.Location = new System.Drawing.Point(641, 508);
            this.btnEditChart.Name = "btnEditChart";
            this.btnEditChart.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditChart.Size = new System.Drawing.Size(75, 26);
            this.btnEditChart.TabIndex = 6;
            this.btnEditChart.Text = "Edit";
            this.btnEditChart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditChart.UseVisualStyleBackColor = false;
            this.btnEditChart.Click += new System.EventHandler(this.btnEditChart_Click);
            // 
            // btnAddChart
            // 
            this.btnAddChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddChart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddChart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddChart.Icon = "add_16";
            this.btnAddChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddChart.Location = new System.Drawing.Point(560, 508);
            this.btnAddChart.Name = "btnAddChart";
            this.btnAddChart.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddChart.Size = new System.Drawing.Size(75, 26);
            this.btnAddChart.TabIndex = 5;
            this.btnAddChart.Text = "Add";
            this.btnAddChart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddChart.UseVisualStyleBackColor = false;
            this.btnAddChart.Click += new System.EventHandler(this.btnAddChart_Click);
            // 
            // dgCharts
            // 
            this.dgCharts.AllowUserToAddRows = false;
            this.dgCharts.AllowUserToDeleteRows = false;
            this.dgCharts.AllowUserToResizeRows = false;
            this.dgCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCharts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCharts.BackgroundColor = System.Drawing.Color.White;
            this.dgCharts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCharts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCharts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCharts.ColumnHeadersHeight = 15;
            this.dgCharts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgCharts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayName,
            this.ChartID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCharts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCharts.EnableHeadersVisualStyles = false;
            this.dgCharts.EpisodeNumber = "";
            this.dgCharts.GridColor = System.Drawing.SystemColors.Control;
            this.dgCharts.IsKeyStrokeEnabled = true;
            this.dgCharts.KeyStrokeSearchField = "";
            this.dgCharts.Location = new System.Drawing.Point(22, 15);
            this.dgCharts.MultipleEpisodes = false;
            this.dgCharts.MultiSelect = false;
            this.dgCharts.Name = "dgCharts";
            this.dgCharts.PanelName = "";
            this.dgCharts.ReadOnly = true;
            this.dgCharts.RowHeadersVisible = false;
            this.dgCharts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgCharts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgCharts.RowTemplate.Height = 18;
            this.dgCharts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCharts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCharts.Size = new System.Drawing.Size(775, 487);
            this.dgCharts.TabIndex = 8;
            this.dgCharts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCharts_CellDoubleClick);
            // 
            // DisplayName
            // 
            this.DisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DisplayName.DataPropertyName = "DisplayName";
            this.DisplayName.FillWeight = 97.46193F;
            this.DisplayName.HeaderText = "Chart Name";
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.ReadOnly = true;
            // 
            // ChartID
            // 
            this.ChartID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ChartID.DataPropertyName = "EMRChartID";
            this.ChartID.FillWeight = 2.538071F;
            this.ChartID.HeaderText = "Chart ID";
            this.ChartID.Name = "ChartID";
            this.ChartID.ReadOnly = true;
            this.ChartID.Width = 84;
            // 
            // ChartAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgCharts);
            this.Controls.Add(this.btnDeleteChart);
            this.Controls.Add(this.btnEditChart);
            this.Controls.Add(this.btnAddChart);
            this.Name = "ChartAdmin";
            this.Size = new System.Drawing.Size(800, 547);
            ((System.ComponentModel.ISupportInitialize)(this.dgCharts)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        private VelretoButton btnDeleteChart;
		private VelretoButton btnEditChart;
		private VelretoButton btnAddChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChartID;
		private Velreto.Client.Common.DataGridViewCustom dgCharts;
    }
}
