/*
 * A WinForms scrolling control that shows CheckText rows stacked at a fixed 20-pixel pitch and
 * keeps them in two parallel orders: the Controls collection, which drives the layout, and
 * alItems, which drives the key lookups and queries. AddItem places each new row below the last
 * one, copies the list's settings into it and subscribes to its events. Those events record the
 * selected row, enforce single-check behaviour in Exclusive mode, set HasChanged and raise
 * CheckChanged. RemoveItem, MoveItem and Clear change both collections together and re-lay the
 * rows. The small event-args classes at the end carry a date, a key, a string, a string array or
 * an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Velreto.Client.Common
{
    /// Defines and creates an instance of an event that can be fired when the date changes.
    public class SelectedDateEventArgs : EventArgs
    {
        /// <summary>
        /// The date carried by the event, set once by the constructor.
        /// </summary>
        public readonly DateTime dt;

        public SelectedDateEventArgs(DateTime dt)
        {
            this.dt = dt;
        }
    }

    /// Custom control class that inherits from System.Windows.Forms.UserControl.
    /// Contains a list of CheckTexts.  Can group CheckBox-based items.
    public class CheckBoxList : UserControl
    {
        #region Class Variables

        #region Private Member

        private Container components;
        /// <summary>
        /// Left inset in pixels for every row; it is also taken off each row's width in AddItem.
        /// </summary>
        private const int ITEM_MARGIN = 5;
        /// <summary>
        /// Vertical pitch of rows, so the row at index n sits at y = n * 20; for example, index 2
        /// sits at y = 40 in unscrolled coordinates.
        /// </summary>
        private const int ITEM_HEIGHT = 20;
        /// <summary>
        /// Rows in display order, which must stay in step with Controls because MoveItem uses a
        /// Controls index to reinsert into this list.
        /// </summary>
        private List<CheckText> alItems = new List<CheckText>();
        /// <summary>
        /// Read when a row is created to decide its TriState flag, and read again by the Exclusive
        /// and TriState checks in the handlers and setters below.
        /// </summary>
        private CheckBoxListType listtype = CheckBoxListType.TriState;
        /// <summary>
        /// Passed to each CheckText constructor in the five-argument AddItem.
        /// </summary>
        private int mLabelSize = 3;
        /// <summary>
        /// Scroll position saved by RemoveItem so RedrawList can restore it after laying out from
        /// zero.
        /// </summary>
        private int mintCurrentScroll;
        private bool mblnHasChanged;
        private bool mEnableInside = true;
        private bool mblnHighlightOnSelect;
        private bool mblnAllowLabelEdit;
        /// <summary>
        /// The row that last raised OnItemSelect; it is reset to null when that row is removed or
        /// the list is cleared.
        /// </summary>
        private CheckText mCheckSelected;

        #endregion

        #endregion

        public CheckBoxList()
        {
            InitializeComponent();
        }

        #region Class Properties

        /// Indexer to get item within list according to passed in Key.
        /// <param name="Key">Index into CheckBoxList Key value.</param>
        public CheckText this[string Key]
        {
            // A linear scan that returns the first row whose Key equals the argument, or null if
            // there is none; any exception thrown while reading a row's Key is swallowed and the
            // scan goes on.
            get
            {
                foreach (CheckText i in alItems)
                {
                    try
                    {
                        if (i.Key == Key)
                        {
                            return i;
                        }
                    }
                    catch
                    {
                    }
                }
                return null;
            }
        }

        public CheckText this[int Key]
        {
            get
            {
                // This looks a row up by key text, not by position; for example, this[5] finds the
                // row whose Key is "5", not the sixth row.
                return this[Convert.ToString(Key)];
            }
        }

        public CheckBoxListType ListType
        {
            get
            {
                return listtype;
            }
            set
            {
                listtype = value;
            }
        }

        public int LabelSize
        {
            get
            {
                return mLabelSize;
            }
            set
            {
                mLabelSize = value;
            }
        }

        // Determines number of items
        public int Count
        {
            get
            {
                // This counts every child control in Controls, not the entries in alItems.
                return Controls.Count;
            }
        }

        public bool EnableInside
        {
            get
            {
                return mEnableInside;
            }
            set
            {
                // The new state is pushed to every existing child now and is stored so that
                // AddItem gives the same state to rows added later.
                foreach (Control c in Controls)
                {
                    c.Enabled = value;
                }
                mEnableInside = value;
            }
        }

        /// true if the selection has changed since it was started
        public bool HasChanged
        {
            get
            {
                return mblnHasChanged;
            }
            set
            {
                mblnHasChanged = value;
            }
        }

        /// Determines whether each item's text is highlighted with standard Windows highlighting when selected.
        [Category("Behavior")]
        [Description("Determines whether each item\'s text is highlighted with standard Windows highlighting when selected.")]
        [DefaultValue(false)]
        public bool HighlightOnSelect
        {
            get
            {
                return mblnHighlightOnSelect;
            }
            set
            {
                mblnHighlightOnSelect = value;
            }
        }

        /// Determines whether the text of checkbox items can be edited.
        [Category("Behavior")]
        [Description("Determines whether the text of checkbox items can be edited.")]
        [DefaultValue(false)]
        public bool AllowLabelEdit
        {
            get
            {
                return mblnAllowLabelEdit;
            }
            set
            {
                mblnAllowLabelEdit = value;
            }
        }

        /// the item calling the on item select event
        public CheckText SelectedItem
        {
            get
            {
                return mCheckSelected;
            }
        }

        #endregion

        #region Class Events

        /// Public Class Events

        public event EventHandler CheckChanged;

        #endregion

        #region Class Methods

        /// Handles parenting, positioning, and initialization of CheckText items.
        public void AddItem(string Name)
        {
            // The name serves as both display text and key, with an empty label, a checkbox shown
            // and the box unchecked.
            AddItem(Name, false, false, Name, "");
        }

        public void AddItem(string Name, bool OmitCheckBox, bool Checked)
        {
            AddItem(Name, OmitCheckBox, Checked, Name, "");
        }

        public void AddItem(string Name, bool OmitCheckBox, bool Checked, string Key, string Label)
        {
            // The row's TriState flag is fixed from ListType at this moment, so changing ListType
            // later leaves existing rows as they are.
            CheckText chkNew = new CheckText(Name, OmitCheckBox, Checked, Key, Label, LabelSize, (ListType == CheckBoxListType.TriState));
            AddItem(chkNew);
        }

        public void AddItem(Control pItemToAdd)
        {
            // The argument must be a CheckText, because it is cast to one below.
            Controls.Add(pItemToAdd);
            // AutoScrollPosition is zero or negative when scrolled; for example, with 4 rows and
            // the view scrolled down 30 pixels, y = 80 - 30 = 50 on screen, which is 80 in content
            // coordinates.
            pItemToAdd.Location = new Point(ITEM_MARGIN + AutoScrollPosition.X, (alItems.Count * ITEM_HEIGHT) + AutoScrollPosition.Y);
            // The boolean becomes 0 or 1, so the scrollbar width is subtracted only while the
            // vertical bar is showing.
            pItemToAdd.Width = Width - ITEM_MARGIN - (SystemInformation.VerticalScrollBarWidth * Convert.ToInt32(VerticalScroll.Visible));
            pItemToAdd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pItemToAdd.Parent = this;

            // To prevent strange parenting error.
            pItemToAdd.Enabled = mEnableInside;
            ((CheckText)pItemToAdd).HighlightOnSelect = HighlightOnSelect;
            ((CheckText)pItemToAdd).IsLabelEditable = AllowLabelEdit;
            ((CheckText)pItemToAdd).OnItemSelect += new EventHandler(chkNew_OnItemSelect);
            ((CheckText)pItemToAdd).OnCheckText += new CheckText.CheckTextHandler(OnCheckTextCheck);

            // Only rows that are not TriState report unchecks here; TriState rows reach
            // CheckChanged only through OnCheckText.
            if (!((CheckText)pItemToAdd).TriState)
            {
                ((CheckText)pItemToAdd).OnUncheckText += new CheckText.CheckTextHandler(this.chkNew_OnUncheckText);
            }
            // The list is appended after positioning because the Y position above uses the count
            // before this row is added.
            alItems.Add((CheckText)pItemToAdd);
            Refresh();
        }

        public void RemoveItem(string Text)
        {
            // Rows are matched by display text and only the first match is taken; with no match,
            // null is passed on and RemoveItem does nothing.
            CheckText citRemoveMe = null;
            foreach (CheckText cit in alItems)
            {
                if (cit.GetText == Text)
                {
                    citRemoveMe = cit;
                    break;
                }
            }
            RemoveItem(citRemoveMe);
        }

        public void RemoveByKey(string Key)
        {
            CheckText chkRemoveMe = this[Key];
            RemoveItem(chkRemoveMe);
        }

        public void RemoveItem(Control c)
        {
            if (c != null)
            {

                // The offset is saved before the layout changes, because RedrawList resets the
                // scroll to 0 while it repositions rows.
                mintCurrentScroll = VerticalScroll.Value;
                // The selection is cleared so SelectedItem never returns a disposed row.
                if (c == mCheckSelected)
                {
                    mCheckSelected = null;
                }
                alItems.Remove((CheckText)c);
                Controls.Remove(c);
                c.Dispose();
                RedrawList();
            }
        }

        /// Redraws CheckBoxList after an item has been removed.
        /// Items are in list based on current Z-order.  Loop though
        /// list and readjust YPosition according to current Z-order.
        private void RedrawList()
        {
            // Tops are set with the view scrolled to zero so that i * ITEM_HEIGHT is in content
            // coordinates; the saved offset is then restored.
            VerticalScroll.Value = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Top = (i * ITEM_HEIGHT);
            }
            VerticalScroll.Value = mintCurrentScroll;
            Refresh();
        }

        private void chkNew_OnItemSelect(object sender, EventArgs e)
        {
            // Tracks the most recently selected row for SelectedItem and the MoveSelected methods.
            mCheckSelected = (CheckText)sender;
        }

        /// Unchecks other check items if list type is Exclusive
        private void OnCheckTextCheck(object sender, CheckTextEventArgs e)
        {
            // In Exclusive mode every row whose key differs from the one just checked is
            // unchecked, so rows that share that key all stay checked.
            if (ListType == CheckBoxListType.Exclusive)
            {
                foreach (CheckText ctCheck in alItems)
                {
                    if (e.Key != ctCheck.Key)
                    {
                        ctCheck.Checked = false;
                    }
                }
            }
            // The change is recorded, and CheckChanged is raised with the row as sender;
            // exceptions thrown by subscribers are swallowed.
            try
            {
                mblnHasChanged = true;
                if (CheckChanged != null)
                {
                    CheckChanged(sender, new EventArgs());
                }
            }
            catch
            {
            }
        }

        private void chkNew_OnUncheckText(object sender, CheckTextEventArgs e)
        {
            try
            {
                // Same notification as for a check, but reached only from rows that are not
                // TriState.
                mblnHasChanged = true;
                if (CheckChanged != null)
                {
                    CheckChanged(sender, new EventArgs());
                }
            }
            catch
            {
            }
        }

        public void SetNA(string Key, bool NA)
        {
            // NA is set only in TriState mode and, unlike the lookups, on every row with a
            // matching key, not just the first.
            if (listtype == CheckBoxListType.TriState)
            {
                foreach (CheckText i in alItems)
                {
                    if (i.Key == Key)
                    {
                        i.NA = NA;
                    }
                }
            }
        }

        /// <summary>
        /// Applies to all rows with the key whatever the list type, so in Exclusive mode this can
        /// leave more than one row checked.
        /// </summary>
        public void SetChecked(string Key, bool Checked)
        {
            foreach (CheckText i in alItems)
            {
                if (i.Key == Key)
                {
                    i.Checked = Checked;
                }
            }
        }

        public void ToggleChecked(string Key)
        {
            // Toggling is ignored in TriState mode; otherwise every matching row flips.
            if (ListType != CheckBoxListType.TriState)
            {
                foreach (CheckText i in alItems)
                {
                    if (i.Key == Key)
                    {
                        i.Checked = (!i.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false both for an unchecked row and for a missing key.
        /// </summary>
        public bool IsChecked(string Key)
        {
            foreach (CheckText i in alItems)
            {
                if (i.Key == Key)
                {
                    return i.Checked;
                }
            }
            return false;
        }

        public bool IsNA(string Key)
        {
            foreach (CheckText i in alItems)
            {
                if (i.Key == Key)
                {
                    return i.NA;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when no row has the key.
        /// </summary>
        public string GetLabel(string Key)
        {
            foreach (CheckText i in alItems)
            {
                if (i.Key == Key)
                {
                    return i.GetLabel;
                }
            }
            return "";
        }

        public string[] GetKeys()
        {
            // Keys are returned in display order; if reading any key throws, an empty array is
            // returned instead of a partial one.
            string[] strKeys = new string[alItems.Count];
            try
            {
                for (int x = 0; x < alItems.Count; x++)
                {
                    strKeys[x] = alItems[x].Key;
                }
            }
            catch
            {
                strKeys = new string[0];
            }
            return strKeys;
        }

        /// Returns the text of the item with the given Key.
        public string GetText(string Key)
        {
            foreach (CheckText i in alItems)
            {
                if (i.Key == Key)
                {
                    return i.GetText;
                }
            }
            return "";
        }

        // Returns a list of CheckText items that are checked.
        public List<CheckText> GetChecked(bool pStrongTyped)
        {
            // Returns the CheckText rows themselves in display order; the boolean only selects
            // this overload.
            List<CheckText> alstrChecked = new List<CheckText>();
            foreach (CheckText i in alItems)
            {
                if (i.Checked)
                {
                    alstrChecked.Add(i);
                }
            }
            return alstrChecked;
        }

        /// Returns an arraylist of Key strings of the checked items.
        public ArrayList GetChecked()
        {
            ArrayList alstrChecked = new ArrayList();
            foreach (CheckText i in alItems)
            {
                if (i.Checked)
                {
                    alstrChecked.Add(i.Key);
                }
            }
            return alstrChecked;
        }

        // Returns a list of Key strings of the checked items.
        public List<string> GetCheckedKeys()
        {
            List<string> alstrChecked = new List<string>();
            foreach (CheckText i in alItems)
            {
                if (i.Checked)
                {
                    alstrChecked.Add(i.Key);
                }
            }
            return alstrChecked;
        }

        /// Returns a list of CheckText items that are checked.
        public ArrayList GetCheckedObjects()
        {
            ArrayList alChecked = new ArrayList();
            foreach (CheckText i in alItems)
            {
                if (i.Checked)
                {
                    alChecked.Add(i);
                }
            }
            return alChecked;
        }

        public ArrayList GetCheckedRange(int Start, int End)
        {
            ArrayList alstrChecked = new ArrayList();
            // Both bounds are inclusive and End is clamped to the last index; for example, Start 2
            // and End 10 with 5 rows scan indices 2 to 4. Start is not clamped.
            for (int i = Start; i <= (Math.Min(End, alItems.Count - 1)); i++)
            {
                CheckText chkTemp = alItems[i];
                if (chkTemp.Checked)
                {
                    alstrChecked.Add(chkTemp.Key);
                }
            }
            return alstrChecked;
        }

        public ArrayList GetNA()
        {
            ArrayList alstrNA = new ArrayList();
            foreach (CheckText i in alItems)
            {
                if (i.NA)
                {
                    alstrNA.Add(i.Key);
                }
            }
            return alstrNA;
        }

        public ArrayList GetNARange(int Start, int End)
        {
            ArrayList alstrNA = new ArrayList();
            // Both bounds are inclusive, and End must be a valid index because it is not clamped
            // as in GetCheckedRange.
            for (int i = Start; i <= End; i++)
            {
                CheckText chkTemp = alItems[i];
                if (chkTemp.NA)
                {
                    alstrNA.Add(chkTemp.Key);
                }
            }
            return alstrNA;
        }

        public void SetSecurity(int SecurityLevel)
        {
            // Level 1 keeps the control enabled but disables the rows and removes it from tab
            // order; level 3 marks each CheckText child with SetNoAccess and disables the control;
            // any other value changes nothing.
            switch (SecurityLevel)
            {
                case 1:
                    Enabled = true;
                    EnableInside = false;
                    TabStop = false;
                    break;
                case 3:
                    foreach (Control ct in this.Controls)
                    {
                        if (ct is CheckText)
                        {
                            ((CheckText)ct).SetNoAccess(true);
                        }
                    }
                    Enabled = false;
                    TabStop = false;
                    break;
            }
        }

        public void Clear()
        {
            // Layout is suspended so the removals below do not trigger a relayout on each step.
            SuspendLayout();

            // Removal runs from the last child to the first so the remaining indices stay valid;
            // each child is disposed.
            for (int i = Count; i > 0; i--)
            {
                Control item = Controls[i - 1];
                Controls.Remove(item);
                item.Dispose();
            }

            Controls.Clear();
            alItems.Clear();
            // The selection is dropped so it does not refer to a disposed row.
            mCheckSelected = null;

            ResumeLayout(false);
            PerformLayout();

            // A cleared list starts unchanged, unlike ClearChecked, which marks a change.
            mblnHasChanged = false;
        }

        public void ClearChecked()
        {
            // Both Checked and NA are reset, and HasChanged is set even when no row was checked.
            foreach (CheckText i in alItems)
            {
                i.Checked = false;
                i.NA = false;
            }
            mblnHasChanged = true;
        }

        public void CheckAll()
        {
            // Skipped in Exclusive mode, where only one row may be checked, but HasChanged is
            // still set.
            if (ListType != CheckBoxListType.Exclusive)
            {
                foreach (CheckText i in alItems)
                {
                    i.Checked = true;
                }
            }
            mblnHasChanged = true;
        }

        public ArrayList GetCheckBoxes()
        {
            ArrayList alstrKeys = new ArrayList();
            foreach (CheckText i in alItems)
            {
                // Keys of rows for which IsCheckBox returns true.
                if (i.IsCheckBox())
                {
                    alstrKeys.Add(i.Key);
                }
            }
            return alstrKeys;
        }

        public void MoveItemUp(CheckText pItemToMove)
        {
            MoveItem(pItemToMove, -1);
        }

        /// <summary>
        /// Does nothing when no row has been selected.
        /// </summary>
        public void MoveSelectedUp()
        {
            if (mCheckSelected != null)
            {
                MoveItemUp(mCheckSelected);
            }
        }

        public void MoveItemDown(CheckText pItemToMove)
        {
            MoveItem(pItemToMove, 1);
        }

        public void MoveSelectedDown()
        {
            if (mCheckSelected != null)
            {
                MoveItemDown(mCheckSelected);
            }
        }

        private void MoveItem(CheckText pItemToMove, int pDirection)
        {
            // A row already at the top or bottom is only refocused, which also keeps indexOfItem +
            // pDirection inside Controls below.
            if ((pDirection == -1) && Controls[0].Equals(pItemToMove))
            {
                pItemToMove.Focus();
                return;
            }
            if ((pDirection == 1) && Controls[Controls.Count - 1].Equals(pItemToMove))
            {
                pItemToMove.Focus();
                return;
            }
            // The loop only confirms that the row is a child of this control; if it is not,
            // nothing moves.
            foreach (Control ct in Controls)
            {
                if (ct.Equals(pItemToMove))
                {
                    int indexOfItem = Controls.IndexOf(pItemToMove);
                    // Example: moving up the row at index 3 swaps it with Controls[2]. The
                    // neighbour goes to index 3, the row goes to index 2, their locations are
                    // exchanged, and alItems reinserts the row at index 2.
                    Control otherControl = Controls[indexOfItem + pDirection];
                    Controls.SetChildIndex(otherControl, indexOfItem);
                    Controls.SetChildIndex(pItemToMove, indexOfItem + pDirection);

                    // The positions are swapped explicitly because changing the child index does
                    // not move the controls on screen.
                    Point swapLocation = new Point(otherControl.Location.X, otherControl.Location.Y);
                    otherControl.Location = pItemToMove.Location;
                    pItemToMove.Location = swapLocation;
                    alItems.Remove(pItemToMove);
                    alItems.Insert(indexOfItem + pDirection, pItemToMove);
                    pItemToMove.Focus();
                    return;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only owned components are disposed here; the row controls are released through
            // base.Dispose along with the other children.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScroll supplies the scrollbars and AutoScrollPosition that AddItem and RedrawList
        /// rely on, and double buffering reduces flicker when rows are re-laid.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.DoubleBuffered = true;
            this.Name = "CheckBoxList";
            this.Size = new Size(400, 288);
            this.ResumeLayout(false);
        }
    }

    /// Defines and creates an instance of an event that can be fired with the check change event.
    public class CheckTextEventArgs : System.EventArgs
    {
        /// <summary>
        /// Key of the row whose check state changed, used by OnCheckTextCheck to find the other
        /// rows to uncheck.
        /// </summary>
        public readonly string Key;

        public CheckTextEventArgs(string Key)
        {
            this.Key = Key;
        }
    }

    /// Defines and creates an instance of an event that can be fired with the value change event.
    public class StringValueEventArgs
    {
        private string mstrValue;

        /// The value that is changed.
        public string Value
        {
            get
            {
                return mstrValue;
            }
        }

        /// Constructs an event args based on a changing string value.
        /// <param name="value">The value that is changing. Gets set to Value.</param>
        public StringValueEventArgs(string value)
        {
            mstrValue = value;
        }
    }

    /// Defines and creates an instance of an event that can be fired with the values change event.
    public class StringArrayEventArgs
    {
        private string[] mstrValues;

        /// The values that are changed.
        public string[] Values
        {
            get
            {
                return mstrValues;
            }
        }

        /// Constructor that takes in an array of values.
        /// <param name="values">The values that are changed. Set to Values.</param>
        public StringArrayEventArgs(string[] values)
        {
            // The array reference is stored as given, so later changes to the caller's array show
            // through Values.
            mstrValues = values;
        }
    }

    /// Defines and creates an instance of an event that can be fired with the value change event.
    public class IntegerValueEventArgs
    {

        /// <summary>
        /// Starts at Int32.MinValue; the only constructor replaces it with the passed value.
        /// </summary>
        private int mintValue = System.Int32.MinValue;

        /// The int value that was changed.
        public int Value
        {
            get
            {
                return mintValue;
            }
        }

        /// Constructor that takes in value.
        /// <param name="value">The int value that was changed. Sets the value of Value.</param>
        public IntegerValueEventArgs(int value)
        {
            mintValue = value;
        }
    }
}
