/*
 * Paints a single straight line along one edge of the control in a chosen color, thickness and
 * border style. Each property setter stores its value and calls Refresh to repaint; width and
 * direction changes first resize the control through CalculateWidthHeight. OnPaint draws the line
 * with ControlPaint.DrawBorder.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Velreto.Client.Common
{
    public class ctlLine : Control
    {
        private VelretoLineDirection mLineDirection = VelretoLineDirection.Horizontal;
        protected int mintLineWidth = 2;
        private ButtonBorderStyle mLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;

        protected Color mLineColor = Color.Gainsboro;

        public ctlLine()
        {
            // Anchoring to left and right makes the control stretch with its parent's width, which
            // suits the default horizontal direction.
            Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            TabStop = false;
        }

        [Description("Select a color for the line. Default is Gainsboro.")]
        public Color LineColor
        {
            get { return mLineColor; }
            set
            {
                mLineColor = value;
                Refresh();
            }
        }

        [Description("Sets the width of the line.")]
        [DefaultValue(2)]
        public int LineWidth
        {
            get { return mintLineWidth; }
            set
            {
                mintLineWidth = value;
                CalculateWidthHeight();
                Refresh();
            }
        }

        [Description("Sets the style of the line using .NET ButtonBorderStyle values.")]
        [DefaultValue(ButtonBorderStyle.Solid)]
        public ButtonBorderStyle LineStyle
        {
            get { return mLineStyle; }
            set
            {
                mLineStyle = value;
                Refresh();
            }
        }

        [Description("Sets the direction of the line.")]
        [DefaultValue(VelretoLineDirection.Horizontal)]
        public VelretoLineDirection LineDirection
        {
            get { return mLineDirection; }
            set
            {
                mLineDirection = value;
                CalculateWidthHeight();
                Refresh();
            }
        }

        protected void CalculateWidthHeight()
        {
            // Resizing happens only in the designer; at run time the control keeps whatever size
            // it was given.
            if (this.DesignMode == false)
            {
                return;
            }

            if (mLineDirection == VelretoLineDirection.Horizontal)
            {
                Height = mintLineWidth;
                if (Width == mintLineWidth)
                {
                    Width = 100;
                }
            }
            else
            {
                Width = mintLineWidth;
                if (Height == mintLineWidth)
                {
                    Height = 100;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Only the top edge gets thickness when horizontal and only the left edge when
            // vertical; right and bottom are always 0, so one edge of the clip rectangle is drawn.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.mLineColor, mLineDirection == VelretoLineDirection.Vertical ? mintLineWidth : 0, mLineStyle
                 , mLineColor, mLineDirection == VelretoLineDirection.Horizontal ? mintLineWidth : 0, mLineStyle, mLineColor, 0, mLineStyle, mLineColor, 0, mLineStyle);
        }
    }
}
