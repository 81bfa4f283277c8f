/*
 * A Windows Forms dialog that lists the dated coinsurance amounts of one insurance record and lets
 * the user add or edit them. Initialize loads the record's dataset through the maintenance server
 * proxy, keys and sorts the Coinsurance table, binds it to the grid and puts the form into
 * browsing. The Mode field (0 browsing, 1 adding, 2 editing) is shared by the button handlers,
 * IsValid and the grid-selection handler, while EnableUI and DisableUI switch the controls between
 * the editing and browsing states. Saving first validates the input, then either adds through the
 * proxy and reloads everything, or changes the local row and sends an update.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Velreto.ServerProxy;
using Velreto.Client.Common;
namespace Velreto.Client.Admin
{
    public class  FormCoinsurance : System.Windows.Forms.Form
    {
        private Velreto.Client.Common.DataGridCustom dgCoinsurance;
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label lblEffectiveDate;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Data.DataSet ds;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.DateTimePickerCustom dtCoinsurance;

        /// <summary>
        /// InsuranceID is the parent record Initialize queries; CoinsuranceID is the key of the row
        /// PopulateUI last showed, used by the edit save path and by the selection handler; Mode is
        /// 0 when browsing, 1 when adding, 2 when editing.
        /// </summary>
        private int InsuranceID;
        private int CoinsuranceID;
        private	int Mode;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.VelretoButton btnClose;
        /// <summary>
        /// Sorted view of the Coinsurance table; because a grid bound to a DataTable shows its
        /// DefaultView, grid row indexes are indexes into this view.
        /// </summary>
        private DataView dv;

        /// <summary>
        /// Builds the controls only; no data is loaded because Initialize is not run.
        /// </summary>
        public FormCoinsurance()
        {
            InitializeComponent();
        }

        public FormCoinsurance(int InsuranceID)
        {
            InitializeComponent();
            this.InsuranceID = InsuranceID;
            // Must follow the InsuranceID assignment, since Initialize queries by that key.
            Initialize();
            
        }

        public void Initialize()
        {
            Mode = 0;
            Velreto.ServerProxy.Maintenance maintenanceProxy = new Velreto.Server.Maintenance();  
            // The returned dataset must hold a "Coinsurance" table and an "Insurance" table whose
            // first row supplies the window title.
            ds = maintenanceProxy.GetInsurancesOne(InsuranceID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The primary key is what lets the edit save path find the row with
            // Rows.Find(CoinsuranceID).
            ds.Tables["Coinsurance"].PrimaryKey = new DataColumn[] { ds.Tables["Coinsurance"].Columns["CoinsuranceID"] };
            ds.Tables["Coinsurance"].Columns["CoinsuranceID"].AutoIncrement = true;
            this.Text = "Coinsurance Amounts for " + ds.Tables["Insurance"].Rows[0]["Name"].ToString() ;
            
            // Initialize runs again after every add, so the table style is built only on the first
            // call to avoid adding it twice.
            if (dgCoinsurance.TableStyles.Count == 0)
            {
                DataGridTableStyle dgts1 = new DataGridTableStyle();
                dgts1.MappingName = "Coinsurance";
                dgts1.RowHeadersVisible = false;
                dgts1.AllowSorting = false;
                
                DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
                col1.MappingName = "EffectiveDate";
                col1.HeaderText = "Effective Date";
                col1.Format = "MM/dd/yyyy";
                col1.Width = 100;
                dgts1.GridColumnStyles.Add(col1);

                DataGridTextBoxColumnCustom col2 = new DataGridTextBoxColumnCustom();
                col2.MappingName = "Amount";
                col2.HeaderText = "Amount";
                col2.Format = "C";
                col2.Width = 148;
                dgts1.GridColumnStyles.Add(col2);

                dgCoinsurance.TableStyles.Add(dgts1);
                
            }
            // Sorting by date keeps the rows in date order, and PositionGrid and PopulateUI depend
            // on that same order.
            dv = ds.Tables["Coinsurance"].DefaultView;
            dv.Sort = "EffectiveDate";
            dgCoinsurance.DataSource = ds.Tables["Coinsurance"];
            // dv must be assigned before this call because DisableUI reads dv.Count; PopulateUI
            // then fills the editors from the current row.
            DisableUI();
            PopulateUI(); 

        }



        protected override void Dispose(bool disposing)
        {
            if(disposing & (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCoinsurance));
            this.dgCoinsurance = new Velreto.Client.Common.DataGridCustom();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.dtCoinsurance = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgCoinsurance)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgCoinsurance
            // 
            this.dgCoinsurance.AllowSorting = false;
            this.dgCoinsurance.BackColor = System.Drawing.Color.White;
            this.dgCoinsurance.BackgroundColor = System.Drawing.Color.White;
            this.dgCoinsurance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCoinsurance.CaptionVisible = false;
            this.dgCoinsurance.DataMember = "";
            this.dgCoinsurance.EpisodeNumber = "";
            this.dgCoinsurance.FlatMode = true;
            this.dgCoinsurance.ForeColor = System.Drawing.Color.Black;
            this.dgCoinsurance.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgCoinsurance.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCoinsurance.Location = new System.Drawing.Point(16, 12);
            this.dgCoinsurance.MultipleEpisodes = false;
            this.dgCoinsurance.MultiSelect = false;
            this.dgCoinsurance.Name = "dgCoinsurance";
            this.dgCoinsurance.PanelName = "";
            this.dgCoinsurance.ParentRowsVisible = false;
            this.dgCoinsurance.ReadOnly = true;
            this.dgCoinsurance.RowHeadersVisible = false;
            this.dgCoinsurance.SelectionBackColor = System.Drawing.Color.White;
            this.dgCoinsurance.SelectionForeColor = System.Drawing.Color.Black;
            this.dgCoinsurance.Size = new System.Drawing.Size(312, 168);
            this.dgCoinsurance.TabIndex = 6;
            this.dgCoinsurance.TabStop = false;
            this.dgCoinsurance.CurrentCellChanged += new System.EventHandler(this.dgCoinsurance_CurrentCellChanged);
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.Location = new System.Drawing.Point(13, 16);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(96, 16);
            this.lblEffectiveDate.TabIndex = 2;
            this.lblEffectiveDate.Text = "Effective Date";
            // 
            // dtCoinsurance
            // 
            this.dtCoinsurance.Location = new System.Drawing.Point(16, 40);
            this.dtCoinsurance.LowCalendar = 0;
            this.dtCoinsurance.MonthOnly = false;
            this.dtCoinsurance.Name = "dtCoinsurance";
            this.dtCoinsurance.Size = new System.Drawing.Size(112, 24);
            this.dtCoinsurance.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(152, 16);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(88, 16);
            this.lblAmount.TabIndex = 4;
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(155, 40);
            this.txtAmount.MaxLength = 15;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(112, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(140, 74);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(226, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(16, 189);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(97, 189);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtCoinsurance);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.lblEffectiveDate);
            this.groupBox1.Controls.Add(this.lblAmount);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Location = new System.Drawing.Point(16, 224);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 112);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(248, 186);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormCoinsurance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 350);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgCoinsurance);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCoinsurance";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Coinsurance Amounts";
            ((System.ComponentModel.ISupportInitialize)(this.dgCoinsurance)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Editing state: turns off Add, Edit and Close so a second edit cannot start, and the form
        /// cannot close, until Save or Cancel ends this one.
        /// </summary>
        private void EnableUI()
        {

            dtCoinsurance.SetReadOnly(false);
            txtAmount.ReadOnly = false;
            txtAmount.TabStop = true;
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnClose.Enabled = false;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;

        }
        private void DisableUI()
        {

            
            dtCoinsurance.SetReadOnly(true);
            txtAmount.ReadOnly = true;
            txtAmount.TabStop = false;
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnClose.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            // With no rows there is nothing to edit, so Edit stays disabled.
            if (dv.Count == 0)
            {
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// On confirmation this returns to browsing with blank fields; they stay blank until the
        /// grid selection changes.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                Mode =0;
                ClearUI();
                DisableUI();
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            ClearUI();
            Mode = 1;
            EnableUI();
            dtCoinsurance.Focus();
        }

        private void ClearUI()
        {
            dtCoinsurance.ClearDate();
            txtAmount.Text = "";

        }

        /// <summary>
        /// Editing requires at least one row and a selected grid row; otherwise it shows a message
        /// and stays in browse mode.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {

            if (ds.Tables["Coinsurance"].Rows.Count == 0)
            {
                MessageBox.Show("There are no amounts to edit.  Please add first.");
                return;
            }

            if (dgCoinsurance.CurrentRowIndex < 0)
            {
                MessageBox.Show("Please select a coinsurance amount to edit.");
                return;
            }

            Mode = 2;
            EnableUI();
            dtCoinsurance.Focus();
            dtCoinsurance.SetSelectionLength(0);



        }

        /// <summary>
        /// Copies the selected view row into the editors and records its key; if no row is
        /// selected, nothing changes, including CoinsuranceID. The amount format gives two
        /// decimals, so 12.5 shows as "12.50" and 0.5 as ".50".
        /// </summary>
        public void PopulateUI()
        {

            if (dgCoinsurance.CurrentRowIndex > -1)
            {
                dtCoinsurance.Text = string.Format("{0:MM/dd/yyyy}", dv[dgCoinsurance.CurrentRowIndex]["EffectiveDate"]);
                txtAmount.Text = string.Format("{0:####.00}", dv[dgCoinsurance.CurrentRowIndex]["Amount"]);
                CoinsuranceID = (int)dv[dgCoinsurance.CurrentRowIndex]["CoinsuranceID"];
            }
        }

        /// <summary>
        /// Collects every problem into one message and shows it in a single box, returning false if
        /// there was any.
        /// </summary>
        private bool IsValid()
        {
           

            string ErrorMessage = "";
            if (dtCoinsurance.Text.Length > 0)
            {
                if (!dtCoinsurance.CheckValidDate())
                {
                    ErrorMessage = ErrorMessage + "Invalid Effective Date\r\n";
                }
                
            }
            else
            {
                ErrorMessage = ErrorMessage + "Effective Date required\r\n";
            }

            // "$" is removed so currency-formatted input parses; on success the stripped text is
            // written back so the Decimal.Parse calls in btnSave_Click see plain digits.
            string Amount = txtAmount.Text.Replace("$", "");
            
            decimal amt =0;
            
            if (Amount.Length > 0)
            {
                try
                {
                    amt = Convert.ToDecimal(Amount);
                    if (amt < 0)
                    {
                        ErrorMessage = ErrorMessage + "Invalid Amount\r\n";
                    }
                    else if ((amt%.01m) >0)
                    {
                        ErrorMessage = ErrorMessage + "Invalid Amount\r\n";
                    }
                    else
                    {
                        txtAmount.Text = Amount;
                    }
                }
                catch
                {
                    ErrorMessage = ErrorMessage + "Invalid Amount\r\n";
                }

            }
            else
            {
                ErrorMessage = ErrorMessage + "Amount required\r\n";
            }

            // The duplicate check runs only when both fields are valid, because DateTime.Parse on
            // bad date text would throw.
            if (ErrorMessage.Length == 0)
            {
                foreach (DataRowView dr in dv)
                {
                    if (DateTime.Compare((DateTime) dr["EffectiveDate"],  DateTime.Parse(dtCoinsurance.Text )) == 0)
                    {
                        // When adding, any row with the same date is a duplicate; when editing,
                        // the grid's selected row itself is excluded by comparing the underlying
                        // DataRow objects.
                        if (Mode == 1 || (Mode == 2 && !ReferenceEquals (dr.Row , dv[dgCoinsurance.CurrentRowIndex].Row)))
                        {
                            ErrorMessage = ErrorMessage + "A price for that effective date already exists";
                            break;
                        }
                    }
                }
            }

            if (ErrorMessage.Length > 0)
            {
                MessageBox.Show(ErrorMessage);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {

            if (IsValid())
            {

                if (Mode == 1)
                {				
                    Velreto.ServerProxy.Maintenance maintenanceProxy = new Velreto.Server.Maintenance();  
                    // The server returns the new key. Initialize then reloads from the server,
                    // which also resets Mode to 0, and PositionGrid selects the new row before
                    // PopulateUI shows it.
                    int NewCoinsuranceID = maintenanceProxy.AddCoinsurance(DateTime.SpecifyKind(DateTime.Parse(dtCoinsurance.Text), DateTimeKind.Unspecified),
                        Decimal.Parse(txtAmount.Text), InsuranceID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ClearUI();
                    Initialize();
                    PositionGrid(NewCoinsuranceID);
                    PopulateUI();
                }
                else
                {
                    // The local row is changed first so the grid shows the edit without a reload,
                    // and then the same values are sent to the server.
                    DataRow dr =  ds.Tables["Coinsurance"].Rows.Find(CoinsuranceID);
                    dr["Amount"] = Decimal.Parse(txtAmount.Text);
                    dr["EffectiveDate"] = DateTime.Parse(dtCoinsurance.Text );
                    Velreto.ServerProxy.Maintenance maintenanceProxy = new Velreto.Server.Maintenance();  
                    maintenanceProxy.UpdateCoinsurance(System.DateTime.SpecifyKind(DateTime.Parse(dtCoinsurance.Text), DateTimeKind.Unspecified),
                        Decimal.Parse(txtAmount.Text), CoinsuranceID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ClearUI();
                    Mode = 0;
                    DisableUI();
                    PopulateUI();
                }

            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Scans the sorted view for the key; i ends as that row's position, so for view keys 7, 3,
        /// 9 and target 9, i is 2. If the key is not found, the selection is left unchanged.
        /// </summary>
        private void PositionGrid(int CoinsuranceID)
        {
            int i = 0;
            bool found = false;
            foreach (DataRowView dr in dv)
            {
                if ((int)dr["CoinsuranceID"] == CoinsuranceID)
                {
                    found = true;
                    break;
                }
                i++;

            }
            if (found)
            {
                dgCoinsurance.CurrentRowIndex = i;
            }
        }

        /// <summary>
        /// While adding or editing, moving to a row other than the one last shown asks to discard
        /// the changes. Answering yes returns to browsing and shows the new row; answering no moves
        /// the selection back. That move raises this event again, but the keys now match, so the
        /// user is not asked twice. When browsing, the editors just follow the selection.
        /// </summary>
        private void dgCoinsurance_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (Mode > 0)
            {
                if (CoinsuranceID != (int)dv[dgCoinsurance.CurrentRowIndex]["CoinsuranceID"])
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Mode =0 ;
                        DisableUI();
                        PopulateUI(); 

                    }
                    else
                    {
                        PositionGrid(CoinsuranceID);
                    }
                }
            }
            else
            {
                PopulateUI();
            }
        }


    }
}
