/*
 * Shows one saved workflow action as a label with Edit and Delete buttons. Initialize must run
 * before use, as it stores the IDs and event row the buttons need. Editor is also the shared
 * factory that picks an action type's option form, for new and saved actions alike. Edit opens
 * that form modally and Delete removes the action on the server; each then raises OnSetRefresh so
 * the owner reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One saved action of a workflow (frmEMRWFWorkFlowItem): its type, Edit opens the type's
    /// option editor, Delete removes it; both raise OnSetRefresh so the workflow reloads its actions.
    /// </summary>
    public class CtrlEMRWFAction : UserControl
    {
        public delegate void SetRefreshEventHandler(object ControlField, EventArgs RefreshArgs);
        public event SetRefreshEventHandler OnSetRefresh;

        private int mintWorkflowID;
        private int mintActionID;
        private int mintActionTypeID;
        /// <summary>
        /// The event row is passed unchanged to the option editor.
        /// </summary>
        private DataRow mdrEvent;
        private Label lblAction;
        private Button btnEdit;
        private Button btnDelete;

        public CtrlEMRWFAction()
        {
            lblAction = new Label();
            lblAction.SetBounds(0, 8, 330, 20);
            btnEdit = new Button();
            btnEdit.Name = "btnEdit";
            btnEdit.Text = "Edit";
            btnEdit.SetBounds(336, 3, 70, 26);
            btnEdit.Click += new EventHandler(btnEdit_Click);
            btnDelete = new Button();
            btnDelete.Name = "btnDelete";
            btnDelete.Text = "Delete";
            btnDelete.SetBounds(412, 3, 70, 26);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            this.Controls.AddRange(new Control[] { lblAction, btnEdit, btnDelete });
            this.Size = new Size(490, 32);
        }

        public void Initialize(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFActionTypeID, DataRow drEvent)
        {
            mintWorkflowID = EMRWFWorkflowID;
            mintActionID = EMRWFActionID;
            mintActionTypeID = xEMRWFActionTypeID;
            mdrEvent = drEvent;
            // A defined action type shows its enum name with underscores as spaces, so a name A_B
            // reads A B. An undefined ID such as 7 shows as Action 7.
            lblAction.Text = Enum.IsDefined(typeof(EMRWFActionType), xEMRWFActionTypeID) ? ((EMRWFActionType)xEMRWFActionTypeID).ToString().Replace("_", " ") : "Action " + xEMRWFActionTypeID.ToString();
        }

        /// <summary>
        /// The option editor of an action type: for a new action (ActionID 0, with the event type)
        /// or a saved one.
        /// </summary>
        internal static Form Editor(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFEventTypeID, int xEMRWFActionTypeID, DataRow drEvent)
        {
            // ActionID 0 means a new action: its editor gets the event type, while a saved
            // action's editor gets its action ID and false.
            bool isNew = EMRWFActionID == 0;
            switch (xEMRWFActionTypeID)
            {
                case (int)EMRWFActionType.CreateTaskItem:
                    FormEMRWFTaskItem item = new FormEMRWFTaskItem();
                    if (isNew) item.Initialize(EMRWFWorkflowID, xEMRWFEventTypeID, xEMRWFActionTypeID, drEvent);
                    else item.Initialize(EMRWFWorkflowID, EMRWFActionID, xEMRWFActionTypeID, false, drEvent);
                    return item;
                case (int)EMRWFActionType.AutoTaskApprove:
                    FormEMRWFAutoTaskApprove approve = new FormEMRWFAutoTaskApprove();
                    if (isNew) approve.Initialize(EMRWFWorkflowID, xEMRWFEventTypeID, xEMRWFActionTypeID, drEvent);
                    else approve.Initialize(EMRWFWorkflowID, EMRWFActionID, xEMRWFActionTypeID, false, drEvent);
                    return approve;
                case (int)EMRWFActionType.TaskSetUpdate:
                    FormEMRWFTaskSet set = new FormEMRWFTaskSet();
                    if (isNew) set.Initialize(EMRWFWorkflowID, xEMRWFEventTypeID, xEMRWFActionTypeID, drEvent);
                    else set.Initialize(EMRWFWorkflowID, EMRWFActionID, xEMRWFActionTypeID, false, drEvent);
                    return set;
                // Any other type, defined or not, gets the general options editor.
                default:
                    FormEMRWFActionOptionsEdit options = new FormEMRWFActionOptionsEdit();
                    if (isNew) options.Initialize(EMRWFWorkflowID, xEMRWFEventTypeID, xEMRWFActionTypeID, drEvent);
                    else options.Initialize(EMRWFWorkflowID, EMRWFActionID, xEMRWFActionTypeID, false, drEvent);
                    return options;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The action is already saved, so its ID is passed and the event type is 0.
            Form f = Editor(mintWorkflowID, mintActionID, 0, mintActionTypeID, mdrEvent);
            // ShowDialog fails on a form that is already visible; the dialog is centred over the
            // parent form.
            f.Visible = false;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this.ParentForm);
            // The refresh is raised whatever the dialog returns, Cancel included.
            if (OnSetRefresh != null) OnSetRefresh(this, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Anything but Yes leaves the action in place and raises nothing.
            if (DialogResult.Yes != MessageBox.Show("Delete this action?", "Delete Action", MessageBoxButtons.YesNo))
            {
                return;
            }
            // The server call needs a key from the cached SecurityContext.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            new Velreto.Server.EMR().EMRWFActionDelete(mintActionID, sc.GenerateKey());
            // The refresh follows the server delete; this control removes nothing on its own.
            if (OnSetRefresh != null) OnSetRefresh(this, e);
        }
    }
}
