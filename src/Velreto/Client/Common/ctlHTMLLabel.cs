using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Renders a formatted label to the screen.
    /// </summary>
    public class ctlHTMLLabel : Label
    {
        #region Member Variables
        protected float mfltLineSpacing;
        #endregion

        [Description("Defines the spacing between lines of wrapped text. Decimal values are allowed."), DefaultValue(0.3F)]
        public float LineSpacing
        {
            get
            {
                return mfltLineSpacing;
            }
            set
            {
                mfltLineSpacing = value;
                // Repaint right away so a new spacing value shows without waiting for another
                // invalidation.
                this.Refresh();
            }
        }

        [Description("The text associated with the control. This control understands <B>, <I>, and <U> tags for in-line font style alterations. &lt; and &gt; can be used to force < and > symbols.")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // Custom drawing runs only when an opening tag is present. Text with only closing tags
            // or only &lt; / &gt; goes to the base painter, which shows those characters
            // literally.
            if (this.Text.Contains("<I>") || this.Text.Contains("<B>") || this.Text.Contains("<U>") ||
                this.Text.Contains("<i>") || this.Text.Contains("<b>") || this.Text.Contains("<u>"))
            {
                Graphics draw = e.Graphics;

                //start with the label font, we'll swap out the font type as necessary
                Font fnt = new Font(this.Font, this.Font.Style);

                Color foreColor = this.ForeColor;
                if (!this.Enabled)
                {
                    // Alpha 0xBF out of 255 draws disabled text at roughly 75% opacity in the same
                    // color.
                    foreColor = Color.FromArgb(0xBF, this.ForeColor);
                }

                SolidBrush brush = new SolidBrush(foreColor);

                // Text starts 3 px to the right of the left padding. The new-line reset uses the
                // same offset.
                PointF position = new PointF(Convert.ToSingle(this.Padding.Left) + 3, Convert.ToSingle(this.Padding.Top));

                //Create Generic StringFormat
                StringFormat formatter = new StringFormat(StringFormat.GenericTypographic);
                // GenericTypographic leaves trailing spaces out of measurements. This flag keeps
                // them, so measuring the word plus " " includes the width of the space.
                formatter.FormatFlags = formatter.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;

                // Words are split on single spaces, so tags must touch the word they style. The
                // font carries over from word to word until a closing tag resets that style.
                string[] sWords = this.Text.Split(' ');
                for (int intWord = 0; intWord < sWords.Length; intWord++)
                {
                    //Move this display value to a display string
                    string sDisplayString = sWords[intWord].Replace("<I>", String.Empty).Replace("<B>", 
                        String.Empty).Replace("<U>", String.Empty);
                    sDisplayString = sDisplayString.Replace("<i>", String.Empty).Replace("<b>",
                        String.Empty).Replace("<u>", String.Empty);
                    sDisplayString = sDisplayString.Replace("</I>", String.Empty).Replace("</B>",
                        String.Empty).Replace("</U>", String.Empty);
                    sDisplayString = sDisplayString.Replace("</i>", String.Empty).Replace("</b>",
                        String.Empty).Replace("</u>", String.Empty);
                    // Entities are decoded after the tag checks and after tag removal. A word
                    // holding "&lt;B&gt;" does not contain "<B>", so it draws as a literal "<B>"
                    // without changing the style.
                    sDisplayString = sDisplayString.Replace("&gt;", ">").Replace("&lt;", "<");

                    //Format the font for this string
                    if (sWords[intWord].Contains("<I>") || sWords[intWord].Contains("<i>"))
                    {
                        //If we're already bold and underlined, preserve that formatting
                        if (fnt.Bold && fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                        else if (fnt.Bold)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic);
                        else if (fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Italic | FontStyle.Underline);
                        else
                            fnt = new Font(this.Font, FontStyle.Italic);
                    }
                    // Bold is combined with whatever italic or underline is already active instead
                    // of replacing it.
                    if (sWords[intWord].Contains("<B>") || sWords[intWord].Contains("<b>"))
                    {
                        //If we're already italic and underlined, preserve that formatting
                        if (fnt.Italic && fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                        else if (fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic);
                        else if (fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
                        else
                            fnt = new Font(this.Font, FontStyle.Bold);
                    }
                    // Underline likewise keeps any active bold and italic.
                    if (sWords[intWord].Contains("<U>") || sWords[intWord].Contains("<u>"))
                    {
                        //If we're already bold and italic, preserve that formatting
                        if (fnt.Bold && fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                        else if (fnt.Bold)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
                        else if (fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Italic | FontStyle.Underline);
                        else
                            fnt = new Font(this.Font, FontStyle.Underline);
                    }

                    //Figure out how long the display string will be
                    float fltTopPosition = 0;
                    // Wrapping and hyphen splitting happen only when AutoSize is off. Otherwise
                    // every word continues on the same line.
                    if (!this.AutoSize)
                    {
                        //figure out the string with using the requested font style
                        SizeF size = draw.MeasureString(sDisplayString, fnt, Int32.MaxValue, formatter);
                        fltTopPosition = size.Width;
                        // Example: with Padding.Left 0 the line starts at X 3. On a 100 px wide
                        // control with no right padding, a 40 px word at X 70 reaches 110, so it
                        // wraps.
                        if (position.X + fltTopPosition > (this.Width - this.Padding.Right))
                        {
                            //Word wrap necessary
                            //first, check for hyphens.
                            if (sDisplayString.Contains("-"))
                            {
                                // Only the text before the first hyphen is split off. For
                                // "well-known-fact", "well-" stays on this line and "known-fact"
                                // starts the next line whole.
                                string sFirstPart = sDisplayString.Split('-')[0] + "-";
                                SizeF tmpSize = draw.MeasureString(sFirstPart, fnt, Int32.MaxValue, formatter);
                                // The test is strict, so a first part that ends exactly on the
                                // right edge is not split off.
                                if (position.X + tmpSize.Width < (this.Width - this.Padding.Right))
                                {
                                    //The first part of the hyphenated word fits on this line.
                                    //Draw it and then change the display string and shift the 
                                    //position so the last section fits on the start of the 
                                    //next line.
                                    draw.DrawString(sFirstPart, fnt, brush, position, formatter);
                                    // Drop the drawn prefix so the word's final draw only renders
                                    // the remainder on the new line.
                                    sDisplayString = sDisplayString.Substring(sFirstPart.Length);
                                }
                            }

                            // The next line starts back at the left padding plus 3. Y moves down
                            // by the current font height plus LineSpacing, so a 15 px font with
                            // spacing 0.3 advances 15.3.
                            position = new PointF(Convert.ToSingle(this.Padding.Left) + 3, position.Y +
                                Convert.ToSingle(fnt.Height) + this.mfltLineSpacing);
                        }
                    }

                    //draw the word
                    draw.DrawString(sDisplayString, fnt, brush, position, formatter);
                    
                    //measure it with a trailing space
                    SizeF size1 = draw.MeasureString(sDisplayString + " ", fnt, Int32.MaxValue, formatter);
                    fltTopPosition = size1.Width;

                    // Each word advances by its width with a trailing space, plus 0.7 px of extra
                    // gap.
                    position.X += fltTopPosition + 0.7F;

                    //remove applied formatting
                    //Format the font for this string
                    if (sWords[intWord].Contains("</I>") || sWords[intWord].Contains("</i>"))
                    {
                        //If we're already bold and underlined, preserve that formatting
                        if (fnt.Bold && fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
                        else if (fnt.Bold)
                            fnt = new Font(this.Font, FontStyle.Bold);
                        else if (fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Underline);
                        else
                            fnt = new Font(this.Font, this.Font.Style);
                    }
                    // Closing tags are applied after the word is drawn, so "<B>word</B>" renders
                    // "word" bold. When no other style remains, the control's own font style is
                    // restored.
                    if (sWords[intWord].Contains("</B>") || sWords[intWord].Contains("</b>"))
                    {
                        //If we're already italic and underlined, preserve that formatting
                        if (fnt.Italic && fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Italic | FontStyle.Underline);
                        else if (fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Italic);
                        else if (fnt.Underline)
                            fnt = new Font(this.Font, FontStyle.Underline);
                        else
                            fnt = new Font(this.Font, this.Font.Style);
                    }
                    if (sWords[intWord].Contains("</U>") || sWords[intWord].Contains("</u>"))
                    {
                        //If we're already bold and italic, preserve that formatting
                        if (fnt.Bold && fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Bold | FontStyle.Italic);
                        else if (fnt.Bold)
                            fnt = new Font(this.Font, FontStyle.Bold);
                        else if (fnt.Italic)
                            fnt = new Font(this.Font, FontStyle.Italic);
                        else
                            fnt = new Font(this.Font, this.Font.Style);
                    }
                }

                // Return here so the base painter does not draw the raw text, tags included, on
                // top of the formatted text.
                return;
            }

            base.OnPaint(e);
        }
    }
}
