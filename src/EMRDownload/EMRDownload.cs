/*
 * Downloads a per-facility snapshot of resident records from remote web services and stores each
 * result as a TripleDES-encrypted file in a folder named by the server time. Main can first close
 * an earlier process given by its ID. It then logs in to get the server time and the facility
 * list, and for each Facility node sets up folders and the encryption key, refreshes stale cache
 * files, and runs the Get and Rpt steps in a fixed order. The steps share static state:
 * dsResidents from GetResidents drives every per-resident step, dsChart is replaced for each
 * resident and read by the chart helpers, and en_key and BackUpDir are read by every file writer.
 * Every service call carries WorkStationID plus a fresh code from GenerateKey.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Data;
using System.Security;
using System.Security.Cryptography;

namespace EMRDownload
{
    /// <summary>
    /// All state is static and the program makes one pass from Main, so each helper reads and
    /// writes these fields directly instead of taking parameters.
    /// </summary>
    class EMRDownload
    {
        /// <summary>
        /// Set per facility in Main; while it is still empty, Log resolves its path to
        /// "/6NEMRBackup.log" at the drive root.
        /// </summary>
        static string BaseStoragePath = "";
        /// <summary>
        /// Holds the XML returned by the login call; dtDownload and xnparams are read from it.
        /// </summary>
        private static XmlDocument docSecurity = new XmlDocument();
        /// <summary>
        /// Starts as the machine name; Login appends ":" and the drive's volume serial, and the
        /// result is the identity sent with every service call.
        /// </summary>
        private static String WorkStationID = System.Environment.MachineName;
        /// <summary>
        /// Timestamped folder for this run's files; SetUpDirectories sets it before any writer
        /// runs.
        /// </summary>
        static string BackUpDir = "";
        /// <summary>
        /// Shared "co" folder for cache files, not timestamped, so cache files persist from one run
        /// to the next.
        /// </summary>
        static string CacheDir = "";
        static Boolean LoggedIn = false;
        /// <summary>
        /// Server time from Login; it names the backup folder, so every facility in one run gets a
        /// folder with the same timestamp.
        /// </summary>
        static System.DateTime dtDownload;

        /// <summary>
        /// The Security/params node from Login; it stays null unless login succeeded, and Main
        /// reads it only when LoggedIn is true.
        /// </summary>
        static System.Xml.XmlNode xnparams = null;

        /// <summary>
        /// Filled by GetResidents; its ResidentInfo table drives every per-resident step that
        /// follows.
        /// </summary>
        static DataSet dsResidents;
        /// <summary>
        /// Replaced for each resident in GetChart and read by GetChartSupportFiles and
        /// GetChartDocuments, so those two must run right after it is set.
        /// </summary>
        static DataSet dsChart;
        /// <summary>
        /// Zero on the first progress update; the value the server returns is then passed back in
        /// the closing update.
        /// </summary>
        static int EMRDownloadRequestID = 0;

        /// <summary>
        /// Always 23 characters after GenerateEncryptionKey; the writers pad it to 24 bytes to form
        /// the TripleDES key.
        /// </summary>
        static string en_key = "";

        /// <summary>
        /// GenerateKey swaps a digit d for Array1[d], Array2[d] or Array3[d]; each array holds ten
        /// characters, so every digit 0 to 9 is in range.
        /// </summary>
        static char[] Array1 = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J' };
        static char[] Array2 = { 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T' };
        static char[] Array3 = { 'U', 'V', 'W', 'X', 'Y', 'Z',  '!',  '@',  '#',  '$' };

        /// <summary>
        /// A single argument is taken as the ID of a process to close before the download starts;
        /// any other argument count skips that step.
        /// </summary>
        static void Main(string[] parms)
        {
            if (parms.GetLength(0) == 1)
            {
                try
                {
                    // A non-numeric argument or an unknown process ID throws here; the catch
                    // prints the error and the download still runs.
                    System.Diagnostics.Process x = System.Diagnostics.Process.GetProcessById(System.Convert.ToInt32(parms[0]));
                    x.CloseMainWindow();
                    // Polls once per second for up to ten seconds; i reaches 10 only if the loop
                    // never saw the process exit, and only then is the process killed.
                    int i = 0;
                    for (; i < 10; i++)
                    {
                        if (!x.HasExited)
                            System.Threading.Thread.Sleep(1000);
                        else
                            break;

                    }
                    if (i == 10)
                        x.Kill();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
           
            // A non-empty URL setting replaces the service URL; an empty one keeps the default.
            if (Properties.Settings.Default.URL.Length > 0)
                Velreto.Client.Cache.URL = Properties.Settings.Default.URL;

            // Must come before the loop: it sets LoggedIn, dtDownload, xnparams and the final
            // WorkStationID.
            Login();
            if (LoggedIn)
            {
                Int32 iFacilityID = 0;
                Velreto.Server.UserSecurity DLService = new Velreto.Server.UserSecurity();
                // Each Facility node needs ID, StorageDir and Password attributes; a missing
                // attribute throws a NullReferenceException that ends the run.
                XmlNodeList nl = xnparams.SelectNodes("Facilities/Facility");
                foreach (XmlNode n in nl)
                {
                    
                    iFacilityID = System.Convert.ToInt32(n.Attributes["ID"].Value);
                    BaseStoragePath = n.Attributes["StorageDir"].Value;
                    Directory.CreateDirectory(BaseStoragePath);
                    Log("Begin FacilityID: " + iFacilityID + " for WID: " + WorkStationID);
                    // Must run before any write, because it sets BackUpDir and CacheDir for this
                    // facility.
                    SetUpDirectories(n.Attributes["StorageDir"].Value, iFacilityID.ToString());
                    // Every encrypted write and read below uses en_key, so each facility's files
                    // are encrypted with the key made from that facility's password.
                    GenerateEncryptionKey(n.Attributes["Password"].Value);

                    //Get Cache Prepopulation Files
                    if (!Directory.Exists(CacheDir) || !File.Exists(CacheDir + "/6nsf.6ne" )) 
                    {
                        GetCacheObjects();
                    }
                    else
                    {
                        // Uses the last access time: if the file was last accessed at 09:00 the
                        // day before and it is now 09:30, one day has passed and the cache is
                        // fetched again.
                        FileInfo fi = new FileInfo(CacheDir + @"/6nsf.6ne");
                        System.DateTime dt = fi.LastAccessTime;
                        if (dt.AddDays(1) <= System.DateTime.Now)
                            GetCacheObjects();
                    }
                    // Writes a small encrypted XML marker into aa/a with the facility's key.
                    WriteString2File(BackUpDir + @"/aa/a/6nsf.6ns", "<CheckMe ID=\"123456\" />");
                    // The first update passes request ID 0; the ID it returns is kept for the
                    // closing update after all steps.
                    EMRDownloadRequestID =   DLService.EMRBUDownloadProgressUpdate(0, WorkStationID, iFacilityID, "<Rules />", WorkStationID + ", ," + GenerateKey());

                    //Get Residents
                    GetResidents(iFacilityID);

                    //Get Chart Data
                    GetChart(iFacilityID);

                    //Get Notes
                    GetNotes(iFacilityID);

                    // This and the per-resident steps below have no catch, so a service error ends
                    // the whole run; GetChart and the Rpt methods catch and log their own errors
                    // instead.
                    GetResidentDiagnosis();

                    GetResidentAllergies();

                    GetAdvanceDirective();

                    GetContacts();

                    GetOrders();

                    // Each report catches and logs its own failure, so a failed report does not
                    // stop the ones after it.
                    RptScheduledAdministrations(iFacilityID);

                    RptMedAdminSchedule(iFacilityID);

                    RptClinicianAppointments(iFacilityID);

                    RptMAR(iFacilityID);
                    RptTAR(iFacilityID);

                    // Closes the request opened above by passing back its ID; a plain-text file
                    // holding the finish time is then written into aa/a.
                    EMRDownloadRequestID = DLService.EMRBUDownloadProgressUpdate(EMRDownloadRequestID, WorkStationID, iFacilityID, "<Rules />", WorkStationID + ", ," + GenerateKey());

                    //Update Time File
                    WriteNormalFile(BackUpDir + @"/aa/a/6nsf.6ne", System.DateTime.Now.ToString());

                }   //Facility Loop
                
            }
            // Written under the last facility's storage folder, or at the drive root if login
            // failed.
            Log("End");
        }

        private static void Login()
        {
            String sSN;
            try
            {
                // WMI lookup of the logical disk for the drive the program runs from, using the
                // first character of the base directory as the drive letter.
                System.Management.ManagementObject objDisk = new System.Management.ManagementObject(@"win32_logicaldisk.deviceid=""" + AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1) + @":""");
                sSN = objDisk["VolumeSerialNumber"].ToString();
            }
            catch (NotImplementedException)
            {
                // Mono's System.Management has no WMI, so the drive's serial is not known there.
                sSN = "0";
            }
            // For example, machine "WS1" with serial "1A2B3C4D" gives "WS1:1A2B3C4D".
            WorkStationID = WorkStationID + ":" + sSN;
            String sKey = GenerateKey();
            Velreto.Server.UserSecurity DownLoadService = new Velreto.Server.UserSecurity();
            // The second argument uses ", ," as separator, while the per-step calls use ",,".
            String sResult = DownLoadService.EMRBUDownLoadBegin(WorkStationID, WorkStationID + ", ," + sKey);
            // A reply longer than four characters is treated as the security XML; a shorter one is
            // printed as a login error and no facility is processed.
            if (sResult.Length > 4)
            {
                LoggedIn = true;
                docSecurity.InnerXml = sResult;
                System.Xml.XmlNode xn = docSecurity.SelectSingleNode("Security");

                // Parsed with the current culture's date rules, so the server's time format must
                // be one this machine's culture can read.
                dtDownload = System.Convert.ToDateTime(xn.Attributes["ServerTime"].Value.ToString());
                xnparams = docSecurity.SelectSingleNode("Security/params");

            }
            else
            {
                LoggedIn = false;
                System.Console.WriteLine("Login Error: " + sResult);
            }

        }

        /// <summary>
        /// Repeats the password until it has at least 23 characters, then keeps the first 23. For
        /// "abc", three copies give 9 characters, the loop adds five more to reach 24, and the
        /// substring keeps 23. A password of 8 or more characters skips the loop. An empty password
        /// leaves en_key empty, and Substring then throws ArgumentOutOfRangeException.
        /// </summary>
        private static void GenerateEncryptionKey(string password)
        {
            en_key = "";
            for(int i = 0;i <= 2;i++)
			{
				en_key += password;
			}
	
			while(password.Length > 0 && en_key.Length < 23)
			{
                en_key += password;
            }
			en_key = en_key.Substring(0,23);
        }

        /// <summary>
        /// The parameter hides the static BaseStoragePath; Main passes the same StorageDir value to
        /// both.
        /// </summary>
        private static void SetUpDirectories(string BaseStoragePath, string FacilityID) 
        {

            // One folder per set, named by the download time (yyyyMMddHHmmss), as the viewer lists the sets.
            BackUpDir = BaseStoragePath + "/" + FacilityID + "/" + dtDownload.Year + dtDownload.Month.ToString().PadLeft(2, '0') + dtDownload.Day.ToString().PadLeft(2, '0') + dtDownload.Hour.ToString().PadLeft(2, '0') + dtDownload.Minute.ToString().PadLeft(2, '0') + dtDownload.Second.ToString().PadLeft(2, '0');
            // The cache folder sits beside the timestamped folders, not inside one.
            CacheDir = BaseStoragePath + "/" + FacilityID + "/" + "co";

            if (!Directory.Exists(BaseStoragePath))
                Directory.CreateDirectory(BaseStoragePath);
            if (!Directory.Exists(CacheDir))
                Directory.CreateDirectory(CacheDir);

            // Each two-letter folder receives one kind of data: ab residents, ac charts, ad notes,
            // ae diagnoses, af allergies, ag directives, ah contacts, ai orders, aj episode
            // documents, al document info, presentations and schemas, am to aq reports.
            Directory.CreateDirectory(BackUpDir + "/aa/a");
            Directory.CreateDirectory(BackUpDir + "/ab/");

            Directory.CreateDirectory(BackUpDir + "/ac/");
            Directory.CreateDirectory(BackUpDir + "/ad/");
            Directory.CreateDirectory(BackUpDir + "/ae/");
            Directory.CreateDirectory(BackUpDir + "/af/");
            Directory.CreateDirectory(BackUpDir + "/ag/");
            Directory.CreateDirectory(BackUpDir + "/ah/");
            Directory.CreateDirectory(BackUpDir + "/ai/");
            Directory.CreateDirectory(BackUpDir + "/aj/");
            Directory.CreateDirectory(BackUpDir + "/ak/");
            Directory.CreateDirectory(BackUpDir + "/al/info");
            Directory.CreateDirectory(BackUpDir + "/al/presentation");
            Directory.CreateDirectory(BackUpDir + "/al/schema");
            Directory.CreateDirectory(BackUpDir + "/am/");
            Directory.CreateDirectory(BackUpDir + "/an/");
            Directory.CreateDirectory(BackUpDir + "/ao/");
            Directory.CreateDirectory(BackUpDir + "/ap/");
            Directory.CreateDirectory(BackUpDir + "/aq/");
            Log(" - Created Directories");
        }

        /// <summary>
        /// Fetches four support datasets and writes each into CacheDir, encrypted with the current
        /// facility's key; any service error is not caught here.
        /// </summary>
        private static void GetCacheObjects()
        {
            Velreto.Server.PopulateCache CacheService = new Velreto.Server.PopulateCache();

            WriteFile(CacheDir + @"/dsAD.6neml", CacheService.RefreshCacheObject("GetAdvanceDirectiveSupport"));
            Log(" - Advance Directive Cache Complete");
            WriteFile(CacheDir + @"/dsCS.6neml", CacheService.RefreshCacheObject("GetClientSupport"));
            Log(" - Client Support Cache Complete");
            WriteFile(CacheDir + @"/dsClS.6neml", CacheService.RefreshCacheObject("GetClinicianSupport"));
            Log(" - Clinician Support Cache Complete");
            WriteFile(CacheDir + @"/dsOU.6neml", CacheService.RefreshCacheObject("GetOrgUnitSupport"));
            Log(" - Org Unit Support");
        }

        private static void GetResidents(int FacilityID)
        {
            String sKey = GenerateKey();

            Velreto.Server.EMR EMRService = new Velreto.Server.EMR();
            try
            {
                // Logs the inner exception if there is one, then rethrows, so a failed resident
                // list stops every facility that has not yet run.
                dsResidents = EMRService.BUActiveResidentSelect(FacilityID, WorkStationID + ",," + sKey);
            }
            catch (Exception e)
            {
                Log((e.InnerException ?? e).ToString());
                throw(e);
            }

            // The folder and file names are fixed; every later per-resident step reads dsResidents
            // from memory, not from this file.
            WriteFile(BackUpDir + @"/ab/a.6neml", dsResidents);

            Log(" - Residents Complete");
            
        }

        /// <summary>
        /// For each resident: fetch the chart into dsChart, write it to ac/{EpisodeID}.6np, then
        /// fetch support files and documents for that chart.
        /// </summary>
        private static void GetChart(int FacilityID)
        {
            Velreto.Server.EMR EMRService = new Velreto.Server.EMR();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                try
                {
                    string sKey = GenerateKey();
                    // Timeout in milliseconds, i.e. 18 seconds per chart call.
                    EMRService.Timeout = 18000;
                    // The casts need EpisodeID and ResidentID boxed as Int32; a DBNull or other
                    // type throws and falls into the catch below.
                    dsChart = EMRService.EMRBUChartSelect((int)row["EpisodeID"], (int)row["ResidentID"], FacilityID, WorkStationID + ",," + sKey);
                    WriteFile(BackUpDir + @"/ac/" + row["EpisodeID"].ToString() + ".6np", dsChart);

                    GetChartSupportFiles();
                    GetChartDocuments(FacilityID, (int)row["EpisodeID"], (int)row["ResidentID"]);
                }
                catch
                {
                    Log("Error in Chart for Resident #: " + row["ResidentID"].ToString());
                }
            }
            EMRService.Dispose();
            Log(" - Chart Select Complete");
        }

        /// <summary>
        /// For each document filter row in the current dsChart, writes the document-type info once,
        /// then a presentation and a schema for each type it lists. The File.Exists checks stop a
        /// type shared by several residents from being fetched twice, since BackUpDir does not
        /// change during a facility's run.
        /// </summary>
        private static void GetChartSupportFiles()
        {
            string sKey = GenerateKey();
            Velreto.Server.EMR EMRService = new Velreto.Server.EMR();
            DataSet dsDocInfo = new DataSet();
            DataView dv = new DataView();
            foreach (DataRow row in dsChart.Tables["EMRBUDocumentFilter"].Rows)
            {
                dsDocInfo = EMRService.GetDocumentInfo((int)row["xEMRDocumentTypeID"], (int)row["GroupFlag"], WorkStationID + ",," + sKey);
                // GroupFlag 0 marks a single document type: its types come from table 0 and its
                // info file is {TypeID}.6np. Any other value marks a group: its member types come
                // from table 1 and its file is {GroupTypeID}_g.6np.
                if ((int)row["GroupFlag"] == 0)
                {
                    if (!File.Exists(BackUpDir + @"/al/info/" + dsDocInfo.Tables[0].Rows[0]["xEMRDocumentTypeID"].ToString() + ".6np"))
                    {
                        // dv is reassigned only when a new info file is written here.
                        dv = new DataView(dsDocInfo.Tables[0]);
                        WriteFile(BackUpDir + @"/al/info/" + dsDocInfo.Tables[0].Rows[0]["xEMRDocumentTypeID"].ToString() + ".6np", dsDocInfo);
                    }
                }
                else
                {
                    if (!File.Exists(BackUpDir + @"/al/info/" + dsDocInfo.Tables[0].Rows[0]["xEMRDocumentGroupTypeID"].ToString() + "_g.6np"))
                    {
                        dv = new DataView(dsDocInfo.Tables[1]);
                        WriteFile(BackUpDir + @"/al/info/" + dsDocInfo.Tables[0].Rows[0]["xEMRDocumentGroupTypeID"].ToString() + "_g.6np", dsDocInfo);
                    }
                }

                // Presentation and schema files are named by document type ID and fetched only if
                // not yet on disk.
                foreach (DataRowView drv in dv)
                {
                    if (!File.Exists(BackUpDir + @"/al/presentation/" + drv["xEMRDocumentTypeID"].ToString() + ".6np"))
                    {
                        string Presentation = EMRService.GetPresentation((int)drv["xEMRDocumentTypeID"], 0, WorkStationID + ",," + sKey);
                        WriteString2File(BackUpDir + @"/al/presentation/" + drv["xEMRDocumentTypeID"].ToString() + ".6np", Presentation);
                    }
                    if (!File.Exists(BackUpDir + @"/al/schema/" + drv["xEMRDocumentTypeID"].ToString() + ".6np"))
                    {
                        string Schema = EMRService.GetSchema((int)drv["xEMRDocumentTypeID"], WorkStationID + ",," + sKey);
                        WriteString2File(BackUpDir + @"/al/schema/" + drv["xEMRDocumentTypeID"].ToString() + ".6np", Schema);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the schema and group info files that GetChartSupportFiles wrote, so it must run
        /// after it for the same dsChart; a missing file throws into GetChart's catch.
        /// </summary>
        private static void GetChartDocuments(int FacilityID, int EpisodeID, int ResidentID)
        {
            // Creates per-episode folders under aj and ak; the document files go only into the aj
            // folder.
            Directory.CreateDirectory(BackUpDir + @"/aj/" + EpisodeID.ToString() + "/" );
            Directory.CreateDirectory(BackUpDir + @"/ak/" + EpisodeID.ToString() + "/" );

            string sKey = GenerateKey();

            foreach (DataRow row in dsChart.Tables["EMRDocument"].Rows)
            {
                DataRow dr = (DataRow) row;

                string xmlSchema = ReadEncryptedFile(BackUpDir + @"/al/schema/" + dr["DocumentTypeID"].ToString() + ".6np");
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xmlSchema);
                XmlNodeList xnl = xdoc.SelectNodes("/Schema/ROField");

                Velreto.Server.EMR DocRow = new Velreto.Server.EMR();
                // Type flag 0 fetches one document by DocumentID; the group loop below passes 1
                // with a DocumentGroupID.
                DataSet ds = DocRow.GetDocument((int)dr["DocumentID"], 0, 0, ResidentID, 0, "admin", 1, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/aj/" + EpisodeID.ToString() + "/" + dr["DocumentID"].ToString() + ".6np", ds);
            }

            foreach(DataRow row in dsChart.Tables["EMRDocumentGroup"].Rows)
            {
                DataRow grRow = (DataRow) row;
                string sDocTypeFilter = "<DocumentTypes>";
                //Read Info File Directly to get Document Types in the Group
                DataSet dsFile = new DataSet();
                XmlDocument xmlFile = new XmlDocument();
                // Decrypts the group's info file, saves it to a memory stream and reads that
                // stream into a DataSet, so table 1 lists the group's member document types.
                xmlFile.LoadXml(ReadEncryptedFile(BackUpDir + @"/al/info/" + grRow["DocumentGroupTypeID"].ToString() + "_g.6np"));
                MemoryStream readStream = new MemoryStream();
                xmlFile.Save(readStream);
                readStream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xmlRdr = System.Xml.XmlReader.Create(readStream);
                dsFile.ReadXml(xmlRdr);
                bool bHasROFields = false;
                foreach (DataRow drgrdt in dsFile.Tables[1].Rows)
                {
                    string xmlSchema = ReadEncryptedFile(BackUpDir + @"/al/schema/" + drgrdt["xEMRDocumentTypeID"].ToString() + ".6np");
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(xmlSchema);
                    XmlNodeList xnl = xdoc.SelectNodes("/Schema/ROField");
                    if (xnl.Count > 0)
                    {
                        bHasROFields = true;
                    }
                    // For member types 5 and 9 the finished string is <DocumentTypes><DocumentType
                    // DocumentTypeID="5"/><DocumentType DocumentTypeID="9"/></DocumentTypes>.
                    sDocTypeFilter = sDocTypeFilter + @"<DocumentType DocumentTypeID=""" + drgrdt["xEMRDocumentTypeID"].ToString() + @"""/>";

                }
                sDocTypeFilter += "</DocumentTypes>";

                Velreto.Server.EMR DocRow = new Velreto.Server.EMR();
                // The group is written as aj/{EpisodeID}/{DocumentGroupID}_g.6np, beside the
                // single documents.
                DataSet ds = DocRow.GetDocument((int)grRow["DocumentGroupID"], 1, 0, ResidentID, 0, "admin", 1, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/aj/" + EpisodeID.ToString() + "/" + grRow["DocumentGroupID"].ToString() + "_g.6np", ds);
            }
        }

        private static void GetNotes(int FacilityID)
        {
            Velreto.Server.Careplan CPService = new Velreto.Server.Careplan();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                // Comments from seven days before now to one day after now, for each episode.
                DataSet notes = CPService.CPCommentsSelect(System.DateTime.Now.AddDays(-7), System.DateTime.Now.AddDays(1), (int)row["EpisodeID"], 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, FacilityID, 0, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ad/" + row["EpisodeID"].ToString() + ".6np", notes);
            }
            Log(" - Notes Complete");
        }

        private static void GetResidentDiagnosis()
        {
            Velreto.Server.Client ClientService = new Velreto.Server.Client();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                DataSet diagnosis = ClientService.GetDiagnosis((int)row["EpisodeID"], WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ae/" + row["EpisodeID"].ToString() + ".6nd", diagnosis);
            }
            Log(" - Diagnosis Complete");
        }

        private static void GetResidentAllergies()
        {
            Velreto.Server.EMROrder EMRService = new Velreto.Server.EMROrder();
            // Timeout in milliseconds, i.e. 2.4 seconds per allergy call.
            EMRService.Timeout = 2400;
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                // The call is keyed by ResidentID, but the file is named by EpisodeID, the same
                // key as the other per-resident files.
                DataSet allergies = EMRService.AllergySelect((int)row["ResidentID"], WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/af/" + row["EpisodeID"].ToString() + ".6na", allergies);
            }
            EMRService.Dispose();
            Log(" - Allergy Complete");
        }

        private static void GetAdvanceDirective()
        {
            Velreto.Server.Client ClientService = new Velreto.Server.Client();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                DataSet directive = ClientService.GetAdvanceDirective((int)row["ResidentID"], WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ag/" + row["EpisodeID"].ToString() + ".6nd", directive);
            }
            Log(" - Directive Complete");
        }

        private static void GetContacts()
        {
            Velreto.Server.Client ClientService = new Velreto.Server.Client();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                DataSet cont = ClientService.GetContact((int)row["ResidentID"], WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ah/" + row["EpisodeID"].ToString() + ".6nd", cont);
            }
            Log(" - Contacts Complete");
        }

        /// <summary>
        /// Writes one file per facility run, am/abcde.6nd, holding the scheduled administrations
        /// around the current day.
        /// </summary>
        private static void RptScheduledAdministrations(int FacilityID)
        {
            string sKey = GenerateKey();
            Velreto.Server.EMROrder EMROrderService = new Velreto.Server.EMROrder();
            DateTime dtStart;
            DateTime dtEnd;
            DataSet ds;
            DateTime dt = DateTime.Now;
            dt = dt.AddDays(-1);
            // Formatting and parsing the short date drops the time part. Run on day D at 14:00,
            // dtStart is D-1 at 00:00 and dtEnd is D+1 at 23:59.
            dtStart = DateTime.Parse(dt.ToShortDateString());
            dtEnd = dtStart.AddDays(2);
            dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59 , 00);
            try
            {
                // Both dates are cut to their short date again, so the range sent is D-1 at 00:00
                // to D+1 at 00:00.
                ds = EMROrderService.EMRBUScheduledAdministrationsSelect(FacilityID, Convert.ToDateTime(dtStart.ToShortDateString()), Convert.ToDateTime(dtEnd.ToShortDateString()), WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/am/abcde.6nd", ds);
                Log(" - RptScheduledAdministrations Complete");
            }
            catch
            {
                Log(" - RptScheduledAdministrations Error");
            }
        }

        private static void RptMedAdminSchedule(int FacilityID)
        {
            try
            {
                string sKey = GenerateKey();
                Velreto.Server.EMRReport EMRReportService = new Velreto.Server.EMRReport();
                Log(" - Getting DataSet");
                // Covers the two days before now up to now, for every org unit (0).
                DataSet ds = EMRReportService.RptEMRMedicationAdministrationBySchedule(
                  FacilityID, 
                  0,
                  System.DateTime.Now.AddDays(-2),
                  System.DateTime.Now,
                  string.Empty,
                  true, true, true, 1, WorkStationID + ",," + sKey);
                Log(" - Got DataSet");
                Log(" - Converted DS");
                WriteFile(BackUpDir + @"/an/abcde.6nd", ds);
                Log(" - RptMedAdminSchedule Complete");
            }
            catch
            {
                Log(" - RptMedAdminSchedule Error");
            }
        }

        private static void RptClinicianAppointments(int FacilityID)
        {
            try
            {
                string sKey = GenerateKey();
                Velreto.Server.CareplanReport AptService = new Velreto.Server.CareplanReport();
                // Appointments from one day before now to three days after.
                DataSet ds = AptService.GetAppointmentsbyClinician(
                  System.DateTime.Now.AddDays(-1),
                  System.DateTime.Now.AddDays(3),
                  FacilityID, 1, 0, 0, 0, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ao/abcde.6nd", ds);
                Log(" - RptClinicianAppointments Complete");
            }
            catch
            {
                Log(" - RptClinicianAppointments Error:");
            }
        }

        private static void RptMAR(int FacilityID)
        {
            string sKey = GenerateKey();
            Velreto.Server.EMRReport EMRReportService = new Velreto.Server.EMRReport();
            DateTime dtStart;
            DateTime dtEnd;
            DataSet ds;
            DateTime dt = DateTime.Now;
            dt = dt.AddDays(-1);
            // Midnight of the day before the run, with an end 30 days later; the report goes to
            // ap/abcde.6nd.
            dtStart = DateTime.Parse(dt.ToShortDateString());
            dtEnd = dtStart.AddDays(30);
            try
            {
                ds = EMRReportService.RptResidentMARbyOrgUnit(
                    0, dtStart, dtEnd, 1, 1, 1,
                    1, 1, 1, 0, dtStart,
                    dtStart, FacilityID, 1, 1, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ap/abcde.6nd", ds);
                // Also writes an unencrypted XML copy with its inline schema next to the encrypted
                // file.
                ds.WriteXml(BackUpDir + @"/ap/abcde.xml", XmlWriteMode.WriteSchema);
                Log(" - RptMAR Complete");
            }
            catch
            {
                Log(" - RptMAR Error");
            }
        }

        private static void RptTAR(int FacilityID)
        {
            string sKey = GenerateKey();
            Velreto.Server.EMRReport EMRReportService = new Velreto.Server.EMRReport();
            DateTime dtStart;
            DateTime dtEnd;
            DataSet ds;
            DateTime dt = DateTime.Now;
            dt = dt.AddDays(-1);
            // Same 30-day window as RptMAR, with the encrypted file and an unencrypted XML copy in
            // aq.
            dtStart = DateTime.Parse(dt.ToShortDateString());
            dtEnd = dtStart.AddDays(30);
            try
            {
                ds = EMRReportService.RptResidentTARbyOrgUnit(
                  0, dtStart, dtEnd, 1, 1, 1,
                  1, 1, 1, 1, 1, 1,
                  0, dtStart, dtEnd, FacilityID, 1, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/aq/abcde.6nd", ds);
                ds.WriteXml(BackUpDir + @"/aq/abcde.xml", XmlWriteMode.WriteSchema);
                Log(" - RptTAR Complete");
            }
            catch
            {
                Log(" - RptTAR Error");
            }
        }

        private static void GetOrders()
        {
            Velreto.Server.EMROrder EMROrderService = new Velreto.Server.EMROrder();
            foreach (DataRow row in dsResidents.Tables["ResidentInfo"].Rows)
            {
                string sKey = GenerateKey();
                // Orders for each episode, written to ai/{EpisodeID}.6nd.
                DataSet orders = EMROrderService.EMROrderManagementSelect((int)row["EpisodeID"], 1, 0, 0, 1, WorkStationID + ",," + sKey);
                WriteFile(BackUpDir + @"/ai/" + row["EpisodeID"].ToString() + ".6nd", orders);
            }
            Log(" - GetOrders Complete");
        }

        /// <summary>
        /// Returns a 16-character code built from hours elapsed since a fixed start date, mixed
        /// with random digits; some digits are then swapped for letters.
        /// </summary>
        private static string GenerateKey() 
        {

            TimeSpan ts = DateTime.Now - DateTime.Parse("1/1/2007") ;
            // TotalHours is rounded to the nearest whole hour; the modulo keeps six digits, and
            // "000000" pads shorter values with leading zeros.
            int iHoursElapsed = Convert.ToInt32(ts.TotalHours) % 1000000;
            String sHHH = iHoursElapsed.ToString("000000");
            Random r = new Random();
            // The upper bound of Random.Next is exclusive, so the random parts always have 2, 1,
            // 3, 1, 2 and 1 digits and the key has 16 characters. With hours 123456, the hour
            // digits appear in the order 6, 4, 3, 5, 1, 2.
            string key = r.Next(10, 99).ToString() + sHHH.Substring(5, 1) + r.Next(1, 9).ToString() + sHHH.Substring(3, 1) + r.Next(100, 999).ToString() + sHHH.Substring(2, 1) + r.Next(1, 9).ToString() + sHHH.Substring(4, 1) + r.Next(10, 99).ToString() + sHHH.Substring(0, 1) + r.Next(1, 9).ToString() + sHHH.Substring(1, 1);
            for(int i=0;i < key.Length;i++)
            {
                int iNum = Convert.ToInt32(key.Substring(i,1));
                // Seeded from the current second plus the position, so the choice at each position
                // depends on when the key is made.
                Random rnd = new Random(DateTime.Now.Second + i);
                // Next(1,5) returns 1 to 4: cases 1 to 3 swap the digit for the letter at that
                // index, and 4 keeps it. For digit 3, case 2 gives 'N'. Each swap replaces one
                // character, so the length stays 16 and later positions still hold digits.
                switch(rnd.Next(1,5))
                {
                    case 1:
                            key = key.Remove(i,1);
                            key = key.Insert(i,Array1[iNum].ToString());
                        break;
                    case 2:
                            key = key.Remove(i,1);
                            key = key.Insert(i,Array2[iNum].ToString());
                        break;
                    case 3:
                            key = key.Remove(i,1);
                            key = key.Insert(i,Array3[iNum].ToString());
                        break;
                }
               
            }
            return key;   
        }

        /// <summary>
        /// Encrypts the string into memory, then copies the bytes to the file. ASCII encoding turns
        /// any non-ASCII character into '?'.
        /// </summary>
        private static void WriteString2File(string Filename, string inString)
        {
            string       secretKey = en_key;
            string       secretKey2 = "ProtectorMyVector";

            MemoryStream empStream = new MemoryStream();
            // create an instance of the
            // TripleDESCryptoServicePrivider
            TripleDESCryptoServiceProvider tripleService =  new TripleDESCryptoServiceProvider();

            // convert the strings to byte arrays.
            Byte[] Key        = System.Text.Encoding.ASCII.GetBytes(secretKey.PadLeft(24,' '));
            Byte[] InitVector = System.Text.Encoding.ASCII.GetBytes(secretKey2.PadLeft(24,' '));
            Byte[] dataArray   = System.Text.Encoding.ASCII.GetBytes(inString);
            CryptoStream cryptoStream = new CryptoStream (empStream, tripleService.CreateEncryptor(Key,InitVector),CryptoStreamMode.Write);
            cryptoStream.Write(dataArray,0,dataArray.GetLength(0));
            // Writes the final padded block; without it the last partial block would be missing
            // from empStream.
            cryptoStream.FlushFinalBlock();
            FileStream fileStream = new FileStream(Filename,System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.Write);
            empStream.WriteTo(fileStream);
            fileStream.Flush();
            fileStream.Close();
			
            cryptoStream.Close();
            empStream.Flush();
            empStream.Close();

        }

        /// <summary>
        /// Saves the DataSet as XML with its inline schema so the tables and types can be read
        /// back. It encrypts while writing, using the same key and IV rules as the other helpers,
        /// so ReadEncryptedFile can read the file.
        /// </summary>
        private static void WriteFile(String FileName, DataSet ds)
        {
            MemoryStream memStream = new MemoryStream();
            ds.WriteXml(memStream,XmlWriteMode.WriteSchema);
            memStream.Position = 0;
            // FileMode.Create truncates an existing file, so a second write for the same episode
            // replaces the first.
            FileStream fileStream = new FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            string       secretKey = en_key;
            string       secretKey2 = "ProtectorMyVector";
            
            // create an instance of the
            // TripleDESCryptoServicePrivider
            TripleDESCryptoServiceProvider tripleService =  new TripleDESCryptoServiceProvider();

            // convert the strings to byte arrays.
            Byte[] Key        = System.Text.Encoding.ASCII.GetBytes(secretKey.PadLeft(24,' '));
            Byte[] InitVector = System.Text.Encoding.ASCII.GetBytes(secretKey2.PadLeft(24,' '));
            CryptoStream cryptoStream = new CryptoStream (fileStream, tripleService.CreateEncryptor(Key,InitVector),CryptoStreamMode.Write);
            memStream.WriteTo(cryptoStream);

            cryptoStream.FlushFinalBlock();
            cryptoStream.Flush();
            // Closing the CryptoStream also closes the file stream under it.
            cryptoStream.Close();

            memStream.Close();
            memStream.Dispose();
        }

        /// <summary>
        /// Plain text, not encrypted; StreamWriter overwrites any existing file.
        /// </summary>
        private static void WriteNormalFile(String FileName, String content)
        {
            TextWriter textWriter = new StreamWriter(FileName);
            textWriter.Write(content);
            textWriter.Close();
        }

        /// <summary>
        /// Expects Base64 text of bytes encrypted with the current en_key and the fixed IV, and
        /// returns the plaintext decoded as ASCII.
        /// </summary>
        private static string DecryptString(string strEncrypted)
        {

            string       secretKey = en_key;
            string       secretKey2 = "ProtectorMyVector";
            Byte[]       byteArray =Convert.FromBase64String(strEncrypted);
            MemoryStream memoryStream = new MemoryStream(300);					// used to hold our data
            Byte[]       key        = System.Text.Encoding.ASCII.GetBytes(secretKey.PadLeft(24,' '));
            Byte[]       initVector = System.Text.Encoding.ASCII.GetBytes(secretKey2.PadLeft(24,' '));
            TripleDESCryptoServiceProvider tripleService =  new TripleDESCryptoServiceProvider();
            CryptoStream cryptoStream = new CryptoStream (memoryStream, tripleService.CreateDecryptor(key,initVector), CryptoStreamMode.Write);
            cryptoStream.Write(byteArray,0,byteArray.GetLength(0));
            cryptoStream.FlushFinalBlock();
            memoryStream.Position = 0;
            
            Byte[] arrByte = new byte[memoryStream.Length];
            memoryStream.Read(arrByte,0,Convert.ToInt32(memoryStream.Length));
            String strDecrypted = ASCIIEncoding.ASCII.GetString(arrByte);
            return strDecrypted;
        }

        /// <summary>
        /// Decrypts only the first line of the file, which must hold the whole Base64 text.
        /// </summary>
        private static string ReadFile(string FileName)
        {
            TextReader tr = new StreamReader(FileName);
            string s = tr.ReadLine();
            tr.Close();
            return DecryptString(s);
        }

        /// <summary>
        /// Decrypts while reading and parses the result as XML, so the file must hold one XML
        /// document. en_key must still match the key used to write it, which holds within the same
        /// facility's pass.
        /// </summary>
        private static string ReadEncryptedFile(string FileName)
        {

           
            XmlDocument doc = new XmlDocument();
            FileStream fileStream = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            string       secretKey = en_key;
            string       secretKey2 = "ProtectorMyVector";
            Byte[]       key        = System.Text.Encoding.ASCII.GetBytes(secretKey.PadLeft(24,' '));
            Byte[]       initVector = System.Text.Encoding.ASCII.GetBytes(secretKey2.PadLeft(24,' '));
            TripleDESCryptoServiceProvider tripleService =  new TripleDESCryptoServiceProvider();
            CryptoStream cryptoStream = new CryptoStream (fileStream, tripleService.CreateDecryptor(key,initVector), CryptoStreamMode.Read);
            
            StreamReader tr = new StreamReader(cryptoStream);
            // StreamReader decodes the plaintext as UTF-8 by default; for ASCII or XML written by
            // DataSet.WriteXml this reads correctly.
            doc.Load(tr);
            cryptoStream.Close();
            tr.Close();
            fileStream.Close();
            return doc.OuterXml;
        }

        /// <summary>
        /// Decrypts a file and parses it as XML; LoadXml throws if the content is not well-formed,
        /// otherwise "Done" is printed.
        /// </summary>
        private static void CheckWork(String FileName)
        {
            string Doc = ReadFile(FileName);
            XmlDocument d = new XmlDocument();
            d.LoadXml(Doc);
            Console.WriteLine("Done");
        }

        /// <summary>
        /// Same XML-with-schema serialization as WriteFile, returned as a string without
        /// encryption.
        /// </summary>
        private static string DataSet2String(DataSet ds)
        {
            MemoryStream memStream = new MemoryStream();
            ds.WriteXml(memStream,XmlWriteMode.WriteSchema);
            memStream.Position = 0;
            StreamReader memReader = new StreamReader(memStream);
            String outString = memReader.ReadToEnd();
            memReader.Close();
            memReader.Dispose();
            memStream.Close();
            memStream.Dispose();
            return outString;
        }

        /// <summary>
        /// Opens, appends one timestamped line and closes on each call, so the log is complete even
        /// if the run stops later.
        /// </summary>
        static void Log(string logMessage)
        {
            StreamWriter w = File.AppendText(BaseStoragePath + "/6NEMRBackup.log");
            w.WriteLine(logMessage + " @: " + System.DateTime.Now.ToString());
            w.Close();
        }
    }
}
