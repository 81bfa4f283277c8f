/*
 * Fills a details list with the resident's flags, drawing each icon into the shared image list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Lists the resident's alert flags with their icon, short and full description.
    /// </summary>
    public class FormResidentFlagView : Form
    {
        private ListView lvwFlags;
        private ImageList imlFlags;

        public FormResidentFlagView()
        {
            InitializeComponent();
        }

        public void Initialize(int pintResidentID)
        {
            lvwFlags.Items.Clear();
            // Both are cleared together so image indexes restart at 0 and stay aligned with the
            // items.
            imlFlags.Images.Clear();
            foreach (DataRow drFlag in CtrlResidentFlags.GetResidentFlags(pintResidentID).Rows)
            {
                imlFlags.Images.Add(ResidentFlags.GetAlertIcon(Convert.ToInt32(drFlag["ShapeID"]), Convert.ToInt32(drFlag["ColorID"]), 16, 16));
                // Count - 1 is the icon just added, so each row shows its own flag's icon.
                ListViewItem lviFlag = new ListViewItem(Convert.ToString(drFlag["ShortDesc"]), imlFlags.Images.Count - 1);
                lviFlag.SubItems.Add(Convert.ToString(drFlag["Description"]));
                lvwFlags.Items.Add(lviFlag);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            imlFlags = new ImageList();
            imlFlags.ImageSize = new Size(16, 16);
            lvwFlags = new ListView();
            lvwFlags.View = View.Details;
            lvwFlags.FullRowSelect = true;
            lvwFlags.SmallImageList = imlFlags;
            lvwFlags.Columns.Add("Flag", 140);
            lvwFlags.Columns.Add("Description", 280);
            lvwFlags.Location = new Point(10, 10);
            lvwFlags.Size = new Size(440, 200);
            this.Controls.Add(lvwFlags);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Location = new Point(375, 220);
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnClose);

            this.CancelButton = btnClose;
            this.ClientSize = new Size(460, 254);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormResidentFlagView";
            this.Text = "Resident Flags";
            this.ResumeLayout(false);
        }
    }
}
