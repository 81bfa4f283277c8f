/*
 * Draws a field caption in fixed Verdana 9 blue text, then a one-pixel Gainsboro line at height
 * 11, running from 7 pixels past the measured text width to the control's right edge.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Velreto.Client.Common
{
    public class VelretoFieldLabel : Label
    {
        public VelretoFieldLabel()
        {

            this.AutoSize = false; 
            this.Font = new Font("Verdana", 9f);
            this.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            base.OnPaint(e);

            System.Drawing.Brush MyBrush = Brushes.Gainsboro;
            e.Graphics.DrawLine(new System.Drawing.Pen(MyBrush, 1), new PointF(e.Graphics.MeasureString(this.Text, this.Font).Width + 7, 11), new PointF(this.Width, 11));
        }    
    }
}
