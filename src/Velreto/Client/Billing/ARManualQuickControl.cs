/*
 * One row of a manual accounts-receivable entry, holding bill date, payor, service group, service
 * and amount. Initialize stores the batch and episode ids, sets the date, loads payors, and builds
 * the group and service dropdowns as filtered DataViews over one service table. Changing the date
 * reloads payors from the server, and changing the group refilters services. Leaving the amount
 * box reformats it as currency and raises OnUpdateAmount. IsValid returns error text tagged with a
 * line number that the caller supplies.
 */
#region Imports

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;


#endregion

namespace Velreto.Client.Billing
{
	public class ARManualQuickControl : System.Windows.Forms.UserControl
    {
        private Velreto.Client.Common.PanelNotification panelNotification1;
        public System.Windows.Forms.TextBox txtAmount;
        public Velreto.Client.Common.CustomComboBox cmbService;
        public Velreto.Client.Common.CustomComboBox cmbGroup;
        public Velreto.Client.Common.DateTimePickerCustom dtpcBillDate;
        public Velreto.Client.Common.CustomComboBox cmbPayor;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds either the server's payor rows or an empty table with the same two columns, so
        /// cmbPayor's bindings always find their columns.
        /// </summary>
        private DataSet dsInsurance;
        /// <summary>
        /// Zero means not yet known; PopulateInsurance then takes it from the parent form.
        /// </summary>
        private int EpisodeID;
        private int ARManualEntryBatchID = 0;
        private DataSet dsService;
        public Label lblSaved;
        /// <summary>
        /// When 1, the group handler lists only ParentID = 10 services whatever group is picked;
        /// Initialize resets it to 0.
        /// </summary>
        private int ServiceMode = 0;

		public ARManualQuickControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public void Initialize(int ARManualEntryBatchID, DateTime BatchBillDate, int EpisodeID)
        {
            this.ARManualEntryBatchID = ARManualEntryBatchID;
            this.EpisodeID = EpisodeID; 
            // Passing DateTime.MinValue leaves the date and payor list untouched.
            if (BatchBillDate != System.DateTime.MinValue)
            {
                this.dtpcBillDate.Text = BatchBillDate.ToString("MM/dd/yyyy");
                if (this.EpisodeID > 0)
                {
                    PopulateInsurance();
                }
            }

            ServiceMode = 0;

            dsService = new DataSet("ServiceDS");
            // The returned table must be named "Service", because both views below look it up by
            // that name.
            dsService.Tables.Add(BillingUtil.GetServiceList());

            // Groups are rows with ParentID above 1 (or ServiceID 2), xServiceID 0, and at least
            // one list price.
            DataView dvGroups = new DataView(dsService.Tables["Service"],
                "(ParentID > 1 OR ServiceID = 2) AND xServiceID = 0 AND ListPriceCount > 0", "ServiceIDName", DataViewRowState.CurrentRows);
            this.cmbGroup.DataSource = dvGroups;
            this.cmbGroup.ValueMember = "ServiceID";
            this.cmbGroup.DisplayMember = "ServiceIDName";
            // Needs at least one group row, since index 0 must exist.
            this.cmbGroup.SelectedIndex = 0;

            string filterString = "";
            int parentID = 0;
            // A null or non-int SelectedValue makes the cast throw, so parentID stays 0 and the
            // filter matches ParentID = 0 rows.
            try
            {
                parentID = (int)this.cmbGroup.SelectedValue;
            }
            catch
            {
            }
            // OrgUnitType 2 shows xServiceID 6 rows in place of 2 or 3. Both keep priced
            // xServiceID 1 rows. For group 15 the filter ends "AND ParentID = 15". The same
            // expressions appear in cmbGroup_SelectedIndexChanged; keep the two in step.
            if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2)
            {
                filterString = "((xServiceID = 1 AND ListPriceCount > 0) OR (xServiceID = 6)) AND ParentID = " + parentID.ToString();
            }
            else
            {
                filterString = "((xServiceID = 1 AND ListPriceCount > 0) OR (xServiceID = 2 OR xServiceID = 3)) AND ParentID = " + parentID.ToString();
            }
            DataView dv = new DataView(dsService.Tables["Service"], filterString, "ServiceIDName", DataViewRowState.CurrentRows);
            this.cmbService.DataSource = dv;
            this.cmbService.ValueMember = "ServiceID";
            this.cmbService.DisplayMember = "ServiceIDName";
        }
        public void ResetServiceDate(string ChangedDate)
        {
            // Only sets the text; any payor reload follows from the DateChanged handler.
            this.dtpcBillDate.Text = ChangedDate;
        }

