using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.MDS3
{
    /// <summary>
    /// The row of section tabs of an MDS 3.0 form: LoadTabs lays out one tab per section name,
    /// TabSelect marks the named section's tab as the current one. A click on a tab raises
    /// SectionChanging with that section's name.
    /// </summary>
    public class ctlNavTabs : FlowLayoutPanel
    {
        public event SectionChangeEventHandler SectionChanging;

        public ctlNavTabs()
        {
            this.Height = 24;
            this.Dock = DockStyle.Top;
            this.WrapContents = false;
        }

        public void LoadTabs(List<string> pSectionNames)
        {
            this.Controls.Clear();
            foreach (string name in pSectionNames)
            {
                Label tab = new Label();
                tab.Name = name;
                tab.Text = name;
                tab.AutoSize = true;
                tab.BorderStyle = BorderStyle.FixedSingle;
                tab.Click += new System.EventHandler(tab_Click);
                this.Controls.Add(tab);
            }
        }

        private void tab_Click(object sender, System.EventArgs e)
        {
            if (SectionChanging != null)
                SectionChanging(this, new SectionChangeEventArgs(((Control)sender).Name));
        }

        public void TabSelect(string pSection)
        {
            foreach (Control tab in this.Controls)
            {
                bool selected = tab.Name == pSection;
                tab.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
                tab.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }
    }
}
