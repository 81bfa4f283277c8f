/*
 * A clickable label that acts as a selectable row in a touch-screen list. Its selected state is
 * not stored separately but read back from BackColor. Every click, real or raised through
 * RaiseOnClick, goes through OnClick, which toggles or only sets the state and raises ItemSelected
 * or ItemCleared. Unselected rows paint a thin line on their right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Velreto.Client.Common
{
    public class ctlTouchScreenListItem : Label
    {
        /// <summary>
        /// IsSelected compares BackColor against this value, so it must differ from the white used
        /// when cleared.
        /// </summary>
        private Color mSelectedBackColor = Color.FromArgb(1, 86, 149);
        private Color mSelectedForeColor = Color.FromArgb(1, 86, 149);
        private Color mLineColor = Color.Gainsboro;
        private bool mblnIsToggle = false;

        public ctlTouchScreenListItem()
        {
            this.DoubleBuffered = true;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // AutoSize is off so the fixed 24-pixel height is kept rather than fitted to the text.
            this.AutoSize = false;
            this.Font = new Font("Verdana", 11.25F);
            this.Height = 24;
            this.Padding = new Padding(5, 3, 3, 3);
        }

        #region "EVENTS"

        public event EventHandler ItemSelected;
        public event EventHandler ItemCleared;

        #endregion

        #region "PROPERTIES"

        [Description("If true, repeated clicks cause the control to change its selection state. If false, a click will cause the control to be selected and subsequent clicks do nothing."),
        Category("Custom Properties"),
        DefaultValue(false)]
        public bool ToggleOnClick
        {
            get
            {
                return mblnIsToggle;
            }
            set
            {
                mblnIsToggle = value;
            }
        }

        [Description("Get/set the selected state of the control."),
        Category("Custom Properties"),
        DefaultValue(false)]
        public bool IsSelected
        {
            // Because the state is derived from color, anything else setting BackColor to the
            // selected color also makes the row read as selected.
            get { return (this.BackColor == mSelectedBackColor); }
            set
            {
                if (value)
                {
                    this.ForeColor = Color.White;
                    this.BackColor = mSelectedBackColor;
                }
                else
                {
                    this.ForeColor = Color.Black;
                    this.BackColor = Color.White;
                }

                this.Invalidate();
            }
        }

        #endregion

        #region "METHODS"

        public void RaiseOnClick()
        {
            // Lets code select a row exactly as a tap would, firing Click and the selection
            // events.
            OnClick(new System.EventArgs());
        }

        #endregion

        #region "EVENTHANDLERS"

        protected override void OnClick(EventArgs e)
        {
            // Click handlers run before the state changes, so they still see the old IsSelected.
            base.OnClick(e);

            if (this.ToggleOnClick)
            {
                // Each click flips the state, and the new state decides which event fires.
                this.IsSelected = !this.IsSelected;

                if (this.IsSelected && this.ItemSelected != null)
                {
                    this.ItemSelected(this, new EventArgs());
                }
                else if (!this.IsSelected && this.ItemCleared != null)
                {
                    this.ItemCleared(this, new EventArgs());
                }
            }
            else
            {
                // Only the first click on an unselected row selects it and raises ItemSelected;
                // later clicks do nothing.
                if (this.IsSelected == false)
                {
                    this.IsSelected = true;

                    if (this.ItemSelected != null)
                    {
                        this.ItemSelected(this, new EventArgs());
                    }
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (!IsSelected)
            {
                // Only the right edge gets a 1-pixel solid line; the other sides have zero width.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                //top
                    mLineColor, 0, ButtonBorderStyle.None,
                    // left
                    mLineColor, 0, ButtonBorderStyle.None,
                    //bottom
                    mLineColor, 0, ButtonBorderStyle.None,
                    //right
                    mLineColor, 1, ButtonBorderStyle.Solid);
            }
        }

        #endregion
    }
}
