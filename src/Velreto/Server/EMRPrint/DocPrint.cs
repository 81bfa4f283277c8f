/*
 * Builds a chart PDF through one APToolkit instance that keeps OutputFile open while GeneratePDF
 * walks the DocList rows. For each row it finds the single document or group, opens its template
 * from BasePath\EMRTemplate as input, and loads the entered and read-only XML into two hashtables.
 * It then fills every form field from the resident row, the episode row or that XML, may draw an
 * analyte table over the template, copies the pages out and closes the template before the next
 * row. Attachments follow: PDFs are copied, and images are scaled by ScaleImage onto a page each,
 * with bitmaps first converted to a temporary JPEG. AnalyteLineHeight estimates wrapped line
 * counts for the table layout, and any exception is written by TraceException to TraceFile and
 * rethrown.
 */
using System;
using System.Data;
using APToolkitNET;
using System.Xml;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using static Velreto.Server.EMRPrint.TemplateGen;
using System.Text;

namespace Velreto.Server.EMRPrint
{
	
	/// <summary>
	/// Builds one output PDF from a chart DataSet: one filled template per DocList row, plus
	/// optional attachments appended after it.
	/// </summary>
	public class DocPrint
	{
		/// <summary>
		/// Letter page size in PDF points (8.5 x 11 inches at 72 points per inch); ScaleImage fits
		/// images inside it, and image pages use PAGE_HEIGHT to anchor the picture at the top.
		/// </summary>
		public const int PAGE_WIDTH = 612;
		public const int PAGE_HEIGHT=792;
		public const int PAGE_MARGIN=10;
		public const int JUSTIFY_LEFT=0;
		public const int JUSTIFY_CENTER=1;
		public const int JUSTIFY_RIGHT=2;
		/// <summary>
		/// PDF text rendering modes passed to SetTextFillMode; FILL_THEN_STROKE thickens the
		/// separator glyphs in the analyte table, and mode 0 (plain fill) is restored after each
		/// use.
		/// </summary>
		public const int STROKE_ONLY=1;
		public const int FILL_THEN_STROKE=2;

		/// <summary>
		/// Scales by PAGE_SCALE 0.62: 100 gives 62.
		/// </summary>
		public static int ApplyScale(int Num)
		{
			// The product is taken in decimal and then rounded by Convert.ToInt32, to nearest with
			// ties to even: 101 gives 62.62, which becomes 63.
			return Convert.ToInt32(Convert.ToDecimal(Num) * PAGE_SCALE);
		}
		
