/*
 * Draws a panel on the system Info background with a solid border of configurable width along its
 * client edges. The top and left edges use the highlight color and the right and bottom edges use
 * the base color, which gives a lit-from-top-left look. Painting happens in the background pass,
 * and each resize repaints the whole control so the border follows the new edges.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Velreto.Client.Common
{
    public class PanelNotification : Panel
    {

        /// <summary>
        /// Colors the right and bottom edges.
        /// </summary>
        [Description("Select a color for the notifier border. Default is Crimson with a Red highlight.")]
        public System.Drawing.Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; }
        }

        /// <summary>
        /// Colors the top and left edges.
        /// </summary>
        [Description("Select a highlight color for the notifier border, causing the object to simulate a light source.")]
        public System.Drawing.Color BorderColorHighlight
        {
            get { return mBorderColorHighlight; }
            set { mBorderColorHighlight = value; }
        }

        /// <summary>
        /// The default value matches the field initializer of 2, so the designer does not serialize
        /// the default.
        /// </summary>
        [Description("Sets the width of the colored border.")]
        [DefaultValue(2)]
        public int BorderWidth
        {
            get { return mintBorderWidth; }
            set { mintBorderWidth = value; }
        }

        #region Member Variables

        protected Color mBorderColor = Color.Crimson;
        protected Color mBorderColorHighlight = Color.Red;
        protected int mintBorderWidth = 2;

        #endregion

        #region Constructors ---------------------------------

        public PanelNotification()
            : base()
        {
            this.BackColor = SystemColors.Info;
        }

        #endregion

        /// <summary>
        /// ControlPaint.DrawBorder takes the edges in left, top, right, bottom order, so with the
        /// defaults the left and top are 2 px Red and the right and bottom are 2 px Crimson.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // A Transparent highlight falls back to the base color. The field itself is
            // overwritten, so BorderColorHighlight reads back as BorderColor from then on.
            if (this.mBorderColorHighlight == Color.Transparent && this.mBorderColor != Color.Transparent)
            {
                this.mBorderColorHighlight = this.mBorderColor;
            }

            //Paint the control's borders, simulating a "light source" in the top left
            ControlPaint.DrawBorder(e.Graphics,
                                        this.ClientRectangle,
                                        this.mBorderColorHighlight,
                                        this.mintBorderWidth,
                                        ButtonBorderStyle.Solid,
                                        this.mBorderColorHighlight,
                                        this.mintBorderWidth,
                                        ButtonBorderStyle.Solid,
                                        this.mBorderColor,
                                        this.mintBorderWidth,
                                        ButtonBorderStyle.Solid,
                                        this.mBorderColor,
                                        this.mintBorderWidth,
                                        ButtonBorderStyle.Solid);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // Invalidates the whole control because the border sits on the client edges, which
            // move when the control is resized.
            this.Invalidate();
        }

    }
}
