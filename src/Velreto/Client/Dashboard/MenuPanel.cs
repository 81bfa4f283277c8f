/*
 * A small header control shows a title and a link that toggles between collapsed and expanded
 * text, raising Collapsed or Expanded. ExpandCollapse raises the event before flipping _expanded,
 * so handlers still read the old state from IsExpanded. MenuTitle renders through SetMenuText,
 * using whatever orientation is set at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    public class MenuPanel : UserControl
    {
        /// <summary>
        /// Starts expanded, matching the designer's initial "[-]" link text.
        /// </summary>
        private bool _expanded = true;

        #region Events

        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        #endregion

        #region Properties

        public string ExpandedText
        {
            get { return _expandedText; }
            set { _expandedText = value; }
        }


        public string CollapsedText
        {
            get { return _collapsedText; }
            set { _collapsedText = value; }
        }

        

        /// <summary>
        /// Read only by ExpandCollapse; changing them does not update the link text already shown.
        /// </summary>
        private string _expandedText = "[-]", _collapsedText = "[+]";

        public string MenuTitle
        {
            get { return _menuTitle; }
            set { 
                _menuTitle = value; 
                SetMenuText();
            }
        }

        private string _menuTitle;

        /// <summary>
        /// The setter changes only the flag, not the link; e.g. setting false and then clicking
        /// shows ExpandedText and raises Expanded.
        /// </summary>
        public bool IsExpanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }
        #endregion

        #region methods

        private void SetMenuText()
        {
            // Vertical titles stack one character per line: "Menu" becomes "M\ne\nn\nu\n".
            if (_orientation == MenuOrientation.Horizontal)
            {
                lbTitle.Text = _menuTitle;
            }
            else
            {
                string title = "";
                foreach (char c in _menuTitle.ToCharArray())
                {
                    title += c.ToString() + "\n";
                }

                lbTitle.Text = title;
            }
        }

        public Font MenuFont
        {
            get { return lbTitle.Font; }
        }

        private MenuOrientation _orientation = MenuOrientation.Horizontal;

        /// <summary>
        /// Changing this does not redraw the title; it takes effect the next time MenuTitle is set.
        /// </summary>
        public MenuOrientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }


        public MenuPanel()
        {
            InitializeComponent();
        }


        private void llHideShow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExpandCollapse();
        }


        /// <summary>
        /// Each call shows the text for the new state and raises the matching event, then flips the
        /// flag.
        /// </summary>
        public void ExpandCollapse()
        {
            if (_expanded)
            {
                llHideShow.Text = _collapsedText;

                if (Collapsed != null)
                {
                    this.Collapsed(this, new EventArgs());
                }
            }
            else
            {

                llHideShow.Text = _expandedText;

                if (Expanded != null)
                {
                    this.Expanded(this, new EventArgs());
                }
            }

            _expanded = !_expanded;

        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.llHideShow = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Location = new System.Drawing.Point(12, 5);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(57, 13);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Menu Title";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // llHideShow
            // 
            this.llHideShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.llHideShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llHideShow.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llHideShow.Location = new System.Drawing.Point(75, 5);
            this.llHideShow.Name = "llHideShow";
            this.llHideShow.Size = new System.Drawing.Size(20, 19);
            this.llHideShow.TabIndex = 1;
            this.llHideShow.TabStop = true;
            this.llHideShow.Text = "[-]";
            this.llHideShow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.llHideShow, "Expand / Collapse");
            this.llHideShow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHideShow_LinkClicked);
            // 
            // MenuPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.llHideShow);
            this.Controls.Add(this.lbTitle);
            this.Name = "MenuPanel";
            this.Size = new System.Drawing.Size(95, 25);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private Label lbTitle;
        private LinkLabel llHideShow;
        private ToolTip toolTip;

        #endregion
    }
}
