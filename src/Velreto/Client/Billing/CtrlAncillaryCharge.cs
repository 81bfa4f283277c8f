/*
 * A user control that edits one ancillary charge row through a group list, a service list, a
 * minutes box, three flag checkboxes and a modifier list. Initialize must be called first: it
 * stores the service dataset and charge row, binds the group and modifier lists, and copies the
 * row into the controls while inInit suppresses OnEdit. Picking a group rebuilds the service list
 * for that group. After that, each control change raises OnEdit, and the delete button raises
 * OnDelete once the user confirms. isValid or ReadUI copy the control values into the public int
 * fields for the container to read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	public partial class CtrlAncillaryCharge : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only by Initialize; every lookup below reads its "Service" table, so none of them
        /// work before Initialize runs.
        /// </summary>
        private System.Data.DataSet dsService;
        /// <summary>
        /// The charge being edited; this control reads it (PopulateUI, ServiceDate in
        /// btnhcpcs_Click) but never writes back to it.
        /// </summary>
        private System.Data.DataRow drCharge;
        /// <summary>
        /// Output fields filled by isValid or ReadUI; Restorative, CRFlag and Concurrent hold 1 for
        /// a checked box and 0 otherwise.
        /// </summary>
        public int ServiceID = 0;
        public int Minutes = 0;
        public int Restorative = 0;
        public int CRFlag = 0;
        public int Modifier = 0;
        public bool isDirty = false;
        /// <summary>
        /// True for the whole of Initialize, so the change events fired by filling the controls in
        /// code do not reach OnEdit subscribers.
        /// </summary>
        private bool inInit = false;
        public int Concurrent = 0;

        public delegate void DeleteHandler(object ControlField, System.EventArgs DeleteArgs);
        public delegate void EditHandler(object ControlField, System.EventArgs EditArgs);

        public CtrlAncillaryCharge()
        {
            InitializeComponent();
        }

        public event DeleteHandler OnDelete;
		public event EditHandler OnEdit;

		public void Initialize(System.Data.DataSet dsService, System.Data.DataRow drCharge)
		{
            inInit = true;      
            this.dsService = dsService;
            this.drCharge = drCharge;     
			// The detail ID goes into Tag so a container holding many of these rows can tell which
			// charge raised an event; the cast throws if the column is not an int.
			this.Tag = (int)drCharge["ServiceChargeDetailID"];

			// View for service group
            System.Data.DataView dvGroup = new System.Data.DataView(this.dsService.Tables["Service"],
                                                                     "(ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR ServiceID = -1",
                                                                     "ServiceIDName",
                                                                     DataViewRowState.CurrentRows);

			// Lists priced groups (ParentID above 1, xServiceID 0, at least one list price), plus
			// the ServiceID -1 row whatever its other columns hold.
            // ValueMember first: setting DataSource selects the first group, whose services are listed by its value
            this.cmbGroup.ValueMember = "ServiceID";
            this.cmbGroup.DisplayMember = "ServiceIDName";
			this.cmbGroup.DataSource = dvGroup;
            // Selecting the first group ensures a service list exists before PopulateUI picks the
            // charge's own group.
            this.cmbGroup.SelectedIndex = 0;
            
            // Populate the Cmb
            cmbModifier.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xHCPCSModifier"].Copy();
            cmbModifier.ValueMember = "xHCPCSModifierID";
            cmbModifier.DisplayMember = "Code";

            // Populate the control
            PopulateUI();
            inInit = false;
		}

        /// <summary>
        /// Each column read here is cast to int, so the row must hold ints in these columns; a flag
        /// value of 1 checks its box and any other value clears it.
        /// </summary>
        private void PopulateUI()
        {
            // Service Group & Service
            if ((int)drCharge["ServiceID"] > 0)
            {
                // Any failure in the lookup or selection is swallowed, leaving the lists as
                // Initialize set them.
                try
                {
                    // The group must be chosen before the service, because selecting a group
                    // rebuilds cmbService; for example, service 42 with ParentID 7 selects group
                    // 7, lists its services, then selects 42.
                    System.Data.DataRow[] drdt = dsService.Tables["Service"].Select("ServiceID=" + (int)drCharge["ServiceID"],
                                                                                    "", 
                                                                                    DataViewRowState.CurrentRows);
                    if (drdt.GetLength(0) > 0)
                    {
                        cmbGroup.SelectedValue = (int)drdt[0]["ParentID"];
                        cmbService.SelectedValue = (int)drCharge["ServiceID"];
                    }
                }
                catch
                { }
            }
            
            // ServiceTime
            txtMinutes.Text = drCharge["ServiceTime"].ToString();
            
            // Restorative
            if ((int)drCharge["Restorative"] == 1)
            {
                chkRestorative.Checked = true;
            }
            else
            {
                chkRestorative.Checked = false;
            }
            
            // Concurrent
            if ((int)drCharge["Concurrent"] == 1)
            {
                chkConcurrent.Checked = true;
            }
            else
            {
                chkConcurrent.Checked = false;
            }
                        
            // Assessment
            if ((int)drCharge["CRFlag"] == 1)
            {
                chkAssessment.Checked = true;
            }
            else
            {
                chkAssessment.Checked = false;
            }
            
            // Modifier
            cmbModifier.SelectedValue = (int)drCharge["xHCPCSModifierID"];
            
        }
	
		// Click CPT Codes dialog
		private void btnhcpcs_Click(object sender, EventArgs e)
		{
			// The button's name minus its first three characters, lowercased, tells the dialog
			// which kind of code to choose; "btnhcpcs" gives "hcpcs".
			string name = ((Button)sender).Name.ToString();
            string codes = "";

            // Load the codes of the selected service
            if (cmbService.SelectedIndex > -1)
            {
                // The dialog starts from the selected service's HCPCSCodeName; the code list stays
                // empty when no service is selected or the row is not found.
                DataRow[] drdt = dsService.Tables["Service"].Select("ServiceID=" + cmbService.SelectedValue.ToString(), "", DataViewRowState.CurrentRows);
                if (drdt.GetLength(0) > 0)
                {
                    codes = drdt[0]["HCPCSCodeName"].ToString();
                }
            }
            else
            {
                codes = "";
            }

            // ServiceDate is parsed from its string form, and this control is passed to the
            // dialog, which is shown modally.
            FormServiceCodeChoose fcc = new FormServiceCodeChoose(name.Substring(3).ToLower(), this, DateTime.Parse(drCharge["ServiceDate"].ToString()), codes);
            fcc.StartPosition = FormStartPosition.CenterParent;
            fcc.ShowDialog(this);
		}
	
		/// <summary>
		/// Sets the group and service drop downs for the given service
		/// </summary>
		/// <param name="serviceID"></param>
		public void SetDropDowns(int serviceID)
		{
			// Same group-then-service order as PopulateUI; a serviceID of zero or less leaves both
			// lists unchanged.
			if (serviceID > 0)
			{
				try
				{
					DataRow[] drdt = dsService.Tables["Service"].Select("ServiceID=" + serviceID.ToString(), 
                                                                        "", 
																		DataViewRowState.CurrentRows);
					if (drdt.GetLength(0) > 0)
					{
						cmbGroup.SelectedValue = (int)drdt[0]["ParentID"];
						cmbService.SelectedValue = serviceID;
					}
				}
				catch
				{                   
                }
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Only raises OnDelete; removing the control or the row is left to the subscriber.
			if (MessageBox.Show("Are you sure you want to delete this Ancillary Charge Item?", "Ancillary Charge Item?", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				if (OnDelete != null)
				{
					OnDelete(this, new System.EventArgs());
				}
			}
		}

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGroup.SelectedIndex >= 0)
            {
                string filterString = "";
                int serviceGroupID = 0;

                try
                {
                    // If the cast fails the group ID stays 0, so the filter matches only services
                    // with ParentID 0.
                    serviceGroupID = (int)cmbGroup.SelectedValue;
                }
                catch { }

                // Only services of the group that have prices are listed
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2)
                {
                    // Organisation units of type 2 also see services with xServiceID 6; for group
                    // 12 elsewhere the filter reads "xServiceID = 1 AND ParentID = 12 AND
                    // ListPriceCount > 0".
                    filterString = "(xServiceID = 1 OR xServiceID = 6) AND ParentID = " + serviceGroupID.ToString() + " AND ListPriceCount > 0";
                }
                else
                {
                    filterString = "xServiceID = 1 AND ParentID = " + serviceGroupID.ToString() + " AND ListPriceCount > 0";
                }


                DataView dv = new DataView(dsService.Tables["Service"],
                                            filterString,
                                            "ServiceIDName",
                                            DataViewRowState.CurrentRows);

                // Rebinding replaces the previous service list entirely, so any earlier service
                // selection is lost when the group changes.
                this.cmbService.DataSource = dv;
                this.cmbService.ValueMember = "ServiceID";
                this.cmbService.DisplayMember = "ServiceIDName";

                if (!inInit)
                {
                    if (OnEdit != null)
                    {
                        OnEdit(this, new System.EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Returns all problems as one string, one indented line each, or an empty string when
        /// valid; the output fields are filled only in the valid case.
        /// </summary>
        public string isValid()
        {
            string errorMsg = "";
            if (cmbGroup.SelectedIndex == -1)
            {
                errorMsg = errorMsg + "   You must select a \"Service Group\"for this charge\r\n";
            }

            if (cmbService.SelectedIndex == -1)
            {
                errorMsg = errorMsg + "   You must select a \"Service\" for this charge\r\n";
            }

            if (txtMinutes.Text.Length == 0)
            {
                errorMsg = errorMsg + "   You must enter the \"Minutes\" for this charge\r\n";
            }
            else
            {
                try
                {
                    // Non-numeric text such as "1.5" or "abc", or a value too large for an int,
                    // throws and adds the whole-number message.
                    Convert.ToInt32(txtMinutes.Text);
                }
                catch
                {
                    errorMsg = errorMsg + "   You must enter the \"Minutes\" as a whole number for this charge\r\n";
                }
            }

            if (errorMsg.Length == 0)
            {
                ServiceID = (int)cmbService.SelectedValue;
                Minutes = Convert.ToInt32(txtMinutes.Text);
                Restorative = 0;
                Concurrent = 0;
                CRFlag = 0;
                if (chkRestorative.Checked == true)
                {
                    Restorative = 1;
                }
                if(chkConcurrent.Checked == true)
                {
                    Concurrent = 1;
                }
                if(chkAssessment.Checked == true)
                {
                    CRFlag = 1;
                }
                // The modifier is not checked above, so this cast needs a modifier to be selected.
                Modifier = (int)cmbModifier.SelectedValue;
            }

            return errorMsg;
        }
        /// <summary>
        /// Unlike isValid, this copies values without checking them: ServiceID becomes -1 when no
        /// service can be read, and Minutes keeps its previous value when the text is not a whole
        /// number.
        /// </summary>
        public void ReadUI()
        {
            try
            {
                ServiceID = (int)cmbService.SelectedValue;
            }
            catch
            {
                ServiceID = -1;
            }

            try
            {
                Minutes = Convert.ToInt32(txtMinutes.Text);
            }
            catch
            { }


            Restorative = 0;
            CRFlag = 0;
            Concurrent = 0;
            if (chkRestorative.Checked == true)
            {
                Restorative = 1;
            }

            if (chkAssessment.Checked == true)
            {
                CRFlag = 1;
            }

            if(chkConcurrent.Checked == true)
            {
                Concurrent = 1;
            }

            // The modifier cast is not guarded, so an empty modifier selection throws here.
            Modifier = (int)cmbModifier.SelectedValue;

        }

        /// <summary>
        /// This handler and the ones below share one pattern: each raises OnEdit for a change,
        /// except during Initialize.
        /// </summary>
        private void cmbService_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				if (OnEdit != null)
				{
					OnEdit(this, new System.EventArgs());
				}
			}
		}

		private void txtMinutes_TextChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				if (OnEdit != null)
				{
					OnEdit(this, new System.EventArgs());
				}
			}
		}

		private void chkRestorative_CheckedChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				if (OnEdit != null)
				{
					OnEdit(this, new System.EventArgs());
				}
			}
		}

        /// <summary>
        /// Setting the modifier in PopulateUI does not raise OnEdit, because inInit stays true
        /// until PopulateUI returns.
        /// </summary>
        private void cmbModifier_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				if (OnEdit != null)
				{
					OnEdit(this, new System.EventArgs());
				}
			}
		}

		private void chkAssessment_CheckedChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				if (OnEdit != null)
				{
					OnEdit(this, new System.EventArgs());
				}
			}
		}

        /// <summary>
        /// The Concurrent flag reaches the Concurrent field only through isValid or ReadUI; this
        /// handler just signals that a change happened.
        /// </summary>
        private void chkConcurrent_CheckedChanged(object sender, EventArgs e)
        {
            if (!inInit)
            {
                if (OnEdit != null)
                {
                    OnEdit(this, new System.EventArgs());
                }
            }
        }

       

    }
}
