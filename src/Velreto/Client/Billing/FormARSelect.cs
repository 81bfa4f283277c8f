/*
 * Shows a dialog for picking one accounts-receivable line from an episode's invoice and hands that
 * line's details back through public fields. The caller creates the form, calls Initialize with
 * the episode ID to fill the invoice list, and then shows it. GO loads the chosen invoice's lines
 * into the grid through ResetDataGrid. Select copies the current grid row into the public fields
 * and closes the dialog. Cancel closes the dialog without writing anything.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Billing
{
	public class FormARSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.VelretoButton btnGo;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSelect;
		/// <summary>
		/// Set by Initialize and reused by every ResetDataGrid call, so Initialize must run before
		/// GO is pressed.
		/// </summary>
		private int EpisodeID;
		/// <summary>
		/// The public result fields are written only by btnSelect_Click, just before it closes the
		/// form. After Cancel they keep their defaults: 0 for numbers and "" for strings.
		/// </summary>
		public int ARID;
		public int Quantity;
		public decimal ChargeAmount;
		public decimal AllowanceAmount;
		public int Units;
		public int ServiceID;
		public int ShowCodeOption;
		public string BillDate = "";
		public string ServiceDate = "";
		public string Service = "";
		public string InvoiceNum = "";
		public string TripleName = "";
		private Velreto.Client.Common.CustomComboBox cmbInvoice;
		/// <summary>
		/// Stays null until the first successful GO, and each later GO replaces it with a fresh
		/// result from the server.
		/// </summary>
		private System.Data.DataSet dsDetail;
		private Velreto.Client.Common.DataGridCustom dgAR;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the controls; no data is loaded until Initialize is called.
		/// </summary>
		public FormARSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads the episode's invoices into the combo box, with the ARInvoiceID column as the
		/// value and InvoiceNum as the text shown.
		/// </summary>
		public void Initialize(int EpisodeID)
		{
			CenterToScreen();
			this.EpisodeID = EpisodeID;
			Velreto.ServerProxy.Billing Billing = new Velreto.Server.Billing();
			DataSet ds = Billing.GetEpisodeInvoice(EpisodeID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			cmbInvoice.DataSource = ds.Tables["EpisodeInvoice"];
			cmbInvoice.ValueMember = "ARInvoiceID";
			cmbInvoice.DisplayMember = "InvoiceNum";
			// Clears the selection that binding would otherwise set, so the user must pick an
			// invoice on purpose; btnGo_Click checks for that choice.
			cmbInvoice.SelectedIndex = -1;
			// Select stays disabled until a grid load returns at least one row.
			btnSelect.Enabled = false;
			// The invoice list takes the focus first: under Mono the grid, still without a source,
			// throws when the focus leaves it.
			this.ActiveControl = cmbInvoice;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormARSelect));
			this.dgAR = new Velreto.Client.Common.DataGridCustom();
			this.cmbInvoice = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnGo = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSelect = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).BeginInit();
			this.SuspendLayout();
			//
			//dgAR
			//
			this.dgAR.AllowSorting = false;
			this.dgAR.BackColor = System.Drawing.Color.White;
			this.dgAR.BackgroundColor = System.Drawing.Color.White;
			this.dgAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgAR.CaptionVisible = false;
			this.dgAR.DataMember = "";
			this.dgAR.EpisodeNumber = "";
			this.dgAR.FlatMode = true;
			this.dgAR.ForeColor = System.Drawing.Color.Black;
			this.dgAR.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAR.Location = new System.Drawing.Point(8, 56);
			this.dgAR.MultipleEpisodes = false;
			this.dgAR.MultiSelect = false;
			this.dgAR.Name = "dgAR";
			this.dgAR.PanelName = null;
			this.dgAR.ParentRowsVisible = false;
			this.dgAR.ReadOnly = true;
			this.dgAR.RowHeadersVisible = false;
			this.dgAR.SelectionBackColor = System.Drawing.Color.White;
			this.dgAR.SelectionForeColor = System.Drawing.Color.Black;
			this.dgAR.Size = new System.Drawing.Size(688, 338);
			this.dgAR.TabIndex = 0;
			//
			//cmbInvoice
			//
			this.cmbInvoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInvoice.Location = new System.Drawing.Point(8, 24);
			this.cmbInvoice.Name = "cmbInvoice";
			this.cmbInvoice.Size = new System.Drawing.Size(121, 21);
			this.cmbInvoice.TabIndex = 1;
			//
			//label1
			//
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Invoice";
			//
			//btnGo
			//
			this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGo.Icon = "go_24";
			this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGo.Location = new System.Drawing.Point(135, 17);
			this.btnGo.Name = "btnGo";
			this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
			this.btnGo.ReadOnlyDisabled = false;
			this.btnGo.Size = new System.Drawing.Size(80, 32);
			this.btnGo.TabIndex = 3;
			this.btnGo.Text = "GO";
			this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnGo.UseVisualStyleBackColor = false;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			//
			//btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(616, 400);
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
			//btnSelect
			//
			this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.Icon = "go_24";
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(530, 400);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.btnSelect.ReadOnlyDisabled = false;
			this.btnSelect.Size = new System.Drawing.Size(80, 32);
			this.btnSelect.TabIndex = 5;
			this.btnSelect.Text = "Select";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			//
			//FormARSelect
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(702, 444);
			this.ControlBox = false;
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbInvoice);
			this.Controls.Add(this.dgAR);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormARSelect";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Select A/R";
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Closes without touching the result fields.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// An index of -1 means no invoice is chosen, and ResetDataGrid would then cast a
			// missing SelectedValue to int.
			if (cmbInvoice.SelectedIndex >= 0)
			{
				ResetDataGrid();
			}
			else
			{
				MessageBox.Show("Invoice required");
			}
		}

		/// <summary>
		/// Reads the AR lines for the current episode and chosen invoice again on each call, then
		/// rebinds the grid.
		/// </summary>
		public void ResetDataGrid()
		{
			Velreto.ServerProxy.Billing Billing = new Velreto.Server.Billing();
			dsDetail = Billing.GetManualAdjustmentAR(EpisodeID,(int)cmbInvoice.SelectedValue,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dgAR.PanelName = "Manual Adjustment Detail";
			// The table style is built only on the first load; without this check a second GO
			// would add the same style again.
			if (dgAR.TableStyles.Count == 0)
			{
				DataGridTableStyle ts = new DataGridTableStyle();
				ts.RowHeadersVisible = false;
				// Must match the name of the "AR" table bound below, or the grid shows its default
				// columns instead of these.
				ts.MappingName = "AR";
				DataGridColumnStyle AssessmentID = new DataGridShortDateColumn();
				AssessmentID.MappingName = "ServiceDate";
				AssessmentID.HeaderText = "Service Date";
				AssessmentID.Width = 80;
				AddGridColumn(AssessmentID,ts);

				DataGridColumnStyle AssessmentType = new DataGridTextBoxColumnCustom();
				AssessmentType.MappingName = "ServiceName";
				AssessmentType.HeaderText = "Service";
				AssessmentType.Width = 100;
				AddGridColumn(AssessmentType,ts);

				DataGridColumnStyle ValidForAssessment = new DataGridShortDateColumn();
				ValidForAssessment.MappingName = "BillDate";
				ValidForAssessment.HeaderText = "Bill Date";
				ValidForAssessment.Width = 80;
				AddGridColumn(ValidForAssessment,ts);

				DataGridColumnStyle Status = new DataGridTextBoxColumnCustom();
				Status.MappingName = "Units";
				Status.HeaderText = "Units";
				Status.Width = 70;
				AddGridColumn(Status,ts);

				DataGridColumnStyle QAStatus = new DataGridTextBoxColumnCustom();
				QAStatus.MappingName = "Quantity";
				QAStatus.HeaderText = "Quantity";
				QAStatus.Width = 70;
				AddGridColumn(QAStatus,ts);

				DataGridColumnStyle RecordedDateTime = new DataGridMoneyColumn();
				RecordedDateTime.MappingName = "ChargeAmount";
				RecordedDateTime.HeaderText = "Charge Amount";
				RecordedDateTime.Width = 96;
				AddGridColumn(RecordedDateTime,ts);

				DataGridColumnStyle Locked = new DataGridMoneyColumn();
				Locked.MappingName = "AllowanceAmount";
				Locked.HeaderText = "Allowance Amount";
				Locked.Width = 96;
				AddGridColumn(Locked,ts);

				DataGridColumnStyle Date = new DataGridMoneyColumn();
				Date.MappingName = "Balance";
				Date.HeaderText = "Balance";
				Date.Width = 96;
				AddGridColumn(Date,ts);

				this.dgAR.TableStyles.Add(ts);
			}
	
			this.dgAR.DataSource = dsDetail.Tables["AR"];
			// Enables Select only when the invoice has lines to pick from.
			if (dsDetail.Tables["AR"].Rows.Count > 0)
			{
				btnSelect.Enabled = true;
			}
			else
			{
				btnSelect.Enabled = false;
			}
		}

		/// <summary>
		/// Appends the column to the style, so columns appear in the order they are added.
		/// </summary>
		private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The binding context's manager for the AR table tracks the grid's current row; its
			// Position is -1 when the table is empty.
			CurrencyManager cmOrder = (CurrencyManager)this.BindingContext[dsDetail.Tables["AR"]];
			if (cmOrder.Position >= 0)
			{
				// A ServiceID from 16 to 18 inclusive first asks for confirmation, and answering
				// No returns before any field is written.
				if ((int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ServiceID"] >= 16 && (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ServiceID"] <= 18)
				{
					if (MessageBox.Show("Adjusting a CR Assessment for a Bed Charge that has been rebilled will result in a duplicate adjustment of the CR Assessment. Do you want to proceed?","CR Assessment Charge Selected",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
				}
				int quantity;
				int units;
				decimal chargeAmount;
				decimal allowanceAmount;
				// If one of these four conversions throws, no field is written and the dialog stays open.
				try
				{
					quantity = (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["Quantity"];
					units = (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["Units"];
					chargeAmount = Convert.ToDecimal(dsDetail.Tables["AR"].Rows[cmOrder.Position]["ChargeAmount"]) + Convert.ToDecimal(dsDetail.Tables["AR"].Rows[cmOrder.Position]["ChargeAdjustment"]);
					allowanceAmount = Convert.ToDecimal(dsDetail.Tables["AR"].Rows[cmOrder.Position]["AllowanceAmount"]) + Convert.ToDecimal(dsDetail.Tables["AR"].Rows[cmOrder.Position]["AllowanceAdjustment"]);
				}
				catch
				{
					MessageBox.Show("The selected line has an invalid quantity, units or amount.");
					return;
				}
				ARID = (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ARID"];
				// The date is formatted as a two-digit month and day and a four-digit year,
				// separated by slashes.
				BillDate = ((DateTime)dsDetail.Tables["AR"].Rows[cmOrder.Position]["BillDate"]).ToString("MM/dd/yyyy");
				ServiceDate = ((DateTime)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ServiceDate"]).ToString("MM/dd/yyyy");
				Service = dsDetail.Tables["AR"].Rows[cmOrder.Position]["ServiceName"].ToString();
				InvoiceNum = dsDetail.Tables["AR"].Rows[cmOrder.Position]["InvoiceNum"].ToString();
				ServiceID = (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ServiceID"];
				ShowCodeOption = (int)dsDetail.Tables["AR"].Rows[cmOrder.Position]["ShowCodeOption"];
				TripleName = dsDetail.Tables["AR"].Rows[cmOrder.Position]["TripleName"].ToString();
				// The values checked in the try block are committed only here, after every read
				// before them has succeeded.
				Quantity = quantity;
				Units = units;
				ChargeAmount = chargeAmount;
				AllowanceAmount = allowanceAmount;
				Close();
			}
		}
	}
}
