/*
 * Lets a user choose and order the message fields shown in their Inbox, using an available list
 * and a selected list. Initialize must be called first: it stores the episode flag, loads the
 * saved layout from the EMR server into the two lists, and enables the controls. The arrow buttons
 * move field names between the lists or reorder the selected list. Save writes the selected names
 * with their positions back to the server and closes the form with OK, while Cancel closes with
 * Cancel after a confirmation.
 */
namespace Velreto.Client.EMR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Velreto;
    using Velreto.Client.Common;
    using Velreto.Server;


    public class frmMyPrefs : Form
    {
        private IContainer components;
        private VelretoButton btnAdd;
        private VelretoButton btnCancelMyInbox;
        private VelretoButton btnDown;
        private VelretoButton btnRemove;
        private VelretoButton btnSaveMyInbox;
        private VelretoButton btnUp;
        private DataSet dsMyInbox;
        /// <summary>
        /// Sent as 1 or 0 to both the load and the save call, so both calls use the same flag
        /// value.
        /// </summary>
        private bool EpisodeOnly;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private ListBox lstAvailable;
        private ListBox lstSelected;
        /// <summary>
        /// Set to 1 only after a successful save path, before the form closes with OK.
        /// </summary>
        public int Modified;

        public frmMyPrefs()
        {
            InitializeComponent();
            CenterToScreen();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so the click does nothing then.
            if (lstAvailable.SelectedIndex >= 0)
            {
                lstSelected.Items.Add(lstAvailable.Items[lstAvailable.SelectedIndex].ToString());
                // The item is copied to the selected list before it is removed here, because
                // RemoveAt needs the same index.
                lstAvailable.Items.RemoveAt(lstAvailable.SelectedIndex);
                lstAvailable.SelectedIndex = -1;
            }
        }

        private void btnCancelMyInbox_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // The last row cannot move down, and -1 (no selection) is also excluded. For [A,B,C]
            // with A selected, the swap gives [B,A,C].
            if (lstSelected.SelectedIndex >= 0 && lstSelected.SelectedIndex < (lstSelected.Items.Count - 1))
            {
                string str = lstSelected.Items[lstSelected.SelectedIndex + 1].ToString();
                lstSelected.Items[lstSelected.SelectedIndex + 1] = lstSelected.Items[lstSelected.SelectedIndex].ToString();
                lstSelected.Items[lstSelected.SelectedIndex] = str;
                // The selection index follows the moved item so repeated clicks keep moving the
                // same field.
                lstSelected.SelectedIndex++;
            }
        }

        private void btnEditMyInbox_Click(object sender, EventArgs e)
        {
            EnableInboxUI();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSelected.SelectedIndex >= 0)
            {
                // Subject is kept in the selected list, so the user cannot remove it with this
                // button.
                if (lstSelected.Items[lstSelected.SelectedIndex].ToString() == "Subject")
                {
                    MessageBox.Show("You must show the subject of the message.");
                }
                else
                {
                    lstAvailable.Items.Add(lstSelected.Items[lstSelected.SelectedIndex].ToString());
                    lstSelected.Items.RemoveAt(lstSelected.SelectedIndex);
                    lstSelected.SelectedIndex = -1;
                }
            }
        }

        private void btnSaveMyInbox_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet("SaveDS");
            DataTable table = new DataTable("MyInbox");
            table.Columns.Add(new DataColumn("FieldName", typeof(string)));
            table.Columns.Add(new DataColumn("FieldOrder", typeof(int)));
            ds.Tables.Add(table);
            // FieldOrder is the zero-based position in the selected list, so the display order is
            // stored as row order 0, 1, 2 and so on.
            for (int i = 0; i < lstSelected.Items.Count; i++)
            {
                DataRow row = ds.Tables["MyInbox"].NewRow();
                row["FieldName"] = lstSelected.Items[i].ToString();
                row["FieldOrder"] = i;
                ds.Tables["MyInbox"].Rows.Add(row);
            }
            EMR emr = new EMR();
            // The user ID and a freshly generated key come from the cached SecurityContext, the
            // same way as in LoadMyInbox.
            emr.EMRSetMyInbox(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, this.EpisodeOnly ? 1 : 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            Modified = 1;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void EnableInboxUI()
        {
            lstAvailable.Enabled = true;
            lstSelected.Enabled = true;
            btnUp.Enabled = true;
            btnDown.Enabled = true;
            btnAdd.Enabled = true;
            btnRemove.Enabled = true;
            btnSaveMyInbox.Enabled = true;
            btnCancelMyInbox.Enabled = true;
        }

        public void Initialize(bool EpisodeOnly)
        {
            // Stored before loading because LoadMyInbox sends this flag to the server.
            this.EpisodeOnly = EpisodeOnly;
            LoadMyInbox();
            EnableInboxUI();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMyPrefs));
            this.btnSaveMyInbox = new VelretoButton();
            this.btnCancelMyInbox = new VelretoButton();
            this.lstAvailable = new ListBox();
            this.lstSelected = new ListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnRemove = new VelretoButton();
            this.btnAdd = new VelretoButton();
            this.btnUp = new VelretoButton();
            this.btnDown = new VelretoButton();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btnSaveMyInbox.BackColor = SystemColors.ButtonFace;
            this.btnSaveMyInbox.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSaveMyInbox.Icon = "save_24";
            this.btnSaveMyInbox.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSaveMyInbox.Location = new Point(0x152, 0xef);
            this.btnSaveMyInbox.Name = "btnSaveMyInbox";
            this.btnSaveMyInbox.Padding = new Padding(0, 0, 11, 0);
            this.btnSaveMyInbox.ReadOnlyDisabled = false;
            this.btnSaveMyInbox.Size = new Size(80, 0x20);
            this.btnSaveMyInbox.TabIndex = 2;
            this.btnSaveMyInbox.Text = "Save";
            this.btnSaveMyInbox.TextAlign = ContentAlignment.MiddleRight;
            this.btnSaveMyInbox.UseVisualStyleBackColor = false;
            this.btnSaveMyInbox.Click += new EventHandler(this.btnSaveMyInbox_Click);
            this.btnCancelMyInbox.BackColor = SystemColors.ButtonFace;
            this.btnCancelMyInbox.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancelMyInbox.Icon = "cancel_24";
            this.btnCancelMyInbox.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancelMyInbox.Location = new Point(0x1a8, 0xef);
            this.btnCancelMyInbox.Name = "btnCancelMyInbox";
            this.btnCancelMyInbox.Padding = new Padding(0, 0, 1, 0);
            this.btnCancelMyInbox.ReadOnlyDisabled = false;
            this.btnCancelMyInbox.Size = new Size(80, 0x20);
            this.btnCancelMyInbox.TabIndex = 3;
            this.btnCancelMyInbox.Text = "Cancel";
            this.btnCancelMyInbox.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancelMyInbox.UseVisualStyleBackColor = false;
            this.btnCancelMyInbox.Click += new EventHandler(this.btnCancelMyInbox_Click);
            this.lstAvailable.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lstAvailable.FormattingEnabled = true;
            this.lstAvailable.ItemHeight = 15;
            this.lstAvailable.Location = new Point(0x10, 40);
            this.lstAvailable.Name = "lstAvailable";
            this.lstAvailable.Size = new Size(190, 169);
            this.lstAvailable.TabIndex = 8;
            this.lstSelected.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lstSelected.FormattingEnabled = true;
            this.lstSelected.ItemHeight = 15;
            this.lstSelected.Location = new Point(0x107, 40);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.Size = new Size(190, 169);
            this.lstSelected.TabIndex = 9;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x53, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Available Fields:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xef, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Selected Fields:";
            this.btnRemove.BackColor = SystemColors.ButtonFace;
            this.btnRemove.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnRemove.Icon = "arrow_l_14";
            this.btnRemove.Location = new Point(0xd6, 0x62);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ReadOnlyDisabled = false;
            this.btnRemove.Size = new Size(40, 0x1c);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnAdd.BackColor = SystemColors.ButtonFace;
            this.btnAdd.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAdd.Icon = "arrow_r_14";
            this.btnAdd.Location = new Point(0xd6, 0x45);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new Size(40, 0x1c);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUp.BackColor = SystemColors.ButtonFace;
            this.btnUp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnUp.Icon = "arrow_up";
            this.btnUp.Location = new Point(0x1cb, 0x45);
            this.btnUp.Name = "btnUp";
            this.btnUp.ReadOnlyDisabled = false;
            this.btnUp.Size = new Size(30, 0x1c);
            this.btnUp.TabIndex = 14;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.BackColor = SystemColors.ButtonFace;
            this.btnDown.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.Location = new Point(0x1cb, 0x62);
            this.btnDown.Name = "btnDown";
            this.btnDown.ReadOnlyDisabled = false;
            this.btnDown.Size = new Size(30, 0x1c);
            this.btnDown.TabIndex = 15;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.groupBox1.Controls.Add(this.lstSelected);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.lstAvailable);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1ef, 220);
            this.groupBox1.TabIndex = 0x10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please select the fields to display in your Inbox.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x204, 0x119);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnSaveMyInbox);
            base.Controls.Add(this.btnCancelMyInbox);
            base.Cursor = Cursors.Default;
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmMyPrefs";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "My Preferences";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void LoadMyInbox()
        {
            lstAvailable.Items.Clear();
            lstSelected.Items.Clear();
            EMR emr = new EMR();
            dsMyInbox = emr.EMRGetMyInbox(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, this.EpisodeOnly ? 1 : 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // With no saved rows, all nine fields start in the selected list and the available
            // list stays empty.
            if (dsMyInbox.Tables["MyInbox"].Rows.Count == 0)
            {
                lstSelected.Items.Add("Subject");
                lstSelected.Items.Add("From");
                lstSelected.Items.Add("Received");
                lstSelected.Items.Add("Priority");
                lstSelected.Items.Add("Status");
                lstSelected.Items.Add("ResidentName");
                lstSelected.Items.Add("ResidentNum");
                lstSelected.Items.Add("EpisodeNum");
                lstSelected.Items.Add("DueDate");
            }
            else
            {
                lstAvailable.Items.Add("Subject");
                lstAvailable.Items.Add("From");
                lstAvailable.Items.Add("Received");
                lstAvailable.Items.Add("Priority");
                lstAvailable.Items.Add("Status");
                lstAvailable.Items.Add("ResidentName");
                lstAvailable.Items.Add("ResidentNum");
                lstAvailable.Items.Add("EpisodeNum");
                lstAvailable.Items.Add("DueDate");
                // Saved rows are read sorted by FieldOrder, so rows (Status,1),(Subject,0) give
                // the selected list [Subject, Status].
                foreach (DataRowView view in new DataView(dsMyInbox.Tables["MyInbox"], "", "FieldOrder", DataViewRowState.CurrentRows))
                {
                    // Removing a name that is not in the list does nothing, so a saved name
                    // outside the nine defaults is still added to the selected list.
                    lstAvailable.Items.Remove(view["FieldName"].ToString());
                    lstSelected.Items.Add(view["FieldName"].ToString());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Index 0 cannot move up, and this test also excludes -1.
            if (lstSelected.SelectedIndex > 0)
            {
                string str = lstSelected.Items[lstSelected.SelectedIndex - 1].ToString();
                lstSelected.Items[lstSelected.SelectedIndex - 1] = lstSelected.Items[lstSelected.SelectedIndex].ToString();
                lstSelected.Items[lstSelected.SelectedIndex] = str;
                lstSelected.SelectedIndex--;
            }
        }
    }
}
