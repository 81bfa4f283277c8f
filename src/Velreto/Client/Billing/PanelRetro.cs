/*
 * Lists the invalidated episodes for the current org unit in a grid and lets the user start a
 * retro processing run for a chosen adjustment date. The constructor only builds the controls, so
 * the host must call Initialize. Initialize reads the cached security context and facility
 * attributes to set visibility and enablement, then calls ResetDataGrid to fetch and bind the
 * list. The process button checks the date with IsValid and starts StatusClass.RetroBuild on a
 * worker thread. It polls a progress form until the static StatusClass.Stopped flag changes, then
 * either reports an error or swaps this panel for a PanelRetroPost in the cached PanelList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// The panel is hosted by a parent control, and that parent's Controls collection is where the
    /// posting panel is added after a successful run.
    /// </summary>
    public class PanelRetro : CustomUserControl
    {
        private VelretoButton btnRetro;
        private Label label1;
        private DataGridViewCustom dgInvalid;
        private VelretoButton btnHelp;
        /// <summary>
        /// Assigned only in Initialize, so ResetDataGrid and the process button depend on
        /// Initialize having run first.
        /// </summary>
        private SecurityContext sContext;
        private VelretoButton btnExclude;
        private Label lblAutoBill;
        private Label lblRetro;
        private DateTimePickerCustom dtpcRetroDate;
        private VelretoButton btnRetroHistory;
        private System.ComponentModel.Container components = null;

        public PanelRetro()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Returns false unconditionally, whatever the picker or grid currently hold.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Safe to call again; the process button does so after a failed batch. Each call re-reads
        /// the cache and sets every control state from scratch.
        /// </summary>
        public void Initialize()
        {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // An access level of 3 hides the whole panel and skips the rest of setup, so the grid
            // is never loaded.
            if (sContext.CheckAccess("Process Retro", "", 0, true) == (int)AccessLevel.NO_ACCESS)
            {
                this.Visible = false;
                return;
            }

            // Assumes the cached FacilityAttribute table has a row for the current org unit;
            // RetroProcessFlag 1 means retro runs automatically, so the grid and manual controls
            // are hidden.
            if ((int)((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Select("FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString())[0]["RetroProcessFlag"] == 1)
            {
                lblAutoBill.Visible = true;
                dgInvalid.Visible = false;
                btnRetro.Enabled = false;
                lblRetro.Visible = false;
                dtpcRetroDate.Visible = false;
            }
            else
            {
                lblAutoBill.Visible = false;
                dgInvalid.Visible = true;
                btnRetro.Enabled = true;
                lblRetro.Visible = true;
                dtpcRetroDate.Visible = true;
                // This runs on every Initialize, so a re-initialise after a failed batch replaces
                // whatever date the user had chosen with today's.
                dtpcRetroDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
            }
            // Org unit type 2 never allows manual processing, whatever the facility flag says.
            if (sContext.OrgUnitType == 2)
            {
                btnRetro.Enabled = false;
            }
            
            ResetDataGrid();      
            // Runs after the visibility and enable choices above and after the grid load, so
            // whatever it applies to the panel's controls is not overwritten by them.
            sContext.SetPanelSecurity(this.Controls, "Process Retro");
            this.Visible = true;

            
        }

        public void ResetDataGrid()
        {
            Cursor.Current = Cursors.WaitCursor;
            Server.Billing sBilling = new Server.Billing();
            DataSet dsGridResults;
            
            // For org unit type 2 an empty table with the same columns stands in for the server
            // list, so binding below still finds the RetroInvalid table and columns.
            if(sContext.OrgUnitType == 2)
            {
                dsGridResults = new DataSet("InvalidDS");
                DataTable table = new DataTable("RetroInvalid");
                table.Columns.Add("EpisodeNum", typeof(string));
                table.Columns.Add("ResidentName", typeof(string));
                table.Columns.Add("ResidentNum", typeof(string));
                dsGridResults.Tables.Add(table);
            }
            else
            {
                // The returned DataSet must contain a table named RetroInvalid, because every
                // lookup below indexes it by that name.
                dsGridResults = sBilling.RetroInvalidSelect(sContext.OrgUnitID, sContext.GenerateKey());
            }
            // An empty list disables processing; Initialize enabled it beforehand, so this check
            // must run after that.
            if (dsGridResults.Tables["RetroInvalid"].Rows.Count == 0)
            {
                btnRetro.Enabled = false;
            }
            dgInvalid.PanelName = "Process Retro";
            // Columns are added only on the first load, so repeated Initialize calls do not
            // duplicate them.
            if (dgInvalid.Columns.Count == 0)
            {
                DataGridViewCustom gridTable = dgInvalid;
                gridTable.RowHeadersVisible = false;
                // With auto-generation off, only the three columns defined here appear, even if
                // the server table carries more fields.
                gridTable.AutoGenerateColumns = false;
                // Column sizing is left off while columns are added and switched to Fill only
                // after the data is bound further down.
                gridTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                DataGridViewColumnCustom showColumn;

                showColumn = new DataGridViewColumnCustom();
                showColumn.DataPropertyName = "EpisodeNum";
                showColumn.HeaderText = "Episode #";
                showColumn.MinimumWidth = 200;
                showColumn.FillWeight = 20;
                dgInvalid.AddGridColumn(showColumn);

                showColumn = new DataGridViewColumnCustom();
                showColumn.DataPropertyName = "ResidentNum";
                showColumn.HeaderText = "Resident #";
                showColumn.MinimumWidth = 200;
                showColumn.FillWeight = 20;
                dgInvalid.AddGridColumn(showColumn);

                showColumn = new DataGridViewColumnCustom();
                showColumn.DataPropertyName = "ResidentName";
                showColumn.HeaderText = "Resident Name";
                // The minimum widths 200 + 200 + 384 add up to 784, the designer width of the
                // grid. At the default size the minimums govern, and the 20:20:60 fill weights
                // only share out width beyond that.
                showColumn.MinimumWidth = 384;
                showColumn.FillWeight = 60;
                dgInvalid.AddGridColumn(showColumn);
            }

            // Binding to the DefaultView means header sorting reorders the view, and
            // dgInvalid_Sorted reads the binding position from that same data source.
            dgInvalid.DataSource = dsGridResults.Tables["RetroInvalid"].DefaultView;

            dgInvalid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgInvalid.AutoResizeColumns();

            if (dsGridResults.Tables["RetroInvalid"].Rows.Count > 0)
            {
                // Selection is attempted only when rows exist, so an empty list leaves nothing
                // selected.
                dgInvalid.SelectGridRowByIndex(0);
            }

            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. btnExclude and btnRetroHistory both sit at (8, 558), but btnExclude
        /// starts hidden, so only the history button shows there. lblAutoBill also starts hidden
        /// until Initialize decides.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.btnRetro = new VelretoButton();
            this.dgInvalid = new DataGridViewCustom();
            this.label1 = new Label();
            this.btnHelp = new VelretoButton();
            this.btnExclude = new VelretoButton();
            this.lblAutoBill = new Label();
            this.lblRetro = new Label();
            this.dtpcRetroDate = new DateTimePickerCustom();
            this.btnRetroHistory = new VelretoButton();
            ((ISupportInitialize)(this.dgInvalid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRetro
            // 
            this.btnRetro.AccessibleName = "Process Button";
            this.btnRetro.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRetro.BackColor = SystemColors.ButtonFace;
            this.btnRetro.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetro.Icon = "check_green_24";
            this.btnRetro.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRetro.Location = new Point(629, 558);
            this.btnRetro.Name = "btnRetro";
            this.btnRetro.Padding = new Padding(0, 0, 6, 0);
            this.btnRetro.ReadOnlyDisabled = true;
            this.btnRetro.Size = new Size(125, 32);
            this.btnRetro.TabIndex = 1;
            this.btnRetro.Text = "Process Retro";
            this.btnRetro.TextAlign = ContentAlignment.MiddleRight;
            this.btnRetro.UseVisualStyleBackColor = false;
            this.btnRetro.Click += new EventHandler(this.button1_Click);
            // 
            // dgInvalid
            // 
            this.dgInvalid.AllowUserToAddRows = false;
            this.dgInvalid.AllowUserToDeleteRows = false;
            this.dgInvalid.AllowUserToResizeRows = false;
            this.dgInvalid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgInvalid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgInvalid.BackgroundColor = SystemColors.Window;
            this.dgInvalid.BorderStyle = BorderStyle.None;
            this.dgInvalid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dgInvalid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgInvalid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgInvalid.EnableHeadersVisualStyles = false;
            this.dgInvalid.EpisodeNumber = "";
            this.dgInvalid.GridColor = SystemColors.ControlLight;
            this.dgInvalid.IsKeyStrokeEnabled = false;
            this.dgInvalid.KeyStrokeSearchField = "";
            this.dgInvalid.Location = new Point(8, 32);
            this.dgInvalid.MultipleEpisodes = false;
            this.dgInvalid.MultiSelect = false;
            this.dgInvalid.Name = "dgInvalid";
            this.dgInvalid.PanelName = "";
            this.dgInvalid.ReadOnly = true;
            this.dgInvalid.RowHeadersVisible = false;
            this.dgInvalid.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgInvalid.RowTemplate.Height = 18;
            this.dgInvalid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgInvalid.Size = new Size(784, 520);
            this.dgInvalid.TabIndex = 1;
            this.dgInvalid.Sorted += new EventHandler(this.dgInvalid_Sorted);
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(128, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Invalidated Episodes";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHelp.BackColor = SystemColors.ButtonFace;
            this.btnHelp.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new Point(760, 558);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new Size(32, 32);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnExclude
            // 
            this.btnExclude.AccessibleName = "Process Button";
            this.btnExclude.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExclude.BackColor = SystemColors.ButtonFace;
            this.btnExclude.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExclude.Icon = "expand_24";
            this.btnExclude.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExclude.Location = new Point(8, 558);
            this.btnExclude.Name = "btnExclude";
            this.btnExclude.Padding = new Padding(0, 0, 20, 0);
            this.btnExclude.ReadOnlyDisabled = false;
            this.btnExclude.Size = new Size(143, 32);
            this.btnExclude.TabIndex = 17;
            this.btnExclude.Text = "Exclusion List";
            this.btnExclude.TextAlign = ContentAlignment.MiddleRight;
            this.btnExclude.UseVisualStyleBackColor = false;
            this.btnExclude.Visible = false;
            this.btnExclude.Click += new EventHandler(this.btnExclude_Click);
            // 
            // lblAutoBill
            // 
            this.lblAutoBill.Anchor = AnchorStyles.None;
            this.lblAutoBill.AutoSize = true;
            this.lblAutoBill.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoBill.ForeColor = Color.Red;
            this.lblAutoBill.Location = new Point(204, 276);
            this.lblAutoBill.Name = "lblAutoBill";
            this.lblAutoBill.Size = new Size(378, 13);
            this.lblAutoBill.TabIndex = 18;
            this.lblAutoBill.Text = "Manual Retro processing is disabled because Run Retro Process is set to Auto";
            this.lblAutoBill.Visible = false;
            // 
            // lblRetro
            // 
            this.lblRetro.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblRetro.AutoSize = true;
            this.lblRetro.Location = new Point(522, 555);
            this.lblRetro.Name = "lblRetro";
            this.lblRetro.Size = new Size(88, 13);
            this.lblRetro.TabIndex = 20;
            this.lblRetro.Text = "Adjustment Date:";
            // 
            // dtpcRetroDate
            // 
            this.dtpcRetroDate.AccessibleName = "Adjustment Date";
            this.dtpcRetroDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.dtpcRetroDate.Location = new Point(525, 573);
            this.dtpcRetroDate.LowCalendar = 0;
            this.dtpcRetroDate.MonthOnly = false;
            this.dtpcRetroDate.Name = "dtpcRetroDate";
            this.dtpcRetroDate.Size = new Size(96, 24);
            this.dtpcRetroDate.TabIndex = 0;
            // 
            // btnRetroHistory
            // 
            this.btnRetroHistory.AccessibleName = "Process Button";
            this.btnRetroHistory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRetroHistory.BackColor = SystemColors.ButtonFace;
            this.btnRetroHistory.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetroHistory.Icon = "history_20";
            this.btnRetroHistory.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRetroHistory.Location = new Point(8, 558);
            this.btnRetroHistory.Name = "btnRetroHistory";
            this.btnRetroHistory.Padding = new Padding(0, 0, 5, 0);
            this.btnRetroHistory.ReadOnlyDisabled = false;
            this.btnRetroHistory.Size = new Size(147, 32);
            this.btnRetroHistory.TabIndex = 19;
            this.btnRetroHistory.Text = "Auto Retro History";
            this.btnRetroHistory.TextAlign = ContentAlignment.MiddleRight;
            this.btnRetroHistory.UseVisualStyleBackColor = false;
            this.btnRetroHistory.Click += new EventHandler(this.btnRetroHistory_Click);
            // 
            // PanelRetro
            // 
            this.Controls.Add(this.lblRetro);
            this.Controls.Add(this.dtpcRetroDate);
            this.Controls.Add(this.btnRetroHistory);
            this.Controls.Add(this.lblAutoBill);
            this.Controls.Add(this.btnExclude);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgInvalid);
            this.Controls.Add(this.btnRetro);
            this.Name = "PanelRetro";
            this.Size = new Size(800, 600);
            this.Resize += new EventHandler(this.PanelRetro_Resize);
            ((ISupportInitialize)(this.dgInvalid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void dgInvalid_Sorted(object sender, EventArgs e)
        {
            // After sorting, the row at the binding position is selected again so the selection
            // follows the current item.
            dgInvalid.SelectGridRowByIndex(dgInvalid.BindingContext[dgInvalid.DataSource].Position);
        }

        /// <summary>
        /// Shows its own message boxes, so callers only act on the result. A false return means
        /// either a missing or invalid date, or a declined warning.
        /// </summary>
        public bool IsValid()
        {
            string strMsg = "";            

            // Empty text and unparseable text get different messages; DateTime.Parse below is
            // reached only after CheckValidDate has passed.
            if (dtpcRetroDate.Text.Length > 0)
            {
                if (!dtpcRetroDate.CheckValidDate())
                {
                    strMsg = "Invalid Adjustment Date\r\n";
                }
            }
            else
            {
                strMsg = "Adjustment Date required\r\n";
            }      

            if (strMsg.Length > 0)
            {

                MessageBox.Show(strMsg);
                return false;
            }


            // Adding 90 days to the chosen date and comparing with today warns only when the date
            // is strictly more than 90 days old; for example, with today at 04/10, a date of 01/10
            // is exactly 90 days back and passes without a prompt.
            if (DateTime.Parse(dtpcRetroDate.Text).AddDays(90) < DateTime.Today)
            {
                if (MessageBox.Show("Adjustment Date is more than 90 days ago. Do you want to continue using that date?", "Adjustment Date", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Declining either warning puts today's date back into the picker and cancels
                    // processing, so the next attempt starts from a date that raises no warning.
                    dtpcRetroDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
                    return false;
                }
            }
            // This compares against midnight today, so today's date passes without a prompt and
            // tomorrow's date asks for confirmation. A date cannot trigger both this warning and
            // the 90-day one.
            if(DateTime.Parse(dtpcRetroDate.Text) > DateTime.Today)
            {
                if(MessageBox.Show("Adjustment Date is in the future. Do you want to continue using that date?", "Adjustment Date", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    dtpcRetroDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
                    return false;
                }
            }
            // Reached when the date is present, parses, and each warning was either not raised or
            // accepted.
            return true;
        }

        /// <summary>
        /// Wired to the Process Retro button, which is enabled only when the facility is not on
        /// automatic retro, the org unit type is not 2 and the grid list is non-empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                Server.Billing sBilling = new Server.Billing();

                StatusClass.Stopped = 0;
                // The build runs on a worker thread and reports back through StatusClass; Stopped
                // is cleared first so the wait loop below does not exit on a stale flag from an
                // earlier run.
                System.Threading.Thread thread1 = new System.Threading.Thread(StatusClass.RetroBuild);
                // The date is parsed again here after IsValid has accepted it, and it is handed to
                // the worker as the thread start argument.
                DateTime retroDate = DateTime.Parse(dtpcRetroDate.Text);
                thread1.Start(retroDate);

                FormProcessBillingProgress frm = new FormProcessBillingProgress(sContext.OrgUnitID, 3);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Show(this.ParentForm);

                // This loop keeps the UI thread busy refreshing the progress form until the worker
                // sets Stopped to a non-zero value, so the panel is unresponsive apart from those
                // updates.
                while (StatusClass.Stopped == 0)
                {
                    frm.UpdateStatusSingle();
                }

                frm.Close();

                // ReturnStatus is read only after the loop ends, once the worker has signalled
                // completion; a negative value is an error code rather than a batch ID.
                int BillingBatchID = StatusClass.ReturnStatus;
                
                // By this point the worker has already set Stopped, so the batch result is in hand
                // before the thread is ended.
                thread1.Abort();

                // -74 is handled apart from other negative results because it means the adjustment
                // date falls in a closed period, and the grid is not reloaded in that case.
                if (BillingBatchID == -74)
                {
                    MessageBox.Show("Information can not be added to a closed transaction period.");
                    return;
                }
                    
                // Any other negative result is reported as a concurrent batch, and the panel is
                // re-initialised so the grid shows the current list.
                if (BillingBatchID < 0)
                {
                    MessageBox.Show("Another user was posting a Retro Processing batch for this facility. Please wait and try again.");
                    this.Initialize();
                    return;
                }

                // The posting panel is added to this panel's Parent, so the panel must be sited in
                // a parent control when processing runs.
                PanelRetroPost newPanel = new PanelRetroPost();
                newPanel.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(newPanel);
                newPanel.Visible = true;

                ArrayList panelList = (ArrayList)Cache.GetCacheObject("PanelList");

                // PanelList holds the panel being shown; the first entry is hidden and replaced so
                // the posting view takes its place.
                if (panelList.Count > 0)
                {
                    ((Control)panelList[0]).Visible = false;
                    panelList.RemoveAt(0);
                }
                // After this, the new posting panel is the list's last entry, and the panel that
                // was first has been hidden and dropped.
                panelList.Add(newPanel);

                // The posting panel is given this panel so it can come back here afterwards.
                newPanel.Initialize(BillingBatchID, this);
            }

          
        }

        
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Check_Unbilled_Retro_Processing.htm");
        }

        private void btnExclude_Click(object sender, EventArgs e)
        {            
            // The dialog is initialised before ShowDialog, which makes it modal to this panel's
            // form and returns only once it is closed.
            frmRetroExlusionList sListDialog = new frmRetroExlusionList();
            sListDialog.Visible = false;
            sListDialog.Initialize();
            sListDialog.ShowDialog(this);
        }

        private void btnRetroHistory_Click(object sender, EventArgs e)
        {
            // Works the same way as the exclusion list dialog: initialise first, then show
            // modally.
            frmAutoRetroHistory sListDialog = new frmAutoRetroHistory();
            sListDialog.Visible = false;
            sListDialog.Initialize();
            sListDialog.ShowDialog(this);
        }

        /// <summary>
        /// With the designer grid size of 784 by 520, this places the label at (192, 260), close to
        /// its designer location of (204, 276).
        /// </summary>
        private void PanelRetro_Resize(object sender, EventArgs e)
        {
            // Keeps the auto-bill notice roughly centred on the grid; the 200 offset is about half
            // the label's 378 width.
            lblAutoBill.Location = new Point((dgInvalid.Size.Width / 2) - 200, dgInvalid.Size.Height / 2);
        }
    }
}
