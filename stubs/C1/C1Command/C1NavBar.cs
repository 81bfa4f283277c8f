// Stand-in for ComponentOne (C1.Win.C1Command.C1NavBar): only the members this project calls; see README.
// Shows one button per C1NavBarPanel added to it (its Button.Text); the selected panel fills the
// space below the buttons; a click on a button selects its panel and raises SelectedPanelChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public partial class C1NavBar : Panel, ISupportInitialize
    {
        private readonly List<C1NavBarPanel> panels = new List<C1NavBarPanel>();
        private readonly Dictionary<C1NavBarPanel, Button> buttons = new Dictionary<C1NavBarPanel, Button>();
        private C1NavBarPanel selectedPanel;

        public event EventHandler SelectedPanelChanged;

        /// <summary>
        /// These four values are only stored and never read by the layout here, so they change
        /// nothing on screen, unlike C1NavBar, where they shape how the bar is drawn.
        /// </summary>
        public bool ShowOptionsMenu { get; set; }
        public int StripHeight { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }

        public C1NavBarPanel SelectedPanel
        {
            get { return selectedPanel; }
            set
            {
                if (value == selectedPanel) { return; }
                selectedPanel = value;
                PerformLayout();
                if (SelectedPanelChanged != null) { SelectedPanelChanged(this, EventArgs.Empty); }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            C1NavBarPanel panel = e.Control as C1NavBarPanel;
            if (panel == null) { return; }
            panels.Add(panel);
            Button b = new Button();
            b.FlatStyle = FlatStyle.Flat;
            b.TextAlign = ContentAlignment.MiddleLeft;
            b.Font = new Font(Font, FontStyle.Bold);
            b.Click += delegate { SelectedPanel = panel; };
            buttons.Add(panel, b);
            Controls.Add(b);
            // the first panel is the open one until a button selects another
            if (selectedPanel == null) { selectedPanel = panel; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            const int height = 28;
            int top = 0;
            int bottom = ClientSize.Height - (panels.Count - panels.IndexOf(selectedPanel) - 1) * height;
            foreach (C1NavBarPanel panel in panels)
            {
                Button b = buttons[panel];
                b.Text = panel.Button.Text;
                if (panels.IndexOf(panel) <= panels.IndexOf(selectedPanel))
                {
                    b.SetBounds(0, top, ClientSize.Width, height);
                    top += height;
                }
                else
                {
                    b.SetBounds(0, bottom, ClientSize.Width, height);
                    bottom += height;
                }
            }
            foreach (C1NavBarPanel panel in panels)
            {
                panel.Visible = panel == selectedPanel;
            }
            if (selectedPanel != null)
            {
                int below = ClientSize.Height - (panels.Count - panels.IndexOf(selectedPanel) - 1) * height;
                selectedPanel.SetBounds(0, top, ClientSize.Width, Math.Max(0, below - top));
            }
        }
    }
}
