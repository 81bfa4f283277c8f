/*
 * Lets the user pick an action type, then hands off to that type's option editor, whose dialog
 * result becomes this form's own. Initialize must run before the form is shown: it stores the
 * workflow, event and event row that Next passes on, and binds the list to the action types
 * returned for the user's facility.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Adds an action to a workflow: the action types the facility offers (EMRWFGetActionTypes),
    /// Next opens the chosen type's option editor for a new action, which saves it.
    /// </summary>
    public class FormEMRWFActionAdd1 : Form
    {
        private int mintWorkflowID;
        private int mintEventTypeID;
        /// <summary>
        /// Passed through unchanged to the option editor.
        /// </summary>
        private DataRow mdrEvent;
        private ListBox lstTypes;
        private Button btnNext;
        private Button btnCancel;

        public FormEMRWFActionAdd1()
        {
            Label l = new Label();
            l.Text = "Action type:";
            l.SetBounds(12, 9, 200, 20);
            lstTypes = new ListBox();
            lstTypes.SetBounds(12, 32, 300, 160);
            lstTypes.DisplayMember = "Description";
            // The list shows each type's Description, while SelectedValue gives its
            // xEMRWFActionTypeID, which Next converts to an integer.
            lstTypes.ValueMember = "xEMRWFActionTypeID";
            btnNext = new Button();
            btnNext.Name = "btnNext";
            btnNext.Text = "Next";
            btnNext.SetBounds(156, 200, 75, 26);
            btnNext.Click += new EventHandler(btnNext_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(237, 200, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { l, lstTypes, btnNext, btnCancel });
            this.CancelButton = btnCancel;
            this.Text = "Add Action";
            this.ClientSize = new System.Drawing.Size(324, 236);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void Initialize(int EMRWFWorkflowID, int xEMRWFEventID, DataRow drEvent)
        {
            mintWorkflowID = EMRWFWorkflowID;
            mintEventTypeID = xEMRWFEventID;
            mdrEvent = drEvent;
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet ds = new Velreto.Server.EMR().EMRWFGetActionTypes(0, sc.OrgUnitID, sc.GenerateKey());
            lstTypes.DataSource = ds.Tables["xEMRWFActionType"];
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // SelectedValue stays null until the list is bound and an item is selected.
            if (lstTypes.SelectedValue == null)
            {
                MessageBox.Show("Please choose an action type.");
                return;
            }
            // The editor comes from CtrlEMRWFAction.Editor, built from the stored workflow and
            // event values and the chosen type.
            Form editor = CtrlEMRWFAction.Editor(mintWorkflowID, 0, mintEventTypeID, Convert.ToInt32(lstTypes.SelectedValue), mdrEvent);
            editor.Visible = false;
            editor.StartPosition = FormStartPosition.CenterParent;
            // Copying the editor's result closes this dialog with the same result, so the caller
            // sees the editor's OK or Cancel; a result of None leaves this dialog open.
            this.DialogResult = editor.ShowDialog(this);
        }
    }
}
