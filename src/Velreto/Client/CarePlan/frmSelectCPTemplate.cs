/*
 * Initialize asks the server for the templates of the security context's org unit and lists them
 * by description. OK stores the selected row's ID, which the caller reads through
 * CPCommentTemplateID once the dialog returns. Initialize must run before the dialog is shown,
 * because the list is empty until then.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Lists the facility's progress note templates (EMROrder.CPCommentTemplateSelect); OK returns
    /// the chosen CPCommentTemplateID, whose RTF the note then loads.
    /// </summary>
    public class frmSelectCPTemplate : Form
    {
        private ListBox lstTemplate;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// This stays 0 until OK succeeds, so after Cancel the property reports 0.
        /// </summary>
        private int mintCPCommentTemplateID;

        public frmSelectCPTemplate()
        {
            lstTemplate = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstTemplate.SetBounds(8, 8, 350, 220);
            lstTemplate.DisplayMember = "Description";
            lstTemplate.ValueMember = "CPCommentTemplateID";
            // A double-click goes through PerformClick, so it gets the same empty-selection check
            // as the OK button.
            lstTemplate.DoubleClick += delegate(object sender, EventArgs e) { btnOK.PerformClick(); };
            btnOK.Text = "OK";
            btnOK.SetBounds(202, 236, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(283, 236, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstTemplate, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(366, 267);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Select Template";
        }

        public int CPCommentTemplateID
        {
            get { return mintCPCommentTemplateID; }
        }

        public void Initialize()
        {
            // The cached SecurityContext supplies the org unit and a generated key. The server
            // call is synchronous, so Initialize returns only after the server answers.
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet ds = new Velreto.Server.EMROrder().CPCommentTemplateSelect(sContext.OrgUnitID, sContext.GenerateKey());
            // Only the first table of the reply is bound. A null reply, or one with no tables,
            // leaves the list empty.
            if (ds != null && ds.Tables.Count > 0)
                lstTemplate.DataSource = ds.Tables[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The bound items are DataRowView objects of the template table. When nothing is
            // selected the cast gives null, and the dialog stays open after the prompt.
            DataRowView drv = lstTemplate.SelectedItem as DataRowView;
            if (drv == null)
            {
                MessageBox.Show("Please select a template.", "Select Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            mintCPCommentTemplateID = Convert.ToInt32(drv["CPCommentTemplateID"]);
            DialogResult = DialogResult.OK;
        }
    }
}
