/*
 * A cell-editing control whose single button opens a context menu, and each menu item raises
 * ButtonClicked carrying a CellEditButtons value. EnableControls picks which items show from an
 * AreaType. The Chart property setter calls it whenever the hosted control changes, choosing Chart
 * for a ChartControlBase, DrawingElement for any other non-null control, and NotSet for null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard.Admin
{
    public partial class CellEditControls : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// For Chart, items whose name contains "chart" are shown with the add one greyed out,
        /// leaving Edit Chart and Delete Chart usable; DrawingElement does the same for "label";
        /// NotSet shows only the add items.
        /// </summary>
        public void EnableControls(bool editControls, AreaType editType)
        {
            if (editType != AreaType.NotSet)
                this.btnAdd.Icon = "edit_16";
            if (editType == AreaType.Chart)
            {
                foreach (ToolStripItem i in this.contextMenu.Items)
                {
                    // Matching is by lowercased menu item name, so renaming an item changes which
                    // mode shows it.
                    if (i.Name.ToLower().Contains("chart"))
                    {
                        i.Visible = true;
                        if (i.Name.ToLower().Contains("add"))
                            i.Enabled = false;
                    }
                    else
                        i.Visible = false;
                }
            }
            else if (editType == AreaType.DrawingElement)
            {
                foreach (ToolStripItem i in this.contextMenu.Items)
                {
                    if (i.Name.ToLower().Contains("label"))
                    {
                        i.Visible = true;
                        if (i.Name.ToLower().Contains("add"))
                            i.Enabled = false;
                    }
                    else
                        i.Visible = false;
                }
            }
            else
            {
                foreach (ToolStripItem i in this.contextMenu.Items)
                {
                    // The add items must be re-enabled here because the chart and label modes
                    // disable them.
                    if (i.Name.ToLower().Contains("add"))
                    {
                        i.Visible = true;
                        i.Enabled = true;
                    }
                    else
                        i.Visible = false;
                }
            }
        }

        public CellEditControls()
        {
            InitializeComponent();
            this.btnAdd.Click += new EventHandler(btnAdd_Click);
            // Starts in the empty-cell mode, with only Add Chart and Add Label visible.
            this.EnableControls(false, AreaType.NotSet);
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            // The point is in btnAdd's coordinates, so with Left 0 and Height 26 the menu opens at
            // (0, 26), just below the button.
            this.contextMenu.Show(this.btnAdd, new Point(this.btnAdd.Left, this.btnAdd.Height));
        }

        private void addChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chart items use the plain Add, Edit and Delete values, while the label items use
            // the Label-suffixed ones.
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.Add));
        }

        private void addLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.AddLabel));
        }

        private void deleteLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.DeleteLabel));
        }

        private void deleteChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.Delete));
        }

        private void editLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.EditLabel));
        }

        private void editChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClicked(this, new CellEditControlEventArgs(CellEditButtons.Edit));
        }



    }

    public class CellEditControlEventArgs : EventArgs
    {
        CellEditButtons _button;

        /// <summary>
        /// Leaves ClickedButton at the enum's default value.
        /// </summary>
        public CellEditControlEventArgs() : base() { }
        public CellEditControlEventArgs(CellEditButtons buttonPressed)
        {
            this._button = buttonPressed;
        }
        
        public CellEditButtons ClickedButton
        {
            get
            {
                return this._button;
            }
        }
    }
}
