/*
 * Owner-drawn drop-down-list combo box that paints each item's text from the DataRowView column
 * named by DisplayMember, falling back to the item's ToString. When the data source or display
 * member changes and the first item is a DataRowView whose table has that column, it widens the
 * drop-down to fit the longest text. During a data source change, m_Suspend makes OnDrawItem paint
 * backgrounds only, and the box is repainted afterwards. SetSecurityLevel stores a level that
 * disables the box for 1 and 3; at 3 the disabled box shows asterisks instead of text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Velreto.Client.Common {
    public class CustomComboBox : ComboBox {
        /// <summary>
        /// Static, so one flag is shared by every instance; it stops the visibility handler from
        /// re-entering while it toggles DrawMode.
        /// </summary>
        private static bool StopEvent = false;
        /// <summary>
        /// Only the value 3 changes drawing, and only while the box is disabled; the default 2
        /// leaves text visible.
        /// </summary>
        private int iSecurityLevel = 2;

        /// <summary>
        /// True only while OnDataSourceChanged runs, so items painted during rebinding get a
        /// background but no text.
        /// </summary>
        private bool m_Suspend = false;

        public CustomComboBox() {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            VisibleChanged += new EventHandler(OnVisibleChanged);
      }

      private void OnVisibleChanged(object sender, EventArgs e)
      {
          try
          {
              if (Visible && !StopEvent)
              {
                  StopEvent = true;
                  // Setting Normal and then OwnerDrawFixed makes the control apply owner drawing
                  // again each time it becomes visible.
                  DrawMode = DrawMode.Normal;
                  DrawMode = DrawMode.OwnerDrawFixed;
                  StopEvent = false;
              }
          }
          catch
          {
          }
      }

        protected override void OnDisplayMemberChanged(EventArgs e) {
            base.OnDisplayMemberChanged(e);
            bool bFlg = false;
            
            try
            {
                // Items[0] throws on an empty list or a non-DataRowView item; the catch then
                // leaves bFlg false and the width untouched.
                if (DisplayMember.Length > 0 && ((DataRowView)Items[0]).Row.Table.Columns.Contains(DisplayMember))
                {
                    bFlg = true;
                }
            }
            catch
            { }

            if (bFlg)
            {
                SetDropDownWidth();
            }
        }

        protected override void OnDataSourceChanged(EventArgs e) {
            // Set before the base call so that any painting triggered by the rebind skips item
            // text.
            m_Suspend = true;
            base.OnDataSourceChanged(e);
            bool bFlg = false;

            try
            {
                if (DisplayMember.Length > 0 && ((DataRowView)Items[0]).Row.Table.Columns.Contains(DisplayMember))
                {
                    bFlg = true;
                }
            }
            catch
            { }

            if (bFlg)
            {
                SetDropDownWidth();
                DrawMode = DrawMode.Normal;
                DrawMode = DrawMode.OwnerDrawFixed;
            }
            m_Suspend = false;
            // A repaint that ran while drawing was suppressed left the box blank: paint it again.
            Invalidate();
        }


        protected override void OnDrawItem(DrawItemEventArgs e) {
            Graphics dc = e.Graphics;
            // Grows the item height to the font height plus 2 pixels, so a font height of 15 gives
            // 17; it never shrinks.
            if (e.Font.Height + 2 > ItemHeight) {
                ItemHeight = e.Font.Height + 2;
            }
            if (e.Index != -1 && !m_Suspend) {
                string s;
                try {
                    // If the item is not a DataRowView or lacks the column, the catch uses the
                    // item's own ToString.
                    s = ((DataRowView)Items[e.Index])[DisplayMember].ToString();
                }
                catch
                {
                    s = Items[e.Index].ToString();
                }

                if (Enabled) {
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                        dc.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                        dc.DrawString(s, e.Font, SystemBrushes.HighlightText, e.Bounds);
                    }
                    else {
                        dc.FillRectangle(SystemBrushes.Window, e.Bounds);
                        dc.DrawString(s, e.Font, SystemBrushes.WindowText, e.Bounds);
                    }
                }
                else {
                    dc.FillRectangle(SystemBrushes.Control, e.Bounds);
                    // Masking applies only to the disabled look; an enabled box shows the real
                    // text whatever the level.
                    if (iSecurityLevel == 3)
                        s = "*****";
                    dc.DrawString(s, e.Font, SystemBrushes.WindowText, e.Bounds);
                }
            }
            else {
                // Index -1 (no item) or a suspended rebind: paint only the background for the
                // current state.
                if (Enabled) {
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                        dc.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    }
                    else {
                        dc.FillRectangle(SystemBrushes.Window, e.Bounds);
                    }
                }
                else {
                    dc.FillRectangle(SystemBrushes.Control, e.Bounds);
                }
            }
            base.OnDrawItem(e);
        }

        private void SetDropDownWidth() {
            // The 5-pixel margin gains the scrollbar width when there are more items than
            // MaxDropDownItems, because the list then scrolls.
            int scrollSpace = 5;
            // Starting from the control's width keeps the drop-down from ever being narrower than
            // the box.
            DropDownWidth = this.Width;
            if (Items.Count > MaxDropDownItems) {
                scrollSpace += SystemInformation.VerticalScrollBarWidth;
            }
            Graphics g = CreateGraphics();
            foreach (object obj in Items) {
                // Casts every item to DataRowView; callers run this only after the first item
                // passed that check.
                DropDownWidth = Math.Max(DropDownWidth, g.MeasureString(((DataRowView)obj)[DisplayMember].ToString(), Font).ToSize().Width + scrollSpace);
            }
        }

        public void SetSecurityLevel(int SecurityLevel)
        {
            iSecurityLevel = SecurityLevel;
            // Levels 1 and 3 disable the box; 2 and any other value leave Enabled unchanged and do
            // not re-enable it.
            switch (SecurityLevel)
            {
                case 1:
                    this.Enabled = false;
                    break;
                case 2:
                    break;
                case 3://No show
                    this.Enabled = false;
                    break;
                default:
                    break;
            }
        }
    }
}
