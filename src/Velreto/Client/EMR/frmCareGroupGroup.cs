/*
 * Dialog that shows one care group. Initialize titles the window with the group name and passes
 * the group's members to the embedded CtrlCareGroupGroup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Shows the members of one care group (read-only), from CtrlCareGroup's View button.
    /// </summary>
    public partial class frmCareGroupGroup : Form
    {
        private CtrlCareGroupGroup ctrlGroup;
        private VelretoButton btnClose;

        public frmCareGroupGroup()
        {
            InitializeComponent();
        }

        public void Initialize(int CareGroupAssignmentStyle, int EMRCareGroupID, string GroupName, DataView Members)
        {
            Text = "Care Group: " + GroupName;
            ctrlGroup.Initialize(CareGroupAssignmentStyle, EMRCareGroupID, GroupName, Members, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.ctrlGroup = new CtrlCareGroupGroup();
            this.btnClose = new VelretoButton();
            this.SuspendLayout();
            this.ctrlGroup.Location = new Point(8, 8);
            this.ctrlGroup.Name = "ctrlGroup";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = SystemColors.ButtonFace;
            this.btnClose.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(180, 326);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 32);
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(278, 366);
            this.Controls.Add(this.ctrlGroup);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCareGroupGroup";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
