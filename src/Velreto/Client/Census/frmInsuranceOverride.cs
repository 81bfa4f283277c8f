using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for frmInsuranceOverride.
	/// </summary>
    public class frmInsuranceOverride :  System.Windows.Forms.Form
    {


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.TabControl tabControl1;


        /// <summary>
        /// Builds only the empty tab control. The form has no tabs until Initialize runs.
        /// </summary>
        public frmInsuranceOverride()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chooses the tabs from MasterID and the summary-billing flag. MasterID 1 gets one or two
        /// claim tabs plus Secondary Insurance and Prior Authorization. MasterID 4 gets a single
        /// Private tab. Any other value gets the UB-04 tab, adding Secondary Insurance and Prior
        /// Authorization only under summary billing.
        /// </summary>
        public void Initialize(int intSpanID, int MasterID, int PayorID, int MedicaidBillingType, DateTime EndDate, DateTime BeginDate)
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Client cl = new Velreto.Server.Client();
            DataSet ds = null;

            // The SummaryBilling table must hold at least one row, because its first row is read
            // below without a count check.
            ds = cl.GetResInsOverride(intSpanID, sContext.GenerateKey());

            //Based on The SummaryBillingsysem datatable, display the 
            //appropriate panel and main gui.
            int UseSummaryBillingSystem = Convert.ToInt32(ds.Tables["SummaryBilling"].Rows[0]["UseSummaryBillingSystem"]);
            
            //Base on the Master ID of first insurance, if 1 that is Medicare, 
            //if 2 that is Medicaid, if 4 that is Private.
            if (MasterID == 1)
            {
                // With summary billing, both the UB-04 and Medicaid tabs are shown, and the form
                // grows to 800x700 so both fit.
                if (UseSummaryBillingSystem == 1)
                {

                    //Set the main windows Size.
                    this.tabControl1.Size = new Size(785, 690);
                    Size = new Size(800, 700);

                    //create a new Tab Page and set it size for Medicare/UB04
                    TabPage tabpageMedicareIns = new TabPage("Claim Information (UB-04)");
                    tabpageMedicareIns.AutoScroll = true;

                    //Add the group box for Medicare as a tab control
                    tabControl1.TabPages.Add(tabpageMedicareIns);

                    //Create the panel for Medicare.
                    PanelOverrideInsEdit panelOverrideInsEdit = new PanelOverrideInsEdit();
                    // Every panel's close request closes the whole form, whichever tab raised it.
                    panelOverrideInsEdit.OnCloseForm
                    += new PanelOverrideInsEdit.CloseFormEventHandler
                        (this.pPrivate_OnCloseForm);
                    // The panel goes onto its page before Initialize and is the page's only
                    // control. tabControl1_Deselecting reads Controls[0] as the panel, so nothing
                    // may be added to a page ahead of it.
                    tabpageMedicareIns.Controls.Add(panelOverrideInsEdit);
                    panelOverrideInsEdit.Initialize(PayorID, intSpanID, ds, MedicaidBillingType, EndDate, BeginDate);


                    //create a new Tab Page and set it size for Medicaid
                    TabPage tabpageMedicaidIns = new TabPage("Claim Information (Medicaid)");
                    tabpageMedicaidIns.BackColor = System.Drawing.SystemColors.Window;

                    //Add the group box for Medicaid as a tab control
                    tabControl1.TabPages.Add(tabpageMedicaidIns);
                    //Create the panel for Medicaid.
                    PanelOverrideMedicaidInsEdit panelOverrideMedicaidInsEdit = new PanelOverrideMedicaidInsEdit();
                    panelOverrideMedicaidInsEdit.Size = new Size(762, 550);
                    panelOverrideMedicaidInsEdit.OnCloseForm
                    += new PanelOverrideMedicaidInsEdit.CloseFormEventHandler
                        (this.pPrivate_OnCloseForm);
                    tabpageMedicaidIns.Controls.Add(panelOverrideMedicaidInsEdit);
                    panelOverrideMedicaidInsEdit.Initialize(intSpanID, ds, MedicaidBillingType, EndDate, BeginDate);




                }
                else
                {

                    // Without summary billing, Medicaid billing types 1 and 5 show only the
                    // Medicaid tab in a 762x550 form. Any other type shows only the UB-04 tab, and
                    // the form keeps its designer size.
                    if (MedicaidBillingType == 1 || MedicaidBillingType == 5)
                    {

                        this.tabControl1.Size = new Size(742, 508);
                        Size = new Size(762, 550);

                        //create a new Tab Page and set it size for Medicaid
                        TabPage tabpageMedicaidIns = new TabPage("Claim Information (Medicaid)");
                        tabpageMedicaidIns.BackColor = System.Drawing.SystemColors.Window;

                        //Add the group box for Medicaid as a tab control
                        tabControl1.TabPages.Add(tabpageMedicaidIns);
                        //Create the panel for Medicaid.
                        PanelOverrideMedicaidInsEdit panelOverrideMedicaidInsEdit = new PanelOverrideMedicaidInsEdit();
                        panelOverrideMedicaidInsEdit.OnCloseForm
                        += new PanelOverrideMedicaidInsEdit.CloseFormEventHandler
                            (this.pPrivate_OnCloseForm);
                        tabpageMedicaidIns.Controls.Add(panelOverrideMedicaidInsEdit);
                        panelOverrideMedicaidInsEdit.Initialize(intSpanID, ds, MedicaidBillingType, EndDate, BeginDate);



                    }
                    else 
                    {
                        //Create a new tabpage and set it size
                       TabPage tabpageMedicareIns = new TabPage("Claim Information (UB-04)");
                       tabpageMedicareIns.BackColor = System.Drawing.SystemColors.Window;
                        tabpageMedicareIns.AutoScroll = true ;

                        //Add the group box Medicare as a tab control
                        tabControl1.TabPages.Add(tabpageMedicareIns);

                        //Create the panel for Medicare.
                        PanelOverrideInsEdit panelOverrideInsEdit = new PanelOverrideInsEdit();
                        panelOverrideInsEdit.OnCloseForm
                        += new PanelOverrideInsEdit.CloseFormEventHandler
                            (this.pPrivate_OnCloseForm);
                        tabpageMedicareIns.Controls.Add(panelOverrideInsEdit);
                        panelOverrideInsEdit.Initialize(PayorID, intSpanID, ds, MedicaidBillingType, EndDate, BeginDate);




                    }

                }




                //Create the tabbar and pnlSecondardyInsuranceGroup controls for all Medicare insurance
                //and add the New tabpage and add it to the tabControl1
                TabPage tabpageSecondaryIns = new TabPage("Secondary Insurance");
                // This tab is added on every MasterID 1 path, whatever the summary-billing flag or
                // Medicaid billing type.
                tabpageSecondaryIns.Size = new Size(773, 670);
                tabpageSecondaryIns.BackColor = System.Drawing.SystemColors.Window;
                tabpageSecondaryIns.AutoScroll = true;
                tabControl1.TabPages.Add(tabpageSecondaryIns);

                //create and populate the Secondary insurance panel
                PanelOverrideSecondaryInsuranceEdit panelSecondaryIns = new PanelOverrideSecondaryInsuranceEdit();
                panelSecondaryIns.OnCloseForm
                += new PanelOverrideSecondaryInsuranceEdit.CloseFormEventHandler
                    (this.pPrivate_OnCloseForm);
                tabpageSecondaryIns.Controls.Add(panelSecondaryIns);
                // The secondary panel gets only the OverrideMedicaidInsurance and CASAMT tables
                // plus the summary-billing flag, not the whole data set.
                panelSecondaryIns.Initialize(intSpanID, ds.Tables["OverrideMedicaidInsurance"], UseSummaryBillingSystem, ds.Tables["CASAMT"]);


                //Create the tabbar and pnlPriorAuthorization control for all Medicare insurance
                //and add the New tabpage and add it to the tabControl1
                TabPage tabpPriorAuthorization = new TabPage("Prior Authorization");
                tabpPriorAuthorization.BackColor = System.Drawing.SystemColors.Window;
                tabControl1.TabPages.Add(tabpPriorAuthorization);

                //create and populate the PriorAuthorization panel
                pnlPriorAuthorization PriorAuthorization = new pnlPriorAuthorization();
                PriorAuthorization.Size = new Size(700, 500);
                PriorAuthorization.OnCloseForm
                += new pnlPriorAuthorization.CloseFormEventHandler
                    (this.pPrivate_OnCloseForm);
                tabpPriorAuthorization.Controls.Add(PriorAuthorization);
                // Prior Authorization loads from the span ID alone and does not use ds.
                PriorAuthorization.Initialize(intSpanID);

            }

            else if (MasterID == 4)
            {
                //Create a tabpage and set it size
                TabPage tabpagePrivateIns = new TabPage("Claim Information (Private)");
                tabpagePrivateIns.BackColor = System.Drawing.SystemColors.Window;

                //Add the Tab bar page to the tab control.
                tabControl1.TabPages.Add(tabpagePrivateIns);
                // Private claims use one small tab, so the form shrinks to 440x342.
                tabControl1.Size = new Size(423, 300);
                this.Size = new Size(440, 342);


                //Create the panel for Private.
                PanelOverridePrivateInsEdit panelOverridePrivateInsEdit = new PanelOverridePrivateInsEdit();
                panelOverridePrivateInsEdit.OnCloseForm
                += new PanelOverridePrivateInsEdit.CloseFormEventHandler
                    (this.pPrivate_OnCloseForm);
                tabpagePrivateIns.Controls.Add(panelOverridePrivateInsEdit);
                panelOverridePrivateInsEdit.Initialize(intSpanID, ds);
            }
            else
            {
                //Create a tabpage and set its size
                TabPage tabpageInsuranceInfo = new TabPage("Claim Information (UB-04)");
                tabpageInsuranceInfo.BackColor = System.Drawing.SystemColors.Window;
                tabpageInsuranceInfo.AutoScroll = true;

                //Add the tab bar page to the tab control.
                tabControl1.TabPages.Add(tabpageInsuranceInfo);

                //Create the panel for the UB04.
                PanelOverrideInsEdit panelOverrideInsEdit = new PanelOverrideInsEdit();
                panelOverrideInsEdit.OnCloseForm
                += new PanelOverrideInsEdit.CloseFormEventHandler
                    (this.pPrivate_OnCloseForm);
                tabpageInsuranceInfo.Controls.Add(panelOverrideInsEdit);
                panelOverrideInsEdit.Initialize(PayorID, intSpanID, ds, MedicaidBillingType, EndDate, BeginDate);


                // Outside MasterID 1 and 4, Secondary Insurance and Prior Authorization appear
                // only when summary billing is on.
                if (ds.Tables["SummaryBilling"].Rows.Count > 0 && UseSummaryBillingSystem == 1)
                {
                    //Create the tabbar and pnlSecondardyInsuranceGroup controls
                    //and add the New tabpage and add it to the tabControl1
                    TabPage tabpageSecondaryIns = new TabPage("Secondary Insurance");
                    tabpageSecondaryIns.AutoScroll = true;
                    tabControl1.TabPages.Add(tabpageSecondaryIns);

                    //create and populate the Secondary insurance panel
                    PanelOverrideSecondaryInsuranceEdit panelSecondaryIns = new PanelOverrideSecondaryInsuranceEdit();
                    panelSecondaryIns.OnCloseForm
                    += new PanelOverrideSecondaryInsuranceEdit.CloseFormEventHandler
                        (this.pPrivate_OnCloseForm);
                    panelSecondaryIns.Size = new Size(773, 670);
                    tabpageSecondaryIns.Controls.Add(panelSecondaryIns);
                    panelSecondaryIns.Initialize(intSpanID, ds.Tables["OverrideMedicaidInsurance"], UseSummaryBillingSystem, ds.Tables["CASAMT"]);



                    //Create the tabbar and pnlPriorAuthorization control
                    //and add the New tabpage and add it to the tabControl1
                    TabPage tabpPriorAuthorization = new TabPage("Prior Authorization");
                    tabpPriorAuthorization.BackColor = System.Drawing.SystemColors.Window;
                    tabControl1.TabPages.Add(tabpPriorAuthorization);

                    //create and populate the PriorAuthorization panel
                    pnlPriorAuthorization PriorAuthorization = new pnlPriorAuthorization();
                    PriorAuthorization.Size = new Size(700, 500);
                    PriorAuthorization.OnCloseForm
                    += new pnlPriorAuthorization.CloseFormEventHandler
                        (this.pPrivate_OnCloseForm);
                    tabpPriorAuthorization.Controls.Add(PriorAuthorization);
                    PriorAuthorization.Initialize(intSpanID);
                }

            }
        }

        /// <summary>
        /// Handles OnCloseForm from every panel. The form is closed here without setting a
        /// DialogResult.
        /// </summary>
        void pPrivate_OnCloseForm(object OverridePanel, EventArgs CloseArgs)
        {
            this.Close();
        }


        /// <summary>
        /// Fires when the user leaves a tab. Each page's first control must implement
        /// iOverridePanel, or the cast throws. When that panel is in edit mode, Yes discards the
        /// edits through CancelEdit and lets the switch go ahead. No sets Cancel, so the user stays
        /// on the tab with the edits intact.
        /// </summary>
        private void tabControl1_Deselecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if ( ((iOverridePanel)e.TabPage.Controls[0]).EditMode)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?",
                    "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    ((iOverridePanel)e.TabPage.Controls[0]).CancelEdit();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 704);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // frmInsuranceOverride
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(800, 704);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(816, 742);
            this.Name = "frmInsuranceOverride";
            this.Text = "Claim Information";
            this.ResumeLayout(false);

        }
        #endregion


    }
}
