/*
 * Builds PDF printouts of EMR documents for the current resident and returns files from the local
 * temp folder to callers as base64 chunks. PrintDoc picks an unused output name under
 * temp\EMRPrint\<resident>, starts from the resident and episode tables that
 * ResidentInformationPrintSelect builds, and adds each requested document or group with its
 * read-only field data and, if asked, image or PDF attachments. For each type it calls
 * GenerateTemplate, which uses GetDocumentTemplateInfo to make sure a PDF template exists;
 * DocPrint then renders the result. FilePartCount and GetFile split a file into numbered parts
 * sized by CalculateFilePartCount, and every path they open goes through GetFullFilePath, which
 * rejects anything outside the temp folder.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Velreto.Server.EMRPrint;

namespace Velreto.Client.ClientCaller
{


    /// <summary>
    /// Holds no per-call state beyond the paths read when the object is constructed, so one
    /// instance can serve several print or download calls.
    /// </summary>
    public class WebSim
    {
        /// <summary>
        /// Upper bound in bytes for one download part; used only once a file is big enough to need
        /// more than the minimum part count.
        /// </summary>
        private const int MAX_DOWNLOAD_FILE_PART_SIZE = 1024000;
        /// <summary>
        /// Smallest number of parts any file is split into, whatever its size.
        /// </summary>
        private const int MIN_DOWNLOAD_FILE_PART_COUNT = 10;

        /// <summary>
        /// These three values come from the SecurityContext object in the client cache when the
        /// instance is created, so the cache must already hold that entry.
        /// </summary>
        private string _BackUpShare = ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).BackUpShare.ToString();
        private string _BackUpDir = ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).BackUpDir.ToString();
        private string _FacilityID = ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).OrgUnitID.ToString();

        /// <summary>
        /// Root of every path this class touches; the print output, template, trace and download
        /// paths are all built by appending backslash-led segments to it.
        /// </summary>
        private string _BasePath = System.AppDomain.CurrentDomain.BaseDirectory + "temp";

        /// <summary>
        /// DocumentID and GroupFlag are parallel arrays read with the same index, so GroupFlag
        /// needs at least as many entries as DocumentID; a GroupFlag of 0 means a single document
        /// and any other value means a document group. Returns the output path relative to
        /// _BasePath, starting with \EMRPrint\.
        /// </summary>
        public string PrintDoc(int[] DocumentID, int[] GroupFlag, int FacilityID, int ResidentID, int IncludeAttachments)
        {
            // With no documents nothing is created or printed, and the caller gets an empty string
            // instead of a path.
            if (DocumentID.Length == 0)
                return "";

            // generate file path and name

            string sFilePath = @"\EMRPrint\" + ResidentID.ToString() + @"\";
            string sFileFull = "";
            string sExt = ".pdf";
            string sFilePathFull = "";


            // Both folder levels are created before the name probe below, because the PDF is later
            // written into the resident's folder.
            if (!(System.IO.Directory.Exists(_BasePath + @"\EMRPrint")))
            {
                System.IO.Directory.CreateDirectory(_BasePath + @"\EMRPrint");
            }

            if (!(System.IO.Directory.Exists(_BasePath + @"\EMRPrint\" + ResidentID.ToString())))
            {
                System.IO.Directory.CreateDirectory(_BasePath + @"\EMRPrint\" + ResidentID.ToString());
            }

            // Probes candidate names until one does not exist yet. Each name is the counter
            // followed by the current time, so for counter 3 the name is 3 followed by the
            // MMddyyyyhhmmss stamp and .pdf. The hh stamp is 12-hour, which leaves the counter to
            // separate names that collide. If every try finds an existing file, the last candidate
            // is kept.
            for (int i = 0; i < 9999; i++)
            {
                try
                {
                    // sFilePathFull stays relative so it can be returned to the caller, and
                    // sFileFull is the absolute path handed to the PDF generator.
                    sFilePathFull = sFilePath + i.ToString() + System.DateTime.Now.ToString("MMddyyyyhhmmss") + sExt;
                    sFileFull = _BasePath + sFilePathFull;

                    System.IO.FileStream f = new System.IO.FileStream(sFileFull,
                        System.IO.FileMode.Open, System.IO.FileAccess.Read);

                    f.Close();

                }
                catch (System.IO.FileNotFoundException)
                {
                    // A missing file means this name is free, so the loop stops with sFileFull and
                    // sFilePathFull set to it.
                    break;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }


            // Starts the print data set with ResidentInfo and EpisodeInfo filled in, and with
            // DocList and RODoc still empty for the loop below to fill.
            DataSet dsRI = ResidentInformationPrintSelect();
            GetData da = new GetData();
            
            // Every requested ID gets a DocList row in request order, whether it is a single
            // document or a group.
            for (int i = 0; i < DocumentID.Length; i++)
            {
                // The two zeros and null are passed as they stand; only DocInfo, or DocGroupInfo
                // plus DocInfo for groups, is read from the result.
                DataSet ds = da.GetDocument(DocumentID[i], GroupFlag[i], 0, 0, null);
                DataRow drRI = dsRI.Tables["DocList"].NewRow();
                drRI["DocumentID"] = DocumentID[i];
                drRI["GroupFlag"] = GroupFlag[i];
                dsRI.Tables["DocList"].Rows.Add(drRI);
                // Only a GroupFlag of exactly 0 takes the single-document path; every other value
                // is handled as a group.
                if (GroupFlag[i] == 0)
                {
                    // template generation
                    GenerateTemplate((Int32)ds.Tables["DocInfo"].Rows[0]["DocumentTypeID"], 0);

                    // build print data
                    if (dsRI.Tables.Contains("EMRDocument"))
                    {
                        // After the first document, rows are imported into the existing
                        // EMRDocument table, so all single documents end up in one table.
                        dsRI.Tables["EMRDocument"].ImportRow(ds.Tables["DocInfo"].Rows[0]);
                    }
                    else
                    {
                        // add new
                        dsRI.Tables.Add(ds.Tables["DocInfo"].Copy());
                        // The first DocInfo table is copied, because a DataTable can belong to
                        // only one DataSet, and then renamed so the Contains check above finds it
                        // on the next pass.
                        dsRI.Tables["DocInfo"].TableName = "EMRDocument";
                    }

                    // RO data
                    Int32 episodeId = (Int32)ds.Tables["DocInfo"].Rows[0]["EpisodeID"];
                    Int32 residentID = (Int32)ds.Tables["DocInfo"].Rows[0]["ResidentID"];
                    Int32 facilityID = (Int32)ds.Tables["DocInfo"].Rows[0]["FacilityID"];
                    DateTime entryDate = (DateTime)ds.Tables["DocInfo"].Rows[0]["ModifyDate"];
                    Int32 parentDocumentID = (Int32)ds.Tables["DocInfo"].Rows[0]["ParentDocumentID"];
                    Int32 docTypeID = (Int32)ds.Tables["DocInfo"].Rows[0]["DocumentTypeID"];

                    DataRow[] foundRows;

                    // Looks for RO data already collected for the same episode, type, entry date
                    // and parent document, so ProcessROFields runs only once per such combination.
                    // The date is written as text in MM/dd/yyyy hh:mm tt form, for example
                    // 03/07/2021 02:05 PM, inside the filter expression.
                    foundRows = dsRI.Tables["RODoc"].Select("EpisodeID=" + episodeId + " AND DocumentTypeID=" + docTypeID + " AND EntryDate='" + entryDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND ParentDocumentID=" + parentDocumentID);

                    // GetLength(0) on the one-dimensional result is just the number of matching
                    // rows.
                    if (foundRows.GetLength(0) == 0)
                    {
                        // check for RO data
                        DataSet dsROinfo = da.ProcessROFields(episodeId, DocumentID[i], GroupFlag[i]);

                        // A result with no tables means there is no RO data, and nothing is added.
                        if (dsROinfo.Tables.Count > 0)
                        {
                            if (dsROinfo.Tables["ROInfo"].Rows.Count > 0)
                            {
                                // Only the first ROInfo row is kept for a single document, tagged
                                // with the key that was searched for above so later documents with
                                // the same key reuse it.
                                DataRow drRO = dsRI.Tables["RODoc"].NewRow();
                                drRO["EpisodeID"] = episodeId;
                                drRO["DocumentTypeID"] = docTypeID;
                                drRO["EntryDate"] = entryDate;
                                drRO["ParentDocumentID"] = parentDocumentID;
                                drRO["RODocument"] = dsROinfo.Tables["ROInfo"].Rows[0]["Document"].ToString();
                                dsRI.Tables["RODoc"].Rows.Add(drRO);
                            }

                        }

                    }

                }
                else // group
                {
                    // template generation
                    GenerateTemplate((Int32)ds.Tables["DocGroupInfo"].Rows[0]["DocumentGroupTypeID"], 1);
                    // build print data
                    if (dsRI.Tables.Contains("EMRDocumentGroup"))
                    {
                        // Group header rows collect in EMRDocumentGroup just as single documents
                        // collect in EMRDocument.
                        dsRI.Tables["EMRDocumentGroup"].ImportRow(ds.Tables["DocGroupInfo"].Rows[0]);
                    }
                    else
                    {
                        // add new
                        dsRI.Tables.Add(ds.Tables["DocGroupInfo"].Copy());
                        dsRI.Tables["DocGroupInfo"].TableName = "EMRDocumentGroup";
                    }

                    // RO data
                    Int32 episodeId = (Int32)ds.Tables["DocGroupInfo"].Rows[0]["EpisodeID"];
                    Int32 residentID = (Int32)ds.Tables["DocGroupInfo"].Rows[0]["ResidentID"];
                    Int32 facilityID = (Int32)ds.Tables["DocGroupInfo"].Rows[0]["FacilityID"];

                    DateTime entryDate = (DateTime)ds.Tables["DocGroupInfo"].Rows[0]["ModifyDate"];
                    Int32 parentDocumentID = 0;
                    Int32 docTypeID = 0;
                    // Collects, without duplicates, the member document types that have no RO data
                    // yet for this episode and entry date; parentDocumentID stays 0 for every
                    // group lookup.
                    System.Collections.Generic.List<Int32> roDocTypeIds = new System.Collections.Generic.List<int>();

                    // Member rows are copied column by column into the existing table, because
                    // that table also has the added DocumentGroupID column, which DocInfo lacks.
                    if (dsRI.Tables.Contains("EMRDocumentGroupDocument"))
                    {
                        foreach (DataRow dr in ds.Tables["DocInfo"].Rows)
                        {
                            // doc print data
                            DataRow dre = dsRI.Tables["EMRDocumentGroupDocument"].NewRow();
                            foreach (DataColumn dc in ds.Tables["DocInfo"].Columns)
                            {
                                dre[dc.ColumnName] = dr[dc.ColumnName];
                            }
                            // Links each member document to the group ID that was requested, which
                            // the attachment rows later reuse.
                            dre["DocumentGroupID"] = DocumentID[i];
                            dsRI.Tables["EMRDocumentGroupDocument"].Rows.Add(dre);

                            docTypeID = (Int32)dre["DocumentTypeID"];

                            DataRow[] foundRows;

                            // Uses the group's ModifyDate and a parent of 0, so members of one
                            // group share an entry date in the RO key.
                            foundRows = dsRI.Tables["RODoc"].Select("EpisodeID=" + episodeId + " AND DocumentTypeID=" + docTypeID + " AND EntryDate='" + entryDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND ParentDocumentID=" + parentDocumentID);

                            if (foundRows.GetLength(0) == 0)
                            {
                                if (!roDocTypeIds.Contains(docTypeID))
                                    roDocTypeIds.Add(docTypeID);
                            }

                        }


                    }
                    else
                    {
                        // add new

                        dsRI.Tables.Add(ds.Tables["DocInfo"].Copy());
                        // On first use the member table is copied, renamed, and given a
                        // DocumentGroupID column, so the loop below sees only this group's rows.
                        dsRI.Tables["DocInfo"].TableName = "EMRDocumentGroupDocument";
                        dsRI.Tables["EMRDocumentGroupDocument"].Columns.Add(new DataColumn("DocumentGroupID", typeof(Int32)));

                        // Fills DocumentGroupID on the freshly copied rows and records their types
                        // just like the branch above.
                        foreach (DataRow dr in dsRI.Tables["EMRDocumentGroupDocument"].Rows)
                        {
                            dr["DocumentGroupID"] = DocumentID[i];
                            docTypeID = (Int32)dr["DocumentTypeID"];

                            DataRow[] foundRows;

                            foundRows = dsRI.Tables["RODoc"].Select("EpisodeID=" + episodeId + " AND DocumentTypeID=" + docTypeID + " AND EntryDate='" + entryDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND ParentDocumentID=" + parentDocumentID);

                            if (foundRows.GetLength(0) == 0)
                            {
                                if (!roDocTypeIds.Contains(docTypeID))
                                    roDocTypeIds.Add(docTypeID);
                            }
                        }

                    }

                    // RO data is requested only when at least one member type lacked it. The call
                    // below is keyed by episode and group ID, so the XML string is not part of it.
                    if (roDocTypeIds.Count > 0)
                    {
                        string xmlIn = "<DocumentTypes>";

                        foreach (Int32 typeID in roDocTypeIds)
                        {
                            xmlIn += @"<DocumentType DocumentTypeID='" + typeID.ToString() + "'/>";
                        }

                        xmlIn += "</DocumentTypes>";

                        // One call covers the whole group, and every ROInfo row it returns becomes
                        // an RODoc row under its own DocumentTypeID.
                        DataSet dsROinfoGroup = da.ProcessROFields(episodeId, DocumentID[i], GroupFlag[i]);
                        if (dsROinfoGroup.Tables.Count > 0)
                        {
                            foreach (DataRow dr in dsROinfoGroup.Tables["ROInfo"].Rows)
                            {
                                DataRow drRO = dsRI.Tables["RODoc"].NewRow();
                                drRO["EpisodeID"] = episodeId;
                                drRO["DocumentTypeID"] = (Int32)dr["DocumentTypeID"];
                                drRO["EntryDate"] = entryDate;
                                drRO["ParentDocumentID"] = parentDocumentID;
                                drRO["RODocument"] = dr["Document"].ToString();
                                dsRI.Tables["RODoc"].Rows.Add(drRO);
                            }
                        }
                    }

                }
            }
    
            // Only a value of exactly 1 adds the Attachment table; any other value prints
            // documents without it.
            if (IncludeAttachments == 1)
            {
                // build attachment table
                DataTable dtAttach = new DataTable("Attachment");
                dtAttach.Columns.Add(new System.Data.DataColumn("DocumentGroupID", typeof(int)));
                dtAttach.Columns.Add(new System.Data.DataColumn("DocumentID", typeof(int)));
                dtAttach.Columns.Add(new System.Data.DataColumn("FilePath", typeof(String)));


                #region EMRDocument Attachment
                if (dsRI.Tables.Contains("EMRDocument"))
                {
                    foreach (DataRow dr in dsRI.Tables["EMRDocument"].Rows)
                    {

                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.LoadXml(dr["Document"].ToString());

                        // Each stored Document XML is scanned for Field elements flagged
                        // FileAttachment='1', and their Value attribute holds the file path.
                        foreach (System.Xml.XmlNode node in doc.SelectNodes("Document/Field[@FileAttachment='1']"))
                        {
                            // A flagged Field with no Value attribute leaves SelectSingleNode
                            // returning null, and reading .Value then throws.
                            string FilePath = node.SelectSingleNode("@Value").Value.ToString();


                            // The extension is taken from the last dot onward, so a.b.pdf gives
                            // .pdf; a path with no dot makes Substring throw. Matching is
                            // case-sensitive, so .PDF or .JPG fall to the default branch.
                            switch (FilePath.Substring(FilePath.LastIndexOf('.')))
                            {
                                case ".pdf":
                                case ".bmp":
                                case ".ico":
                                case ".jpg":
                                case ".jpeg":
                                case ".png":
                                case ".tif":
                                case ".tiff":
                                    {

                                        DataRow drAttach = dtAttach.NewRow();
                                        // Single documents belong to no group, so their attachment
                                        // rows carry 0 as DocumentGroupID.
                                        drAttach["DocumentGroupID"] = 0;
                                        drAttach["DocumentID"] = dr["DocumentID"];
                                        drAttach["FilePath"] = FilePath;
                                        dtAttach.Rows.Add(drAttach);

                                        break;
                                    }
                                // Anything other than the listed PDF and image extensions is
                                // skipped and does not appear in the printout.
                                default:
                                    {
                                        // non image file
                                        // ignore

                                        break;
                                    }

                            }

                        }
                    }
                }
                #endregion

                #region EMRDocumentGroup

                // Group members go through the same scan, keeping the group ID that was stamped on
                // each member row.
                if (dsRI.Tables.Contains("EMRDocumentGroupDocument"))
                {
                    foreach (DataRow dr in dsRI.Tables["EMRDocumentGroupDocument"].Rows)
                    {
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.LoadXml(dr["Document"].ToString());

                        foreach (System.Xml.XmlNode node in doc.SelectNodes("Document/Field[@FileAttachment='1']"))
                        {
                            string FilePath = node.SelectSingleNode("@Value").Value.ToString();

                            switch (FilePath.Substring(FilePath.LastIndexOf('.')))
                            {
                                case ".pdf":
                                case ".bmp":
                                case ".ico":
                                case ".jpg":
                                case ".jpeg":
                                case ".png":
                                case ".tif":
                                case ".tiff":
                                    {

                                        DataRow drAttach = dtAttach.NewRow();
                                        drAttach["DocumentGroupID"] = dr["DocumentGroupID"];
                                        drAttach["DocumentID"] = dr["DocumentID"];
                                        drAttach["FilePath"] = FilePath;
                                        dtAttach.Rows.Add(drAttach);

                                        break;
                                    }
                                default:
                                    {
                                        // non image file
                                        // ignore

                                        break;
                                    }

                            }

                        }
                    }

                }

                #endregion

                // The Attachment table is added even when it has no rows, whenever
                // IncludeAttachments is 1.
                dsRI.Tables.Add(dtAttach);
            }






            // The trace folder under _BasePath already exists at this point, because a non-empty
            // DocumentID array makes GenerateTemplate run at least once.
            DocPrint printer = new DocPrint();
            printer.TraceFile = _BasePath + @"\trace\EMRPrint.txt";
            // Writes the PDF to the absolute path chosen by the probe loop; _BasePath is passed
            // along as the generator's working folder.
            printer.GeneratePDF(dsRI, sFileFull, _BasePath, IncludeAttachments, FacilityID);

            // The relative path lets a caller fetch the PDF through FilePartCount and GetFile,
            // which resolve paths against the same _BasePath.
            return sFilePathFull;
        }

        /// <summary>
        /// Makes sure a PDF template for the type exists under temp\EMRTemplate. An existing file
        /// is reused until its creation time is at least one day old, and then it is built again.
        /// Any exception is rethrown to the caller, so one failed template stops the whole PrintDoc
        /// call.
        /// </summary>
        private void GenerateTemplate(Int32 DocumentTypeID, Int32 GroupFlag)
        {
            // existing template
            // use existing physical file

            // no existing template
            // generate physical template

            try
            {
                // generate file path and name
                if (!(System.IO.Directory.Exists(_BasePath + @"\EMRTemplate")))
                {
                    System.IO.Directory.CreateDirectory(_BasePath + @"\EMRTemplate");
                }

                if (!(System.IO.Directory.Exists(_BasePath + @"\trace")))
                {
                    System.IO.Directory.CreateDirectory(_BasePath + @"\trace");
                }

                // Document templates are named by type ID, for example 42.pdf, and group templates
                // get a G prefix, for example G42.pdf, so a group type and a document type with
                // the same number do not share a file.
                string file = _BasePath + @"\EMRTemplate\" + DocumentTypeID.ToString() + @".pdf";

                if (GroupFlag == 1)
                {
                    file = _BasePath + @"\EMRTemplate\G" + DocumentTypeID.ToString() + @".pdf";
                }


                // A missing template is built from the type's header, footer and presentation
                // data.
                if (!(System.IO.File.Exists(file)))
                {

                    TemplateGen ts = new TemplateGen();
                    ts.TraceFile = _BasePath + @"\trace\EMRPrint.txt";

                    DataSet ds = GetDocumentTemplateInfo(DocumentTypeID, GroupFlag);
                    ts.BuildTemplate(file, ds);
                }
                else
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(file);

                    // For example, a template created 25 hours ago is rebuilt, while one created
                    // 23 hours ago is reused.
                    if (fi.CreationTime <= System.DateTime.Now.AddDays(-1))
                    {
                        TemplateGen ts = new TemplateGen();
                        ts.TraceFile = @"c:\6nemrbackup\trace\EMRPrint.txt";

                        DataSet ds = GetDocumentTemplateInfo(DocumentTypeID, GroupFlag);
                        ts.BuildTemplate(file, ds);
                    }


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Repackages the type's settings into a DocTypeInfo table with one row and a PresInfo
        /// table for TemplateGen. A single document has one presentation row, and a group has one
        /// row per member type with its own sort order and new-page flag. If no type row comes
        /// back, both tables are returned empty.
        /// </summary>
        private DataSet GetDocumentTemplateInfo(Int32 DocumentTypeID, Int32 GroupFlag)
        {
            DataTable dtDocType = new DataTable("DocTypeInfo");
            dtDocType.Columns.Add(new DataColumn("DocumentTypeID", typeof(Int32)));
            dtDocType.Columns.Add(new DataColumn("GroupFlag", typeof(Int32)));
            dtDocType.Columns.Add(new DataColumn("HeaderType", typeof(Int32)));
            dtDocType.Columns.Add(new DataColumn("FooterType", typeof(Int32)));
            dtDocType.Columns.Add(new DataColumn("DisplayType", typeof(Int32)));

            DataTable dtPres = new DataTable("PresInfo");
            dtPres.Columns.Add(new DataColumn("DocumentTypeID", typeof(Int32)));
            dtPres.Columns.Add(new DataColumn("Presentation", typeof(String)));
            dtPres.Columns.Add(new DataColumn("SortOrder", typeof(Int32)));
            dtPres.Columns.Add(new DataColumn("NewPageFlag", typeof(Int32)));



            GetData da = new GetData();
            DataSet dsInfo = da.GetDocumentInfo(DocumentTypeID, GroupFlag);

            // Table 0 holds the type's settings, and for groups table 1 lists the member document
            // types.
            if (dsInfo.Tables[0].Rows.Count > 0)
            {
                DataRow drType = dtDocType.NewRow();
                // The ID column differs by kind, but both kinds are stored under the same
                // DocumentTypeID column.
                if (GroupFlag == 0)
                {
                    drType["DocumentTypeID"] = (Int32)dsInfo.Tables[0].Rows[0]["xEMRDocumentTypeID"];
                    drType["GroupFlag"] = GroupFlag;
                }
                else
                {
                    drType["DocumentTypeID"] = (Int32)dsInfo.Tables[0].Rows[0]["xEMRDocumentGroupTypeID"];
                    drType["GroupFlag"] = GroupFlag;
                }
                drType["HeaderType"] = (Int32)dsInfo.Tables[0].Rows[0]["HeaderType"];
                drType["FooterType"] = (Int32)dsInfo.Tables[0].Rows[0]["FooterType"];
                drType["DisplayType"] = (Int32)dsInfo.Tables[0].Rows[0]["DisplayType"];
                dtDocType.Rows.Add(drType);

                dtDocType.AcceptChanges();

                // A single document has fixed sort order 0 and no forced page break.
                if (GroupFlag == 0)
                {
                    DataRow drPres = dtPres.NewRow();
                    drPres["DocumentTypeID"] = (Int32)dsInfo.Tables[0].Rows[0]["xEMRDocumentTypeID"];
                    drPres["Presentation"] = da.GetPresentation((Int32)dsInfo.Tables[0].Rows[0]["xEMRDocumentTypeID"], 0);
                    drPres["SortOrder"] = 0;
                    drPres["NewPageFlag"] = 0;
                    dtPres.Rows.Add(drPres);
                }
                else
                {
                    // Each member's presentation is fetched one at a time with a flag of 0,
                    // meaning a member is handled as a single document type.
                    foreach (DataRow dr in dsInfo.Tables[1].Rows)
                    {
                        DataRow drPres = dtPres.NewRow();
                        drPres["DocumentTypeID"] = (Int32)dr["xEMRDocumentTypeID"];
                        drPres["Presentation"] = da.GetPresentation((Int32)dr["xEMRDocumentTypeID"], 0);
                        drPres["SortOrder"] = (Int32)dr["SortOrder"];
                        drPres["NewPageFlag"] = (Int32)dr["NewPageFlag"];
                        dtPres.Rows.Add(drPres);
                    }
                }

                dtPres.AcceptChanges();
            }

            // AcceptChanges marks every row as unchanged, so the data set reaches TemplateGen with
            // no pending edits.
            DataSet ds = new DataSet();
            ds.Tables.Add(dtDocType);
            ds.Tables.Add(dtPres);
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Builds the base print data from the cached SecurityContext and ClientContext: one
        /// ResidentInfo row, one EpisodeInfo row, and empty DocList and RODoc tables that PrintDoc
        /// fills afterwards. Both cache entries must be present.
        /// </summary>
        private DataSet ResidentInformationPrintSelect()
        {
            Velreto.Client.SecurityContext sc = new Velreto.Client.SecurityContext();
            sc = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

            Velreto.Client.ClientContext cc = new Velreto.Client.ClientContext();
            cc = (Velreto.Client.ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");

            Velreto.Client.ClientCaller.GetData gd = new Velreto.Client.ClientCaller.GetData();
            DataSet dsrs = gd.GetResidents(sc.OrgUnitID);
            // Finds the current client among the facility's residents only to read the original
            // admit date. If no row matches, drrs[0] below throws.
            DataRow[] drrs = dsrs.Tables["ResidentInfo"].Select("ResidentID = " + cc.ID);
            DataTable dtRI = new DataTable("ResidentInfo");
            dtRI.Columns.Add(new DataColumn("Facility", typeof(string)));
            dtRI.Columns.Add(new DataColumn("ClientNumber", typeof(string)));
            dtRI.Columns.Add(new DataColumn("OriginalAdmit", typeof(System.DateTime)));
            dtRI.Columns.Add(new DataColumn("MedicalRecordNumber", typeof(string)));
            dtRI.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            dtRI.Columns.Add(new DataColumn("ResidentDOB", typeof(System.DateTime)));

            DataTable dtEI = new DataTable("EpisodeInfo");
            dtEI.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
            dtEI.Columns.Add(new DataColumn("BeginDate", typeof(System.DateTime)));
            dtEI.Columns.Add(new DataColumn("EpisodeNumber", typeof(Int32)));

            // DocList records each requested ID and its group flag in request order.
            DataTable dtDL = new DataTable("DocList");
            dtDL.Columns.Add(new DataColumn("DocumentID", typeof(Int32)));
            dtDL.Columns.Add(new DataColumn("GroupFlag", typeof(Int32)));

            // RODoc is keyed by episode, document type, entry date and parent document, and
            // PrintDoc's filters search it by those same columns.
            DataTable dtROD = new DataTable("RODoc");
            dtROD.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
            dtROD.Columns.Add(new DataColumn("DocumentTypeID", typeof(Int32)));
            dtROD.Columns.Add(new DataColumn("EntryDate", typeof(DateTime)));
            dtROD.Columns.Add(new DataColumn("ParentDocumentID", typeof(Int32)));
            dtROD.Columns.Add(new DataColumn("RODocument", typeof(String)));

            DataRow drRI = dtRI.NewRow();
            drRI["Facility"] = sc.OrgUnitName;
            drRI["ClientNumber"] = cc.ClientNumber;
            // The admit value goes through text before it is converted, so it has to be in a date
            // format Convert.ToDateTime accepts.
            drRI["OriginalAdmit"] = Convert.ToDateTime(drrs[0]["OrigAdmit"].ToString());
            drRI["MedicalRecordNumber"] = cc.MedicalRecordNumber;
            // The name is formatted as last, first and middle, for example "Doe, Jane A"; an empty
            // middle name leaves a trailing space.
            drRI["ResidentName"] = cc.LastName + ", " + cc.FirstName + " " + cc.MiddleName;
            drRI["ResidentDOB"] = Convert.ToDateTime(cc.DOB.ToString());
            dtRI.Rows.Add(drRI);

            DataRow drEI = dtEI.NewRow();
            drEI["EpisodeID"] = cc.EpisodeID;
            drEI["BeginDate"] = Convert.ToDateTime(cc.EpisodeBegin.ToString());
            drEI["EpisodeNumber"] = cc.EpisodeNumber;
            dtEI.Rows.Add(drEI);

            DataSet ds = new DataSet();
            ds.Tables.Add(dtRI);
            ds.Tables.Add(dtEI);
            ds.Tables.Add(dtDL);
            ds.Tables.Add(dtROD);

            return ds;
        }

        /// <summary>
        /// Gives the number of parts GetFile will split the file into and returns the file's length
        /// in bytes through the out parameter. The stream opened for sizing is closed before
        /// returning.
        /// </summary>
        public int FilePartCount(int pintFacilityID, string pstrFilePath, string pstrKey, out long plngFileTotalBytes)
        {
            System.IO.FileStream objFS = null;
            plngFileTotalBytes = 0;
            try
            {
                int intRetVal = CalculateFilePartCount(pintFacilityID, pstrFilePath, out objFS);
                plngFileTotalBytes = objFS.Length;
                objFS.Close();
                return intRetVal;
            }
            catch (Exception exc)
            {
                // If the open itself failed, objFS is still null and Close throws; the empty catch
                // swallows that so the original exception is the one rethrown.
                try
                {
                    objFS.Close();
                }
                catch { }
                throw exc;
            }
        }

        /// <summary>
        /// Same count as FilePartCount, without reporting the length.
        /// </summary>
        private int CalculateFilePartCount(int pintFacilityID, string pstrFilePath)
        {
            System.IO.FileStream objFS = null;
            try
            {
                int intRetVal = CalculateFilePartCount(pintFacilityID, pstrFilePath, out objFS);
                objFS.Close();
                return intRetVal;
            }
            catch (Exception exc)
            {
                try
                {
                    objFS.Close();
                }
                catch { }
                throw exc;
            }
        }

        /// <summary>
        /// Returns the FilePart-th piece of the file, numbered from 1, as base64 text. The part
        /// count and part size are recomputed from the current length on every call, so the file
        /// must not change between calls for parts to line up.
        /// </summary>
        public string GetFile(int FacilityID, string FilePath, int FilePart, string Key)
        {
            try
            {
                string strFullPath = GetFullFilePath(FacilityID, FilePath);


                System.IO.FileStream objFS;
                int intFilePartCount = CalculateFilePartCount(FacilityID, FilePath, out objFS);
                // Up to 10 parts the file is divided evenly, for example 5,000,003 bytes gives
                // 500,000 bytes per part.
                int intFilePartSize = (int)System.Math.Floor((double)(objFS.Length / intFilePartCount));
                // Above 10 parts each piece is exactly MAX_DOWNLOAD_FILE_PART_SIZE, matching how
                // CalculateFilePartCount reached that count.
                if (intFilePartCount > MIN_DOWNLOAD_FILE_PART_COUNT)
                    intFilePartSize = MAX_DOWNLOAD_FILE_PART_SIZE;

                // For example, part 3 of 500,000-byte parts starts at byte 1,000,000.
                long lngFilePartStart = (FilePart - 1) * intFilePartSize;
                int intBytesToRead = intFilePartSize;
                // The last part takes whatever is left, for example 5,000,003 bytes in 10 parts
                // gives 500,003 bytes for part 10, and a 20,000,000-byte file in 20 parts gives
                // 544,000 bytes for part 20.
                if (FilePart == intFilePartCount)
                    intBytesToRead = System.Convert.ToInt32(objFS.Length - lngFilePartStart);

                byte[] FilePartBuffer = new byte[intBytesToRead];
                objFS.Seek(lngFilePartStart, System.IO.SeekOrigin.Begin);
                objFS.Read(FilePartBuffer, 0, intBytesToRead);
                objFS.Close();


                // Base64 lets the binary piece travel as a string; the caller decodes each piece
                // and joins them in order.
                return System.Convert.ToBase64String(FilePartBuffer);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Opens the file read-only, with other readers allowed, and hands the open stream back to
        /// the caller, who must close it. The count is 10 unless a tenth of the file would exceed
        /// MAX_DOWNLOAD_FILE_PART_SIZE, in which case it is the file size divided by that maximum,
        /// rounded up.
        /// </summary>
        private int CalculateFilePartCount(int pintFacilityID, string pstrFilePath, out System.IO.FileStream OpenedFile)
        {
            int intFilePartCount = MIN_DOWNLOAD_FILE_PART_COUNT;
            string strFullPath = GetFullFilePath(pintFacilityID, pstrFilePath);

            OpenedFile = new System.IO.FileStream(strFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 8, System.IO.FileOptions.SequentialScan);
            // The division is on long values, so the fraction is already dropped before Floor
            // runs.
            long lngMinFilePartSize = (long)System.Math.Floor((double)(OpenedFile.Length / MIN_DOWNLOAD_FILE_PART_COUNT));
            if (lngMinFilePartSize > MAX_DOWNLOAD_FILE_PART_SIZE)
            {
                // For example, 20,000,000 bytes gives a tenth of 2,000,000, which is over the
                // maximum, so the count is 20,000,000 / 1,024,000 = 19.53, rounded up to 20. A
                // file of exactly 10,240,000 bytes stays at 10 parts.
                intFilePartCount = (int)System.Math.Ceiling((double)OpenedFile.Length / MAX_DOWNLOAD_FILE_PART_SIZE);
            }
            return intFilePartCount;
        }

        /// <summary>
        /// Resolves a path relative to _BasePath to a full path and throws
        /// UnauthorizedAccessException if the result is not inside that folder.
        /// </summary>
        private string GetFullFilePath(int pintFacilityID, string pstrFilePath)
        {
            string strRetVal = string.Empty;


            // GetFullPath resolves any .. segments first, so a request such as \..\other.txt is
            // checked by where it really points.
            strRetVal = System.IO.Path.GetFullPath(_BasePath + pstrFilePath);

            // The base gets exactly one trailing separator, so a sibling folder whose name merely
            // begins with temp, such as tempX, does not pass the prefix test.
            string strBase = System.IO.Path.GetFullPath(_BasePath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case, so differences in letter case between the two paths do
            // not cause a rejection.
            if (!strRetVal.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("The requested file is outside the download folder.");
            }

            return strRetVal;
        }
    }
}
