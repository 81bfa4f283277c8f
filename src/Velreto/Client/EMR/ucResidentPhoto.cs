/*
 * Shows one resident as a 140x140 tile with a photo, name and location, and reports clicks to
 * listeners. Initialize reads a DataRow into cached fields, then PopulateUI copies them into the
 * picture box and the two labels. The tile and its three child controls share the same hover and
 * click handlers, so the whole tile highlights and selects as one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
 
namespace Velreto.Client.EMR 
{
    public partial class ucResidentPhoto : UserControl
    {
        public event EventHandler<ResidentEventArgs> ResidentSelected;

        private Int32 _residentID;
        private string _residentName;
        private string _location;
        private Image _residentImage;
        private int _episodeID;
        

        /// <summary>
        /// Setting this only changes the ID sent with ResidentSelected; it does not refresh the
        /// labels or photo.
        /// </summary>
        public Int32 ResidentID
        {
            get { return _residentID; }
            set { _residentID = value; }
        }

        public Int32 EpisodeID
        {
            get { return _episodeID; }
        }
        
        public void Initialize(DataRow row)
        {
            _episodeID = Convert.ToInt32(row["EpisodeID"]);
            _residentID = Convert.ToInt32(row["ResidentID"]);
            _residentName = row["ResidentName"].ToString();
            _location = row["Location"].ToString();

            // Picture holds base64 image bytes; an empty value falls back to the bundled
            // placeholder image.
            string imgString = row["Picture"].ToString();
            if (!string.IsNullOrEmpty(imgString))
            {
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(imgString));
                _residentImage = Image.FromStream(ms);
            }
            else
            {
                _residentImage = Properties.Resources.unknown_72_d;
            }

            PopulateUI();
        }

        private void PopulateUI()
        {
            lblName.Text = _residentName;
            lblUnit.Text = _location;

            picResident.Image = _residentImage;
        }

        

        /// <summary>
        /// Saved on MouseEnter so MouseLeave can restore the color from before the hover.
        /// </summary>
        private Color mclrBGColor;
        public ucResidentPhoto()
        {
            InitializeComponent();
        }

        private void ucResidentPhoto_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            mclrBGColor = this.BackColor;
            this.BackColor = SystemColors.ControlLight;
            this.Refresh();
        }

        private void ucResidentPhoto_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            this.BackColor = mclrBGColor;
            this.Refresh();
        }

        /// <summary>
        /// Runs on a single Click of the tile or any child, and does nothing when no listener is
        /// attached.
        /// </summary>
        private void ucResidentPhoto_DoubleClick(object sender, EventArgs e)
        {
            if (ResidentSelected != null)
                ResidentSelected(this, new ResidentEventArgs(_episodeID,_residentID, _residentName));
        }
    }
}
