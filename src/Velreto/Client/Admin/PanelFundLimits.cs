/*
 * Shows and maintains fund limits, one amount per fund type and payor pair, in a grid backed by a
 * DataSet loaded from Server.Maintenance, with an editor group below it. Initialize loads the
 * data, binds the grid and combos, and locks the editor. It must run before any other method,
 * because it creates ds. Add and Edit set Action and unlock the fields through SetReadOnly. Save
 * checks the entries with IsValid, sends changed rows to the server and reloads through
 * Initialize. The grid's cell-change handler refills the editor and asks before leaving a row in
 * edit mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.Admin
{
	public class PanelFundLimits : CustomUserControl, iFacilitySetup
	{
		private VelretoButton btnAdd;
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by DataChanged when a hooked text box or combo changes. Cancel asks for confirmation
		/// only when it is true.
		/// </summary>
		private bool bDataChanged = false;
		/// <summary>
		/// Holds the FundLimit, Fund and Insurance tables from the server. Each Initialize replaces
		/// it.
		/// </summary>
		private DataSet ds;
		private DataGridCustom dgFundLimit;
		private Server.Maintenance m;
		private System.Windows.Forms.GroupBox grpFundLimit;
		private System.Windows.Forms.TextBox txtLimit;
		private System.Windows.Forms.Label lblLimit;
		private CustomComboBox cmbPayor;
		private System.Windows.Forms.Label lblPayor;
		private CustomComboBox cmbFundType;
		private System.Windows.Forms.Label lblFundType;
		private bool editmode = false;
		/// <summary>
		/// "Add" makes IsValid and SaveChanges work on a new row. Any other value makes them work
		/// on the grid's current row.
		/// </summary>
		string Action = "";

		/// <summary>
		/// The grid position the editor last showed. The cell-change handler moves back to it when
		/// the user keeps their edits.
		/// </summary>
		private int iCurrentRow = 0;
		/// <summary>
		/// ID of the last saved record, so Initialize can select that row again. Zero selects
		/// nothing.
		/// </summary>
		private int iFundLimitID;
		private VelretoButton btnDelete;
		/// <summary>
		/// True only while the cell-change handler moves the grid itself, so the handler ignores
		/// that move.
		/// </summary>
		private bool bBack = false;

		public PanelFundLimits()
		{
			InitializeComponent();
		}


		public bool EditMode
		{
			get{ return editmode; }
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgFundLimit = new Velreto.Client.Common.DataGridCustom();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpFundLimit = new System.Windows.Forms.GroupBox();
			this.txtLimit = new System.Windows.Forms.TextBox();
			this.lblLimit = new System.Windows.Forms.Label();
			this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
			this.lblPayor = new System.Windows.Forms.Label();
			this.cmbFundType = new Velreto.Client.Common.CustomComboBox();
			this.lblFundType = new System.Windows.Forms.Label();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgFundLimit)).BeginInit();
			this.grpFundLimit.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgFundLimit
			// 
			this.dgFundLimit.AllowSorting = false;
			this.dgFundLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgFundLimit.BackColor = System.Drawing.Color.White;
			this.dgFundLimit.BackgroundColor = System.Drawing.Color.White;
			this.dgFundLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgFundLimit.CaptionVisible = false;
			this.dgFundLimit.DataMember = "";
			this.dgFundLimit.EpisodeNumber = "";
			this.dgFundLimit.FlatMode = true;
			this.dgFundLimit.ForeColor = System.Drawing.Color.Black;
			this.dgFundLimit.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgFundLimit.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgFundLimit.Location = new System.Drawing.Point(8, 8);
			this.dgFundLimit.MultipleEpisodes = false;
			this.dgFundLimit.MultiSelect = false;
			this.dgFundLimit.Name = "dgFundLimit";
			this.dgFundLimit.PanelName = null;
			this.dgFundLimit.ParentRowsVisible = false;
			this.dgFundLimit.ReadOnly = true;
			this.dgFundLimit.RowHeadersVisible = false;
			this.dgFundLimit.SelectionBackColor = System.Drawing.Color.White;
			this.dgFundLimit.SelectionForeColor = System.Drawing.Color.Black;
			this.dgFundLimit.Size = new System.Drawing.Size(779, 315);
			this.dgFundLimit.TabIndex = 0;
			this.dgFundLimit.TabStop = false;
			this.dgFundLimit.CurrentCellChanged += new System.EventHandler(this.dgFundLimit_OnCurrentCellChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 329);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 329);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(621, 520);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(707, 520);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpFundLimit
			// 
			this.grpFundLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpFundLimit.Controls.Add(this.txtLimit);
			this.grpFundLimit.Controls.Add(this.lblLimit);
			this.grpFundLimit.Controls.Add(this.cmbPayor);
			this.grpFundLimit.Controls.Add(this.lblPayor);
			this.grpFundLimit.Controls.Add(this.cmbFundType);
			this.grpFundLimit.Controls.Add(this.lblFundType);
			this.grpFundLimit.Location = new System.Drawing.Point(8, 366);
			this.grpFundLimit.Name = "grpFundLimit";
			this.grpFundLimit.Size = new System.Drawing.Size(779, 148);
			this.grpFundLimit.TabIndex = 4;
			this.grpFundLimit.TabStop = false;
			this.grpFundLimit.Text = "Fund Limits";
			// 
			// txtLimit
			// 
			this.txtLimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtLimit.Location = new System.Drawing.Point(533, 68);
			this.txtLimit.MaxLength = 15;
			this.txtLimit.Name = "txtLimit";
			this.txtLimit.Size = new System.Drawing.Size(96, 20);
			this.txtLimit.TabIndex = 5;
			// 
			// lblLimit
			// 
			this.lblLimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblLimit.Location = new System.Drawing.Point(533, 50);
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Size = new System.Drawing.Size(88, 16);
			this.lblLimit.TabIndex = 4;
			this.lblLimit.Text = "Limit";
			// 
			// cmbPayor
			// 
			this.cmbPayor.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayor.Location = new System.Drawing.Point(333, 68);
			this.cmbPayor.Name = "cmbPayor";
			this.cmbPayor.Size = new System.Drawing.Size(184, 21);
			this.cmbPayor.TabIndex = 3;
			// 
			// lblPayor
			// 
			this.lblPayor.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblPayor.Location = new System.Drawing.Point(333, 50);
			this.lblPayor.Name = "lblPayor";
			this.lblPayor.Size = new System.Drawing.Size(112, 16);
			this.lblPayor.TabIndex = 2;
			this.lblPayor.Text = "Payor";
			// 
			// cmbFundType
			// 
			this.cmbFundType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbFundType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFundType.Location = new System.Drawing.Point(133, 68);
			this.cmbFundType.Name = "cmbFundType";
			this.cmbFundType.Size = new System.Drawing.Size(184, 21);
			this.cmbFundType.TabIndex = 1;
			// 
			// lblFundType
			// 
			this.lblFundType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblFundType.Location = new System.Drawing.Point(133, 50);
			this.lblFundType.Name = "lblFundType";
			this.lblFundType.Size = new System.Drawing.Size(104, 16);
			this.lblFundType.TabIndex = 0;
			this.lblFundType.Text = "Fund Type";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 329);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// PanelFundLimits
			// 
			this.AccessibleName = "Fund Limit Administration";
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.grpFundLimit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgFundLimit);
			this.Name = "PanelFundLimits";
			this.Size = new System.Drawing.Size(795, 560);
			((System.ComponentModel.ISupportInitialize)(this.dgFundLimit)).EndInit();
			this.grpFundLimit.ResumeLayout(false);
			this.grpFundLimit.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public bool Initialize()
		{
			// Any access level other than READ_WRITE hides the panel and returns before any data
			// is loaded.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Fund Limit Administration", "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true; 
			}

			// Locking disables Save and Cancel, enables Add, Edit and Delete, and clears editmode.
			SetReadOnly(Controls, true);

			m = new Server.Maintenance();
			ds = m.GetFacilityAdmin_FundLimit(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The two-column key lets IsValid find an existing limit for a fund and payor pair
			// with Rows.Find.
			ds.Tables["FundLimit"].PrimaryKey = new DataColumn[2] { ds.Tables["FundLimit"].Columns["FundId"], ds.Tables["FundLimit"].Columns["InsuranceID"] };

			// Adds a blank fund with ID 0, which sorts first. IsValid treats combo index 0 as no
			// selection.
			DataRow drFund = ds.Tables["Fund"].NewRow();
			drFund["FundID"] = 0;
			drFund["Description"] = "";
			ds.Tables["Fund"].Rows.Add(drFund);
				
			DataView dvFund = ds.Tables["Fund"].DefaultView;
			dvFund.Sort = "Description";

			cmbPayor.DataSource = ds.Tables["Insurance"];
			cmbPayor.DisplayMember = "Name";
			cmbPayor.ValueMember = "InsuranceID";

			cmbFundType.DataSource = dvFund;
			cmbFundType.DisplayMember = "Description";
			cmbFundType.ValueMember = "FundID";

			// The grid persists across repeated Initialize calls, so its style is built only once.
			// In this block, ds names the table style, not the DataSet.
			if(dgFundLimit.TableStyles.Count == 0)
			{
				DataGridTableStyle ds = new DataGridTableStyle();
				ds.RowHeadersVisible = false;

				ds.MappingName = "FundLimit";

				DataGridTextBoxColumnCustom tbFund = new DataGridTextBoxColumnCustom();
				tbFund.MappingName = "Description";
				tbFund.HeaderText = "Fund Type";
				tbFund.Width = 400;
				ds.GridColumnStyles.Add(tbFund);

				DataGridTextBoxColumnCustom tbPayor = new DataGridTextBoxColumnCustom();
				tbPayor.MappingName = "Name";
				tbPayor.HeaderText = "Payor Name";
				tbPayor.Width = 200;
				ds.GridColumnStyles.Add(tbPayor);

				DataGridTextBoxColumnCustom tbLimit = new DataGridTextBoxColumnCustom();
				tbLimit.MappingName = "Limit";
				tbLimit.HeaderText = "Limit";
				// Shows the limit as currency. Values typed in this format pass validation,
				// because the dollar sign and commas are stripped before the check.
				tbLimit.Format = "C";
				tbLimit.Width = 160;
				ds.GridColumnStyles.Add(tbLimit);

				dgFundLimit.TableStyles.Add(ds);
			}

			dgFundLimit.Enabled = true;
			dgFundLimit.DataSource = ds.Tables["FundLimit"];

			Action = "";
			cmbFundType.SelectedIndex = 0;
			cmbPayor.SelectedIndex = 0;
			txtLimit.Text = "";
			// Selects the saved record's row by matching FundLimitID against each row.
			if(iFundLimitID != 0)
			{
				for(int i=0; i < ds.Tables["FundLimit"].Rows.Count; i++)
				{
					if((int)ds.Tables["FundLimit"].Rows[i]["FundLimitID"] == iFundLimitID)
					{
						dgFundLimit.BindingContext[dgFundLimit.DataSource].Position = i;
					}
				}
			}

			DataTable dtFundLimit = ds.Tables["FundLimit"];
			// Fills the editor from the selected row. A combo whose SelectedValue assignment
			// throws falls back to 0.
			if(dgFundLimit.CurrentRowIndex > -1)
			{
				txtLimit.Text = ((decimal)dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["Limit"]).ToString("C");
				try{ cmbFundType.SelectedValue = dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["FundID"]; }
				catch{ cmbFundType.SelectedValue = 0; }
				try{ cmbPayor.SelectedValue = dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["InsuranceID"]; }
				catch{ cmbPayor.SelectedValue = 0; }
			}

			SetChanges(Controls);
			if(dgFundLimit.CurrentRowIndex < 0)
			{
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
			}
			else
			{
				btnEdit.Enabled = true;
				btnDelete.Enabled = true;
			}

			// Cleared last, because the text and combo assignments above can fire DataChanged.
			bDataChanged = false;
			return true;
		}

		public bool IsValid()
		{
			bool bRet = true;
			string sMsg = "";

			// When adding, any existing row with the same pair is a duplicate. When editing, a
			// match counts only if it is another row. For example, editing fund 3 with payor 7 and
			// keeping that pair finds the row itself and passes.
			if(Action == "Add")
			{
				if(ds.Tables["FundLimit"].Rows.Find(new object[] { cmbFundType.SelectedValue, cmbPayor.SelectedValue }) != null)
				{
					bRet = false;
					sMsg += "A limit already exists for the selected payor and fund.  If you would like to change the limit, please edit the existing record.\n";
				}
			}
			else
			{
				DataRow drFund = ds.Tables["FundLimit"].Rows.Find(new object[] { cmbFundType.SelectedValue, cmbPayor.SelectedValue });
				if(drFund != null && !drFund.Equals(ds.Tables["FundLimit"].Rows[dgFundLimit.CurrentRowIndex]))
				{
					bRet = false;
					sMsg += "A limit already exists for the selected payor and fund.  If you would like to change the limit, please edit the existing record.\n";
				}
			}

			if(cmbFundType.SelectedIndex == 0)
			{
				bRet = false;
				sMsg += "Fund Type Required.\n";
			}

			if(cmbPayor.SelectedIndex == 0)
			{
				bRet = false;
				sMsg += "Payor Required.\n";
			}

			if(txtLimit.Text.Length == 0)
			{
				bRet = false;
				sMsg += "Fund Limit Required.\n";
			}
			else
			{
				// Runs after the dollar signs and commas are stripped. "$1,250.50" becomes
				// "1250.50" and passes. "12.5" fails because the cents need two digits. "-5" fails
				// because no sign is allowed.
				Regex r = new Regex(@"(^(\$)?[0-9]+(\.[0-9][0-9])?$)|(^$)");
				if(!r.Match(txtLimit.Text.Replace("$", "").Replace(",", "")).Success)
				{
					bRet = false;
					sMsg += "Invalid Limit.\n";
				}
			}


			if(!bRet)
			{
				// Every failed check adds a line, so a single box reports them all.
				MessageBox.Show(sMsg, "Error: Fund Limits");
			}

			return bRet;
		}

		public bool SaveChanges()
		{
			if(IsValid())
			{
				DataRow drFundLimit;
				DataTable dtFundLimit = ds.Tables["FundLimit"];
				if(Action == "Add") 
				{
					drFundLimit = dtFundLimit.NewRow();
					// A new row carries ID 0 until the server returns its real ID.
					drFundLimit["FundLimitID"] = 0;
				}
				else 
				{
					drFundLimit = dtFundLimit.Rows[dgFundLimit.CurrentRowIndex];
				}

				try{ drFundLimit["FundID"] = cmbFundType.SelectedValue; }
				catch{ drFundLimit["FundID"] = 0; }
				try{ drFundLimit["InsuranceID"] = cmbPayor.SelectedValue; }
				catch{ drFundLimit["InsuranceID"] = 0; }
				// Parses with the same stripping used in validation, so "$1,250.50" is stored as
				// 1250.50.
				if(txtLimit.Text.Length > 0) { drFundLimit["Limit"] = decimal.Parse(txtLimit.Text.Replace("$", "").Replace(",", "")); }
				else { drFundLimit["Limit"] = 0; }
				// Unbound while the row is added (Initialize binds it again): a Mono DataGrid bound to an empty
				// list fails inside on the first row added and never moves its current row again, not even on a click.
				if(Action == "Add") { dgFundLimit.DataSource = null; dtFundLimit.Rows.Add(drFundLimit); }

				m = new Velreto.Server.Maintenance();
				// Defaults to the current ID, so a save with no changes still reloads and returns
				// true when a record was saved before.
				int iRet = iFundLimitID;
				if(ds.HasChanges())
				{
					// GetChanges sends only the added or modified rows.
					iRet = m.SetFacilityAdmin_FundLimit(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				}
				// A positive return is taken as the saved record's ID; Initialize then reselects
				// that row in the grid. Otherwise unsaved local changes are undone and the panel is
				// left as it is.
				if(iRet > 0) 
				{ 
					iFundLimitID = iRet;
					Initialize();
				}
				else if(ds.HasChanges())
				{
					ds.RejectChanges();
					return false;
				}

				return true;
			}
			return false;
		}

		public void PopulateUI()
		{  
			DataTable dtFundLimit = ds.Tables["FundLimit"];
			// Needs a valid current row. A CurrentRowIndex of -1 would fail on the row lookup.
			txtLimit.Text = ((decimal)dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["Limit"]).ToString("C");
			try{ cmbFundType.SelectedValue = dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["FundID"]; }
			catch{ cmbFundType.SelectedValue = 0; }
			try{ cmbPayor.SelectedValue = dtFundLimit.Rows[dgFundLimit.CurrentRowIndex]["InsuranceID"]; }
			catch{ cmbPayor.SelectedValue = 0; }
		}

		public void ClearUI()
		{
			// Reloads from the server and relocks the editor, dropping any unsaved local edits.
			Initialize();
		}

		public bool GetDataChanged()
		{
			return bDataChanged;
		}
    
		public void SetDataChanged(bool b)
		{
			bDataChanged = b;
		}

		#region WINDOWS CONTROL EVENTS
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Initialize reloads from the server, which discards both typed values and the current
			// Action.
			if(bDataChanged)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{ 
					Initialize(); 
				}
			}
			else 
			{ 
				Initialize(); 
			}
		}

		private void SetChanges(Control.ControlCollection collControl)
		{
			// Recurses into child controls. It skips the grid and everything inside it, so only
			// the editor fields mark the data as changed.
			foreach(Control c in collControl)
			{
				if(c is Common.DataGridCustom) { continue; }  

				if(c is TextBox) { ((TextBox)c).TextChanged += new System.EventHandler(DataChanged); }
				if(c is CustomComboBox) { ((CustomComboBox)c).SelectionChangeCommitted  += new System.EventHandler(DataChanged); }

				SetChanges(c.Controls);
			}
		}

		protected void DataChanged(object sender, System.EventArgs e)
		{
			bDataChanged = true;
		}

		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			foreach(Control c in collControl)   
			{
				// A true flag means browsing: text is read-only, combos are disabled, and only
				// Save and Cancel are off. False reverses each setting.
				if(c is TextBox) { ((TextBox)c).ReadOnly = bFlag; ((TextBox)c).TabStop = !bFlag; }
				if(c is Common.CustomComboBox) { ((CustomComboBox)c).Enabled = !bFlag; }
				if(c is Common.DateTimePickerCustom) { ((DateTimePickerCustom)c).SetReadOnly(bFlag); c.TabStop=!bFlag; }
				if(c is System.Windows.Forms.Button) 
				{ 
					if(((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel") { c.Enabled = !bFlag; }
					else { ((Button)c).Enabled=bFlag; } 
				}

				SetReadOnly(c.Controls, bFlag);
			}
			// Unlocking also marks the data as changed, so Cancel asks for confirmation right
			// after Add or Edit even if nothing was typed.
			bDataChanged = !bFlag;
			editmode = !bFlag;
		}

		protected void dgFundLimit_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// Acts only when the row actually changes, and not while this handler reverts the
			// position itself.
			if(!bBack && dgFundLimit.CurrentRowIndex != iCurrentRow)
			{
				//If in edit mode and user clicked on the grid...ask if they want to continue
				if(EditMode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					bBack = true;
					dgFundLimit.BindingContext[dgFundLimit.DataSource].Position = iCurrentRow;
					bBack = false;
					// Mono's DataGrid ignores that move while it raises this event for the click (the grid
					// stays on the clicked row, which Save then writes), so the row is put back after it.
					BeginInvoke(new MethodInvoker(delegate { dgFundLimit.CurrentRowIndex = iCurrentRow; }));
				}
				else
				{
					bBack = false;

					// Reached when not in edit mode or when the user agrees to discard. It accepts
					// the new row, refills the editor and relocks it.
					iCurrentRow = dgFundLimit.BindingContext[dgFundLimit.DataSource].Position;
					PopulateUI();
					bDataChanged = false;
					editmode = false;
					SetReadOnly(Controls, true);	
				}
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Action = "Add";
			txtLimit.Text = "";
			// Index 0 is the no-selection entry, so the form starts empty until a fund and payor
			// are picked.
			cmbFundType.SelectedIndex = 0;
			cmbPayor.SelectedIndex = 0;

			SetReadOnly(Controls, false);
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Edit needs a selected row, because SaveChanges writes to the grid's current row.
			if(dgFundLimit.CurrentRowIndex > -1)
			{
				Action = "Edit";
				SetReadOnly(Controls, false);
			}
			else
			{
				MessageBox.Show("Please select a valid item to edit.", "Error: Fund Limits");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(dgFundLimit.CurrentRowIndex > -1)
			{
				if(DialogResult.No == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}

				m = new Velreto.Server.Maintenance();
				// Uses the FundLimitID of the selected grid row. The panel reloads only when the
				// server returns 0, and any other result leaves the panel unchanged.
				if(m.DeleteFundLimit((int)((DataTable)dgFundLimit.DataSource).Rows[dgFundLimit.CurrentRowIndex]["FundLimitID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0) { Initialize(); }			
			}
		}
		#endregion WINDOWS CONTROL EVENTS

	}
}
