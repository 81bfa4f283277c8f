// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadListView): the members the EMR part calls; see README.
using System;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public partial class RadListView
    {
        private EventHandler selectedIndexChanged;
        private bool selectedIndexHooked;

        /// <summary>The size of an item; the plain list box takes its height as the line height.</summary>
        public Size ItemSize
        {
            get { return new Size(Width, list.ItemHeight); }
            set { list.ItemHeight = Math.Max(1, Math.Min(255, value.Height)); }
        }

        /// <summary>The selected item's position, -1 when none.</summary>
        public int SelectedIndex
        {
            get { return list.SelectedIndex; }
            set { list.SelectedIndex = value; }
        }

        public event EventHandler SelectedIndexChanged
        {
            add
            {
                if (!selectedIndexHooked)
                {
                    list.SelectedIndexChanged += new EventHandler(RaiseSelectedIndexChanged);
                    selectedIndexHooked = true;
                }
                selectedIndexChanged += value;
            }
            remove { selectedIndexChanged -= value; }
        }

        private void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedIndexChanged != null)
            {
                selectedIndexChanged(this, e);
            }
        }
    }
}
