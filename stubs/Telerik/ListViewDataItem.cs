// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewDataItem): only the members this project calls; see README.
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>One item of a list view: its text, key, bound object, value and check state.</summary>
    public partial class ListViewDataItem
    {
        private string text;
        private ToggleState checkState;
        private bool enabled = true;

        public ListViewDataItem()
        {
        }

        internal RadListView Owner { get; set; }

        public object Key { get; set; }
        public object Value { get; set; }
        public object DataBoundItem { get; internal set; }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public ToggleState CheckState
        {
            get { return checkState; }
            set { checkState = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedItem == this; }
        }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.ItemChanged(this);
            }
        }

        /// <summary>
        /// The list box shows this string, so a check state appears as a "[x] " or "[ ] " prefix,
        /// where Telerik draws a real check box.
        /// </summary>
        public override string ToString()
        {
            string shown = text ?? string.Empty;
            if (Owner != null && Owner.ShowCheckBoxes)
            {
                shown = (checkState == ToggleState.On ? "[x] " : "[ ] ") + shown;
            }
            return shown;
        }
    }
}
