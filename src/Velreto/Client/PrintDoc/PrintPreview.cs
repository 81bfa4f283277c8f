/*
 * Renders the rows of a DataView as a ruled text table on landscape pages, shows them in an
 * embedded preview, and sends them to a printer from the toolbar. Initialize copies the grid's
 * column styles into a private column table and attaches the PrintPage handler. Each PrintPage
 * event then calls BuildGrid, which draws one page and reports whether another follows. Pages are
 * cut two ways: at most 34 rows per page, and, when the columns are wider than the page, into
 * column slices printed left to right for each block of rows. The fields currCol, printedRows and
 * ipageCount carry that position from page to page and are reset after the last page.
 */
namespace Velreto.Client.PrintDoc
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Velreto.Client.Common;

    public class PrintPreview : Form
    {
        private System.Drawing.Printing.PrintDocument pd;
        private PrintPreviewControl pp1;
        /// <summary>
        /// Small horizontal gap between a column's left rule and its text.
        /// </summary>
        private float offSet = 0.5f;
        /// <summary>
        /// Rows per page; BuildGrid ends a page after this many data rows.
        /// </summary>
        private int maxRows = 34;
        private int rowCount;
        private DataGridCustom dGrid;
        private DataView dView;
        private DataTable dtColumns;
        private string leftHeader;
        private string rightHeader;
        private int TopMargin = 50;
        private int BottomMargin = 50;
        private int LeftMargin = 50;
        private int RightMargin = 50;
        /// <summary>
        /// Vertical step between lines, in the same units as the margins; each of the two title
        /// lines and each data row takes one step.
        /// </summary>
        private float lineSpace = 15;
        private int actualColumnSize;
        /// <summary>
        /// Print cursor kept across PrintPage calls: printedRows is the first data row of the
        /// current row block, and currCol is the first column of the current slice.
        /// </summary>
        private int printedRows;
        private int currCol;
        /// <summary>
        /// Width available for columns before they are split into slices; it is compared with the
        /// summed widths in actualColumnSize.
        /// </summary>
        private int pageWidth = 1000;
        /// <summary>
        /// Page counter for the current print run, drawn under each page's table and reset to zero
        /// after the last page.
        /// </summary>
        private int ipageCount;
        private bool printtime;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton tb1;
        private ImageList imageList1;
        private IContainer components;


        public PrintPreview()
        {
            this.InitializeComponent();

            this.pd = new System.Drawing.Printing.PrintDocument();
            // Per-column layout filled in Initialize: width, header text, the view column name and
            // the column style's type name.
            this.dtColumns = new System.Data.DataTable();
            this.dtColumns.Columns.Add("ColumnID", typeof(int));
            this.dtColumns.Columns.Add("Width", typeof(int));
            this.dtColumns.Columns.Add("Header", typeof(string));
            this.dtColumns.Columns.Add("MappingName", typeof(string));
            this.dtColumns.Columns.Add("Type", typeof(string));

            // Drawing coordinates are measured from the page edge, since BuildGrid adds LeftMargin
            // and TopMargin itself. Margins are in hundredths of an inch, so 50 is half an inch.
            this.pd.OriginAtMargins = false;
            this.pd.DefaultPageSettings.Landscape = true;
            this.pd.DefaultPageSettings.Margins.Top = this.TopMargin;
            this.pd.DefaultPageSettings.Margins.Bottom = this.BottomMargin;
            this.pd.DefaultPageSettings.Margins.Right = this.RightMargin;
            this.pd.DefaultPageSettings.Margins.Left = this.LeftMargin;
            this.pp1.Document = this.pd;
           
            // Fixed half-size preview, since AutoZoom is turned off in InitializeComponent.
            this.pp1.Zoom = .5;  
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreview));
            this.pp1 = new System.Windows.Forms.PrintPreviewControl();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tb1 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pp1
            // 
            this.pp1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pp1.AutoZoom = false;
            this.pp1.Location = new System.Drawing.Point(0, 32);
            this.pp1.Name = "pp1";
            this.pp1.Size = new System.Drawing.Size(648, 416);
            this.pp1.TabIndex = 0;
            // 
            // toolBar1
            // 
            this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBar1.AutoSize = false;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tb1});
            this.toolBar1.ButtonSize = new System.Drawing.Size(64, 24);
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(648, 32);
            this.toolBar1.TabIndex = 2;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.btnPrint_Click);
            // 
            // tb1
            // 
            this.tb1.ImageIndex = 0;
            this.tb1.Name = "tb1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // PrintPreview
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 446);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.pp1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPreview";
            this.Text = "PrintPreview";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// When true, date cells print with hours and minutes as well as the date.
        /// </summary>
        public bool PrintTime
        {
            get
            {
                return this.printtime;
            }
            set
            {
                this.printtime = value;
            }
        }

        /// <summary>
        /// PrintDocument keeps raising PrintPage while HasMorePages is true, so BuildGrid only
        /// draws the page it is asked for.
        /// </summary>
        private void pd_Print(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (BuildGrid(g))
            {
                e.HasMorePages = true;
            }
            else {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Must run before the preview or printer renders, because it attaches pd_Print and fills
        /// the column table. The grid needs a table style named after the view's table, and row 0
        /// of the view decides each column's type. A blank docName falls back to leftHeader.
        /// </summary>
        public void Initialize(DataGrid dg, DataView dv, string leftHeader, string rightHeader, string docName)
        {
            if (docName.Trim().Length == 0)
                docName = leftHeader;

            this.pd.DocumentName = docName;
            this.leftHeader = leftHeader;
            this.rightHeader = rightHeader;
            // The cast fixes dg to DataGridCustom; its PanelName feeds the per-column access check
            // in BuildGrid.
            this.dGrid = (DataGridCustom)dg;
            this.dView = dv;

            pd.PrintPage += new PrintPageEventHandler(pd_Print);


            int i = 0;
            int width = 0;
            DataGridTableStyle s = dg.TableStyles[dv.Table.TableName];

            for (int k = 0; k < s.GridColumnStyles.Count; k++)
            {
                DataGridColumnStyle c = s.GridColumnStyles[k];
                DataRow r = dtColumns.NewRow();
                r["ColumnID"] = i;
                // DateTime columns get 15 extra units for the formatted date; a 60-wide date
                // column is laid out 75 wide and adds 75 to the total.
                if (dView[0][c.MappingName.ToString()].GetType() == System.Type.GetType("System.DateTime"))
                {
                    width += c.Width + 15;
                    r["Width"] = c.Width + 15;
                }
                else
                {
                    r["Width"] = c.Width;
                    width += c.Width;
                }

                r["Header"] = c.HeaderText.ToString();
                r["MappingName"] = c.MappingName.ToString();
                // Full runtime type name of the style, matched against the notes column types in
                // BuildGrid.
                r["Type"] = c.GetType().ToString();
                dtColumns.Rows.Add(r);
                i++;
            }
            // Total width of all columns; BuildGrid splits them into slices only when this reaches
            // pageWidth.
            this.actualColumnSize = width;
            rowCount = dv.Count;
        }

        /// <summary>
        /// Draws the column slice starting at currCol for up to maxRows rows from printedRows,
        /// advances the cursor fields, and returns true while more pages remain.
        /// </summary>
        private bool BuildGrid(Graphics G)
        {
            float currXPos = LeftMargin;
            float currXPos1 = LeftMargin;
            float currYPos = TopMargin;
            float currYPos1 = TopMargin;

            float posXT = LeftMargin;
            float posXT1 = LeftMargin;
            float posYT = TopMargin;
            float posYT1 = TopMargin;

            string text = "";
            int k, i = 0;
            int currRow = 0;

            Pen p = new Pen(Color.Black, 1);
            int maxColCount = 0;
            int modColWidth = 0;

            //Find start columns
            if (actualColumnSize >= pageWidth)
            {
                for (k = this.currCol; k < dtColumns.Rows.Count; k++)
                {
                    // Columns are taken until adding the next would pass pageWidth, and
                    // maxColCount is the exclusive end of the slice. With widths 400, 400, 300 and
                    // currCol 0, the sum reaches 800 and 1100 would exceed 1000. The slice is
                    // columns 0 and 1 with modColWidth 800, and a later page starts at column 2.
                    if (modColWidth + (int)dtColumns.Rows[k]["Width"] > pageWidth)
                    {
                        break;
                    }
                    modColWidth += (int)dtColumns.Rows[k]["Width"];
                }
                maxColCount = k;
            }
            else
            {
                maxColCount = dtColumns.Rows.Count;
                modColWidth = actualColumnSize;
            }


            //Draw headers
            G.DrawString(this.leftHeader, new Font("Tahoma", 8, FontStyle.Bold), Brushes.Black, currXPos, currYPos);
            // The right title starts 300 units right of the left title.
            G.DrawString(this.rightHeader, new Font("Tahoma", 8, FontStyle.Bold), Brushes.Black, currXPos + 300, currYPos);

            //Draw columns
            currXPos = LeftMargin;
            currYPos += lineSpace;
            currYPos1 += lineSpace;

            for (int col = this.currCol; col < maxColCount; col++)
            {
                // Header x advances by offSet plus the column width, keeping each header over its
                // column.
                currXPos += offSet;
                G.DrawString(dtColumns.Rows[col]["Header"].ToString(), new Font("Tahoma", 8, FontStyle.Underline), Brushes.Black, currXPos, currYPos);
                currXPos += (int)dtColumns.Rows[col]["Width"];
            }

            currXPos = LeftMargin;
            currYPos += lineSpace;
            currYPos1 += lineSpace;


            //Print rows

            for (k = this.printedRows; k < dView.Count; k++)
            {
                // The page ends after maxRows rows even when more remain.
                if (currRow >= maxRows) break;
                // Inside a row, currYPos1 runs one lineSpace below currYPos. The top rule spans
                // the slice width, and each cell's vertical rule runs from the row's top to its
                // bottom.
                currXPos1 = LeftMargin + modColWidth;
                G.DrawLine(p, currXPos, currYPos, currXPos1, currYPos1);
                currYPos1 += lineSpace;

                for (i = this.currCol; i < maxColCount; i++)
                {


                    posXT1 = posXT;
                    posYT1 = currYPos1;
                    posYT = currYPos;

                    // Notes columns print Yes or No from their integer value, where 0 means No.
                    if (
                       dtColumns.Rows[i]["Type"].ToString() == "Velreto.Client.Census.PanelResActivity+ResidentActivityNotesColumn" ||
                       dtColumns.Rows[i]["Type"].ToString() == "Velreto.Client.Common.DataGridNotesColumn")
                    {
                        if ((int)(dView[k][dtColumns.Rows[i]["MappingName"].ToString()]) == 0)
                        {
                            text = "No";
                        }
                        else
                        {
                            text = "Yes";
                        }
                    }
                    else
                        if (System.Type.GetType("System.Decimal") == dView[k][dtColumns.Rows[i]["MappingName"].ToString()].GetType())
                        {
                            // Decimals use the current culture's currency format.
                            text = decimal.Parse(dView[k][dtColumns.Rows[i]["MappingName"].ToString()].ToString()).ToString("c");
                        }
                        else
                            if (System.Type.GetType("System.DateTime") == dView[k][dtColumns.Rows[i]["MappingName"].ToString()].GetType())
                            {
                                DateTime res = DateTime.Parse(dView[k][dtColumns.Rows[i]["MappingName"].ToString()].ToString());
                                if (printtime)
                                {
                                    // hh is the 12-hour clock, so the AM/PM marker is appended
                                    // from Hour; 14:05 prints as 02:05 PM.
                                    text = res.ToString("MM/dd/yyyy hh:mm") + " " + (res.Hour >= 12 ? "PM" : "AM");
                                }
                                else
                                {
                                    text = res.ToString("MM/dd/yyyy");
                                }

                            }
                            else
                            {
                                text = dView[k][dtColumns.Rows[i]["MappingName"].ToString()].ToString();
                            }

                    // Text is fitted to the column at an assumed 5.75 units per character. In a
                    // 100-wide column, 18 characters (103.5) are cut to 17, the integer part of
                    // 100 / 5.75.
                    if ((int)(text.Length * 5.75) > (int)dtColumns.Rows[i]["Width"])
                        text = text.Substring(0, (int)((double)((int)dtColumns.Rows[i]["Width"]) / 5.75));

                    // Columns the current user has no access to on this panel, looked up by header
                    // text, print as asterisks instead of the value.
                    if (((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess(dGrid.PanelName, dtColumns.Rows[i]["Header"].ToString(), (int)0, false) == (int)AccessLevel.NO_ACCESS)
                    {
                        G.DrawString("****", new Font("Tahoma", 8, FontStyle.Regular), Brushes.Black, posXT + offSet, posYT);
                    }
                    else
                    {
                         G.DrawString(text, new Font("Tahoma", 8, FontStyle.Regular), Brushes.Black, posXT + offSet, posYT);
                    }

                    // posXT1 equals posXT, so this draws the cell's left vertical rule.
                    G.DrawLine(p, posXT, posYT, posXT1, posYT1);

                    posXT += float.Parse(dtColumns.Rows[i]["Width"].ToString());
                }

                // Right border of the row at the end of the slice.
                G.DrawLine(p, posXT, posYT, posXT, posYT1);

                // x returns to the left margin for the next row, and currYPos catches up with
                // currYPos1 at the next row's top.
                posXT = LeftMargin;
                posXT1 = LeftMargin;
                posYT = TopMargin;
                posYT1 = TopMargin;
                currYPos += lineSpace;
                currRow++;
            }
            // Closing rule under the last row.
            G.DrawLine(p, LeftMargin, currYPos, currXPos1, currYPos1);

            // i ends at maxColCount, so it equals the column count only when this page printed the
            // last column slice. Only then does the row cursor move past this block; otherwise the
            // same rows print again for the next slice.
            if (i == dtColumns.Rows.Count)
            {
                printedRows = k;
                // All rows are done, so the cursor and page count are reset and a later run, such
                // as printing after the preview, starts from the first page.
                if (printedRows >= rowCount)
                {
                    this.currCol = 0;
                    this.printedRows = 0;
                    ipageCount++;

                    // The page number goes near the right end of the slice, one line below the
                    // table.
                    G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8, FontStyle.Regular), Brushes.Black, modColWidth + LeftMargin - 5, currYPos + lineSpace);
                    ipageCount = 0;
                    return false;
                }
                else
                {
                    this.currCol = 0;
                    ipageCount++;
                    G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8, FontStyle.Regular), Brushes.Black, modColWidth + LeftMargin - 5, currYPos + lineSpace);
                    return true;
                }
            }
            else
            {
                // The next page continues with the column slice starting at i, keeping printedRows
                // so the same rows repeat.
                this.currCol = i;
                ipageCount++;
                G.DrawString(ipageCount.ToString(), new Font("Tahoma", 8, FontStyle.Regular), Brushes.Black, modColWidth + LeftMargin - 5, currYPos + lineSpace);
                return true;
            }
        }

        /// <summary>
        /// Any toolbar button click lands here; after the dialog is confirmed, the same document
        /// prints through pd_Print to the chosen printer.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog p = new PrintDialog();
            p.Document = this.pd;



            if (p.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

    }

}