        public string IsValid(int i)
        {
            string ErrorString = "";

            if (this.txtAmount.Text.Length > 0)
            {
                decimal amountValue;
                // Strips $ and parentheses, so "($12.50)" parses as 12.50; the sign does not
                // matter here.
                if (!decimal.TryParse(this.txtAmount.Text.Replace("$", "").Replace("(", "").Replace(")", ""), out amountValue))
                {
                    ErrorString += "Line " + i.ToString() + ": Amount must be numeric" + "\r\n";
                }

                if (this.cmbPayor.SelectedIndex == -1)
                {
                    ErrorString += "Line " + i.ToString() + " Payor is required" + "\r\n";
                }

                if (this.cmbService.SelectedIndex < 0)
                {
                    ErrorString += "Line " + i.ToString() + ": Service required" + "\r\n";
                }

                // An empty date and a malformed date produce different messages.
                if (this.dtpcBillDate.Text.Length > 0)
                {
                    if (this.dtpcBillDate.CheckValidDate() == false)
                    {
                        ErrorString += "Line " + i.ToString() + ": Invalid Bill Date" + "\r\n";
                    }
                }
                else
                {
                    ErrorString += "Line " + i.ToString() + ": Invalid Bill Date required" + "\r\n";
                }
            }

            return ErrorString;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.dtpcBillDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
            this.lblSaved = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 21);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(792, 1);
            this.panelNotification1.TabIndex = 27;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(679, 0);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(107, 20);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(545, 0);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(128, 21);
            this.cmbService.TabIndex = 3;
            // 
            // cmbGroup
            // 
            this.cmbGroup.AccessibleName = "Service";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(418, 0);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(121, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // dtpcBillDate
            // 
            this.dtpcBillDate.AccessibleName = "Bill Date";
            this.dtpcBillDate.Location = new System.Drawing.Point(5, 0);
            this.dtpcBillDate.LowCalendar = 0;
            this.dtpcBillDate.MonthOnly = false;
            this.dtpcBillDate.Name = "dtpcBillDate";
            this.dtpcBillDate.Size = new System.Drawing.Size(104, 20);
            this.dtpcBillDate.TabIndex = 0;
            this.dtpcBillDate.DateChanged += new System.EventHandler(this.dtpcBillDate_DateChanged);
            // 
            // cmbPayor
            // 
            this.cmbPayor.AccessibleName = "Payor";
            this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayor.Location = new System.Drawing.Point(115, 0);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new System.Drawing.Size(297, 21);
            this.cmbPayor.TabIndex = 1;
            // 
            // lblSaved
            // 
            this.lblSaved.AutoSize = true;
            this.lblSaved.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaved.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblSaved.Location = new System.Drawing.Point(121, 4);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Size = new System.Drawing.Size(130, 13);
            this.lblSaved.TabIndex = 5;
            this.lblSaved.Text = "Successfully Saved...";
            this.lblSaved.Visible = false;
            // 
            // ARManualQuickControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lblSaved);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.cmbService);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.dtpcBillDate);
            this.Controls.Add(this.cmbPayor);
            this.Controls.Add(this.panelNotification1);
            this.Name = "ARManualQuickControl";
            this.Size = new System.Drawing.Size(792, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
        /// <summary>
        /// Raised after the amount box loses focus with an empty or acceptable amount; the args
        /// carry nothing, so listeners read txtAmount themselves.
        /// </summary>
        public delegate void UpdateAmountEventHandler(object ARManualQuickControl, EventArgs UpdateArgs);
        public event UpdateAmountEventHandler OnUpdateAmount;

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // With no subscriber the amount is neither checked nor reformatted.
            if (OnUpdateAmount != null)
            {
                string ErrorString = "";
                decimal val = 0;
                if (txtAmount.Text.Length > 0)
                {
                    try
                    {
                        int NegativeVal = 1;
                        // Parentheses mark a negative: "(45.00)" becomes 45.00 * -1 = -45.00.
                        if (txtAmount.Text.Contains("("))
                        {
                            NegativeVal = -1;  
                        }                      
                        // Non-numeric text throws here and is reported by the catch below.
                        val = Convert.ToDecimal(txtAmount.Text.Replace("$", "").Replace("(", "").Replace(")","") ) * NegativeVal;

                        // A remainder against 0.01 detects extra places: 12.345 % 0.01 = 0.005
                        // fails, while 12.34 gives 0.
                        if ((val % .01m) != 0)
                        {
                            ErrorString += "Value for Charge Amount can only contain 2 decimal places\r\n";
                        }
                    }
                    catch
                    {
                        ErrorString = ErrorString + "Value must be numeric for Charge Amount\r\n";
                    }

                    if (ErrorString.Length == 0)
                    {
                        // Rewrites the box as currency text in the current culture, e.g. 1234.5
                        // shows as $1,234.50 under en-US.
                        txtAmount.Text = decimal.Parse(val.ToString()).ToString("C");
                    }

                }

                // An empty box counts as valid and still raises the event.
                if (ErrorString.Length == 0)
                {
                    OnUpdateAmount(this, new EventArgs());
                }
                else
                {
                    MessageBox.Show(ErrorString, "Invalid value");
                }
            }
        }

        private void dtpcBillDate_DateChanged(object sender, EventArgs e)
        {
            // Reloads only when the text is a full ten-character date or cleared, so partly typed
            // dates are skipped.
            if (dtpcBillDate.Text.Length == 10 || dtpcBillDate.Text.Length == 0)
            {
                    PopulateInsurance();
            }
        }
        private void PopulateInsurance()
        {       
                int groupID = 0;
                try
                {
                    groupID = (int)this.cmbService.SelectedValue;
                }
                catch
                {
                }
                if (this.EpisodeID == 0)
                {
                    // The cast requires this control's direct parent to be frmARManualEntry.
                    this.EpisodeID = ((frmARManualEntry)this.Parent).EpisodeID;
                }
                // The server is queried only with a valid date and a known episode. The parsed
                // date is marked as Unspecified kind before it is sent.
                if (this.dtpcBillDate.CheckValidDate() == true && this.EpisodeID > 0)
                {
                    Velreto.Server.Billing srv = new Velreto.Server.Billing();
                    this.dsInsurance = srv.ProcessManualARInsuranceSelect(this.EpisodeID, DateTime.SpecifyKind(DateTime.Parse(dtpcBillDate.Text), DateTimeKind.Unspecified), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                else
                {
                    // Builds an empty table with the names the bindings below expect, so the payor
                    // list shows nothing.
                    this.dsInsurance = new DataSet("InsuranceDS");
                    DataTable dtInsurance = new DataTable("InsuranceInfo");
                    dtInsurance.Columns.Add("XREFInsuranceSpanID", typeof(int));
                    dtInsurance.Columns.Add("InsuranceName", typeof(string));
                    dsInsurance.Tables.Add(dtInsurance);
                }
                cmbPayor.DataSource = dsInsurance.Tables["InsuranceInfo"];
                cmbPayor.ValueMember = "XREFInsuranceSpanID";
                cmbPayor.DisplayMember = "InsuranceName";
                // Clears the selection so the user must pick a payor; IsValid reports an unpicked
                // one.
                cmbPayor.SelectedIndex = -1;            
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Skips the -1 index seen while the list is empty or rebinding.
            if (this.cmbGroup.SelectedIndex >= 0)
            {
                string filterString = "";
                int parentID = 0;
                try
                {
                    parentID = (int)this.cmbGroup.SelectedValue;
                }
                catch
                {
                }

                // Mode 1 ignores the chosen group and the org unit type.
                if (this.ServiceMode == 1)
                {
                    filterString = "ParentID = 10";
                }
                else if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2)
                {
                    filterString = "((xServiceID = 1 AND ListPriceCount > 0) OR (xServiceID = 6)) AND ParentID = " + parentID.ToString();
                }
                else
                {
                    filterString = "((xServiceID = 1 AND ListPriceCount > 0) OR (xServiceID = 2 OR xServiceID = 3)) AND ParentID = " + parentID.ToString();
                }
                DataView dv = new DataView(dsService.Tables["Service"], filterString, "ServiceIDName", DataViewRowState.CurrentRows);
                this.cmbService.DataSource = dv;
                this.cmbService.ValueMember = "ServiceID";
                this.cmbService.DisplayMember = "ServiceIDName";
            }
        }




    }
}
