/*
 * Draws the rows of a DataView as a ruled, paged table on a landscape PrintDocument, shown first
 * in a print preview dialog. Each Initialize overload hands a grid control to PrintDataGridSetup.
 * That method copies each column's header, width, bound field, column class and display order into
 * dtColumns, sorts it by display order and opens the preview. Each PrintPage event then calls
 * BuildGrid, which draws one block of at most maxRows rows and as many columns as fit in
 * pageWidth. The fields currCol, printedRows and ipageCount carry the position from one page to
 * the next, so pages must be drawn in order, and all three return to zero after the last page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Collections.Generic;
using Velreto.Client.Common;
using Telerik.WinControls.UI;

namespace Velreto.Client.PrintDoc
{
    public class PrintDataGrid : CustomUserControl
    {
        #region Declaration Section

        PrintDocument pd;
        /// <summary>
        /// Half-unit shift added to the x position of each header and cell text, moving it off the
        /// column's left rule.
        /// </summary>
        float offSet = .5f;
        /// <summary>
        /// Number of data rows per page; BuildGrid's row loop stops once this many have been drawn.
        /// </summary>
        int maxRows = 34;
        int TopMargin = 50;
        int BottomMargin = 50;
        int LeftMargin = 50;
        int RightMargin = 50;
        /// <summary>
        /// Height of every text line: the header line, the column header line and each data row
        /// move the y position down by this much.
        /// </summary>
        float lineSpace = 15;
        string mstrPanelName = string.Empty;
        /// <summary>
        /// Width budget for one page of columns. Column slices are cut so their widths sum to no
        /// more than this, and DataGridViewCustom widths are scaled to fill it.
        /// </summary>
        int pageWidth = 1000;
        /// <summary>
        /// Paper size in hundredths of an inch, as PaperSize takes it: 850 by 1100 is 8.5 by 11
        /// inches, printed landscape.
        /// </summary>
        int printWidth = 850;
        int printHeight = 1100;

        /// <summary>
        /// Row total taken from the view at setup; BuildGrid compares its row index with it to
        /// detect the last row band.
        /// </summary>
        int rowCount;
        DataView dView;
        /// <summary>
        /// One row per printable column: ColumnID, Width, Header text, MappingName of the bound
        /// field, Type as the column class's full name, and DisplayIndex. Rows are sorted by
        /// DisplayIndex before printing.
        /// </summary>
        DataTable dtColumns;
        string leftHeader;
        string rightHeader;

        /// <summary>
        /// Sum of all column widths; when it exceeds pageWidth, BuildGrid splits the columns across
        /// several pages.
        /// </summary>
        int actualColumnSize;
        /// <summary>
        /// Index in dView of the first row of the current row band; it advances only after the
        /// band's last column slice is drawn.
        /// </summary>
        int printedRows;
        /// <summary>
        /// Index into dtColumns of the first column on the next page.
        /// </summary>
        int currCol = 0;
        /// <summary>
        /// Running page number, drawn at the foot of each page and reset to zero after the last
        /// page.
        /// </summary>
        int ipageCount = 0;

        private System.Windows.Forms.PrintPreviewDialog pDial;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;

        public PrintDataGrid()
        {
            InitializeComponent();
            pd = new PrintDocument();
            this.pDial = new System.Windows.Forms.PrintPreviewDialog();

            dtColumns = new DataTable();
            dtColumns.Columns.Add("ColumnID", typeof(int));
            dtColumns.Columns.Add("Width", typeof(int));
            dtColumns.Columns.Add("Header", typeof(string));
            dtColumns.Columns.Add("MappingName", typeof(string));
            dtColumns.Columns.Add("Type", typeof(string));
            dtColumns.Columns.Add("DisplayIndex", typeof(int));
                           
            pDial.Document = pd;
            // Drawing coordinates are measured from the page edge, since the layout in BuildGrid
            // adds LeftMargin and TopMargin itself.
            pd.OriginAtMargins = false;
            // The margins set here only reach the printer; BuildGrid places everything from the
            // page edge using its own margin fields.
            pd.DefaultPageSettings.Landscape = true;
            pd.DefaultPageSettings.Margins.Top = TopMargin;
            pd.DefaultPageSettings.Margins.Bottom = BottomMargin;
            pd.DefaultPageSettings.Margins.Right = RightMargin;
            pd.DefaultPageSettings.Margins.Left = LeftMargin;
            pDial.Left = LeftMargin;
            pDial.Top = TopMargin;
            // Set through the dialog's document, which is the same object as pd.
            pDial.Document.DefaultPageSettings.PaperSize = new PaperSize("PrintDataGrid", printWidth, printHeight);
            pDial.Width = 800;
            pDial.Height = 600;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes of the resources (other than memory) used by the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        #region Component Designer generated code

        private System.ComponentModel.Container components = null;
                
        private void InitializeComponent()
        {
            this.printPreviewControl1 = new PrintPreviewControl();
            this.SuspendLayout();
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Location = new System.Drawing.Point(216, 120);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(296, 200);
            this.printPreviewControl1.TabIndex = 0;
            this.printPreviewControl1.Zoom = 0.3;
            // 
            // PrintDataGrid
            // 
            this.Controls.Add(this.printPreviewControl1);
            this.Name = "PrintDataGrid";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
        #endregion
               
        #endregion

        #region Property Set
        bool printtime;

        /// <summary>
        /// When true, date cells show hours and minutes with AM or PM; otherwise they show only the
        /// date.
        /// </summary>
        public bool PrintTime
        {
            get { return printtime; }
            set { printtime = value; }
        }
        #endregion

        #region Print

        /// <summary>
        /// Prints a header for each page and calls Buildgrid() to  fill in the rest of it.
        /// </summary>
        /// <param name="sender"> The object being raised.</param>
        /// <param name="e">Parameters for the PrintPage event</param>
        private void pd_Print(object sender, PrintPageEventArgs e)
        {
            // BuildGrid's result decides whether the print system raises PrintPage again;
            // BuildGrid advances the shared position fields itself.
            Graphics G = e.Graphics;
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (BuildGrid(G))
            {
                //Tell the printdoc that there are more pages to come
                e.HasMorePages = true;
            }
            else
            {
                //We're all outta data...
                e.HasMorePages = false;
            }
        }
        #endregion

        #region Setup
        public void Initialize(DataGridCustom dg, System.Data.DataView dv, string leftHeader, string rightHeader, string docName)
        {                        
            // Takes the panel name used for the cell security check from the grid itself.
            PrintDataGridSetup(dg, dv, leftHeader, rightHeader, docName, dg.PanelName);
        }

        public void Initialize(DataGridViewCustom dgv, DataView dv, string leftHeader, string rightHeader, string docName)
        {
            PrintDataGridSetup(dgv, dv, leftHeader, rightHeader, docName, dgv.PanelName);
        }

        public void Initialize(RadGridView rgv, DataView dv, string leftHeader, string rightHeader, string docName, string panelName)
        {
                                  
            // The caller passes the panel name here instead of it being read from the grid.
            PrintDataGridSetup(rgv, dv, leftHeader, rightHeader, docName, panelName);
        }
        /// <summary>
        /// Initializes a print-out of a PrintDoc with a header, footer and all data in View.
        /// </summary>
        /// <param name="dg">DataGrid to print</param>
        /// <param name="dv">Data to show</param>
        /// <param name="leftHeader">Text for left side of header</param>
        /// <param name="rightHeader">Text for Right side of header</param>
        /// <param name="docName">DocumentName used for print spool</param>				 
        private void PrintDataGridSetup(object dg, DataView dv, string leftHeader, string rightHeader, string docName, string panelName)
        {
            // An empty or blank document name falls back to the left header text for the spool
            // name.
            if (docName.Trim().Length == 0)
            {
                docName = leftHeader;
            }
            mstrPanelName = panelName;
            pd.DocumentName = docName;
            this.leftHeader = leftHeader;
            this.rightHeader = rightHeader;
            dView = dv;
            // PrintPage is wired here, so the document draws nothing until a setup call has run.
            pd.PrintPage += new PrintPageEventHandler(this.pd_Print);
            int i = 0;
            int actual = 0;
            actualColumnSize = 0;
            // In each grid branch, a column whose value is a DateTime gets 15 extra units of
            // width. The type is read from the first row of the view, so the view needs at least
            // one row.
            if (dg is DataGridCustom)
            {
                // Columns come from the table style named after the view's table, in style order,
                // so DisplayIndex is simply their position.
                foreach (System.Windows.Forms.DataGridColumnStyle s in ((DataGridCustom)dg).TableStyles[dv.Table.TableName].GridColumnStyles)
                {
                    DataRow row = dtColumns.NewRow();
                    row["ColumnID"] = i;
                    if (dView[0][s.MappingName].GetType() == Type.GetType("System.DateTime"))
                    {
                        actual += s.Width + 15;
                        row["Width"] = s.Width + 15;
                    }
                    else
                    {
                        actual += s.Width;
                        row["Width"] = s.Width;
                    }
                    row["Header"] = s.HeaderText;
                    row["MappingName"] = s.MappingName;
                    row["Type"] = s.GetType().ToString();
                    row["DisplayIndex"] = i;
                    this.dtColumns.Rows.Add(row);
                    i++;
                }
                actualColumnSize = actual;
            }
            else if (dg is DataGridViewCustom)
            {
                // Only visible columns are taken. Their minimum widths, not their current widths,
                // are collected and then scaled so that together they fill pageWidth.
                DataGridViewCustom dgv = (DataGridViewCustom)dg;                
                List<double> widths = new List<double>();
                
                foreach (System.Windows.Forms.DataGridViewColumn s in dgv.Columns)
                {
                    if (s.Visible == true)
                    {
                        DataRow row = dtColumns.NewRow();
                        row["ColumnID"] = i;
                        if (dView[0][s.DataPropertyName].GetType() == Type.GetType("System.DateTime"))
                        {
                            widths.Add(s.MinimumWidth + 15);
                            actual += s.MinimumWidth + 15;
                        }
                        else
                        {
                            widths.Add(s.MinimumWidth);
                            actual += s.MinimumWidth;
                        }
                        row["Header"] = s.HeaderText;
                        row["MappingName"] = s.DataPropertyName;
                        row["Type"] = s.GetType().ToString();
                        // The grid's display order, which the sort below applies.
                        row["DisplayIndex"] = s.DisplayIndex;
                        this.dtColumns.Rows.Add(row);
                        i++;
                    }
                }

                for (int k = 0; k < dtColumns.Rows.Count; k++)
                {
                    // Each width becomes its floored share of pageWidth. For example, minimum
                    // widths 100, 200 and 100 sum to 400 and become 250, 500 and 250. Flooring
                    // keeps the total at or under pageWidth, so these columns always fit on one
                    // page.
                    dtColumns.Rows[k]["Width"] = Convert.ToInt32(Math.Floor((double)(pageWidth * (widths[k] / actual))));
                    actualColumnSize += int.Parse(dtColumns.Rows[k]["Width"].ToString());
                }
            }
            else if (dg is RadGridView)
            {
                // Columns are taken in collection order with their current widths.
                foreach (GridViewDataColumn s in ((RadGridView)dg).Columns)
                {
                    DataRow row = dtColumns.NewRow();
                    row["ColumnID"] = i;
                    if (dView[0][s.FieldName].GetType() == typeof(DateTime))
                    {
                        actual += s.Width + 15;
                        row["Width"] = s.Width + 15;
                    }
                    else
                    {
                        actual += s.Width;
                        row["Width"] = s.Width;
                    }
                    row["Header"] = s.HeaderText;
                    row["MappingName"] = s.FieldName;
                    row["Type"] = s.GetType().ToString();
                    row["DisplayIndex"] = i;
                    this.dtColumns.Rows.Add(row);
                    i++;
                }
                actualColumnSize = actual;
            }

            // Rebuilding the table through a view sorted on DisplayIndex puts the rows in display
            // order, so BuildGrid can address columns by row position.
            var view = new DataView(dtColumns, "", "DisplayIndex", DataViewRowState.CurrentRows);
            dtColumns = view.ToTable();
            rowCount = dv.Count;
            this.pd.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
            // The preview dialog renders the document by calling BuildGrid page by page; printing
            // from the dialog raises BeginPrint again.
            this.pDial.ShowDialog(this.ParentForm);
        }        
        #endregion

        #region EventHandler
        
        /// <summary>
        /// Raised just before printing.  
        /// Sets flag to cancel if the dialog box is canceled or assigns it's settings to the doc. 
        /// </summary>
        /// <param name="sender">The object being raised. Should be a PrintDocument.</param>
        /// <param name="e">parameters for the PrintEventArgs for this event.</param>
        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            // The printer dialog is shown only for real printing, not for rendering the preview
            // (asked of the document's controller: Mono's PrintEventArgs carries no PrintAction).
            // Cancelling it aborts the print job. Its settings replace the document's printer
            // settings.
            if (!((PrintDocument)sender).PrintController.IsPreview)
            {
                PrintDialog dlg = new PrintDialog();
                // Landscape is preset in the dialog because its settings replace the document's
                // when printing goes ahead.
                dlg.PrinterSettings.DefaultPageSettings.Landscape = true;

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                ((PrintDocument)sender).PrinterSettings = dlg.PrinterSettings;
            }
        }
        #endregion

        #region Draw the Grid

        /// <summary>
        /// Creates graphics objects and tells them where to go on the printout.
        /// </summary>
        /// <param name="G">Graphics object that sets up the canvas.</param>
        /// <returns>Returns True if still more to print.</returns>
        private bool BuildGrid(Graphics G)
        {

            // Two sets of coordinates are kept. lPoint, rPoint, dPoint and dPoint1 place the row
            // rules across the slice, with dPoint as a row's top and dPoint1 as its bottom.
            // lPoint1, rPoint1, dPoint2 and dPoint12 place each cell's text and left rule.
            float lPoint = this.LeftMargin;
            float rPoint = this.LeftMargin;
            float dPoint = this.TopMargin;
            float dPoint1 = this.TopMargin;
            float lPoint1 = this.LeftMargin;
            float rPoint1 = this.LeftMargin;
            float dPoint2 = this.TopMargin;
            float dPoint12 = this.TopMargin;
            string strdata = "";

            int i;
            int j;
            int c = 0;
            int r = 0;

            Pen myPen;
            myPen = new Pen(Color.Black, 1);
            int noOFColoumnToPrint = 0;
            int widthToPrint = 0;
            
            // First see if the data extends past the printable edge. if so, find out how many columns to print.
            if (this.actualColumnSize > pageWidth)
            {
                // Columns are taken from currCol onward while their sum stays within pageWidth.
                // With widths 400, 400 and 400 starting at 0, columns 0 and 1 fit (800) and column
                // 2 would reach 1200, so the loop stops with i = 2 and the next page starts there.
                for (i = this.currCol; i < dtColumns.Rows.Count; i++)
                {
                    if (int.Parse(dtColumns.Rows[i]["Width"].ToString()) + widthToPrint > pageWidth)
                    {
                        break;
                    }
                    widthToPrint += int.Parse(dtColumns.Rows[i]["Width"].ToString());
                }
                // An end index into dtColumns, not a count of columns.
                noOFColoumnToPrint = i;
            }
            else
            {
                noOFColoumnToPrint = dtColumns.Rows.Count;
                widthToPrint = this.actualColumnSize;
            }
            

            // Print the grid header
            G.DrawString(this.leftHeader, new Font("Tahoma", 8.0f, FontStyle.Bold), Brushes.Black, lPoint, dPoint);
            // The right header starts a fixed 300 units to the right of the left header.
            G.DrawString(this.rightHeader, new Font("Tahoma", 8.0f, FontStyle.Bold), Brushes.Black, lPoint + 300, dPoint);

            lPoint = this.LeftMargin;
            dPoint += lineSpace;
            dPoint1 += lineSpace;

            //Print column headers
            Font headerFont = new Font("Tahoma", 8.0f, FontStyle.Underline);
            for (i = this.currCol; i < noOFColoumnToPrint; i++)
            {
                lPoint = lPoint + offSet;
                string str = dtColumns.Rows[i]["Header"].ToString();
                int width = Convert.ToInt32(dtColumns.Rows[i]["Width"]);
                // A header wider than its column is cut to the longest prefix that fits, found by
                // measuring one more character at a time; at least one character is always kept.
                if (G.MeasureString(str, headerFont).Width > width)
                {
                    int j1 = 1;
                    for (j1 = 1; j1 < str.Length; j1++)
                    {
                        if (G.MeasureString(str.Substring(0, j1), headerFont).Width > width)
                        {
                            break;
                        }
                    }
                    if (j1 > 1)
                    {
                        j1--;
                    }
                    str = str.Substring(0, j1);
                }
                G.DrawString(str, headerFont, Brushes.Black, lPoint, dPoint);
                lPoint += int.Parse(dtColumns.Rows[i]["Width"].ToString());
            }
            lPoint = this.LeftMargin;
            dPoint += lineSpace;
            dPoint1 += lineSpace;

            //Print columnwise for all rows

            for (j = this.printedRows; j < dView.Count; j++)
            {
                if (r >= maxRows)
                {
                    break;
                }
                else
                {
                    // The horizontal rules end at the slice's total width, measured from the left
                    // margin.
                    rPoint = this.LeftMargin + widthToPrint;

                    //Draw top line
                    G.DrawLine(myPen, lPoint, dPoint, rPoint, dPoint1);// Draw top line
                    // From here on dPoint1 is the bottom of the current row, used as the lower end
                    // of the cell rules.
                    dPoint1 += lineSpace;

                    for (i = this.currCol; i < noOFColoumnToPrint; i++)
                    {
                        rPoint1 = lPoint1;
                        dPoint12 = dPoint1;
                        dPoint2 = dPoint;                        

                        // Notes columns hold a number: zero prints No and any other value prints
                        // Yes.
                        if (dtColumns.Rows[i]["Type"].ToString() == ("Velreto.Client.Census.PanelResActivity+ResidentActivityNotesColumn") || dtColumns.Rows[i]["Type"].ToString() == ("Velreto.Client.Common.DataGridNotesColumn") || dtColumns.Rows[i]["Type"].ToString() == ("Velreto.Client.Common.DataGridViewNotesColumn"))
                        {
                            if (int.Parse(dView[j][dtColumns.Rows[i]["MappingName"].ToString()].ToString().Trim()) == 0)
                            {
                                strdata = "No";
                            }
                            else
                            {
                                strdata = "Yes";
                            }
                        }
                        else if (Type.GetType("System.Decimal") == dView[j][dtColumns.Rows[i]["MappingName"].ToString()].GetType())
                        {
                            // Decimals print in the current culture's currency format.
                            strdata = decimal.Parse(dView[j][dtColumns.Rows[i]["MappingName"].ToString()].ToString()).ToString("c");

                        }
                        else if (Type.GetType("System.DateTime") == dView[j][dtColumns.Rows[i]["MappingName"].ToString()].GetType())
                        {
                            DateTime date = DateTime.Parse(dView[j][dtColumns.Rows[i]["MappingName"].ToString()].ToString());
                            // With times, hh is the 12-hour hour and the suffix comes from the
                            // 24-hour Hour, so 14:05 prints as 02:05 PM.
                            strdata = printtime == true ? date.ToString("MM/dd/yyyy hh:mm") + " " + (date.Hour >= 12 ? "PM" : "AM") : date.ToString("MM/dd/yyyy");
                        }
                        else
                        {
                            strdata = dView[j][dtColumns.Rows[i]["MappingName"].ToString()].ToString();
                        }

                        // Text is cut using an estimate of 5.75 units per character instead of
                        // measuring. In a 100-wide column, 17 characters (97.75) are kept whole,
                        // while 18 or more (103.5) are cut to 17, since 100 / 5.75 = 17.39.
                        if (((int)(strdata.Length * 5.75)) > (Int32)dtColumns.Rows[i]["Width"])
                        {
                            strdata = strdata.Substring(0, (int)((Int32)dtColumns.Rows[i]["Width"] / 5.75));
                        }

                        string cellPanelName = mstrPanelName;
                        // On the Census Activity panel, the panel checked for access depends on
                        // the row's TypeID, and for TypeID 9 also on xClientBedID. Any TypeID not
                        // listed keeps Census Activity.
                        if (cellPanelName == "Census Activity")
                        {
                            switch ((int)dView[j]["TypeID"])
                            {
                                case 1:
                                case 10:
                                case 11:
                                    cellPanelName = "Admission/Referral/Preadmit";
                                    break;
                                case 9:
                                    if ((int)dView[j]["xClientBedID"] == 1)
                                    {
                                        cellPanelName = "Bed Change";
                                    }
                                    else
                                    {
                                        cellPanelName = "Transfer From";
                                    }
                                    break;
                                case 2:
                                    cellPanelName = "Level Of Care";
                                    break;
                                case 100:
                                    cellPanelName = "Discharge";
                                    break;
                                case 12:
                                    cellPanelName = "Acuity";
                                    break;
                                case 4:
                                    cellPanelName = "Transfer To";
                                    break;
                            }
                        }

                        //To actualy print the cell value
                        if (cellPanelName.Length > 0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(cellPanelName, dtColumns.Rows[i]["Header"].ToString(), 0, false) == (int)AccessLevel.NO_ACCESS)
                        {
                            // A column that the cached security context denies on that panel
                            // prints four asterisks in place of its value; a blank panel name
                            // skips the check.
                            G.DrawString("****", new Font("Tahoma", 8.0f, FontStyle.Regular), Brushes.Black, lPoint1 + offSet, dPoint2);
                        }
                        else
                        {
                            G.DrawString(strdata, new Font("Tahoma", 8.0f, FontStyle.Regular), Brushes.Black, lPoint1 + offSet, dPoint2);
                        }
                        //Draw left line
                        G.DrawLine(myPen, lPoint1, dPoint2, rPoint1, dPoint12);
                        // lPoint1 moves to the next column's left edge; after the loop it is the
                        // slice's right edge, where the closing rule is drawn.
                        lPoint1 += float.Parse(dtColumns.Rows[i]["Width"].ToString());
                    }

                    //Draw right line                    
                    G.DrawLine(myPen, lPoint1, dPoint2, lPoint1, dPoint12);

                    // The cell coordinates return to the left margin for the next row.
                    lPoint1 = this.LeftMargin;
                    rPoint1 = this.LeftMargin;
                    dPoint2 = this.TopMargin;
                    dPoint12 = this.TopMargin;
                    dPoint += lineSpace;
                    r++;
                }
            }
            // Closes the last row. dPoint and dPoint1 are equal at this point, so the line is
            // horizontal.
            G.DrawLine(myPen, this.LeftMargin, dPoint, rPoint, dPoint1);// Draw bottom line

            // i now equals noOFColoumnToPrint, so this tests whether the slice reached the last
            // column. Each row band is printed across all column slices before moving down: with
            // three slices, pages 1 to 3 show rows 0 to 33 and pages 4 to 6 show rows 34 to 67.
            if (i == dtColumns.Rows.Count)
            {
                // Reaching the row total ends the document; every position field returns to zero
                // so a later print starts from the beginning.
                if (j >= rowCount)
                {
                    this.currCol = 0;
                    this.printedRows = 0;
                    ipageCount++;
                    // The page number sits near the right end of the slice, one line below the
                    // last rule.
                    G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8.0f, FontStyle.Regular), Brushes.Black, widthToPrint + LeftMargin - 5, dPoint + lineSpace);
                    ipageCount = 0;
                    r = 0;
                    return false;
                }
                else
                {
                    this.currCol = 0;
                    ipageCount++;
                    G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8.0f, FontStyle.Regular), Brushes.Black, widthToPrint + LeftMargin - 5, dPoint + lineSpace);
                    r = 0;
                    // Only after the last column slice does printedRows move on, to the first row
                    // not yet drawn.
                    this.printedRows = j;

                    return true;
                }
            }
            else
            {
                // The next page continues with the remaining columns for the same rows, since
                // printedRows is left unchanged.
                this.currCol = i;
                ipageCount++;
                G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8.0f, FontStyle.Regular), Brushes.Black, widthToPrint + LeftMargin - 5, dPoint + lineSpace);                
                r = 0;
                return true;
            }
        }
        #endregion       
    }
}
