/*
 * A search box that shows a grey italic placeholder until focused and raises OnSearch when Go is
 * clicked or Enter is pressed. Leaving the box stores the trimmed text and restores the
 * placeholder. It also starts a one-second timer that clears the stored text, so Go clicked soon
 * after leaving searches what was typed. Initialize must run before the box first loses focus,
 * since it creates that timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Velreto.Client.Common
{
    public partial class ctlSearchBox : UserControl
    {
        string mstrSearchText = string.Empty;
        string mstrDefaultText = "Search";
        Timer mtmrSearchReset;
        /// <summary>
        /// When null, the Go button takes focus after a search instead.
        /// </summary>
        Control mctlGetsFocus = null;

        #region Events

        public event StringValueEventHandler OnSearch;

        #endregion

        #region Properties

        [DefaultValue(null)]
        public Control ControlToGetLostFocus
        {
            get { return mctlGetsFocus; }
            set { mctlGetsFocus = value; }
        }

        [DefaultValue("Search")]
        public string DefaultText
        {
            get { return mstrDefaultText; }
            set { mstrDefaultText = value; }
        }

        [DefaultValue("search_24")]
        public string SearchButtonIcon
        {
            get { return btnGo.Icon; }
            set { btnGo.Icon = value; }
        }

        #endregion

        public ctlSearchBox()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            mtmrSearchReset = new Timer();
            // 1000 ms is how long the text stored on leaving stays available to Go.
            mtmrSearchReset.Interval = 1000;
            mtmrSearchReset.Tick += new EventHandler(mtmrSearchReset_Tick);
            ResetSearch();
        }

        public void RaiseOnSearch(string pSearchText)
        {
            // Sets the stored text too, because the Go handler searches that and not the box's
            // contents.
            txtSearch.Text = mstrSearchText = pSearchText;
            btnGo_Click(this, new EventArgs());
        }

        #region EventHandlers

        private void btnGo_Click(object sender, EventArgs e)
        {
            // The listeners receive the stored text, and the box is already back to its
            // placeholder when they run.
            string lstrResults = mstrSearchText;
            ResetSearch();
            if(OnSearch != null)
            {
                //raise the event so data can be loaded...
                OnSearch(this, new StringValueEventArgs(lstrResults));
            }
            if (mctlGetsFocus != null)
            {
                mctlGetsFocus.Focus();
            }
            else
            {
                btnGo.Focus();
            }
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            //remove search keyword...
            txtSearch.Text = string.Empty;
            txtSearch.Font = new Font(txtSearch.Font, FontStyle.Regular);
            txtSearch.ForeColor = SystemColors.WindowText;
        }

        private void txtSearch_Leave(object sender, EventArgs e)
        {
            mstrSearchText = txtSearch.Text.Trim();
            ResetSearch();
            mtmrSearchReset.Start();
        }

        private void mtmrSearchReset_Tick(object sender, EventArgs e)
        {
            mtmrSearchReset.Stop();
            mstrSearchText = string.Empty;
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtSearch.ReadOnly)
                return;

            try
            {
                // Enter arrives as carriage return, byte 13. Any exception here is swallowed.
                byte[] byteArray = new System.Text.ASCIIEncoding().GetBytes(e.KeyChar.ToString());
                //check for Enter char
                if (byteArray[0] == 13)
                {
                    //go...
                    EventArgs lebaBlank = new EventArgs();
                    // Called first so the typed text is stored before Go reads it.
                    txtSearch_Leave(sender, lebaBlank);
                    btnGo_Click(this, lebaBlank);
                    e.Handled = true;
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// A read-only box gets empty text instead of the placeholder.
        /// </summary>
        void ResetSearch()
        {
            //set text...
            txtSearch.Text = !txtSearch.ReadOnly ? mstrDefaultText : string.Empty; ;
            txtSearch.Font = new Font(txtSearch.Font, FontStyle.Italic);
            txtSearch.ForeColor = SystemColors.GrayText;
        }
        private void ctlSearchBox_Resize(object sender, EventArgs e)
        {
            pnlSearch.Size = new Size(this.Width, this.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
