/*
 * Opens with the current facility preselected in a name-sorted view of the cached facility rows.
 * OK and a double-click run the same handler. Choosing the current facility simply closes the
 * dialog with OK. Choosing another facility first logs in again, and the dialog closes with OK
 * only once that login succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Switches the session to another facility: lists the facilities (OrgUnit rows of the
    /// OrgUnitSupport cache with xOrgUnitID 2) and logs in again at the chosen one with the
    /// session's credentials. The new security context then rebuilds the main window.
    /// </summary>
    public class FormChooseFacility : Form
    {
        private ListBox lstFacility;

        public FormChooseFacility()
        {
            InitializeComponent();
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataTable dtOrgUnit = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];
            lstFacility.DisplayMember = "Name";
            lstFacility.ValueMember = "OrgUnitID";
            // The view filters and sorts the cached table without copying it. ValueMember makes
            // SelectedValue the OrgUnitID used for the new login.
            lstFacility.DataSource = new DataView(dtOrgUnit, "xOrgUnitID = 2", "Name", DataViewRowState.CurrentRows);
            lstFacility.SelectedValue = sContext.OrgUnitID;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lblFacility = new Label();
            lblFacility.Text = "Choose the facility to work in:";
            lblFacility.Location = new Point(12, 10);
            lblFacility.Size = new Size(300, 18);
            this.Controls.Add(lblFacility);

            lstFacility = new ListBox();
            lstFacility.Name = "lstFacility";
            lstFacility.Location = new Point(12, 32);
            lstFacility.Size = new Size(300, 160);
            lstFacility.DoubleClick += new EventHandler(btnOK_Click);
            this.Controls.Add(lstFacility);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(156, 200);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(237, 200);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(324, 234);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormChooseFacility";
            this.Text = "Change Facility";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so the user is warned and the dialog stays open.
            if (lstFacility.SelectedValue == null)
            {
                MessageBox.Show("Please choose a facility.", "Change Facility");
                return;
            }
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            int intOrgUnitID = Convert.ToInt32(lstFacility.SelectedValue);
            // If the chosen facility is the current one, no login takes place and the dialog
            // closes with OK.
            if (intOrgUnitID != sContext.OrgUnitID)
            {
                // Empty credentials on a logged-in context re-check the session's own user and
                // password, here against the chosen facility.
                SecurityContext.LoginReturnCodes enmResult = sContext.Login("", "", intOrgUnitID);
                if (enmResult != SecurityContext.LoginReturnCodes.LOGIN_SUCCESS)
                {
                    // The failed result goes to the shared handler for the user's message, and the
                    // dialog stays open so another facility can be tried.
                    clsCommonAuthentication.RespondToLoginResult(ref enmResult, this, sContext.UserName);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
