/*
 * Lets a user list, add, edit and delete coverage limit rows kept in a dataset owned by the
 * calling insurance panel. The constructor seeds the ID column's autoincrement, then Initialize
 * binds the grid to a date-sorted view and loads the selected row into the input fields. Add or
 * Edit sets EditID and switches EnableUI into edit mode. Save checks the input with IsValid,
 * writes the row, rebinds the grid and reselects the row, while Delete removes the selected row
 * and rebinds. After each save or delete, the limit in force is recomputed and handed back to the
 * panel.
 */
namespace Velreto.Client.Census
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	public class FormCoverageEdit : System.Windows.Forms.Form
	{
		private Velreto.Client.Common.VelretoButton btnAdd;
		private System.Windows.Forms.Label label3;

		private Velreto.Server.Client c = new Velreto.Server.Client();

		/// <summary>
		/// The owning panel; it supplies the dataset and receives CoverageLimitAmount after each
		/// save or delete.
		/// </summary>
		private PanelResidentInsuranceA passIn;

		private System.Windows.Forms.Label Description;
		private System.Windows.Forms.TextBox txtAmount;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;

		private System.Data.DataSet dsCoins;
		/// <summary>
		/// Replaced by every SetUpDataGrid call, so a CurrencyManager must be fetched again from
		/// BindingContext after Initialize, not kept from before.
		/// </summary>
		private System.Data.DataView dvCoins;
		private Velreto.Client.Common.VelretoButton btnClose;
		private Velreto.Client.Common.DataGridCustom dgCoins;
		private System.Windows.Forms.GroupBox grpNamiEdit;
		/// <summary>
		/// Zero means the next save inserts a new row; any other value is the ID of the row being
		/// edited. Set by btnAdd_Click and btnEdit_Click.
		/// </summary>
		private int EditID = 0;
		/// <summary>
		/// Mirrors the last EnableUI argument; dgNAMI_CurrentCellChanged reads it to decide whether
		/// a row change needs a discard prompt.
		/// </summary>
		private bool EditMode = false;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		protected Velreto.Client.Common.DateTimePickerCustom dtpcEffectiveDate;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.CustomComboBox cmbType;

		private System.ComponentModel.Container components = null;

		public FormCoverageEdit(PanelResidentInsuranceA passIn)
		{
			InitializeComponent();
			this.Text = "Add Coverage Limit";
			this.passIn = passIn;
			// The dataset is the caller's own object, so every add, edit and delete here lands
			// directly in the panel's data.
			this.dsCoins = passIn.dsCoins;

			//autoincrement
			dsCoins.Tables["XREFInsuranceCoverageLimit"].Columns["XREFInsuranceCoverageLimitID"].AutoIncrement = true;
			// For existing IDs 3 and 7, the seed becomes 8; for an empty table it becomes 1, so
			// new rows never reuse a live ID.
			int maxID = 0;
			foreach(System.Data.DataRow item in dsCoins.Tables["XREFInsuranceCoverageLimit"].Rows)
			{
				// Deleted rows are skipped because reading a deleted row's current value throws.
				if (item.RowState != System.Data.DataRowState.Deleted)
				{
					if ((int)item["XREFInsuranceCoverageLimitID"] > maxID)
						maxID = (int)item["XREFInsuranceCoverageLimitID"];
				}
			}
			dsCoins.Tables["XREFInsuranceCoverageLimit"].Columns["XREFInsuranceCoverageLimitID"].AutoIncrementSeed = (long)maxID + 1;
			dsCoins.Tables["XREFInsuranceCoverageLimit"].Columns["XREFInsuranceCoverageLimitID"].AutoIncrementStep = 1;
			// Runs last so the grid is bound and the first row is loaded only after the ID column
			// is ready.
			Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// True gives the editing state, with input fields, Save and Cancel on and the list buttons
		/// off; false gives the reverse. It reads dvCoins, so SetUpDataGrid must have run first.
		/// </summary>
		public void EnableUI(bool pEnable)
		{
			EditMode = pEnable;
			cmbType.Enabled = pEnable;
			dtpcEffectiveDate.SetReadOnly(!pEnable);
			this.txtAmount.ReadOnly = !pEnable;
			this.txtAmount.TabStop = pEnable;
			btnSave.Enabled = pEnable;
			btnCancel.Enabled = pEnable;
			this.btnAdd.Enabled = !pEnable;
			btnEdit.Enabled = !pEnable;
			btnDelete.Enabled = !pEnable;
			btnClose.Enabled = !pEnable;
			
			// This runs after the general settings so an empty list keeps Edit and Delete off.
			if (this.dvCoins.Count == 0)
			{
				this.btnDelete.Enabled = false;
				this.btnEdit.Enabled = false;
			}
		}

		/// <summary>
		/// Always returns true. It is called again after each save and delete to rebind the grid
		/// and reset the buttons and fields.
		/// </summary>
		public bool Initialize()
		{
			cmbType.Items.Clear();
			// The item order is the stored Type code: index 0 is dollars, index 1 is percent.
			// Reordering changes what saved rows mean.
			cmbType.Items.Add("$");
			cmbType.Items.Add("%");

			// Items must be filled before SetUpEditDg, since ClearUI selects index 0.
			SetUpDataGrid();
			EnableUI(false);
			SetUpEditDg();

			return true;		
		}

		/// <summary>
		/// Designer layout and event wiring; the constructor later replaces the title set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.Description = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpNamiEdit = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.dgCoins = new Velreto.Client.Common.DataGridCustom();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.dtpcEffectiveDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpNamiEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCoins)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 152);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// Description
			// 
			this.Description.Location = new System.Drawing.Point(16, 16);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(108, 16);
			this.Description.TabIndex = 6;
			this.Description.Text = "Effective Date";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(125, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "Amount";
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(128, 33);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 9;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Add";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(274, 59);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpNamiEdit
			// 
			this.grpNamiEdit.Controls.Add(this.label1);
			this.grpNamiEdit.Controls.Add(this.cmbType);
			this.grpNamiEdit.Controls.Add(this.Description);
			this.grpNamiEdit.Controls.Add(this.label3);
			this.grpNamiEdit.Controls.Add(this.dtpcEffectiveDate);
			this.grpNamiEdit.Controls.Add(this.btnCancel);
			this.grpNamiEdit.Controls.Add(this.btnSave);
			this.grpNamiEdit.Controls.Add(this.txtAmount);
			this.grpNamiEdit.Location = new System.Drawing.Point(8, 181);
			this.grpNamiEdit.Name = "grpNamiEdit";
			this.grpNamiEdit.Size = new System.Drawing.Size(360, 100);
			this.grpNamiEdit.TabIndex = 3;
			this.grpNamiEdit.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(211, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Type";
			// 
			// cmbType
			// 
			this.cmbType.AccessibleName = "Amount Type";
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(214, 32);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(54, 21);
			this.cmbType.TabIndex = 16;
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Add";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(188, 59);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleName = "Add";
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(288, 149);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dgCoins
			// 
			this.dgCoins.AllowSorting = false;
			this.dgCoins.BackColor = System.Drawing.Color.White;
			this.dgCoins.BackgroundColor = System.Drawing.Color.White;
			this.dgCoins.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgCoins.CaptionVisible = false;
			this.dgCoins.DataMember = "";
			this.dgCoins.EpisodeNumber = "";
			this.dgCoins.FlatMode = true;
			this.dgCoins.ForeColor = System.Drawing.Color.Black;
			this.dgCoins.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgCoins.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCoins.Location = new System.Drawing.Point(8, 8);
			this.dgCoins.MultipleEpisodes = false;
			this.dgCoins.MultiSelect = false;
			this.dgCoins.Name = "dgCoins";
			this.dgCoins.PanelName = "";
			this.dgCoins.ParentRowsVisible = false;
			this.dgCoins.ReadOnly = true;
			this.dgCoins.RowHeadersVisible = false;
			this.dgCoins.SelectionBackColor = System.Drawing.Color.White;
			this.dgCoins.SelectionForeColor = System.Drawing.Color.Black;
			this.dgCoins.Size = new System.Drawing.Size(360, 136);
			this.dgCoins.TabIndex = 6;
			this.dgCoins.CurrentCellChanged += new System.EventHandler(this.dgNAMI_CurrentCellChanged);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 152);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 7;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 152);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dtpcEffectiveDate
			// 
			this.dtpcEffectiveDate.AccessibleName = "Effective Date";
			this.dtpcEffectiveDate.Location = new System.Drawing.Point(19, 35);
			this.dtpcEffectiveDate.LowCalendar = 0;
			this.dtpcEffectiveDate.MonthOnly = false;
			this.dtpcEffectiveDate.Name = "dtpcEffectiveDate";
			this.dtpcEffectiveDate.Size = new System.Drawing.Size(90, 24);
			this.dtpcEffectiveDate.TabIndex = 12;
			// 
			// FormCoverageEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(377, 286);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgCoins);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpNamiEdit);
			this.Controls.Add(this.btnAdd);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCoverageEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Coinsurance";
			this.grpNamiEdit.ResumeLayout(false);
			this.grpNamiEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCoins)).EndInit();
			this.ResumeLayout(false);
		}

		#region UI
		private void SetUpDataGrid()
		{
			// Initialize runs again after every save and delete, so the table style is added only
			// once, but the view is rebuilt each time.
			if (this.dgCoins.TableStyles.Count == 0)
			{
				this.dgCoins.CaptionVisible = false;
				this.dgCoins.ReadOnly = true;
				this.dgCoins.AllowDrop = true;

				DataGridTableStyle dts = new DataGridTableStyle();
				dts.MappingName = "XREFInsuranceCoverageLimit";
				dts.ColumnHeadersVisible = false;
				dts.RowHeadersVisible = false;
				dts.AllowSorting = false;


				DataGridColumnStyle dscDate = new Velreto.Client.Common.DataGridShortDateColumn();
				dscDate.MappingName = "EffectiveDate";
				dscDate.HeaderText = "Effective Date";
				dscDate.Width = 200;
				dts.GridColumnStyles.Add(dscDate);

				// Shows the preformatted AmountText that btnSave_Click writes, not the numeric
				// Amount.
				DataGridColumnStyle dscName = new System.Windows.Forms.DataGridTextBoxColumn();
				dscName.MappingName = "AmountText";
				dscName.HeaderText = "Amount";
				dscName.Width = 160;
				dts.GridColumnStyles.Add(dscName);

				this.dgCoins.TableStyles.Add(dts);
			}
			
			// CurrentRows leaves out deleted rows, so grid row indexes are positions in this
			// ascending-date view.
			dvCoins = new DataView(dsCoins.Tables["XREFInsuranceCoverageLimit"],"",
				"EffectiveDate", System.Data.DataViewRowState.CurrentRows);
			this.dgCoins.DataSource=dvCoins;
		}

		/// <summary>
		/// Setting SelectedIndex to 0 throws if the combo has no items, so callers run this only
		/// after Initialize has filled it.
		/// </summary>
		private void ClearUI()
		{
            txtAmount.Text = "";
			dtpcEffectiveDate.Text = "";
      cmbType.SelectedIndex = 0;
		}

		/// <summary>
		/// EditID 0 tells btnSave_Click to insert rather than update.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			EditID = 0;
			this.EnableUI(true);
			try
			{
				this.ClearUI();
			}catch{}
		}

		/// <summary>
		/// Collects every error before showing one message, and returns true only when none were
		/// found. In dollar mode it also rewrites txtAmount without "$", which btnSave_Click relies
		/// on.
		/// </summary>
		private bool IsValid()
		{
			System.Text.StringBuilder sbErrMsg = new System.Text.StringBuilder();

			if (this.dtpcEffectiveDate.Text.Length > 0)
			{      
          if (!this.dtpcEffectiveDate.CheckValidDate())
          {
              sbErrMsg.AppendLine("Invalid Effective date");
          }
			}
			else
				sbErrMsg.AppendLine("Effective Date required");

			// With no selection, neither amount block below runs, so only this message covers the
			// amount.
			if (this.cmbType.SelectedIndex < 0)
			{
				sbErrMsg.AppendLine("Type required");
			}
			
			if (cmbType.SelectedIndex == 0)
			{
				// Fields loaded from a row show currency formatting, such as "$12.50". Writing the
				// stripped text back lets the save parse it.
				String test1 = txtAmount.Text.Replace("$","");
				if (test1.Length > 0)
				{
					try
					{
						decimal test2 = Convert.ToDecimal(test1);
						// Zero passes; only negative values are rejected.
						if (test2<0)
							sbErrMsg.AppendLine("Invalid Amount");
						// Values with more than two decimals fail; 12.505 leaves 0.005.
						if (test2%(decimal).01 > 0)
							sbErrMsg.AppendLine("Invalid Amount");
						txtAmount.Text = test1;
					}
					catch
					{
						sbErrMsg.AppendLine("Invalid Amount");
					}
				}
				else
					sbErrMsg.AppendLine("Amount required");
			}

			if (cmbType.SelectedIndex == 1)
			{
				if (txtAmount.Text.Length > 0)
				{
					try
					{
				 		// A percent amount must be a whole number, so "12.5" is rejected.
				 		Convert.ToInt32(txtAmount.Text);
					}
					catch
					{
						sbErrMsg.AppendLine("Invalid Amount");
					}
				}
				else
					sbErrMsg.AppendLine("Amount required");
			}

			if (sbErrMsg.Length > 0)
			{
				MessageBox.Show(sbErrMsg.ToString());
			}
			return (sbErrMsg.Length == 0);
		}


		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				EnableUI(false);
				// The row from NewRow already carries its autoincrement ID. When editing, it is
				// replaced by the matching existing row, and only a new row is added to the table.
				System.Data.DataRow dr = 
					dsCoins.Tables[ "XREFInsuranceCoverageLimit" ].NewRow();
				if (EditID > 0)
				{
					//There should only be 1 match
					foreach (System.Data.DataRowView item in this.dvCoins)
					{
						if ((int)item["XREFInsuranceCoverageLimitID"] == EditID)
						{
							dr = item.Row;
							break;					
						}
					}
				}
				//Following code is for Add and Edit
				//==================================
				if (cmbType.SelectedIndex == 0)
				{
					// IsValid has already removed "$", so the text parses; 12.5 gives the
					// AmountText "$12.50" under a US culture.
					dr[ "Amount" ] = decimal.Parse(this.txtAmount.Text.ToString());
					dr[ "AmountText" ] = decimal.Parse(this.txtAmount.Text.ToString()).ToString("C");
				}
				else
				{
                    dr["Amount"] = Convert.ToInt32(txtAmount.Text);
                    // 15 is stored as Amount 15 and AmountText "15%".
                    dr["AmountText"] = Convert.ToInt32(txtAmount.Text).ToString() + "%";
				}
				dr[ "EffectiveDate" ] = this.dtpcEffectiveDate.Text;
				// The combo index is stored as the Type code that SetUpEditDg and the limit
				// calculation read.
				dr[ "Type" ] = this.cmbType.SelectedIndex;

				if (EditID == 0)
				{
					// Unbound while the row is added (Initialize binds it again): a Mono DataGrid bound to an empty
					// view fails inside on the first row added and never moves its current row again, not even on a click.
					dgCoins.DataSource = null;
					dsCoins.Tables[ "XREFInsuranceCoverageLimit" ].Rows.Add( dr );
				}

				// Initialize replaces dvCoins, so positioning must come after it to act on the new
				// view's CurrencyManager.
				this.Initialize();
				// dr keeps its ID through the rebind. Positioning changes the current row, so
				// SetUpEditDg runs again to load that row's fields.
				this.PositionGrid((int)dr["XREFInsuranceCoverageLimitID"]);
				this.SetUpEditDg();
        // The latest effective date on or before today is the limit in force. Sorting descending
        // puts it first. If no row qualifies, the panel receives an empty string.
        DataView dv = new DataView(dsCoins.Tables["XREFInsuranceCoverageLimit"], "EffectiveDate <= '" + DateTime.Today.ToString("MM/dd/yyyy") + "'",
                "EffectiveDate DESC", System.Data.DataViewRowState.CurrentRows);

        string sCoverageLimit = string.Empty;
        if (dv.Count > 0)
        {
            // Formatted the same way as AmountText: currency for Type 0, otherwise a whole number
            // with "%".
            if ((int)dv[0]["Type"] == 0)
                sCoverageLimit = Convert.ToDecimal(dv[0]["Amount"].ToString()).ToString("C");
            else
                sCoverageLimit = Convert.ToInt32(dv[0]["Amount"].ToString()).ToString() + "%";
        }
        passIn.CoverageLimitAmount = sCoverageLimit;

			}
		}

		private void SetUpEditDg()
		{
			// Fields are cleared first so nothing from the previous row survives, and a failure
			// part way through leaves them blank or partly filled.
			this.ClearUI();
			try
			{
				int iSelected = this.dgCoins.CurrentRowIndex;
				if (iSelected >= 0)
				{
                    // Dollar amounts appear with currency formatting, which IsValid strips before
                    // saving.
                    if ((int)this.dvCoins[iSelected]["Type"] == 0)
                    {
                        txtAmount.Text = ((decimal)this.dvCoins[iSelected]["Amount"]).ToString("C");
                    }
                    else
                    {
                        // Percent amounts appear without "%", so they pass the integer check
                        // unchanged.
                        txtAmount.Text = Convert.ToInt32(this.dvCoins[iSelected]["Amount"].ToString()).ToString();
                    }

                    cmbType.SelectedIndex = (int)this.dvCoins[iSelected]["Type"];
					// Stored dates are reformatted to MM/dd/yyyy before being placed in the
					// picker.
					dtpcEffectiveDate.Text = 
						DateTime.Parse(this.dvCoins[iSelected]["EffectiveDate"].ToString()).ToString("MM/dd/yyyy");
				}
			}
			catch{}
		}

		/// <summary>
		/// On Yes, the unsaved input is replaced by the selected row's stored values.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to discard your changes?",
				"Discard Changes?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1 ) == System.Windows.Forms.DialogResult.Yes)
			{
				this.EnableUI(false);
				this.SetUpEditDg();
			}
		}

		/// <summary>
		/// Nothing is committed here: saves and deletes have already changed the panel's dataset
		/// and updated its limit.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Linear search in view order; for a view holding IDs 4, 2, 9, ID 9 gives position 2. With
		/// no match, the position is left unchanged.
		/// </summary>
		private void PositionGrid(int XREFInsuranceCoverageLimitID)
		{
			CurrencyManager cm = (CurrencyManager)BindingContext[dvCoins];
			int itmCounter = 0;
			bool match = false;
			foreach (object item in dvCoins)
			{
				if ((int)((DataRowView)item)["XREFInsuranceCoverageLimitID"] == XREFInsuranceCoverageLimitID)
				{
					match = true;
					break;
				}
				itmCounter++;
			}
			if (match)
			{
				cm.Position = itmCounter;
			}
		}
	
		/// <summary>
		/// Outside edit mode, the fields simply follow the selected row.
		/// </summary>
		private void dgNAMI_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (EditMode)
			{
				CurrencyManager cm = (CurrencyManager)BindingContext[dvCoins];
				// Selecting any row other than the one being edited asks to discard. Since IDs
				// start at 1, while adding (EditID 0) every row change asks.
				if (EditID != (int)dvCoins[cm.Position]["XREFInsuranceCoverageLimitID"])
				{
					if (MessageBox.Show("Are you sure you want to discard your changes?",
						"Discard Changes?",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1 ) == System.Windows.Forms.DialogResult.Yes)
					{
						this.EnableUI(false);
						this.SetUpEditDg();
					}
					else
					{
						// Declining tries to move the selection back to the row being edited.
						this.PositionGrid(EditID);
					}
				}
			}
			else 
			{
				this.SetUpEditDg();
			}
		}

		/// <summary>
		/// With no current row, nothing happens and edit mode is not entered.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dvCoins];
			if (cm.Position >= 0)
			{
				EditID = (int)this.dvCoins[cm.Position]["XREFInsuranceCoverageLimitID"];
				EnableUI(true);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{	
			if (MessageBox.Show("Are you sure you want to delete the selected item?",
				"Delete Item?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1 ) == System.Windows.Forms.DialogResult.Yes)
			{
				CurrencyManager cm = (CurrencyManager)BindingContext[dvCoins];
                // DataView.Delete sets the row's state to Deleted, or removes it if it was only
                // added. The CurrentRows views and the constructor's ID scan then leave it out.
                if (cm.Position >= 0)
                    dvCoins.Delete(cm.Position);
           
        // The limit is recomputed after a delete because the removed row may have been the one in
        // force.
        DataView dv = new DataView(dsCoins.Tables["XREFInsuranceCoverageLimit"], "EffectiveDate <= '" + DateTime.Today.ToString("MM/dd/yyyy") + "'",
                "EffectiveDate DESC", System.Data.DataViewRowState.CurrentRows);

        string sCoverageLimit = string.Empty;
        if (dv.Count > 0)
        {
            if ((int)dv[0]["Type"] == 0)
                sCoverageLimit = Convert.ToDecimal(dv[0]["Amount"].ToString()).ToString("C");
            else
                sCoverageLimit = Convert.ToInt32(dv[0]["Amount"].ToString()).ToString() + "%";
        }
        passIn.CoverageLimitAmount = sCoverageLimit;
				// Rebinds so the grid drops the deleted row and the fields and buttons reflect the
				// new selection.
				this.Initialize();
			} 
		}

		#endregion

	}
}
