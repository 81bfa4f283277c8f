/*
 * Wraps a ListBox between two scroll buttons and reports taps with the tapped item's value, as a
 * string, and its index. Every value is read through ValueAt, which applies ValueMember to the
 * bound item, so GetSelected, SetSelectedValue and both events compare and return the same text. A
 * selection set from code never raises an event; only mouse clicks and double clicks do.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Touch list: a bound list box with optional up/down buttons. A tap on an item raises
    /// OnListSelectItem, a double tap OnListDblClickItem, each with the item's value and index.
    /// Binding a new DataSource leaves nothing selected.
    /// </summary>
    public class CustomListbox : UserControl
    {
        public delegate void CustomListSelectHandler(object CustomListbox, CustomListSelectArgs ListArgs);
        public event CustomListSelectHandler OnListSelectItem;
        public event CustomListSelectHandler OnListDblClickItem;

        private ListBox lstItems;
        private Button btnUp;
        private Button btnDown;
        private int mintButtonHeight;
        private MultiSelectType mMultiSelect = MultiSelectType.None;

        public CustomListbox()
        {
            lstItems = new ListBox();
            btnUp = new Button();
            btnDown = new Button();
            lstItems.Dock = DockStyle.Fill;
            lstItems.IntegralHeight = false;
            lstItems.MouseClick += new MouseEventHandler(lstItems_MouseClick);
            lstItems.DoubleClick += new EventHandler(lstItems_DoubleClick);
            btnUp.Text = "\u25B2";
            btnUp.Dock = DockStyle.Top;
            btnUp.Height = 24;
            btnUp.Click += new EventHandler(btnUp_Click);
            btnDown.Text = "\u25BC";
            btnDown.Dock = DockStyle.Bottom;
            btnDown.Height = 24;
            btnDown.Click += new EventHandler(btnDown_Click);
            // The list is added first so that docking lays out the two buttons before it, and Fill
            // takes only the space between them.
            Controls.Add(lstItems);
            Controls.Add(btnUp);
            Controls.Add(btnDown);
        }

        public int ButtonHeight
        {
            get { return mintButtonHeight; }
            set { mintButtonHeight = value; }
        }

        public bool ShowButtonArrows
        {
            get { return btnUp.Visible; }
            set { btnUp.Visible = value; btnDown.Visible = value; }
        }

        public MultiSelectType MultiSelect
        {
            get { return mMultiSelect; }
            set { mMultiSelect = value; }
        }

        public string DisplayMember
        {
            get { return lstItems.DisplayMember; }
            set { lstItems.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return lstItems.ValueMember; }
            set { lstItems.ValueMember = value; }
        }

        public object DataSource
        {
            get { return lstItems.DataSource; }
            set
            {
                lstItems.DataSource = value;
                // Binding selects the first row by itself; clearing it here leaves nothing
                // selected until the user or SetSelectedValue picks one.
                lstItems.SelectedIndex = -1;
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            // Passed to the inner list as well, so the items draw in the new font.
            set { base.Font = value; lstItems.Font = value; }
        }

        /// <summary>
        /// The selected item as a table with one row (Value, Text), or no rows when nothing is
        /// selected.
        /// </summary>
        public DataTable GetSelected()
        {
            DataTable dtSelected = new DataTable("Selected");
            dtSelected.Columns.Add(new DataColumn("Value", typeof(string)));
            dtSelected.Columns.Add(new DataColumn("Text", typeof(string)));
            if (lstItems.SelectedIndex >= 0)
            {
                // The value goes through ValueAt, so it is text even when the bound column is
                // numeric.
                dtSelected.Rows.Add(new object[] { ValueAt(lstItems.SelectedIndex), lstItems.GetItemText(lstItems.SelectedItem) });
            }
            return dtSelected;
        }

        /// <summary>
        /// Selects the first item whose value has this text, without raising OnListSelectItem;
        /// an unknown value clears the selection.
        /// </summary>
        public void SetSelectedValue(string Value)
        {
            for (int i = 0; i < lstItems.Items.Count; i++)
            {
                // Compares strings exactly, so a value of 7 matches "7" but not "07"; with
                // duplicate values the lowest index wins.
                if (ValueAt(i) == Value)
                {
                    lstItems.SelectedIndex = i;
                    return;
                }
            }
            lstItems.SelectedIndex = -1;
        }

        private string ValueAt(int index)
        {
            object item = lstItems.Items[index];
            object value = item;
            // With no ValueMember the item itself is the value; otherwise the named property is
            // read, which also finds DataRowView columns. A missing property or a null value gives
            // an empty string; a row whose ID column holds 12, with ValueMember "ID", gives "12".
            if (lstItems.ValueMember.Length > 0)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(item)[lstItems.ValueMember];
                value = property == null ? null : property.GetValue(item);
            }
            return value == null ? "" : value.ToString();
        }

        private void lstItems_MouseClick(object sender, MouseEventArgs e)
        {
            // A click below the last item gives a negative index and raises nothing; the event
            // fires on every click, even on an item already selected.
            int index = lstItems.IndexFromPoint(e.Location);
            if (index >= 0 && OnListSelectItem != null)
            {
                OnListSelectItem(this, new CustomListSelectArgs(ValueAt(index), index));
            }
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            // Uses the selection made by the first click of the pair instead of the mouse
            // position.
            if (lstItems.SelectedIndex >= 0 && OnListDblClickItem != null)
            {
                OnListDblClickItem(this, new CustomListSelectArgs(ValueAt(lstItems.SelectedIndex), lstItems.SelectedIndex));
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Scrolls one row without changing the selection, stopping at the top.
            lstItems.TopIndex = Math.Max(0, lstItems.TopIndex - 1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Stops at the last index; with an empty list Math.Max keeps the bound at 0, and with
            // 10 items TopIndex can rise to 9 at most, though the list may stop sooner once the
            // rest fits.
            lstItems.TopIndex = Math.Min(Math.Max(0, lstItems.Items.Count - 1), lstItems.TopIndex + 1);
        }
    }
}
