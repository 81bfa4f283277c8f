/*
 * Grid text column that draws each cell's formatted value on white, in red when the row's Type
 * field is "Fatal Error" and in black otherwise. GetHeight exposes the protected minimum height so
 * callers can size rows to fit the borderless gray edit box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Velreto.Client.MDS
{
	public class MDSErrorColumn : DataGridTextBoxColumn 
	{
		public MDSErrorColumn() : base () 
		{
			TextBox.BackColor = Color.LightGray;
            TextBox.BorderStyle = BorderStyle.None;
		}

		protected override int GetMinimumHeight()
		{
			// One pixel is added above the edit box's preferred height.
			return TextBox.PreferredHeight+1;
		}
		
		public int GetHeight()
		{
			return GetMinimumHeight();
		}

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, 
            Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
            // The bound list must be a DataView, or this cast throws before anything is drawn.
            System.Data.DataView dv = (System.Data.DataView)Source.List;

            Brush TextColor = Brushes.Black;
            Brush BackGroundColor = Brushes.White;

			string Val = string.Format("{0:" + Format + "}", GetColumnValueAtRow(Source, RowNum));

            // If the row has no Type column or holds a non-string there, the exception is
            // swallowed and the text stays black.
            try
            {
                switch ((string)dv[RowNum]["Type"])
                {
                    case "Fatal Error":
                        TextColor = Brushes.Red;
                        break;
                    case "Non-Fatal Error":
                        TextColor = Brushes.Black;
                        break;
                    default:
                       break;
                }
            }
            catch { }

            PaintText(g, Bounds, Val, BackGroundColor, TextColor, AlignToRight);
		}
	}
}
