/*
 * A button that paints a drop-down arrow near its right edge and, when clicked, shows its
 * ContextMenuStrip, or failing that its ContextMenu, just below itself. The menu is right-aligned
 * to the button and shifted left as needed to stay within the screen's working area.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Velreto.Client.Common
{
    public class MenuButton : VelretoButton
    {
        protected Image mimgArrow;
        /// <summary>
        /// 16 px of right padding keeps the text clear of the arrow.
        /// </summary>
        protected override Padding DefaultPadding
        {
            get { return new Padding(0, 0, 16, 0); }
        }

        [DefaultValue(ContentAlignment.MiddleRight)]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }

        public MenuButton()
        {
            mimgArrow = Properties.Resources.menu_button;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The arrow's left edge is two arrow widths from the right, vertically centred: a 100
            // px button and 8 px arrow put it at x 84.
            pevent.Graphics.DrawImage(mimgArrow,
                (float)(this.Width - (mimgArrow.Width * 2)),
                (this.Height - mimgArrow.Height) / 2f
            );
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.ContextMenuStrip != null)
            {
                int intLeft = CheckScreenBounds(this.ContextMenuStrip.Width);
                this.ContextMenuStrip.Show(this, new Point(intLeft, this.Height));
            }
            else if (this.ContextMenu != null)
            {
                Graphics g = this.CreateGraphics();
                int intMenuWidth = 0;
                foreach (MenuItem mi in this.ContextMenu.MenuItems)
                {
                    // The menu width is estimated from the widest item text in the system menu
                    // font.
                    intMenuWidth = Math.Max(intMenuWidth, g.MeasureString(mi.Text, SystemFonts.MenuFont).ToSize().Width);
                }
                int intLeft = CheckScreenBounds(intMenuWidth);
                this.ContextMenu.Show(this, new Point(intLeft, this.Height));
            }
        }
        private int CheckScreenBounds(int pintMenuWidth)
        {
            // Right-aligns the menu with the button, clamped to 0 for wider menus, then subtracts
            // any overflow past the working area: a 200 px menu from an 80 px button at screen x
            // 1800 with a right edge of 1920 gives 0 - 80 = -80.
            int intLeft = Math.Max(0, this.Width - pintMenuWidth);
            Rectangle rScreen = Screen.GetWorkingArea(this);
            if (this.RectangleToScreen(this.ClientRectangle).Left + pintMenuWidth > rScreen.Right)
            {
                intLeft -= this.RectangleToScreen(this.ClientRectangle).Left + pintMenuWidth - rScreen.Right;
            }
            return intLeft;
        }
    }
}