		/// <summary>
		/// Path of the append-only error log written by TraceException; logging happens only when
		/// this holds a non-empty path.
		/// </summary>
		public string TraceFile="";
		/// <summary>
		/// Appends the message, stack and extra text to TraceFile when set; any write error is
		/// swallowed so logging never masks the real exception.
		/// </summary>
		private void TraceException(Exception ex, string Extra)
		{
			if(TraceFile.Length>0)
			{
				try
				{
					// Opened in append mode, so each failure adds an entry after earlier ones
					// instead of replacing the log.
					StreamWriter sw=new StreamWriter(TraceFile,true);
					sw.WriteLine(System.DateTime.Now.ToString("yyyyMMdd") + " " + System.DateTime.Now.ToLongTimeString() + " : " + ex.Message);
					sw.WriteLine("Stack Trace: " + ex.StackTrace);
					if(Extra.Length>0)
					{
						sw.WriteLine("Extra Info: " + Extra);
					}
					sw.Flush();
					sw.Close();
				}
				catch
				{
				}
			}
		}
		
		
        /// <summary>
        /// Writes each printable DocList row to OutputFile in view order, with BasePath locating
        /// the EMRTemplate and tempfiles folders. The DataSet must hold EpisodeInfo, ResidentInfo
        /// with at least one row, DocList, EMRDocument, EMRDocumentGroup, EMRDocumentGroupDocument
        /// and RODoc, plus Attachment when IncludeAttachments is 1.
        /// </summary>
        public void GeneratePDF(DataSet dsChart, String OutputFile, String BasePath, int IncludeAttachments, int FacilityID)
		{
            try
            {
                // This one toolkit owns the output for the whole run; templates and PDF
                // attachments become its input one at a time.
                Toolkit apdf = new Toolkit();

                string rc_name = "YOUR-REGISTRATION-NAME",rc_number= "YOUR-REGISTRATION-CODE";
                apdf.SetRegistrationCode(rc_name, rc_number);


                // Every CopyForm and NewPage below writes into this output until CloseOutputFile
                // at the end.
                apdf.OpenOutputFile(OutputFile);

                dsChart.Tables["EpisodeInfo"].PrimaryKey = new DataColumn[] { dsChart.Tables["EpisodeInfo"].Columns["EpisodeID"] };
                // Resident fields come from the first ResidentInfo row only; an empty table throws
                // here and aborts the whole PDF.
                DataRow drResident = dsChart.Tables["ResidentInfo"].Rows[0];
                // Unfiltered and unsorted, so documents print in table order, and rows marked
                // deleted are left out.
                DataView dv = new DataView(dsChart.Tables["DocList"], "", "", DataViewRowState.CurrentRows);

                foreach (DataRowView drV in dv)
                {
                    // GroupFlag 0 takes the single-document branch and any other value takes the
                    // group branch; for a group, the DocList DocumentID column holds the
                    // DocumentGroupID.
                    int GroupFlag = (int)drV["GroupFlag"];

                    int DocTypeID = 0;
                    string templatePath = "";
                    // ParentDocumentID is read only for single documents, so group members are
                    // matched against RODoc rows whose parent is 0.
                    int parentDocID = 0;
                    DataRow[] drFiles;
                    if (GroupFlag == 0)
                    {
                        // Select returns an array, so drFiles[0] throws when no EMRDocument row
                        // has this id.
                        drFiles = dsChart.Tables["EMRDocument"].Select("DocumentID=" + drV["DocumentID"].ToString());
                        DocTypeID = (int)drFiles[0]["DocumentTypeID"];


                        // Single templates are named by type id: type 12 uses EMRTemplate\12.pdf
                        // under BasePath.
                        templatePath = BasePath + @"\EMRTemplate\" + DocTypeID.ToString() + ".pdf";

                        parentDocID = (int)drFiles[0]["ParentDocumentID"];

                    }
                    else    //group
                    {
                        drFiles = dsChart.Tables["EMRDocumentGroup"].Select("DocumentGroupID=" + drV["DocumentID"].ToString());
                        DocTypeID = (int)drFiles[0]["DocumentGroupTypeID"];

                        // Group templates carry a G prefix: group type 12 uses
                        // EMRTemplate\G12.pdf.
                        templatePath = BasePath + @"\EMRTemplate\G" + DocTypeID.ToString() + ".pdf";
                    }
                    // drFiles now holds the EMRDocument or EMRDocumentGroup row, so both tables
                    // must have EpisodeID, ModifyDate and StatusSign columns.
                    int EpisodeID = (int)drFiles[0]["EpisodeID"];
                    // ModifyDate is the entry date printed on the form and also the key used to
                    // match RODoc rows.
                    DateTime EntryDate = (DateTime)drFiles[0]["ModifyDate"];
                    string strDocumentSign = drFiles[0]["StatusSign"].ToString();

                    // Find needs the primary key set above; drEpisode is null when the episode is
                    // missing, and the episode fields then stay blank through their empty catch.
                    DataRow drEpisode = dsChart.Tables["EpisodeInfo"].Rows.Find(EpisodeID);
                    // The retry rebuilds the very same path, so a missing template simply drops
                    // the document below.
                    if (!File.Exists(templatePath))
                    {
                        if (GroupFlag == 0)
                            templatePath = BasePath + @"\EMRTemplate\" + DocTypeID.ToString() + ".pdf";
                        else
                            templatePath = BasePath + @"\EMRTemplate\G" + DocTypeID.ToString() + ".pdf";
                    }

                    if (!File.Exists(templatePath))
                    {
                        // A skipped document also skips its attachments, because continue jumps
                        // past the attachment block as well.
                        continue;
                    }

                    // The template becomes the toolkit's input; field reads and writes, drawing
                    // and CopyForm act on it until CloseInputFile.
                    apdf.OpenInputFile(templatePath);

                    // docHash holds the entered document XML and roHash the read-only XML; both
                    // use key 0 for a single document and DocumentTypeID for each group member.
                    Hashtable docHash = new Hashtable();
                    Hashtable roHash = new Hashtable();


                    if (GroupFlag == 0)
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        // LoadXml throws on empty or malformed Document text, and the outer catch
                        // then logs and aborts the whole PDF.
                        xmlDocument.LoadXml(drFiles[0]["Document"].ToString());
                        docHash.Add(0, xmlDocument);


                        // The date is matched as text in "MM/dd/yyyy hh:mm tt", so seconds are
                        // ignored and the RODoc value must share that format and culture.
                        drFiles = dsChart.Tables["RODoc"].Select("EpisodeID=" + EpisodeID.ToString() + 
                                                                 " AND DocumentTypeID=" + DocTypeID.ToString() + 
                                                                 " AND EntryDate='" + EntryDate.ToString("MM/dd/yyyy hh:mm tt") + 
                                                                 "' AND ParentDocumentID=" + parentDocID.ToString());

                        xmlDocument = new XmlDocument();
                        // With no matching row an empty XmlDocument is stored, so later lookups
                        // return null rather than failing.
                        if (drFiles.GetLength(0) > 0)
                        {
                            xmlDocument.LoadXml(drFiles[0]["RODocument"].ToString());
                        }
                        roHash.Add(0, xmlDocument);
                       
                    }
                    else	//group
                    {
                        // Collects the group's member documents; each member reuses the group
                        // row's EpisodeID and ModifyDate for its RODoc lookup.
                        DataView dv1 = new DataView(dsChart.Tables["EMRDocumentGroupDocument"],
                                                    "DocumentGroupID=" + drV["DocumentID"].ToString(),
                                                    "", DataViewRowState.CurrentRows);
                        foreach (DataRowView drV1 in dv1)
                        {
                            
                            XmlDocument xmlDocument = new XmlDocument();
                           
                            xmlDocument.LoadXml(drV1["Document"].ToString());
                            // Group documents are keyed by DocumentTypeID; a duplicate type in one
                            // group makes Hashtable.Add throw.
                            docHash.Add((int)drV1["DocumentTypeID"], xmlDocument);


                            drFiles = dsChart.Tables["RODoc"].Select("EpisodeID=" + EpisodeID.ToString() +
                                                                     " AND DocumentTypeID=" + drV1["DocumentTypeID"].ToString() + 
                                                                     " AND EntryDate='" + EntryDate.ToString("MM/dd/yyyy hh:mm tt") + 
                                                                     "' AND ParentDocumentID=" + parentDocID.ToString());

                            xmlDocument = new XmlDocument();
                            if (drFiles.GetLength(0) > 0)
                            {
                                xmlDocument.LoadXml(drFiles[0]["RODocument"].ToString());
                            }
                            roHash.Add((int)drV1["DocumentTypeID"], xmlDocument);
                        }
                    }

                    // Set during the field scan when the analyte marker field is found, so the
                    // table is drawn only on templates that carry it.
                    bool printAnalyte = false;
                    // Form field indices are 1-based.
                    for (short i = 1; i <= apdf.CountFormFields(); i++)
                    {

                        // strName, the full PDF field name, is used for every toolkit call;
                        // fieldName is the part compared with the XML Name and ROFieldName
                        // attributes.
                        string strName = apdf.GetFormFieldName(i);
                        string fieldName = strName;

                        // New empty documents are the default, so a group field with no member
                        // entry, or a "**PRINT**" field in a group, finds no nodes instead of
                        // failing.
                        XmlDocument xd = new XmlDocument();
                        XmlDocument xroDoc = new XmlDocument();
                        if (GroupFlag == 1)
                        {
                            // In a group template only fields named "<typeId>**<field>" or
                            // "**PRINT**..." are filled; all others are skipped.
                            if (strName.IndexOf("**") < 0) continue;
                            if (!strName.StartsWith("**PRINT**"))
                            {
                                // The part before "**" must parse as an int, or Convert throws and
                                // the whole PDF fails.
                                int DocID = Convert.ToInt32(strName.Substring(0, strName.IndexOf("**")));
                                // Example: "12**Weight" reads the XML of member type 12 and looks
                                // up the field Weight; a type not in the group leaves both
                                // documents empty.
                                if (docHash.Contains(DocID))
                                {
                                    xd = (XmlDocument)docHash[DocID];
                                }
                                if (roHash.Contains(DocID))
                                {
                                    xroDoc = (XmlDocument)roHash[DocID];
                                }
                                fieldName = strName.Substring(strName.IndexOf("**") + 2);
                            }
                        }
                        else
                        {
                            xd = (XmlDocument)docHash[0];
                            xroDoc = (XmlDocument)roHash[0];
                        }
                        // FieldType decides the handling: "/Btn" fields are treated as checkboxes,
                        // and every other type is written as text.
                        FieldInfo fi = apdf.FieldInfo(strName, 1);
                        switch (fi.FieldType)
                        {
                            // A checkbox is checked when its field exists at all in the document
                            // or read-only data; the stored value is not inspected.
                            case "/Btn":
                                //**Resident note taking**
                                XmlNode xNode1 = xd.SelectSingleNode("Document/Field[@Name='" + fieldName + "']");
                                // Falls back to a Field nested one level under another Field when
                                // no top-level match exists.
                                if (xNode1 == null)
                                    xNode1 = xd.SelectSingleNode("Document/Field/Field[@Name='" + fieldName + "']");
                                if (xNode1 != null)
                                {
                                    // Breaking here skips the read-only lookup once the entered
                                    // document already has the field.
                                    apdf.SetFormFieldData(strName, "Yes", 1);
                                    break;
                                }
                                xNode1 = xroDoc.SelectSingleNode("ROFields/ROField[@ROFieldName='" + fieldName + "']/Field");
                                if (xNode1 != null)
                                {
                                    apdf.SetFormFieldData(strName, "Yes", 1);
                                }
                                break;
                            default:
                                // Fixed "**PRINT**" names are matched in full and filled from the
                                // resident row, the episode row or the document row; each write
                                // sits in its own empty catch, so a missing column or bad date
                                // leaves only that field blank.
                                switch (strName)
                                {
                                    case "**PRINT**ResidentName**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, drResident["ResidentName"].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**ResidentNumber**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, drResident["ClientNumber"].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    // The DOB is passed through its string form and
                                    // Convert.ToDateTime, then reformatted as MM/dd/yyyy; an
                                    // unparsable value leaves the field blank.
                                    case "**PRINT**ResidentDOB**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, Convert.ToDateTime(drResident["ResidentDOB"].ToString()).ToString("MM/dd/yyyy"), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**MedicalRecordNumber**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, drResident["MedicalRecordNumber"].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**EpisodeNumber**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, drEpisode["EpisodeNumber"].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**AdmitDate**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, Convert.ToDateTime(drEpisode["BeginDate"].ToString()).ToString("MM/dd/yyyy"), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**Facility**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, drResident["Facility"].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**EntryDate**":
                                        try
                                        {
                                            // Uses the same 12-hour "MM/dd/yyyy hh:mm tt" text
                                            // that the RODoc match uses, so the printed entry date
                                            // matches the lookup key.
                                            apdf.SetFormFieldData(strName, EntryDate.ToString("MM/dd/yyyy hh:mm tt"), 1);
                                        }

                                        catch
                                        {
                                        }
                                        break;
                                    case "**PRINT**UserSign**":
                                        try
                                        {
                                            apdf.SetFormFieldData(strName, strDocumentSign, 1);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    // The analyte field is only a marker; the table is drawn after
                                    // all fields are filled, positioned from this field's box.
                                    case "**AnalyteResultCol1**":
                                        printAnalyte = true;
                                        break;
                                    default:

                                        // Lookup order is a top-level Field, then a nested Field,
                                        // then the read-only field's child Field; the first match
                                        // wins.
                                        XmlNode value = xd.SelectSingleNode("Document/Field[@Name='" + fieldName + "']");
                                        if (value == null)
                                            value = xd.SelectSingleNode("Document/Field/Field[@Name='" + fieldName + "']");
                                        if (value == null)
                                            value = xroDoc.SelectSingleNode("ROFields/ROField[@ROFieldName='" + fieldName + "']/Field");

                                        // A field found nowhere is left as the template has it.
                                        if (value != null)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            // Multi-valued fields print one line per child,
                                            // preferring TextValue over Value.
                                            if (value.SelectNodes("Field").Count > 0)
                                            {
                                                // Each child contributes one line ending in CRLF,
                                                // including the last one.
                                                foreach (XmlNode n in value.SelectNodes("Field"))
                                                {
                                                    if (n.SelectSingleNode("@TextValue") != null)
                                                    {
                                                        sb.Append(n.SelectSingleNode("@TextValue").Value + "\r\n");
                                                    }
                                                    else
                                                    {
                                                        // A child with neither attribute adds nothing; the
                                                        // swallowed NullReferenceException lets the
                                                        // remaining children still print.
                                                        try
                                                        {
                                                            sb.Append(n.SelectSingleNode("@Value").Value + "\r\n");
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (value.SelectSingleNode("@TextValue") != null)
                                                {
                                                    // Normalises line endings to CRLF: "a\nb\r\nc"
                                                    // becomes "a\r\nb\r\nc".
                                                    sb.Append(value.SelectSingleNode("@TextValue").Value.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                                                }
                                                else
                                                {
                                                    // With neither attribute, sb stays empty and the
                                                    // field is written as an empty string.
                                                    try
                                                    {
                                                        sb.Append(value.SelectSingleNode("@Value").Value.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            apdf.SetFormFieldData(strName, sb.ToString(), 1);
                                        }
                                        break;
                                }
                                break;
                        }
                    }

                    #region analyte table
                    if (printAnalyte)
                    {
                        // FieldInfo is read again for the marker field to get its page, font and
                        // box edges, which bound the table.
                        FieldInfo fi = apdf.FieldInfo("**AnalyteResultCol1**", 1);
                        if (fi != null)
                        {
                            // Reads docHash[0], which exists only for single documents; a group
                            // template with this field would get null here.
                            XmlDocument xd = (XmlDocument)docHash[0];
                            // Absolute x positions of the name, flag, result, units and range
                            // columns; widths are differences, so the name column is 103 - 10 = 93
                            // points wide.
                            float[] columnWidths = new float[] { 10, 103, 125, 202, 237 };
                            float lineFeed = fi.FontSize + 2;
                            // Coordinates are PDF points measured from the bottom, so rows move
                            // down by subtracting lineFeed.
                            float lastYLoc = fi.Top - lineFeed;
                            // Used as the right edge of the rows in width calculations, not as a y
                            // value: the range is 303 - 237 = 66 points wide and the notes 303 -
                            // 125 = 178.
                            float topYLoc = 303;
                            float extraOffset = 0;
                            // The second column is shifted 309 points right, which puts its range
                            // column's right edge at 303 + 309 = 612, the page width.
                            float offsetAmount = 309;
                            // All table text goes onto the marker field's page.
                            int pageNumber = fi.PageNumber;
                            apdf.SetFont(fi.FontName, fi.FontSize, pageNumber);

                            apdf.SetTextColor(0, 0, 0, 0, pageNumber);
                            // The analyte section is the first top-level Field that has a child
                            // carrying ReferenceRange; that section's child Fields are the table
                            // rows.
                            XmlNode xmlSection = xd.SelectSingleNode("Document/Field[Field/@ReferenceRange]");
                            // SelectNodes is run again on each pass, and when no section is found
                            // the loop does not run.
                            for (int c = 0; xmlSection != null && c < xmlSection.SelectNodes("Field").Count; c++)
                            {

                                // Every row must have Name, ReferenceRange, Notes, AbnormalFlag,
                                // Result and Units attributes, or the attribute lookup returns
                                // null and the whole PDF fails.
                                XmlNode node = xmlSection.SelectNodes("Field")[c];
                                // Row height in lines is the larger of the wrapped name and
                                // reference range.
                                int length = AnalyteLineHeight(node.Attributes["Name"].Value, columnWidths[1] - columnWidths[0]);
                                // Example: a 20-character name in 93 points gives ceil(1.25) = 2,
                                // and a 10-character range in 66 points gives 1, so length is 2.
                                length = Math.Max(length, AnalyteLineHeight(node.Attributes["ReferenceRange"].Value, topYLoc - columnWidths[4]));
                                int lineCount = 0;
                                if (node.Attributes["Notes"].Value.Length > 0)
                                {

                                    // Notes wrap within 178 points, the span from the result
                                    // column to the row's right edge.
                                    lineCount += AnalyteLineHeight(node.Attributes["Notes"].Value, topYLoc - columnWidths[2]);
                                    // Notes take at least two lines once present.
                                    lineCount = Math.Max(2, lineCount);
                                }
                                // The row is printed if its tallest cell still fits above the
                                // field's bottom or it starts a fresh column; otherwise c-- repeats
                                // this row after the column or page break below.
                                if ((lastYLoc - (lineFeed * (length + lineCount))) >= fi.Bottom || lastYLoc == fi.Top - lineFeed)
                                {

                                    // The name box is (lineFeed + 3) * length tall to hold its
                                    // wrapped lines; the flag and result print on the row's first
                                    // line.
                                    apdf.PrintMultilineText(fi.FontName, fi.FontSize, columnWidths[0] + extraOffset, lastYLoc, columnWidths[1] - columnWidths[0], (lineFeed + 3) * length, node.Attributes["Name"].Value, 0, pageNumber);
                                    apdf.PrintText(columnWidths[1] + extraOffset, lastYLoc, node.Attributes["AbnormalFlag"].Value, pageNumber);
                                    apdf.PrintText(columnWidths[2] + extraOffset, lastYLoc, node.Attributes["Result"].Value, pageNumber);


                                    // Units get 237 - 202 = 35 points, so up to six characters
                                    // count as one line (6 x 5.82 = 34.92) and seven or more as
                                    // two.
                                    int lines = AnalyteLineHeight(node.Attributes["Units"].Value, (columnWidths[4] - columnWidths[3]));
                                    // Units that would wrap get a bold bar at x 232 to 234, drawn
                                    // by repeated "|" offset by half a point.
                                    if (lines > 1)
                                    {
                                        apdf.SetTextFillMode(FILL_THEN_STROKE);
                                        apdf.SetTextColor(0, 0, 0, 255, pageNumber);
                                        apdf.SetTextStrokeColor(0, 0, 0, 255, pageNumber);
                                        for (float xLoc = 232; xLoc < 234; xLoc += .5f)
                                        {
                                            apdf.PrintText(xLoc + extraOffset, lastYLoc, "|", pageNumber);
                                        }
                                        apdf.SetTextFillMode(0);
                                        apdf.SetTextColor(0, 0, 0, 0, pageNumber);
                                    }

                                    apdf.PrintText(columnWidths[3] + extraOffset, lastYLoc, node.Attributes["Units"].Value, pageNumber);


                                    // Reference range and notes move down one line when units
                                    // wrap, so they do not overlap the units.
                                    if (lines > 1 && (node.Attributes["ReferenceRange"].Value.Length > 0 || lineCount > 0))
                                        lastYLoc -= lineFeed;
                                    apdf.PrintMultilineText(fi.FontName, fi.FontSize, columnWidths[4] + extraOffset, lastYLoc, topYLoc - columnWidths[4], (lineFeed + 3) * length, node.Attributes["ReferenceRange"].Value, 0, pageNumber);
                                    if (lineCount > 0)
                                    {
                                        apdf.SetTextFillMode(FILL_THEN_STROKE);
                                        apdf.SetTextColor(0, 0, 0, 255, pageNumber);
                                        apdf.SetTextStrokeColor(0, 0, 0, 255, pageNumber);
                                        // Vertical separators beside the notes are drawn as
                                        // stacked "I" glyphs, one per point.
                                        for (float yLoc = lastYLoc - lineFeed + 2; yLoc > lastYLoc - (lineFeed * lineCount); yLoc--)
                                        {
                                            apdf.PrintText(197.2f + extraOffset, yLoc, "I", pageNumber);
                                            apdf.PrintText(232.2f + extraOffset, yLoc, "I", pageNumber);
                                        }
                                        apdf.SetTextFillMode(0);
                                        apdf.SetTextColor(0, 0, 0, 0, pageNumber);
                                        // Notes start below the row's length lines plus 3 points,
                                        // and their box is sized for lineCount lines.
                                        apdf.PrintMultilineText(fi.FontName, fi.FontSize, columnWidths[2] + extraOffset, lastYLoc - (lineFeed * length) - 3, topYLoc - columnWidths[2], (lineFeed + 3) * lineCount, node.Attributes["Notes"].Value, 0, pageNumber);

                                    }
                                }
                                else
                                    c--;
                                // The drop is taken even for a row that was not printed, which
                                // pushes lastYLoc below Bottom and forces the break.
                                lastYLoc -= (lineFeed * (length + lineCount));
                                // The first overflow moves to a second column 309 points right on
                                // the same page; the second copies the page and resets to the left
                                // column.
                                if (lastYLoc <= fi.Bottom)
                                {
                                    // extraOffset 0 means the left column is in use, so an
                                    // overflow here only switches columns.
                                    if (extraOffset == 0)
                                    {
                                        extraOffset = offsetAmount;
                                        // In the second column the name starts at 3 + 309 = 312
                                        // instead of 10 + 309 = 319.
                                        columnWidths[0] = 3;
                                    }
                                    else
                                    {
                                        extraOffset = 0;
                                        columnWidths[0] = 10;
                                        // Emits the filled page so far; the loop keeps writing
                                        // onto the same template page afterwards, so later rows
                                        // land on a fresh copy.
                                        apdf.CopyForm(0, 0);
                                    }
                                    // Each new column or page restarts one line below the field's
                                    // top, which is also the value that lets a row taller than the
                                    // box print anyway.
                                    lastYLoc = fi.Top - lineFeed;
                                }
                            }
                        }
                    }
                    #endregion

                    // Writes the final template pages for this document; must come before
                    // CloseInputFile.
                    apdf.CopyForm(0, 0);
                    // Closes the template before the next DocList row opens its own.
                    apdf.CloseInputFile();

                    #region attachment
                    // Runs after the template pages are copied, so attachment pages follow their
                    // document in the output.
                    if (IncludeAttachments == 1)
                    {
                        string docType = "DocumentID";
                        if (GroupFlag == 1)
                            docType = "DocumentGroupID";
                        // Attachments are looked up by document or group id depending on
                        // GroupFlag.
                        DataRow[] dr1 = dsChart.Tables["Attachment"].Select(docType + "=" + drV["DocumentID"].ToString());
                        for (int i = 0; i < dr1.GetLength(0); i++)
                        {
                            string newFilePath = dr1[i]["FilePath"].ToString();
                            // The extension is taken from the last dot and lowercased, so
                            // "scan.Tiff" gives ".tiff" and matches the case below.
                            int dotIndex = newFilePath.LastIndexOf('.');
                            // Files with no dot or an unlisted extension are skipped.
                            string ext = dotIndex >= 0 ? newFilePath.Substring(dotIndex).ToLower() : "";
                            switch (ext)
                            {
                                case ".pdf":
                                    // A PDF attachment is opened as input and copied with the same
                                    // CopyForm(0, 0) call used for templates.
                                    apdf.OpenInputFile(newFilePath);
                                    apdf.CopyForm(0, 0);
                                    break;
                                case ".bmp":
                                case ".ico":
                                case ".jpg":
                                case ".jpeg":
                                case ".png":
                                case ".tif":
                                case ".tiff":
                                    Size imageSize;
                                    // The size and scale are read from the original file before
                                    // any conversion; the converted JPEG has the same pixel
                                    // dimensions.
                                    float iScale = ScaleImage(newFilePath, out imageSize);
                                    string tempFile = "";
                                    if (ext == ".bmp")
                                    {
                                        Bitmap b = new Bitmap(newFilePath);
                                        int f = 0;
                                        // Bitmaps are converted to a JPEG in tempfiles; the name
                                        // strips ':' and '\\' from the path and adds a timestamp
                                        // plus a counter so it never overwrites.
                                        string fpath = BasePath + @"\tempfiles\" + newFilePath.Replace(":", "").Replace("\\", "") + DateTime.Now.ToString("yyyyMMddHHmmss");
                                        // Example: "D:\scans\x.bmp" becomes tempfiles\Dscansx.bmp
                                        // followed by the timestamp, then 0.jpg, or the next free
                                        // counter value.
                                        tempFile = fpath + f.ToString() + ".jpg";
                                        while (File.Exists(tempFile))
                                        {
                                            f++;
                                            tempFile = fpath + f.ToString() + ".jpg";
                                        }
                                        b.Save(tempFile, ImageFormat.Jpeg);
                                        // Switching ext and newFilePath sends the converted file
                                        // through PrintJPEG below.
                                        ext = ".jpg";
                                        newFilePath = tempFile;
                                    }
                                    // Each image gets its own page, anchored top-left: the y
                                    // origin is page height minus scaled height.
                                    apdf.NewPage();
                                    // JPEG files go to PrintJPEG; other formats go to PrintImage,
                                    // whose failure is logged with the file and box values before
                                    // being rethrown.
                                    if (ext == ".jpg" || ext == ".jpeg")
                                        apdf.PrintJPEG(newFilePath,
                                            0,
                                            PAGE_HEIGHT - imageSize.Height * iScale,
                                            imageSize.Width * iScale,
                                            imageSize.Height * iScale, true);
                                    else
                                    {
                                        // The y value is measured from the page bottom: a 1224 x
                                        // 792 image has scale 0.5, so it is drawn 612 x 396 at y =
                                        // 792 - 396 = 396.
                                        float ly1 = PAGE_HEIGHT - imageSize.Height * iScale ;
                                        float lx1 =  0 ; 
                                        float lx2 =  imageSize.Width * iScale;
                                        float ly2 = imageSize.Height * iScale;
                                        int lPageno = 0;
                                        try
                                        {
                                            apdf.PrintImage(newFilePath, lx1, ly1, lx2, ly2, true, lPageno);
                                        }
                                        catch (Exception ex)
                                        {
                                          
                                            TraceException(ex, newFilePath + "," + lx1.ToString() + "," + ly1.ToString() + "," + lx2.ToString() + "," + ly2.ToString());
                                            throw ex;
                                        }


                                    }
                                    // The temporary JPEG is removed after printing; a failed
                                    // delete is ignored.
                                    if (tempFile.Length > 0)
                                    {
                                        try
                                        {
                                            File.Delete(tempFile);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    #endregion
                }

                // Reached only if no exception occurred; any error is logged to TraceFile and
                // rethrown.
                apdf.CloseOutputFile();
			}
			catch(Exception ex)
			{
				TraceException(ex,"");
				throw ex;
			}
			
		}

       

        /// <summary>
        /// Assumed width of one character in points; AnalyteLineHeight uses it whatever font the
        /// marker field has.
        /// </summary>
        private float ANALYTE_CHAR_WIDTH = 5.82f;

        /// <summary>
        /// Estimates wrapped line count at 5.82 points per character, rounding each line up: 40
        /// chars in 93 points gives ceil(2.5) = 3.
        /// </summary>
        private int AnalyteLineHeight(string pText, float pAreaWidth)
        {
            int result = 0;
            // Splitting on both '\r' and '\n' makes CRLF yield an empty part, which adds 0; an
            // empty string counts as 0 lines.
            string[] lines = pText.Split("\r\n".ToCharArray());
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i];
                // Each part is rounded up on its own, so "ab\ncd" in 93 points counts 2 lines even
                // though both parts would fit on one.
                result += Convert.ToInt32(Math.Ceiling(Convert.ToDouble(s.Length) * ANALYTE_CHAR_WIDTH / pAreaWidth));
            }
            return result;
        }


        /// <summary>
        /// Declared as decimal so ApplyScale multiplies exactly; ScaleImage casts it to float.
        /// </summary>
        public static readonly decimal PAGE_SCALE = .62M;

        /// <summary>
        /// Returns a factor fitting the image into 612 x 792, never enlarging; images already
        /// fitting are shrunk to 0.62. A 1224 x 792 image gives 0.5.
        /// </summary>
        public static float ScaleImage(string pstrFileName, out Size imageSize)
		{
			// Blank names report size 0 and scale 1 without opening a file.
			if(pstrFileName.Trim().Length == 0)
			{
                imageSize = new Size(0, 0);

                return 1;
			}
			
			// The Image is not disposed, so the file stays open until finalisation.
			imageSize = Image.FromFile(pstrFileName).Size;
			// The width and height ratios are compared and the smaller wins, so the whole image
			// fits: 500 x 1584 gives min(1.224, 0.5) = 0.5.
			float scale = Math.Min(1, Math.Min((float)(PAGE_WIDTH) / (float)Convert.ToDouble(imageSize.Width), (float)(PAGE_HEIGHT) / (float)Convert.ToDouble(imageSize.Height)));
			// The exact match with 1 covers every image that already fits, including one exactly
			// 612 points wide, and all of them are drawn at 0.62.
			if (scale == 1)
				scale = (float)PAGE_SCALE;
			return scale;
		}
		
		
	}
}
