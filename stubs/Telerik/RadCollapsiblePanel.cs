// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadCollapsiblePanel): only the members this project calls; see README.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A panel with a header button: a click on the header shows or hides PanelContainer, which
    /// holds the panel's controls. Expanded is raised when it is shown.
    /// </summary>
    public partial class RadCollapsiblePanel : Panel, ISupportInitialize
    {
        private readonly Button header = new Button();
        private readonly CollapsiblePanelControlsContainer panelContainer = new CollapsiblePanelControlsContainer();
        private readonly RootRadElement rootElement = new RootRadElement();
        private bool isExpanded = true;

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
        public RadDirection ExpandDirection { get; set; }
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
