/*
 * Turns a set of EMR layout presentations, stored as XML in a DataSet, into a fillable PDF print
 * template using the APToolkitNET Toolkit. BuildTemplate reads the document type settings to size
 * the printable area. BuildStructure then walks each presentation in sort order, and
 * BuildChildren, AddControl and PositionControl turn each supported control into a PrintItem while
 * growing a list of vertical page bands. Controls inside a tab page go to a second set of tables,
 * so tab content is paged on its own and printed after the regular pages. BuildTemplate then gives
 * each item its start and end pages, PrintItems draws the pages into memory, and a second pass
 * adjusts the form fields and writes the file. The page tables, counters and current parent and
 * tab nodes are instance state, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using APToolkitNET;
using System.Collections;
using System.Xml;
using System.Drawing;

namespace Velreto.Server.EMRPrint
{
    /// <summary>
    /// Holds layout state for one template build at a time; BuildTemplate resets the page tables
    /// and counters at its start, so one instance can build several templates in turn.
    /// </summary>
    public class TemplateGen
    {
        //this is used to determine what printer objects we support. very simple way of keeping printing
        //from throwing an exception if we hit our an unsupported object.
        public enum CTL_TYPES {NotSupported = -1, Label, Field, Line, CheckBox, GroupBox, DateTime, MedRecordHeader, FacilityName, Image, AnalyteResult}
        
        //so we can handle exceptions without messing up screen refresh and focus.
        public string TraceFile = ""; 

        //keep track of our page counts for each tab.
        private int mintPageCt = 0;
        /// <summary>
        /// Regular page bands keyed by int page index 0, 1, 2 and so on, each a PageItem whose
        /// YStart and YEnd bound the scaled Y range that page covers.
        /// </summary>
        private Hashtable mhtPage = new Hashtable();
        /// <summary>
        /// Regular PrintItems keyed by document type ID, "**" and control Name, so each name is
        /// stored once per document type.
        /// </summary>
        private Hashtable mhtPrintItems = new Hashtable();
        /// <summary>
        /// These three mirror the regular page count, page bands and print items for controls
        /// inside a CtrlEMRTabPage; PositionControl chooses one set or the other by checking
        /// mnodTab.
        /// </summary>
        private int mintTabPageCt = 0;
        private Hashtable mhtTabPage = new Hashtable();
        private Hashtable mhtTabPrintItems = new Hashtable();

        //various nodes needed to make recursion a little easier.
        private XmlNode mnodParent = null;
        /// <summary>
        /// Non-null while BuildChildren is inside a CtrlEMRTabPage; PositionControl uses it to
        /// route items to the tab tables.
        /// </summary>
        private XmlNode mnodTab = null;

        /*these values are used to determine the amount of printable room on a stock page
         * based on the options, a facility will pick.*/
        private int mintGroupFlag = 0;
        /// <summary>
        /// Header and footer types 1 and 3 add the resident line, and types 2 and 3 add the
        /// facility and user line; either prints only when mintDisplayType is 0 or 1.
        /// </summary>
        private int mintHeaderType = 0;
        private int mintFooterType = 0;
        private int mintDisplayType = 0;
        /// <summary>
        /// Printable height in points: 792 minus 12 for each header or footer line BuildTemplate
        /// enables. PrintItems shifts page i up by i times this value.
        /// </summary>
        private int mintPageHeight = 792;
        /// <summary>
        /// Top Y of the printable area in PDF coordinates: 792 minus 12 for each header line only,
        /// because footers sit below the printable area. With header type 3 this is 768.
        /// </summary>
        private int mintPageStart = 792;

        /// <summary>
        /// Presentation and document type tables passed to BuildTemplate; BuildStructure reads the
        /// PresInfo table from it.
        /// </summary>
        private DataSet mdsInfo;

        private const string HEADER_FONT = "Times New Roman";
      

        /// <summary>
        /// Appends a date, a time, the message and the stack trace to TraceFile, plus Extra when it
        /// is non-empty; any error raised while writing is swallowed.
        /// </summary>
        private void TraceException(Exception ex, string Extra)
        {
            if (TraceFile.Length > 0)
            {
                // Execption stuff
                try
                {
                    StreamWriter swTrace = new StreamWriter(TraceFile, true);
                    swTrace.WriteLine(DateTime.Now.ToString("yyyyMMdd") + " " + DateTime.Now.ToLongTimeString() + " : " + ex.Message);
                    swTrace.WriteLine("Stack Trace: " + ex.StackTrace);
                    if (Extra.Length > 0)
                    {
                        swTrace.WriteLine("Extra Info: " + Extra);
                    }
                    swTrace.Flush();
                    swTrace.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Draws the header fields from the top down in 12-point steps and ends with EntryDate on
        /// the next free line. With header type 3 and display type 0, the resident line is at 774,
        /// facility and user are at 762, and EntryDate is at 750. With header type 0, or a display
        /// type other than 0 or 1, EntryDate goes at 774.
        /// </summary>
        private void PrintHeader(Toolkit pet)
        {
            int startY = 774;

            if (mintDisplayType == 0 || mintDisplayType == 1)
            {
                if (mintHeaderType == 1 || mintHeaderType == 3)
                {
                    // Fields named "**PRINT**..." are non-merged text fields; BuildTemplate later
                    // gives every field with that prefix a zero border.
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**ResidentName**", 20, startY, 100, 12, HEADER_FONT, (float)8);
                    // Captions between the fields are printed in bold at startY + 2, beside the
                    // field each one names.
                    pet.SetFont("Times New Roman,Bold", (float)8);
                    pet.PrintText(124, startY + 2, "DOB:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**ResidentDOB**", 143, startY, 50, 12, HEADER_FONT, (float)8);
                    pet.PrintText(197, startY + 2, "Admit Date:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**AdmitDate**", 241, startY, 50, 12, HEADER_FONT, (float)8);
                    pet.PrintText(295, startY + 2, "Med Rec #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**MedicalRecordNumber**", 335, startY, 63, 12, HEADER_FONT, (float)8);
                    pet.PrintText(402, startY + 2, "Resident #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**ResidentNumber**", 442, startY, 63, 12, HEADER_FONT, (float)8);
                    pet.PrintText(509, startY + 2, "Episode #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**EpisodeNumber**", 549, startY, 63, 12, HEADER_FONT, (float)8);

                    // Moves down one 12-point line, so the facility line or EntryDate sits below
                    // the resident line.
                    startY = 762;
                }
                if (mintHeaderType == 2 || mintHeaderType == 3)
                {
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**Facility**", 20, startY, 296, 12, HEADER_FONT, (float)8);
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**UserSign**", 316, startY, 296, 12, HEADER_FONT, (float)8);
                    startY = 750;
                }
            }

            // EntryDate is added even when the display type suppresses the other header lines.
            pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**EntryDate**", 20, startY, 100, 12, HEADER_FONT, (float)8);
        }

        /// <summary>
        /// Mirrors the header lines at the bottom of the page, growing upward from Y 1. With footer
        /// type 3 the resident line is at 1 and facility and user are at 13; with type 2 alone the
        /// facility line is at 1. Nothing is drawn unless the display type is 0 or 1.
        /// </summary>
        private void PrintFooter(Toolkit pet)
        {
            if (mintDisplayType == 0 || mintDisplayType == 1)
            {
                int startY = 1;
                if (mintFooterType == 1 || mintFooterType == 3)
                {
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**ResidentName**", 20, startY, 100, 12, HEADER_FONT, (float)8);
                    pet.SetFont("Times New Roman,Bold", (float)8);
                    pet.PrintText(124, startY + 2, "DOB:");
                    pet.AddField(0, 1, "**PRINT**ResidentDOB**", 143, startY, 50, 12, HEADER_FONT, (float)8);
                    pet.PrintText(197, startY + 2, "Admit Date:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**AdmitDate**", 241, startY, 50, 12, HEADER_FONT, (float)8);
                    pet.PrintText(295, startY + 2, "Med Rec #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**MedicalRecordNumber**", 335, startY, 63, 12, HEADER_FONT, (float)8);
                    pet.PrintText(402, startY + 2, "Resident #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**ResidentNumber**", 442, startY, 63, 12, HEADER_FONT, (float)8);
                    pet.PrintText(509, startY + 2, "Episode #:");
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**EpisodeNumber**", 549, startY, 63, 12, HEADER_FONT, (float)8);

                    startY = 13;
                }
                if (mintFooterType == 2 || mintFooterType == 3)
                {
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**Facility**", 20, startY, 296, 12, HEADER_FONT, (float)8);
                    pet.AddField(0, (int)FieldActionEnum.deNonMergedField, "**PRINT**UserSign**", 316, startY, 296, 12, HEADER_FONT, (float)8);
                }
            }
        }

        /// <summary>
        /// Renders PageCounter pages. For each page index i it opens a page, draws the header and
        /// footer, then draws every item whose StartPage to EndPage range includes i, visiting
        /// items in Hashtable order. Y is converted per page as mintPageStart minus the item's
        /// scaled Y after shifting it up by i page heights. For example, a scaled Y of 800 with a
        /// 744-point page lands 56 points below the top of page 1.
        /// </summary>
        private void PrintItems(Hashtable phtPrintItems, int PageCounter, Toolkit pet)
        {
            for (int i = 0; i < PageCounter; i++)
            {
                // Page 0 reuses the page already open, either from OpenOutputFile or from
                // BuildTemplate's NewPage between regular and tab pages.
                if (i > 0)
                {
                    pet.NewPage();
                }

                PrintHeader(pet);
                PrintFooter(pet);

                foreach (object Key in phtPrintItems.Keys)
                {
                    PrintItem pPrintItem = (PrintItem)phtPrintItems[Key];
                    
                    // Items that span several pages are drawn on each of them. An EndPage of -1,
                    // from a bottom edge beyond every band, fails this test for every i; a
                    // StartPage of -1 alone does not.
                    if (pPrintItem.StartPage <= i && pPrintItem.EndPage >= i)
                    {
                        switch (pPrintItem.Type)
                        {
                            #region Receivers for Label
                            case CTL_TYPES.Label:
                                // Label fonts default to generic sans serif at 8.25 when @Font is
                                // missing or does not parse.
                                System.Drawing.Font pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                string[] FontInfo = new string[0];
                                bool boolBold = false;
                                bool boolItalic = false;
                                if (pPrintItem.xn.SelectSingleNode("@Font") != null && pPrintItem.xn.SelectSingleNode("@Font").Value.Length > 0)
                                {
                                    try
                                    {
                                        // For a value such as "Family, 10pt, style=Bold, Italic",
                                        // this gives size 10 from "10pt", Bold from the third part
                                        // and Italic from the fourth.
                                        FontInfo = pPrintItem.xn.SelectSingleNode("@Font").Value.Split(new char[] { ',' });
                                        //'[0] has font family
                                        //'[1] has font size
                                        //'[2] may have "style=Bold" or "style=Italic"
                                        //'[3] ... may say Bold or Italic
                                        pFont = new Font(FontInfo[0].Trim(), (float)Convert.ToDecimal(FontInfo[1].Trim().Replace("pt", "")));
                                    }
                                    catch
                                    {
                                        pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                    }
                                }

                                // A missing @ForeColor throws on .Value and leaves the color
                                // empty, which keeps black; an HTML color that does not parse also
                                // keeps black.
                                string ForeColor = "";
                                try
                                {
                                    ForeColor = pPrintItem.xn.SelectSingleNode("@ForeColor").Value;
                                }
                                catch
                                {
                                }

                                Color pColor = Color.Black;
                                if (ForeColor.Length > 0)
                                {
                                    try
                                    {
                                        pColor = ColorTranslator.FromHtml(ForeColor);
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Style parts exist only when the font string had more than two
                                // comma parts; with no @Font, FontInfo is empty and the label
                                // prints in the regular style.
                                if (FontInfo.GetLength(0) > 2)
                                {
                                    try
                                    {
                                        switch (FontInfo[2].Replace("style=", "").Trim())
                                        {
                                            case "Bold":
                                                boolBold = true;
                                                break;
                                            case "Italic":
                                                boolItalic = true;
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Parts after the third are matched without the "style="
                                    // prefix, so " Italic" in the fourth part still counts once
                                    // trimmed.
                                    for (int j = 3; j < FontInfo.GetLength(0); j++)
                                    {
                                        try
                                        {
                                            switch (FontInfo[j].Trim())
                                            {
                                                case "Bold":
                                                    boolBold = true;
                                                    break;
                                                case "Italic":
                                                    boolItalic = true;
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // The suffix is appended to the family name passed to SetFont and
                                // PrintMultilineText; for example, both flags set give the family
                                // plus ",BoldItalic".
                                string FontName = "";
                                if (boolBold && boolItalic)
                                {
                                    FontName = ",BoldItalic";
                                }
                                else if (boolBold)
                                {
                                    FontName = ",Bold";
                                }
                                else if (boolItalic)
                                {
                                    FontName = ",Italic";
                                }

                                pet.SetFont(pFont.Name + FontName, pFont.Size);
                                string Text = "";
                                try
                                {
                                    Text = pPrintItem.xn.SelectSingleNode("@Text").Value.ToString();
                                }
                                catch
                                {
                                }
                                // The top of the text is placed one scaled font height below the
                                // item's scaled top. With start 768, page height 744, scaled Y 800
                                // on page 1 and a scaled font height of 13, pintY = 768 - (800 -
                                // 744) - 13 = 699.
                                int pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight) - DocPrint.ApplyScale(pFont.Height);
                                int heightDiff = 0;
                                // A box that would start below the page bottom is pinned to Y 0,
                                // and its height shrinks by the overflow; for example, pintY -5
                                // gives Y 0 and a height 5 smaller.
                                if (pintY < 0)
                                {
                                    heightDiff = 0 - pintY;
                                    pintY = 0;
                                }

                                // 0 means left. A TextAlign containing "Center" gives 1 and one
                                // containing "Right" gives 2, so MiddleCenter and TopRight both
                                // map; a missing attribute stays left.
                                short pintAlign = 0;
                                try
                                {
                                    string align = pPrintItem.xn.SelectSingleNode("@TextAlign").Value;

                                    if (align.Contains("Center"))
                                    {
                                        pintAlign = 1;
                                    }
                                    else if (align.Contains("Right"))
                                    {
                                        pintAlign = 2;
                                    }
                                }
                                catch { }

                                // The color is reset after the text, so later text on this page is
                                // not tinted.
                                pet.SetTextColor((short)pColor.R, (short)pColor.G, (short)pColor.B, 0);

                                pet.PrintMultilineText(pFont.Name + FontName, pFont.Size, DocPrint.ApplyScale(pPrintItem.X), pintY, DocPrint.ApplyScale(pPrintItem.Width), DocPrint.ApplyScale(pPrintItem.Height) - heightDiff, Text, pintAlign);
                                pet.ResetTextColor();

                                break;
                            #endregion
                            #region Receivers for entry fields
                            // Entry controls become one non-merged text field sized to the
                            // control; the field name is the control's @Name, prefixed with the
                            // document type ID and "**" when GroupFlag is 1.
                            case CTL_TYPES.Field:
                                pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                if (pPrintItem.xn.SelectSingleNode("@Font") != null && pPrintItem.xn.SelectSingleNode("@Font").Value.Length > 0)
                                {
                                    try
                                    {
                                        FontInfo = pPrintItem.xn.SelectSingleNode("@Font").Value.Split(new char[] { ',' });
                                        //'[0] has font family
                                        //'[1] has font size
                                        pFont = new Font(FontInfo[0].Trim(), (float)Convert.ToDecimal(FontInfo[1].Trim().Replace("pt", "")));
                                    }
                                    catch
                                    {
                                        pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                    }
                                }

                                pet.SetFont(pFont.Name, pFont.Size);
                                string NameTxt = "";
                                try
                                {
                                    NameTxt = pPrintItem.xn.SelectSingleNode("@Name").Value.ToString();
                                }
                                catch
                                {
                                }

                                if (mintGroupFlag == 1)
                                {
                                    NameTxt = pPrintItem.DocType.ToString() + "**" + NameTxt;
                                }

                                // The field Y is its bottom edge: the top is converted as for
                                // labels, the scaled control height is subtracted, and the result
                                // is clipped at 0 with the height reduced to match.
                                pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight) - DocPrint.ApplyScale(pPrintItem.Height);
                                heightDiff = 0;
                                if (pintY < 0)
                                {
                                    heightDiff = 0 - pintY;
                                    pintY = 0;
                                }
                                pet.AddField((int)FieldDisplayRestrictionEnum.drAlways, (int)FieldActionEnum.deNonMergedField, NameTxt, DocPrint.ApplyScale(pPrintItem.X), pintY, DocPrint.ApplyScale(pPrintItem.Width), DocPrint.ApplyScale(pPrintItem.Height) - heightDiff, pFont.Name, pFont.Size);

                                break;
                            #endregion
                            #region Receivers for Line
                            // Draws a line from the control's scaled top-left corner, either right
                            // by its width or, when @Vertical is a nonzero integer, down by its
                            // height; the line width comes from @LineWidth and defaults to 1.
                            case CTL_TYPES.Line:
                                int intVertical = 0;
                                try
                                {
                                    intVertical = Convert.ToInt32(pPrintItem.xn.SelectSingleNode("@Vertical").Value.ToString());
                                }
                                catch
                                {
                                }
                                int pintLineWeight = 1;
                                try
                                {
                                    pintLineWeight = Convert.ToInt32(pPrintItem.xn.SelectSingleNode("@LineWidth").Value.ToString());
                                }
                                catch
                                {
                                }
                                pet.LineWidth(Convert.ToSingle(pintLineWeight));
                                // No height is subtracted, because the line starts at the
                                // control's top.
                                pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight);
                                pet.MoveTo(Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X)), Convert.ToSingle(pintY));

                                float x = Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X));
                                float y = Convert.ToSingle(pintY);

                                if (intVertical == 0) //horizantal line.
                                {
                                    x += Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.Width));
                                }
                                else //vertical line.
                                {
                                    y -= Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.Height));
                                }

                                pet.DrawTo(x, y);

                                break;
                            #endregion
                            #region Receivers for CheckBox
                            // Prints the @Text caption 13 points right of X and adds a 10 by 10
                            // check box field at X, both one scaled font height below the
                            // control's top.
                            case CTL_TYPES.CheckBox:
                                pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                if (pPrintItem.xn.SelectSingleNode("@Font") != null && pPrintItem.xn.SelectSingleNode("@Font").Value.Length > 0)
                                {
                                    try
                                    {
                                        FontInfo = pPrintItem.xn.SelectSingleNode("@Font").Value.Split(new char[] { ',' });
                                        //'[0] has font family
                                        //'[1] has font size
                                        pFont = new Font(FontInfo[0].Trim(), (float)Convert.ToDecimal(FontInfo[1].Trim().Replace("pt", "")));
                                    }
                                    catch
                                    {
                                        pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                    }
                                }
                                pet.SetFont(pFont.Name, pFont.Size);

                                NameTxt = "";
                                try
                                {
                                    NameTxt = pPrintItem.xn.SelectSingleNode("@Name").Value.ToString();
                                }
                                catch
                                {
                                }

                                if (mintGroupFlag == 1)
                                {
                                    NameTxt = pPrintItem.DocType.ToString() + "**" + NameTxt;
                                }

                                pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight);
                                heightDiff = 0;
                                float CheckboxTop = pintY;
                                pintY -= DocPrint.ApplyScale(pPrintItem.Height);
                                if (pintY < 0)
                                {
                                    heightDiff = 0 - pintY;
                                    pintY = 0;
                                }

                                Text = "";
                                try
                                {
                                    Text = pPrintItem.xn.SelectSingleNode("@Text").Value.ToString();
                                }
                                catch
                                {
                                }

                                pet.SetFont(pFont.Name, pFont.Size);
                                // The caption and the box share the same Y, CheckboxTop minus the
                                // scaled font height, so the caption starts 3 points past the
                                // right edge of the 10-point box.
                                pet.PrintText(DocPrint.ApplyScale(pPrintItem.X) + 13, CheckboxTop - DocPrint.ApplyScale(pFont.Height), Text);

                                // deFormFieldCheckBox creates a button field; BuildTemplate later
                                // sets its export value to "Yes".
                                pet.AddField((int)FieldDisplayRestrictionEnum.drAlways, (int)FieldActionEnum.deFormFieldCheckBox, NameTxt, DocPrint.ApplyScale(pPrintItem.X), CheckboxTop - DocPrint.ApplyScale(pFont.Height), 10, 10, pFont.Name, pFont.Size);

                                break;
                            #endregion
                            #region Receivers for box
                            // Draws the box edges that fall on page i. The top edge is drawn only
                            // on StartPage and the bottom edge only on EndPage. Both side edges
                            // are drawn on every page, from the top (or from mintPageStart on
                            // later pages) down to the box bottom clipped at 0. A box spanning
                            // three pages therefore shows only side rails on its middle page.
                            case CTL_TYPES.GroupBox:
                                pintLineWeight = 1;
                                pet.LineWidth(Convert.ToSingle(pintLineWeight));
                                pintY = mintPageStart;
                                // The right edge is X plus width, capped at 612, the page width; a
                                // scaled X of 500 and width of 200 give 612 rather than 700.
                                float rX = (Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.Width) + DocPrint.ApplyScale(pPrintItem.X)) < 612f ? Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.Width) + DocPrint.ApplyScale(pPrintItem.X)) : 612f);

                                if (pPrintItem.StartPage == i)
                                {
                                    pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight);

                                    pet.MoveTo(Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X)), Convert.ToSingle(pintY));

                                    x = Convert.ToSingle(rX);
                                    y = Convert.ToSingle(pintY);
                                    pet.DrawTo(x, y);
                                }

                                pet.MoveTo(Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X)), pintY);
                                // On pages before EndPage the computed bottom is negative and is
                                // pinned to 0, so the sides run to the page bottom.
                                y = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight) - DocPrint.ApplyScale(pPrintItem.Height);
                                if (y < 0)
                                {
                                    y = 0;
                                }
                                pet.DrawTo(Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X)), y);

                                pet.MoveTo(rX, pintY);
                                pet.DrawTo(rX, y);

                                if (pPrintItem.EndPage == i)
                                {
                                    pet.MoveTo(Convert.ToSingle(DocPrint.ApplyScale(pPrintItem.X)), y);
                                    pet.DrawTo(rX, y);
                                }

                                break;
                            #endregion
                            #region Receivers for DateTime
                            // Date and time controls print as one text field, like entry fields.
                            // For a CtrlEMRDateTimeGroup, PositionControl has already merged the
                            // members into one item whose xn is the group, so @Name here is the
                            // group's name.
                            case CTL_TYPES.DateTime:
                                pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                if (pPrintItem.xn.SelectSingleNode("@Font") != null && pPrintItem.xn.SelectSingleNode("@Font").Value.Length > 0)
                                {
                                    try
                                    {
                                        FontInfo = pPrintItem.xn.SelectSingleNode("@Font").Value.Split(new char[] { ',' });
                                        //'[0] has font family
                                        //'[1] has font size
                                        pFont = new Font(FontInfo[0].Trim(), (float)Convert.ToDecimal(FontInfo[1].Trim().Replace("pt", "")));
                                    }
                                    catch
                                    {
                                        pFont = new Font(FontFamily.GenericSansSerif, 8.25f);
                                    }
                                }

                                pet.SetFont(pFont.Name, pFont.Size);
                                NameTxt = "";
                                try
                                {
                                    NameTxt = pPrintItem.xn.SelectSingleNode("@Name").Value.ToString();
                                }
                                catch
                                {
                                }

                                if (mintGroupFlag == 1)
                                {
                                    NameTxt = pPrintItem.DocType.ToString() + "**" + NameTxt;
                                }

                                pintY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight) - DocPrint.ApplyScale(pPrintItem.Height);
                                heightDiff = 0;
                                if (pintY < 0)
                                {
                                    heightDiff = 0 - pintY;
                                    pintY = 0;
                                }

                                pet.AddField((int)FieldDisplayRestrictionEnum.drAlways, (int)FieldActionEnum.deNonMergedField, NameTxt, DocPrint.ApplyScale(pPrintItem.X), pintY, DocPrint.ApplyScale(pPrintItem.Width), DocPrint.ApplyScale(pPrintItem.Height) - heightDiff, pFont.Name, pFont.Size);

                                break;
                            #endregion
                            #region Receivers for Image
                            case CTL_TYPES.Image:
                                string img = "";
                                Size szImage;
                                float scale;

                                scale = DocPrint.ScaleImage(img, out szImage);

                                // The image's bottom is 792 minus its scaled height, so its top
                                // edge is at the top of the page and its left edge at X 0.
                                pet.PrintJPEG(img, 0, 792 - szImage.Height * scale, szImage.Width * scale, szImage.Height * scale, true);
                                break;
                            #endregion
                            #region AnalyteResults
                            // Draws a two-part result grid across the page: a left table from X 10
                            // to 303 and a right one from 309 to 602. Each has four inner vertical
                            // rules and the TEST, ABN, RESULT, UNITS and REF RANGE headings in a
                            // 15-point header row. One text field named "**AnalyteResultCol1**" is
                            // added at the divider.
                            case CTL_TYPES.AnalyteResult:
                                pet.LineWidth((float)1);

                                // A fixed-pitch 9-point font is used whatever the control's @Font
                                // says.
                                pFont = new Font("Lucida Console", (float)9);
                                pet.SetFont(pFont.Name, pFont.Size);

                                Color blackText = Color.Black;
                                pet.SetTextColor((short)blackText.R, (short)blackText.G, (short)blackText.B, 0);

                                float tableLeftEnd = 303;
                                float tableRightStart = 309;
                                float tableRightEnd = 602;

                                // Despite its name this is the bottom Y of the table in PDF
                                // coordinates: printable height minus the scaled bottom of the
                                // control, shifted onto page i like the table top.
                                float pageHeight = mintPageHeight - (DocPrint.ApplyScale(pPrintItem.Y + pPrintItem.Height) - i * mintPageHeight);
                                // Top of the table, converted like other items; the vertical rules
                                // run from here down to pageHeight.
                                float tableY = mintPageStart - (DocPrint.ApplyScale(pPrintItem.Y) - i * mintPageHeight);

                                //subtract height of column headers.
                                tableY -= 15;

                                //Draw our first horizantal line for the table.
                                //I.E. the bottom of the column headers.
                                pet.MoveTo((float)10, tableY);
                                pet.DrawTo(Convert.ToSingle(tableLeftEnd), tableY);
                                pet.MoveTo(Convert.ToSingle(tableRightStart), tableY);
                                pet.DrawTo(tableRightEnd, tableY);

                                // The inner rule and heading X positions are for the left table;
                                // the right table reuses them shifted by 309, giving rules at 409,
                                // 432, 509 and 544.
                                float[] xVertical = new float[] { (float)100, (float)123, (float)200, (float)235 };
                                float[] xTitleStart = new float[] { (float)40, (float)103, (float)140, (float)203, (float)240 };

                                tableY += 15; //adding back above height.

                                for (int col = 0; col < 2; col++)
                                {
                                    //create our four vertical lines.
                                    pet.MoveTo(xVertical[0] + (col * tableRightStart), tableY);
                                    pet.DrawTo(xVertical[0] + (col * tableRightStart), pageHeight);

                                    pet.MoveTo(xVertical[1] + (col * tableRightStart), tableY);
                                    pet.DrawTo(xVertical[1] + (col * tableRightStart), pageHeight);

                                    pet.MoveTo(xVertical[2] + (col * tableRightStart), tableY);
                                    pet.DrawTo(xVertical[2] + (col * tableRightStart), pageHeight);

                                    pet.MoveTo(xVertical[3] + (col * tableRightStart), tableY);
                                    pet.DrawTo(xVertical[3] + (col * tableRightStart), pageHeight);

                                    // Headings go 10 points below the top, inside the 15-point
                                    // header row; the +10 below restores tableY for the next
                                    // table.
                                    tableY -= 10;

                                    //add column headings
                                    pet.PrintText(Convert.ToSingle(xTitleStart[0] + (col * tableRightStart)), tableY, "TEST");
                                    pet.PrintText(Convert.ToSingle(xTitleStart[1] + (col * tableRightStart)), tableY, "ABN");
                                    pet.PrintText(Convert.ToSingle(xTitleStart[2] + (col * tableRightStart)), tableY, "RESULT");
                                    pet.PrintText(Convert.ToSingle(xTitleStart[3] + (col * tableRightStart)), tableY, "UNITS");
                                    pet.PrintText(Convert.ToSingle(xTitleStart[4] + (col * tableRightStart)), tableY, "REF RANGE");
                                    tableY += 10;
                                }

                                // The two outer rules at 303 and 309 bound the gap between the two
                                // tables.
                                pet.MoveTo(tableLeftEnd, tableY);
                                pet.DrawTo(tableLeftEnd, pageHeight);
                                pet.MoveTo(tableRightStart, tableY);
                                pet.DrawTo(tableRightStart, pageHeight);

                                // The field's Y is one point below the table bottom and its height
                                // is the scaled control height less 2; its name has no document
                                // type prefix, whatever GroupFlag says.
                                pet.AddField((int)FieldDisplayRestrictionEnum.drAlways, (int)FieldActionEnum.deNonMergedField, "**AnalyteResultCol1**", tableLeftEnd, pageHeight - 1, (float)0.1, DocPrint.ApplyScale(pPrintItem.Height) - 2, pFont.Name, pFont.Size);

                                break;
                            #endregion
                            #region Receivers for MedRecordHeader and FacilityName
                            // These kinds are stored and can add pages in PositionControl, but
                            // draw nothing.
                            case CTL_TYPES.MedRecordHeader:
                                break;
                            case CTL_TYPES.FacilityName:
                                break;
                                #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Build the Print Template by parsing the EMR Presentation instances
        /// </summary>
        /// <param name="FileName">File the template is written to. An existing file is kept as a numbered .old copy.</param>
        /// <param name="pdsInfo">DataSet containing the presentations and the document type settings</param>
        /// <remarks>
        ///	MyDataSet.Tables["PresInfo"]
        ///			-- DocumentTypeID
        ///			-- Presentation - layout documents for the document types.
        ///			-- NewPageFlag - the presentation should start with a new page.
        ///			-- SortOrder - order that presentations appear.
        ///	MyDataSet.Tables["DocTypeInfo"]
        ///			-- HeaderType - Level of information in the header of the page.
        ///			-- FooterType - Level of information in the footer of the page.
        ///			-- GroupFlag - Determines how objects are named when they are placed in the print template.
        ///									0 = no prefix.  1 = DocumentTypeID followed by **
        ///			-- DisplayType - whether headers, footers and images are printed.
        ///	</remarks>
        public void BuildTemplate(string FileName, DataSet pdsInfo)
        {
            // An existing FileName is renamed to FileName.old1, .old2 and so on, using the first
            // free number; if .old1 through .old9998 all exist, the loop ends at 9999 and no
            // rename happens.
            if (File.Exists(FileName))
            {
                string bkFileName = FileName + ".old";
                int bkCO = 0;
                for (bkCO = 1; bkCO < 9999; bkCO++)
                {
                    if (!File.Exists(bkFileName + bkCO.ToString()))
                    {
                        break;
                    }
                }

                if (bkCO < 9999)
                {
                    File.Move(FileName, bkFileName + bkCO.ToString());
                }
            }
            
            mdsInfo = pdsInfo;
            // Only the first DocTypeInfo row is read. The casts need Int32 column values, or
            // unboxing throws InvalidCastException, and an empty table throws on Rows[0].
            DataRow row = mdsInfo.Tables["DocTypeInfo"].Rows[0];
            mintGroupFlag = (int)row["GroupFlag"];
            mintHeaderType = (int)row["HeaderType"];
            mintFooterType = (int)row["FooterType"];
            mintDisplayType = (int)row["DisplayType"];

            // Each header or footer line takes 12 points. For example, header type 3 and footer
            // type 1 with display type 0 give a start of 792 - 24 = 768 and a height of 792 - 36 =
            // 756.
            mintPageHeight = 792;
            mintPageStart = 792;

            if (mintDisplayType == 1 || mintDisplayType == 0)
            {
                if (mintHeaderType == 1 || mintHeaderType == 3)
                {
                    mintPageHeight -= 12;
                    mintPageStart -= 12;
                }

                if (mintHeaderType == 2 || mintHeaderType == 3)
                {
                    mintPageHeight -= 12;
                    mintPageStart -= 12;
                }

                // Footers reduce only the height, not the start, because they sit below the
                // printable area.
                if (mintFooterType == 1 || mintFooterType == 3)
                {
                    mintPageHeight -= 12;
                }

                if (mintFooterType == 2 || mintFooterType == 3)
                {
                    mintPageHeight -= 12;
                }
            }

            // Clearing here lets the same instance build another template without leftover pages
            // or items.
            mhtPage.Clear();
            mhtPrintItems.Clear();
            mhtTabPrintItems.Clear();
            mhtTabPage.Clear();
            mintPageCt = 0;
            mintTabPageCt = 0;

            /*we have to get the endpoints for all the print items before we calculate what items
             * are within these end points and thus render only those items that would occur on it.*/
            BuildStructure();
            // StartPage and EndPage come from the scaled top-left and bottom-right corners, so an
            // item whose top and bottom fall in different bands spans several pages.
            foreach (object key in mhtPrintItems.Keys)
            {
                PrintItem pPrintItem;
                pPrintItem = (PrintItem)mhtPrintItems[key];
                pPrintItem.StartPage = FindPage(DocPrint.ApplyScale(pPrintItem.X), DocPrint.ApplyScale(pPrintItem.Y));
                pPrintItem.EndPage = FindPage(DocPrint.ApplyScale(pPrintItem.X) + DocPrint.ApplyScale(pPrintItem.Width), DocPrint.ApplyScale(pPrintItem.Y) + DocPrint.ApplyScale(pPrintItem.Height));
            }

            // Tab items are paged against the tab bands, which are numbered from 0 separately from
            // the regular pages.
            foreach (object key in mhtTabPrintItems.Keys)
            {
                PrintItem pPrintItem;
                pPrintItem = (PrintItem)mhtTabPrintItems[key];
                pPrintItem.StartPage = FindTabPage(DocPrint.ApplyScale(pPrintItem.X), DocPrint.ApplyScale(pPrintItem.Y));
                pPrintItem.EndPage = FindTabPage(DocPrint.ApplyScale(pPrintItem.X) + DocPrint.ApplyScale(pPrintItem.Width), DocPrint.ApplyScale(pPrintItem.Y) + DocPrint.ApplyScale(pPrintItem.Height));
            }

            Toolkit pet = new Toolkit();
            string strReg = "YOUR_REGISTRATION_CODE";
            string strKey = "YOUR_REGISTRATION_KEY";
            pet.SetRegistrationCode(strReg, strKey);
            // The first pass renders into memory, so the fields it creates can be edited before
            // anything is written to FileName.
            pet.OpenOutputFile("MEMORY");

            //do regular pages
            PrintItems(mhtPrintItems, mintPageCt, pet);

            // NewPage is needed only when both sets have pages, because PrintItems reuses the open
            // page as its first page.
            if (mintPageCt > 0 && mintTabPageCt > 0)
            {
                pet.NewPage();
            }

            //print tab pages - for now have it append to the end.
            PrintItems(mhtTabPrintItems, mintTabPageCt, pet);

            pet.CloseOutputFile();

            //create form fields so that any text can be edited before printing.
            //or when saving new templates.
            pet.InputByteArray = pet.BinaryImage();
            pet.OpenInputFile("MEMORY");
            pet.OpenOutputFile(FileName);

            // Each field name may have several instances; FieldInfo is asked for index 1, 2 and so
            // on until it returns null, throws, or the index reaches 1000.
            for (short intCnt = 1; intCnt <= pet.CountFormFields(); intCnt++)
            {
                string strFormField = pet.GetFormFieldName(intCnt);
                short theIndex = 1;
                bool b = true;
                while (theIndex < 1000 && b)
                {
                    try
                    {
                        FieldInfo fi = pet.FieldInfo(strFormField, theIndex);
                        if (fi == null)
                        {
                            b = false;
                            continue;
                        }

                        // Header and footer fields get no border, so only their text shows.
                        if (strFormField.StartsWith("**PRINT**"))
                        {
                            fi.BorderWidth = 0;
                        }

                        // Every field is left editable and multiline, and button fields export
                        // "Yes" when checked.
                        fi.ReadOnly = false;

                        if (fi.FieldType == "/Btn")
                        {
                            fi.ExportValue = "Yes";
                        }

                        fi.FontName = fi.FontName;
                        fi.FontSize = fi.FontSize;

                        if (strFormField.StartsWith("**PRINT**"))
                        {
                            fi.BorderWidth = (short)0;
                        }

                        fi.Value = fi.Value;
                        fi.Multiline = true;

                        theIndex++;
                    }
                    catch
                    {
                        b = false;
                    }
                }
            }

            // CopyForm copies the input document into the output file opened on FileName; the
            // output is closed before the input.
            pet.CopyForm(0, 0);

            pet.CloseOutputFile();
            pet.CloseInputFile();
        }

        /// <summary>
        /// Returns the regular page index whose band holds scaled Y, or -1 when Y lies outside
        /// every band; only Y is tested. The test is half-open, so a Y equal to one band's YEnd
        /// belongs to the next band.
        /// </summary>
        public int FindPage(int X, int Y)
        {
            int ret = -1;
            foreach (object ipk in mhtPage.Keys)
            {
                if (Y >= ((PageItem)mhtPage[ipk]).YStart && Y < ((PageItem)mhtPage[ipk]).YEnd)
                {
                    ret = (int)ipk;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Performs the same search over the tab page bands.
        /// </summary>
        public int FindTabPage(int X, int Y)
        {
            int ret = -1;
            foreach (object ipk in mhtTabPage.Keys)
            {
                if (Y >= ((PageItem)mhtTabPage[ipk]).YStart && Y < ((PageItem)mhtTabPage[ipk]).YEnd)
                {
                    ret = (int)ipk;
                    break;
                }
            }

            return ret;
        }

        public void BuildStructure()
        {
            DataView dvPresInfo = new DataView(mdsInfo.Tables["PresInfo"], "", "SortOrder", DataViewRowState.CurrentRows);
            int intYOffSet = 0;
            int intDocType;
            XmlDocument xmlDoc;
            XmlNode nod = null;

            foreach (DataRowView dvr in dvPresInfo)
            {
                intDocType = (int)dvr["DocumentTypeID"];
                xmlDoc = new XmlDocument();

                // Every row needs a Presentation that parses as XML; LoadXml throws otherwise.
                xmlDoc.LoadXml(dvr["Presentation"].ToString());

                nod = null;
                // Only top-level CtrlEMRUserControl elements are taken, and the last one wins;
                // with none, nod stays null and nod.ChildNodes throws.
                foreach (XmlNode pn in xmlDoc.ChildNodes)
                {
                    if (pn.LocalName == "CtrlEMRUserControl")
                        nod = pn;
                }

                // The root becomes the parent for its direct children's date/time group and
                // analyte checks.
                mnodParent = nod;
                if ((int)dvr["NewPageFlag"] == 1)
                {
                    // The offset is replaced, not added to, so this presentation starts at the
                    // page unit times the regular page count; with a unit of 1277 and two pages,
                    // that is 2554.
                    intYOffSet = Convert.ToInt32(Convert.ToDecimal(mintPageHeight) / new decimal(62, 0, 0, false, 2)) * mintPageCt;
                }

                BuildChildren(nod.ChildNodes, 0, intYOffSet, intDocType);

                int pintHeight;
                try
                {
                    // The root's own height, not the extent of its children, decides where the
                    // next presentation starts.
                    pintHeight = Convert.ToInt32(nod.SelectSingleNode("@Size.Height").Value);
                }
                catch
                {
                    pintHeight = Convert.ToInt32(Convert.ToDecimal(mintPageHeight) / new decimal(62, 0, 0, false, 2));
                }

                intYOffSet += pintHeight;
            }
        }

        private void BuildChildren(XmlNodeList childNodes, int XOffSet, int YOffSet, int pintDocType)
        {
            foreach (XmlNode pn in childNodes)
            {
                // Text nodes carry no attributes and are skipped.
                if (pn.LocalName == "#text")
                {
                    continue;
                }

                AddControl(pn, XOffSet, YOffSet, pintDocType);

                string debugName = "~~NOTFOUND~~";
                try
                {
                    debugName = pn.SelectSingleNode("@Name").Value;
                }
                catch
                {
                }

                int X = XOffSet;
                int Y = YOffSet;
                try
                {
                    // If a location attribute is missing, the catch leaves the remaining
                    // coordinate at the parent offset, so containers without a location pass their
                    // offset through.
                    X += Convert.ToInt32(pn.SelectSingleNode("@Location.X").Value);
                    Y += Convert.ToInt32(pn.SelectSingleNode("@Location.Y").Value);
                }
                catch
                {
                }

                // AddControl ran before this swap, so it saw the real parent; the children will
                // see pn as their parent.
                XmlNode nodParent = mnodParent;
                mnodParent = pn;

                // A tab page restarts its content at X 0 and at the page unit times the tab page
                // count, so its children begin on a fresh tab page; with a unit of 1277 and two
                // tab pages, that is 2554.
                if (pn.Name == "CtrlEMRTabPage")
                {
                    mnodTab = pn;
                    X = 0;
                    Y = Convert.ToInt32(Convert.ToDecimal(mintPageHeight) / new Decimal(62, 0, 0, false, 2)) * mintTabPageCt;
                }

                if (pn.ChildNodes.Count > 0)
                    BuildChildren(pn.ChildNodes, X, Y, pintDocType);

                // mnodTab is cleared on the way out, so later siblings go back to the regular
                // tables.
                if (pn.Name == "CtrlEMRTabPage")
                {
                    mnodTab = null;
                }
                    
                mnodParent = nodParent;
            }
        }

        public void AddControl(XmlNode xn, int XOffSet, int YOffSet, int pintDocType)
        {
            string ElemName = xn.Name;
            int pintX = 0;
            int pintY = 0;
            int pintHeight = 0;
            int pintWidth = 0;
            CTL_TYPES peCtlType = CTL_TYPES.NotSupported;

            try
            {
                pintX = XOffSet + Convert.ToInt32(xn.SelectSingleNode("@Location.X").Value);
                pintY = YOffSet + Convert.ToInt32(xn.SelectSingleNode("@Location.Y").Value);
                pintHeight = Convert.ToInt32(xn.SelectSingleNode("@Size.Height").Value);
                pintWidth = Convert.ToInt32(xn.SelectSingleNode("@Size.Width").Value);
            }
            catch
            {
            }

            switch (ElemName)
            {
                case "CtrlEMRLabel":
                    {
                        peCtlType = CTL_TYPES.Label;
                        break;
                    }

                // All of these entry kinds print as one plain text field.
                case "CtrlEMRTextbox":
                case "CtrlEMRNumberEntry":
                case "CtrlEMRTextEntry":
                case "CtrlEMRDropdown":
                case "CtrlEMRDiagnosis":
                case "CtrlEMRLocation":
                case "CtrlEMRFileAttachment":
                case "CtrlEMRRichText":
                case "CtrlEMRCheckboxList":
                case "CtrlEMROutline":
                    {
                        peCtlType = CTL_TYPES.Field;
                        break;
                    }

                case "CtrlEMRLine":
                    {
                        peCtlType = CTL_TYPES.Line;
                        break;
                    }

                case "CtrlEMRCheckbox":
                    {
                        peCtlType = CTL_TYPES.CheckBox;
                        break;
                    }

                case "CtrlEMRGroupBox":
                    {
                        peCtlType = CTL_TYPES.GroupBox;
                        break;
                    }

                case "CtrlEMRDate":
                case "CtrlEMRTime":
                    {
                        peCtlType = CTL_TYPES.DateTime;
                        break;
                    }

                case "CtrlEMRMedicalRecordHeader":
                    {
                        peCtlType = CTL_TYPES.MedRecordHeader;
                        break;
                    }

                case "CtrlEMRFacilityName":
                    {
                        peCtlType = CTL_TYPES.FacilityName;
                        break;
                    }

                case "CtrlEMRDrawing":
                    {
                        peCtlType = CTL_TYPES.Image;
                        break;
                    }

                case "CtrlEMRAnalyte":
                    {
                        peCtlType = CTL_TYPES.AnalyteResult;
                        // Analytes always span the page: X 0 and a width of 612 / 0.62, which
                        // Convert.ToInt32 rounds to 987.
                        pintX = 0;
                        pintWidth = Convert.ToInt32(Convert.ToDecimal(612) / new decimal(62, 0, 0, false, 2));
                        // Counts the siblings under the parent whose @Location.Y is greater than
                        // this control's, using an XPath numeric comparison; a missing @Location.Y
                        // throws here.
                        int NbrOfChild = mnodParent.SelectNodes("./*[@Location.Y > " + xn.SelectSingleNode("@Location.Y").Value + "]").Count;
                        if (NbrOfChild == 0)
                        {
                            // With nothing below it, the analyte stretches to 30 short of the end
                            // of its page unit. With a page height of 744 the unit is 1200, so Y
                            // 1500 gives 1200 - 300 - 30 = 870. When siblings follow, the height
                            // from @Size.Height is kept.
                            pintHeight = Convert.ToInt32(Convert.ToDecimal(mintPageHeight) / new decimal(62, 0, 0, false, 2)) - (pintY % Convert.ToInt32(Convert.ToDecimal(mintPageHeight) / new decimal(62, 0, 0, false, 2))) - 30;     //subtract constant for margins
                        }

                    	break;
                    }
            }

            if (peCtlType != CTL_TYPES.NotSupported)
                PositionControl(pintX, pintY, pintHeight, pintWidth, xn, peCtlType, pintDocType);
        }

        /// <summary>
        /// Makes sure the page bands reach the control and stores it as a PrintItem. It works on
        /// the tab or regular tables, as mnodTab indicates, and creates page 0 when that set is
        /// empty. It then appends bands while the last band's YEnd is above the control's scaled
        /// bottom. The field counter is bumped along with the local copy, so later calls see the
        /// new pages.
        /// </summary>
        public void PositionControl(int X, int Y, int pintHeight, int pintWidth, XmlNode xn, CTL_TYPES peCtlType, int pintDocType)
        {
            Hashtable pWorkingHT = mhtPage;
            Hashtable pWorkingPrintItems = mhtPrintItems;
            int intWorkingPageCt = mintPageCt;
            int intCurrPage = 0;
            bool blnTabbed = !(mnodTab == null);

            if (blnTabbed)
            {
                pWorkingHT = mhtTabPage;
                pWorkingPrintItems = mhtTabPrintItems;
                intWorkingPageCt = mintTabPageCt;
            }

            if (intWorkingPageCt == 0)
            {
                PageItem pPageItem = new PageItem(mintPageHeight);
                // The first band starts at Y 0; each appended band starts at the previous band's
                // YEnd, so the bands meet edge to edge.
                pPageItem.YStart = 0;
                pWorkingHT.Add(intWorkingPageCt, pPageItem);
                intWorkingPageCt++;
                if (blnTabbed)
                    mintTabPageCt++;
                else
                    mintPageCt++;

            }

            if (pWorkingHT == mhtPage)
                intCurrPage = FindPage(DocPrint.ApplyScale(X), DocPrint.ApplyScale(Y));
            else
                intCurrPage = FindTabPage(DocPrint.ApplyScale(X), DocPrint.ApplyScale(Y));

            // The control starts below every existing page or on the last one, so pages are
            // appended until the last page reaches the control's bottom edge. Controls that start
            // on an earlier page add no pages, even if they run past the last one.
            if (intCurrPage == -1 || intCurrPage == intWorkingPageCt - 1)
            {
                PageItem pCurrPageItem = (PageItem)pWorkingHT[intWorkingPageCt - 1];
                while (pCurrPageItem.YEnd < DocPrint.ApplyScale(Y) + DocPrint.ApplyScale(pintHeight))
                {
                    PageItem newPage = new PageItem(mintPageHeight);
                    newPage.YStart = pCurrPageItem.YEnd;
                    pCurrPageItem.NextYPage = newPage;
                    pWorkingHT.Add(intWorkingPageCt, newPage);
                    pCurrPageItem = newPage;
                    intWorkingPageCt++;

                    if (blnTabbed)
                        mintTabPageCt++;
                    else
                        mintPageCt++;
                }
            }

            // The key is the document type ID, "**" and @Name, whatever GroupFlag says; a control
            // without @Name throws here, and a second control with the same key throws from
            // Hashtable.Add below.
            string pstrNameConcat = pintDocType.ToString() + "**" + xn.SelectSingleNode("@Name").Value.ToString();

            PrintItem pPrintItem = null;
            // Date and time members of a CtrlEMRDateTimeGroup share one item keyed by the group's
            // name.
            if (peCtlType == CTL_TYPES.DateTime && mnodParent != null && mnodParent.Name == "CtrlEMRDateTimeGroup")
            {
                try
                {
                    pstrNameConcat = pintDocType.ToString() + "**" + mnodParent.SelectSingleNode("@Name").Value.ToString();
                }
                catch
                {
                }

                if (pWorkingPrintItems.ContainsKey(pstrNameConcat))
                {
                    pPrintItem = (PrintItem)pWorkingPrintItems[pstrNameConcat];
                    // Later members widen the shared item: an existing item at X 100 with width
                    // 80, plus a member at X 50 with width 60, gives X 50 and width 130, and
                    // Math.Max keeps 130.
                    if (pPrintItem.X > X)
                    {
                        pPrintItem.Width = pPrintItem.Width + (pPrintItem.X - X);
                        pPrintItem.X = X;
                    }
                    pPrintItem.Width = Math.Max(pPrintItem.Width, pintWidth);
                }
                else
                {
                    // For the first member, the item stores a clone of the group node, so printing
                    // reads the group's @Name and @Font; its position and size still come from
                    // this member.
                    xn = mnodParent.Clone();
                }
            }

            if (pPrintItem == null)
            {
                pPrintItem = new PrintItem();

                pPrintItem.X = X;
                pPrintItem.Y = Y;
                pPrintItem.xn = xn;
                pPrintItem.Height = pintHeight;
                pPrintItem.Width = pintWidth;
                pPrintItem.DocType = pintDocType;
                pPrintItem.Type = peCtlType;

                pWorkingPrintItems.Add(pstrNameConcat, pPrintItem);
            }
        }
    }
}
