// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadCollapsiblePanel): only the members this project calls; see README.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A panel with a header button: a click on the header shows or hides PanelContainer, which
    /// holds the panel's controls; expanded the panel grows to the header and their height (upward,
    /// header at the bottom, when ExpandDirection is Up), collapsed it goes back to its collapsed height. Expanded is raised when it is shown.
    /// </summary>
    public partial class RadCollapsiblePanel : Panel, ISupportInitialize
    {
        private readonly Button header = new Button();
        private readonly CollapsiblePanelControlsContainer panelContainer = new CollapsiblePanelControlsContainer();
        private readonly RootRadElement rootElement = new RootRadElement();
        private bool isExpanded = true;
        private RadDirection expandDirection;
        private int collapsedHeight = 24;

        public event EventHandler Expanded;

        public RadCollapsiblePanel()
        {
            header.Dock = DockStyle.Top;
            header.Height = 24;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.Click += delegate { IsExpanded = !IsExpanded; };
            panelContainer.Dock = DockStyle.Fill;
            Controls.Add(panelContainer);
            Controls.Add(header);
        }

        public CollapsiblePanelControlsContainer PanelContainer
        {
            get { return panelContainer; }
        }

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public string HeaderText
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public int AnimationInterval { get; set; }
        public RadDirection ExpandDirection
        {
            get { return expandDirection; }
            set
            {
                expandDirection = value;
                header.Dock = value == RadDirection.Up ? DockStyle.Bottom : DockStyle.Top;
            }
        }
        public Rectangle OwnerBoundsCache { get; set; }

        [DefaultValue(true)]
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded == value)
                {
                    return;
                }
                isExpanded = value;
                panelContainer.Visible = value;
                int height = collapsedHeight;
                if (value)
                {
                    collapsedHeight = Height;
                    height = header.Height;
                    foreach (Control control in panelContainer.Controls)
                    {
                        height = Math.Max(height, header.Height + control.Bottom + control.Margin.Bottom);
                    }
                }
                if (expandDirection == RadDirection.Up)
                {
                    Top += Height - height;
                }
                Height = height;
                if (value && Expanded != null)
                {
                    Expanded(this, EventArgs.Empty);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
