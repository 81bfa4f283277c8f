/*
 * Loads one span's override from the server, shows it read-only and lets the user switch into an
 * edit mode to change it and save it back. The constructor stores the span key and calls
 * Initialize, which fetches a dataset, binds the billing-type list and runs DisableUI and then
 * PopulateUI, which clears the controls and fills them from the first override row. Edit calls
 * EnableUI. Save runs IsValid, parses the boxes again, sends them with OverrideID and the span
 * key, and then reloads through Initialize. Cancel refills the controls from the dataset already
 * held, and btnCalc derives daily prices from the monthly ones.
 */
#region Using directives

using Velreto.Server;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.Census
{
	/// <summary>
	/// Dialog for editing the private pay override of a span.
	/// </summary>
	public class FormOverridePrivateInsEdit : System.Windows.Forms.Form
	{
		private Velreto.Client.Common.VelretoButton btnClose;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.Label Value;
		private System.Windows.Forms.GroupBox grpOverrideEdit;
		private Velreto.Server.Client c = new Velreto.Server.Client();		// Server connection
		private PanelResidentInsuranceA passIn;

		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbBillingType;
		private System.Windows.Forms.TextBox txtMonthlyList;
		private System.Windows.Forms.TextBox txtMonthlyReimb;

		/// <summary>
		/// Holds the xOverrideBillingType and OverridePrivate tables from the last fetch. Each call
		/// to Initialize replaces it, and Cancel rebuilds the controls from it.
		/// </summary>
		private System.Data.DataSet			dsOverride;
		private DataView						dvOverride = new DataView();
		/// <summary>
		/// Span key that is passed both to the fetch in Initialize and to the save in
		/// btnSave_Click.
		/// </summary>
		private int								intSpanID;
		private Velreto.Client.Common.VelretoButton btnEdit;
		/// <summary>
		/// Id of the loaded OverridePrivate row, or 0 when there is none. It is passed unchanged as
		/// the first argument of the save call.
		/// </summary>
		private int                             OverrideID;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDailyReimb;
		private System.Windows.Forms.TextBox txtDailyList;
		private Velreto.Client.Common.VelretoButton btnCalc;
        private Velreto.Client.Common.VelretoButton btnHelp2;
        private CheckBox chkALP;

		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Constructor for FormOverridePrivateInsEdit
		/// </summary>
        public FormOverridePrivateInsEdit(int intSpanID, PanelResidentInsuranceA passIn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.intSpanID = intSpanID;
			this.passIn = passIn;
			// The caption is set before Initialize loads any existing override.
			this.Text = "Add Override";
			// Initialize runs a server call here, and nothing catches its errors, so any exception
			// from the fetch or the binding propagates to the code that constructs the form.
			this.Initialize();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <returns>
		/// True - success
		/// False - failure
		/// </returns>
		public bool Initialize()
		{
			Velreto.Server.Client client = new Velreto.Server.Client();
			// The cast requires the cached object to be a SecurityContext. If the cache returns
			// null, the cast gives null and GenerateKey throws a NullReferenceException.
			this.dsOverride = client.GetResInsOverride(this.intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The data source is set before PopulateUI because ClearUI reads the BindingContext of
			// this DataSource. The dataset must contain the xOverrideBillingType and
			// OverridePrivate tables.
			this.cmbBillingType.DataSource = this.dsOverride.Tables["xOverrideBillingType"];
			// With this ValueMember, SelectedValue is the ID column of the selected row, which
			// btnSave_Click unboxes as an int.
			this.cmbBillingType.ValueMember = "xOverrideBillingTypeID";
			this.cmbBillingType.DisplayMember = "Description";
			
			// Initialize always leaves the form in view mode, including the reload after a save.
			DisableUI();
			PopulateUI();

			// This method always returns true. Server errors are not caught here.
			return true;
		}

		/// <summary>
		/// Switches to edit mode. Every control set here is set back by DisableUI, so a control
		/// added to one method must be added to the other.
		/// </summary>
		private void EnableUI()
		{
			// Edit is disabled so that EnableUI cannot be entered twice while already editing.
			btnEdit.Enabled			= false;

			// Close is disabled while editing, so Save or Cancel is the only way out of edit mode.
			btnClose.Enabled			= false;

			this.cmbBillingType.Enabled = true;
			this.txtMonthlyList.ReadOnly = false;
            // Read-only boxes drop out of the tab order in view mode and rejoin it here.
            this.txtMonthlyList.TabStop = true;
			this.txtMonthlyReimb.ReadOnly = false;
            this.txtMonthlyReimb.TabStop = true;
			this.txtDailyList.ReadOnly = false;
            this.txtDailyList.TabStop = true;
			this.txtDailyReimb.ReadOnly = false;
            this.txtDailyReimb.TabStop = true;
			btnCalc.Enabled			= true;
            this.chkALP.Enabled = true;
			btnSave.Enabled			= true;
			btnCancel.Enabled		= true;
		}

		/// <summary>
		/// View mode: the values stay visible, but the boxes are read-only and only Edit, Close and
		/// Help respond.
		/// </summary>
		private void DisableUI()
		{
			btnEdit.Enabled 			= true;
			btnClose.Enabled			= true;

			this.cmbBillingType.Enabled = false;
			this.txtMonthlyList.ReadOnly = true;
            this.txtMonthlyList.TabStop = false;
            this.txtMonthlyReimb.ReadOnly = true;
            this.txtMonthlyReimb.TabStop = false;
            this.txtDailyList.ReadOnly = true;
            this.txtDailyList.TabStop = false;
            this.txtDailyReimb.ReadOnly = true;
            this.txtDailyReimb.TabStop = false;
			btnCalc.Enabled			= false;
            this.chkALP.Enabled = false;
			btnSave.Enabled			= false;
			btnCancel.Enabled		= false;

		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents below with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOverridePrivateInsEdit));
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.grpOverrideEdit = new System.Windows.Forms.GroupBox();
            this.chkALP = new System.Windows.Forms.CheckBox();
            this.btnCalc = new Velreto.Client.Common.VelretoButton();
            this.txtDailyReimb = new System.Windows.Forms.TextBox();
            this.txtDailyList = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMonthlyReimb = new System.Windows.Forms.TextBox();
            this.txtMonthlyList = new System.Windows.Forms.TextBox();
            this.cmbBillingType = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.Value = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
            this.grpOverrideEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "Add";
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(317, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpOverrideEdit
            // 
            this.grpOverrideEdit.Controls.Add(this.chkALP);
            this.grpOverrideEdit.Controls.Add(this.btnCalc);
            this.grpOverrideEdit.Controls.Add(this.txtDailyReimb);
            this.grpOverrideEdit.Controls.Add(this.txtDailyList);
            this.grpOverrideEdit.Controls.Add(this.label4);
            this.grpOverrideEdit.Controls.Add(this.txtMonthlyReimb);
            this.grpOverrideEdit.Controls.Add(this.txtMonthlyList);
            this.grpOverrideEdit.Controls.Add(this.cmbBillingType);
            this.grpOverrideEdit.Controls.Add(this.label1);
            this.grpOverrideEdit.Controls.Add(this.btnCancel);
            this.grpOverrideEdit.Controls.Add(this.Value);
            this.grpOverrideEdit.Controls.Add(this.btnSave);
            this.grpOverrideEdit.Controls.Add(this.label2);
            this.grpOverrideEdit.Controls.Add(this.label3);
            this.grpOverrideEdit.Location = new System.Drawing.Point(12, 50);
            this.grpOverrideEdit.Name = "grpOverrideEdit";
            this.grpOverrideEdit.Size = new System.Drawing.Size(384, 207);
            this.grpOverrideEdit.TabIndex = 1;
            this.grpOverrideEdit.TabStop = false;
            // 
            // chkALP
            // 
            this.chkALP.AutoSize = true;
            this.chkALP.Location = new System.Drawing.Point(89, 156);
            this.chkALP.Name = "chkALP";
            this.chkALP.Size = new System.Drawing.Size(91, 17);
            this.chkALP.TabIndex = 62;
            this.chkALP.Text = "ALP Resident";
            this.chkALP.UseVisualStyleBackColor = true;
            // 
            // btnCalc
            // 
            this.btnCalc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCalc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalc.Icon = "calculator_20";
            this.btnCalc.Location = new System.Drawing.Point(319, 116);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.ReadOnlyDisabled = false;
            this.btnCalc.Size = new System.Drawing.Size(32, 30);
            this.btnCalc.TabIndex = 19;
            this.btnCalc.UseVisualStyleBackColor = false;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // txtDailyReimb
            // 
            this.txtDailyReimb.Location = new System.Drawing.Point(213, 121);
            this.txtDailyReimb.Name = "txtDailyReimb";
            this.txtDailyReimb.Size = new System.Drawing.Size(100, 20);
            this.txtDailyReimb.TabIndex = 4;
            // 
            // txtDailyList
            // 
            this.txtDailyList.Location = new System.Drawing.Point(89, 122);
            this.txtDailyList.Name = "txtDailyList";
            this.txtDailyList.Size = new System.Drawing.Size(104, 20);
            this.txtDailyList.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Daily Rate";
            // 
            // txtMonthlyReimb
            // 
            this.txtMonthlyReimb.Location = new System.Drawing.Point(213, 87);
            this.txtMonthlyReimb.Name = "txtMonthlyReimb";
            this.txtMonthlyReimb.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyReimb.TabIndex = 2;
            // 
            // txtMonthlyList
            // 
            this.txtMonthlyList.Location = new System.Drawing.Point(89, 88);
            this.txtMonthlyList.Name = "txtMonthlyList";
            this.txtMonthlyList.Size = new System.Drawing.Size(104, 20);
            this.txtMonthlyList.TabIndex = 1;
            // 
            // cmbBillingType
            // 
            this.cmbBillingType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBillingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillingType.Location = new System.Drawing.Point(11, 35);
            this.cmbBillingType.Name = "cmbBillingType";
            this.cmbBillingType.Size = new System.Drawing.Size(216, 21);
            this.cmbBillingType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Billing Type";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Add";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(298, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Value
            // 
            this.Value.Location = new System.Drawing.Point(8, 91);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(75, 16);
            this.Value.TabIndex = 6;
            this.Value.Text = "Monthly Rate";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Add";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(212, 165);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(210, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Reimburse Price";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "List Price";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(12, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnHelp2
            // 
            this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp2.Icon = "help_24";
            this.btnHelp2.Location = new System.Drawing.Point(98, 12);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.ReadOnlyDisabled = false;
            this.btnHelp2.Size = new System.Drawing.Size(32, 32);
            this.btnHelp2.TabIndex = 61;
            this.btnHelp2.UseVisualStyleBackColor = false;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // FormOverridePrivateInsEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(408, 260);
            this.ControlBox = false;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnHelp2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpOverrideEdit);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOverridePrivateInsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Override";
            this.grpOverrideEdit.ResumeLayout(false);
            this.grpOverrideEdit.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Amounts are shown with the "C" format of the current culture. That is the same culture
		/// that IsValid and btnSave_Click parse with NumberStyles.Currency, so a shown value can be
		/// saved again unchanged.
		/// </summary>
		private void PopulateUI()
		{
			ClearUI();

			// Only the first OverridePrivate row is used. With no rows, the boxes stay cleared and
			// OverrideID stays 0.
			if ( this.dsOverride.Tables["OverridePrivate"].Rows.Count > 0 )
			{
				// This cast is outside every try, so a null or non-int id makes PopulateUI throw,
				// unlike the fields below it.
				this.OverrideID = (int)this.dsOverride.Tables["OverridePrivate"].Rows[0]["OverridePrivateID"];
				// Each field has its own try so that a null or unconvertible column leaves only
				// that box empty while the rest still fill.
				try
				{
					this.cmbBillingType.SelectedValue	= this.dsOverride.Tables["OverridePrivate"].Rows[0]["xOverrideBillingTypeID"];
				}
				catch {}
				try
				{
					this.txtMonthlyList.Text = Convert.ToDecimal(this.dsOverride.Tables["OverridePrivate"].Rows[0]["MonthlyList"]).ToString("C");
				}
				catch {}
				try
				{
					this.txtMonthlyReimb.Text = Convert.ToDecimal(this.dsOverride.Tables["OverridePrivate"].Rows[0]["MonthlyReimb"]).ToString("C");
				}
				catch {}
				try
				{
					this.txtDailyList.Text = Convert.ToDecimal(this.dsOverride.Tables["OverridePrivate"].Rows[0]["DailyList"]).ToString("C");
				}
				catch {}
				try
				{
					this.txtDailyReimb.Text = Convert.ToDecimal(this.dsOverride.Tables["OverridePrivate"].Rows[0]["DailyReimb"]).ToString("C");
				}
				catch {}
                try
                {
                    // Only the int value 1 checks the box. Any other int, or a non-int value,
                    // leaves it unchecked.
                    this.chkALP.Checked = ((int)this.dsOverride.Tables["OverridePrivate"].Rows[0]["ALPFlag"] == 1 ? true : false);
                }
                catch { }
            }
		}

		private void ClearUI()
		{
			// The id is reset so that a reload that returns no row does not keep the id of the
			// previous row.
			OverrideID							= 0;
			// Resetting the binding position first and then setting SelectedIndex to -1 leaves the
			// combo with no selection. A billing type that is never chosen is then saved as 0.
			this.BindingContext[this.cmbBillingType.DataSource].Position = 0;
			this.cmbBillingType.SelectedIndex	= -1;
            this.chkALP.Checked = false;
			this.txtMonthlyList.Text = "";
			this.txtMonthlyReimb.Text	= "";
			this.txtDailyList.Text = "";
			this.txtDailyReimb.Text	= "";
		}

		/// <summary>
		/// Besides validating, this method rewrites each empty box as zero in currency form. That
		/// happens even when it returns false, so the user sees those boxes change. Each parsed
		/// value is discarded, and btnSave_Click parses the text again.
		/// </summary>
		private bool IsValid()
		{
			string error = "";

			// All four boxes are checked before a single message lists every error.
			if ( this.txtMonthlyList.Text.Length > 0)
			{
				try
				{
					// In a US-English culture, "$1,250.50" and "1250.5" both parse, while "abc" or
					// "12..5" adds an error line.
					decimal.Parse(this.txtMonthlyList.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					error += "Invalid Monthly List Price\r\n";
				}
			}
			else
			{
				// An empty box is written as zero so that the unguarded parses in btnSave_Click
				// succeed.
				this.txtMonthlyList.Text = 0m.ToString("C");
			}
			if ( this.txtMonthlyReimb.Text.Length > 0)
			{
				try
				{
					decimal.Parse(this.txtMonthlyReimb.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					error += "Invalid Monthly Reimburse Price\r\n";
				}
			}
			else
			{
				this.txtMonthlyReimb.Text = 0m.ToString("C");
			}
			if ( this.txtDailyList.Text.Length > 0)
			{
				try
				{
					decimal.Parse(this.txtDailyList.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					error += "Invalid Daily List Price\r\n";
				}
			}
			else
			{
				this.txtDailyList.Text = 0m.ToString("C");
			}
			if ( this.txtDailyReimb.Text.Length > 0)
			{
				try
				{
					decimal.Parse(this.txtDailyReimb.Text, System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					error += "Invalid Daily Reimburse Price\r\n";
				}
			}
			else
			{
				this.txtDailyReimb.Text = 0m.ToString("C");
			}

			// The dialog stays in edit mode on failure, so the user can correct the listed boxes
			// and press Save again.
			if (error.Length > 0)
			{
				MessageBox.Show(error);
				return false;
			}
			return true;
		}


		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				decimal monthlyList, monthlyReimb, dailyList, dailyReimb;
				monthlyList			= 0;
				monthlyReimb		= 0;
				dailyList				= 0;
				dailyReimb			= 0;
				int billingID		= 0;

				// These parses match the checks in IsValid, which used the same text, style and
				// culture, and every empty box has already been replaced with zero.
				monthlyList		= decimal.Parse(this.txtMonthlyList.Text, System.Globalization.NumberStyles.Currency);
				monthlyReimb	= decimal.Parse(this.txtMonthlyReimb.Text, System.Globalization.NumberStyles.Currency);
				dailyList			= decimal.Parse(this.txtDailyList.Text, System.Globalization.NumberStyles.Currency);
				dailyReimb		= decimal.Parse(this.txtDailyReimb.Text, System.Globalization.NumberStyles.Currency);
                int ALPFlag = this.chkALP.Checked ? 1 : 0;

				// With no selection, the billing type is sent as 0.
				if ( this.cmbBillingType.SelectedValue == null )
				{
					billingID		= 0;
				}
				else
				{
					// The unbox succeeds only if the ID column holds an int. A different numeric
					// column type would throw InvalidCastException here.
					billingID		= (int)this.cmbBillingType.SelectedValue;
				}

				// The save uses a new client and a new key, in the same way as the fetch in
				// Initialize.
				new Velreto.Server.Client().SetResInsOverridePrivate(this.OverrideID, this.intSpanID, billingID, monthlyList, monthlyReimb, dailyList, dailyReimb, ALPFlag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// Reloading from the server replaces dsOverride and rebinds the combo, so
				// OverrideID reflects whatever row the server now holds.
				Initialize();
				DisableUI();
				PopulateUI();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Answering No leaves the form in edit mode with the entered values kept.
			if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?", "Discard Changes?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
			{
				// This restores the values from the dataset already loaded, not from the server,
				// and then returns to view mode.
				PopulateUI();
				DisableUI();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableUI();
		}

		private void btnCalc_Click(object sender, System.EventArgs e)
		{
			// The user is asked to confirm only when a daily box already holds text. If a monthly
			// box fails to parse, its catch leaves the matching daily box unchanged.
			if ( this.txtDailyReimb.Text.Length > 0 || this.txtDailyList.Text.Length > 0)
			{
				// Answering No returns before either daily box changes.
				if ( MessageBox.Show("Are you sure you want to recalculate the Daily List and Reimburse price from the monthly amount?","Recalculate Daily", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			try
			{
				// Multiplying before dividing keeps the decimal result exact as long as possible.
				// For example, $3,650.00 × 12 / 365 = $120.00, and $3,000.00 gives 98.6301…, which
				// is shown as $98.63. Only the rounded text is later parsed and saved.
				decimal daily		= decimal.Parse(this.txtMonthlyList.Text, System.Globalization.NumberStyles.Currency) * 12 / 365;
				this.txtDailyList.Text	= daily.ToString("C");
			}
			catch {}
			try
			{
				// This conversion runs in its own try, so a bad monthly list price does not stop
				// the reimburse price from being converted.
				decimal daily		= decimal.Parse(this.txtMonthlyReimb.Text, System.Globalization.NumberStyles.Currency) * 12 / 365;
				this.txtDailyReimb.Text	= daily.ToString("C");
			}
			catch {}
		}

		private void btnHelp2_Click(object sender, System.EventArgs e)
		{
			// Opens a fixed topic in a compiled help file given by a relative path.
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic,
                "Private_Pay_Override_Panel.htm#PrivateOverride");
		}

	}
}
