/*
 * Loads clinical data sets and XML for a client, either from server services or, when the cached
 * security context says the application is offline, from encrypted backup files on a share. Most
 * public methods check SecurityContext.AppOnline: when it equals 1 they call a Velreto.Server
 * service with a key from GenerateKey(), and otherwise they call GetKeys and decrypt a file under
 * BackUpShare/BackUpDir through ReadFile. GetKeys fills the share, folder and key fields that
 * ReadFile and the path building read, so it must run before any offline read on the same
 * instance. Each decrypted XmlDocument is saved into a MemoryStream, rewound and loaded into a
 * DataSet with ReadXml. Several methods have no online branch and read the backup file on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

namespace Velreto.Client.ClientCaller
{
	/// <summary>
	/// Keeps no data between calls except the fields GetKeys rewrites, so each offline method calls
	/// GetKeys itself instead of relying on an earlier call.
	/// </summary>
	public class GetData
	{
		/// <summary>
		/// String copy of the cached OrgUnitID, rewritten by GetKeys and by several offline
		/// branches.
		/// </summary>
		private string FacilityID = "";
		/// <summary>
		/// Backup password taken from the security context; GetKeys repeats it to build en_key.
		/// </summary>
		private string Password = "";
		/// <summary>
		/// Folder under BackUpShare that holds the per-episode and per-resident backup files; it
		/// stays empty until GetKeys runs.
		/// </summary>
		private string BackUpDir = "";
		/// <summary>
		/// Root of the backup location; the org-unit and clinician support files sit in its "co"
		/// folder and the plain report files sit at its top level.
		/// </summary>
		private string BackUpShare = "";
		/// <summary>
		/// The 23-character decryption key that GetKeys derives and the one-argument ReadFile uses;
		/// it stays empty until GetKeys runs.
		/// </summary>
		private string en_key = "";

        /// <summary>
        /// Returns the active resident list: online from EMR.ActiveResidentSelect for the given
        /// facility, offline from the shared resident file ab/a.6neml, which GetClientEpisodes also
        /// reads.
        /// </summary>
        public System.Data.DataSet GetResidents(int FacilityID)
        {
            System.Data.DataSet ResidentData = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                ResidentData = EMRobj.ActiveResidentSelect(FacilityID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ResidentData;
            }
            else
            {
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ab/a.6neml");
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                // Save leaves the stream at its end, so rewinding lets the XmlReader start at the
                // first byte; without it ReadXml would see no content. Every offline reader below
                // depends on this same step.
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ResidentData.ReadXml(xreader);
                return ResidentData;
            }
        }
		/// <summary>
		/// Online, the server result gets copies of the cached Clinician and xDiagnosisStatus
		/// tables for lookups; the offline file ae/&lt;EpisodeID&gt;.6nd is returned as stored,
		/// without those two tables.
		/// </summary>
		public System.Data.DataSet GetDiagnosis(int EpisodeID)
		{
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                ds = ClientService.GetDiagnosis(EpisodeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Copy is required because a DataTable can belong to only one DataSet; adding the
                // cached table itself would throw and would tie the cache to this result.
                ds.Tables.Add(((DataSet)Velreto.Client.Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
                ds.Tables.Add(((DataSet)Velreto.Client.Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDiagnosisStatus"].Copy());
                return ds;
            }
            else
            {
                GetKeys();
                // The file name is the episode number plus ".6nd", e.g. episode 42 reads
                // ae/42.6nd.
                string fileName = EpisodeID + ".6nd";
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ae/" + fileName);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ds.ReadXml(xreader);
                return ds;
            }
		}
        /// <summary>
        /// Advance directives per resident; the offline file is ag/&lt;ResidentID&gt;.6nd.
        /// </summary>
        public System.Data.DataSet GetAdvanceDirectives(int ResidentID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                ds = ClientService.GetAdvanceDirective(ResidentID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                GetKeys();
                string fileName = ResidentID + ".6nd";
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ag/" + fileName);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ds.ReadXml(xreader);
                return ds;
            }
        }
        /// <summary>
        /// Contacts per resident, in the same pattern as GetAdvanceDirectives but with folder ah.
        /// </summary>
        public System.Data.DataSet GetContact(int ResidentID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                ds = ClientService.GetContact(ResidentID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                GetKeys();
                string fileName = ResidentID + ".6nd";
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ah/" + fileName);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ds.ReadXml(xreader);
                return ds;
            }
        }
        /// <summary>
        /// Allergies come from EMROrder.AllergySelect online; offline the file uses the ".6na"
        /// extension in folder af, so resident 7 reads af/7.6na.
        /// </summary>
        public System.Data.DataSet GetAllergy(int ResidentID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMROrder Orderobj = new Velreto.Server.EMROrder();
                ds = Orderobj.AllergySelect(ResidentID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                GetKeys();
                string fileName = ResidentID + ".6na";
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/af/" + fileName);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ds.ReadXml(xreader);
                return ds;
            }
        }

        /// <summary>
        /// Online, every filter plus the cached OrgUnitID goes to Careplan.CPCommentsSelect.
        /// Offline, the date range, clinician, discipline, topic and Show flags are not applied,
        /// and the whole ad/&lt;EpisodeID&gt;.6np file is returned.
        /// </summary>
        public System.Data.DataSet GetCPComments(System.DateTime dtBegin, System.DateTime dtEnd, int EpisodeID, int ClinicianID,
                    int xDisciplineID, int xCPRuleTypeID, int xProgressNoteTopicID, int CPApproachID,
                    int ShowDisciplinary, int ShowInterdisciplinary, int ShowMonthly, int ShowAdmin, int Show24, int ShowAllEpisodes)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Careplan CPobj = new Velreto.Server.Careplan();
                ds = CPobj.CPCommentsSelect(dtBegin, dtEnd, EpisodeID, ClinicianID,
                    xDisciplineID, xCPRuleTypeID, xProgressNoteTopicID, CPApproachID,
                    ShowDisciplinary, ShowInterdisciplinary, ShowMonthly, ShowAdmin, Show24,
                    ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ShowAllEpisodes,
                    ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                GetKeys();
                string fileName = EpisodeID + ".6np";
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ad/" + fileName);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ds.ReadXml(xreader);
                return ds;
            }
        }
        /// <summary>
        /// Reads the same ad/&lt;EpisodeID&gt;.6np file as the offline branch of the longer
        /// overload, but it never checks AppOnline, so it reads the backup even while online.
        /// </summary>
        public System.Data.DataSet GetCPComments(int EpisodeID)
        {
            GetKeys();
            string fileName = EpisodeID + ".6np";
            System.Data.DataSet ds = new System.Data.DataSet();
            XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ad/" + fileName);
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            stream.Seek(0, SeekOrigin.Begin);
            System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
            ds.ReadXml(xreader);
            return ds;
        }
        /// <summary>
        /// Reads reports.xml at the top of BackUpShare as plain XML through ReadFileNormal, without
        /// decryption; GetKeys is still needed here to fill BackUpShare.
        /// </summary>
        public System.Data.DataSet GetReports()
        {
            GetKeys();
            System.Data.DataSet ds = new System.Data.DataSet();
            XmlDocument doc = ReadFileNormal(BackUpShare + "/reports.xml");
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            stream.Seek(0, SeekOrigin.Begin);
            System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
            ds.ReadXml(xreader);
            return ds;
        }
        /// <summary>
        /// Returns the outer XML of the Report element whose SecurityName attribute equals the
        /// argument, taken from the plain reportcriteria.xml file.
        /// </summary>
        public string GetReportCriteria(string SecurityName)
        {
            GetKeys();
            string ret = "";
            XmlDocument doc = ReadFileNormal(BackUpShare + "/reportcriteria.xml");
            // The name must match the attribute exactly. When no element matches, SelectSingleNode
            // returns null and the next line throws NullReferenceException.
            XmlNode node = doc.SelectSingleNode("Reports/Report[@SecurityName='" + SecurityName + "']");
            ret = node.OuterXml;
            return ret;
        }
        /// <summary>
        /// Offline there is no backup file for these comments, so the method returns an empty
        /// DataSet with no tables.
        /// </summary>
        public System.Data.DataSet GetCPCommentsByOrderAdministration(int SourceID, int OrderType, int EpisodeID)
        {
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Careplan CPobj = new Velreto.Server.Careplan();
                DataSet ds = CPobj.GetCommentsByOrderAdministration(SourceID, OrderType, EpisodeID,
                    ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                    ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                DataSet DS = new DataSet();
                return DS;
            }
        }
        /// <summary>
        /// Online, asks the Client service for the episode records. Offline, builds a data set of
        /// the same kind from the resident file by keeping only the ResidentInfo rows of that
        /// episode.
        /// </summary>
        public System.Data.DataSet GetClientEpisodes(int EpisodeID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                ds = ClientService.GetClientEpisodes(EpisodeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return ds;
            }
            else
            {
                System.Data.DataSet ResidentData = new System.Data.DataSet();
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ab/a.6neml");
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                ResidentData.ReadXml(xreader);
                // For episode 42 the filter text is "EpisodeID = 42". CurrentRows leaves out
                // deleted rows, and the resident file must contain a ResidentInfo table.
                DataView dv = new DataView(ResidentData.Tables["ResidentInfo"], "EpisodeID = " + EpisodeID, "", DataViewRowState.CurrentRows);
                // ToTable copies the matching rows into a new table named ClientEpisodes; it
                // belongs to no DataSet yet, so it can be added to ds.
                System.Data.DataTable dt = dv.ToTable("ClientEpisodes");
                ds.Tables.Add(dt);
                return ds;
            }
        }
        /// <summary>
        /// Returns chart data without the document lists: online from EMR.ChartBaseSelect, offline
        /// from the same ac/&lt;EpisodeID&gt;.6np file that ChartSelect reads, with four
        /// document-related tables removed.
        /// </summary>
        public System.Data.DataSet ChartBaseSelect(int EpisodeID, int ResidentID)
        {
            System.Data.DataSet Chart = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                Chart = EMRobj.ChartBaseSelect(EpisodeID, ResidentID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ac/" + EpisodeID.ToString() + ".6np");
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                Chart.ReadXml(xreader);
                // Each of these four tables must exist in the file; a missing name gives null, and
                // Tables.Remove then throws ArgumentNullException.
                Chart.Tables.Remove(Chart.Tables["EMRDocument"]);
                Chart.Tables.Remove(Chart.Tables["EMRDocumentGroup"]);
                Chart.Tables.Remove(Chart.Tables["EMRBUDocumentFilter"]);
                Chart.Tables.Remove(Chart.Tables["EMRPermRecord"]);
            }
            return Chart;
        }
		/// <summary>
		/// Online, passes dsTypes and the flags to EMR.ChartSelect. Offline, reads the full chart
		/// file and trims it locally to the document tables, keeping only rows whose type appears
		/// in dsTypes.
		/// </summary>
		public System.Data.DataSet ChartSelect(int EpisodeID, int ResidentID, System.Data.DataSet dsTypes, int UseFilter, int UsePermRecord, int UpdateMapping)
		{
            System.Data.DataSet Chart = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                Chart = EMRobj.ChartSelect(EpisodeID, ResidentID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
                    dsTypes, UseFilter, UsePermRecord, UpdateMapping, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ac/" + EpisodeID.ToString() + ".6np");
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
                Chart.ReadXml(xreader);

                // Tables are walked from last to first because removing one shifts the indices of
                // those after it; counting down keeps every remaining index valid. The two row
                // loops below count down for the same reason.
                int i = Chart.Tables.Count;
                while (i > 0)
                {
                    DataTable dt = Chart.Tables[i-1];
                    // A table survives only if it is EMRDocument or EMRDocumentGroup, or if it is
                    // MappingInfo while UpdateMapping is 1; with UpdateMapping 0, MappingInfo is
                    // removed as well.
                    if ((dt.TableName != "EMRDocument") && (dt.TableName != "EMRDocumentGroup") && !((dt.TableName == "MappingInfo") && (UpdateMapping == 1)))
                    {
                        Chart.Tables.Remove(dt);
                    }
                    i -= 1;
                }
                // Both EMRDocument and EMRDocumentGroup must be in the file, because the indexer
                // returns null for a missing table.
                i = Chart.Tables["EMRDocument"].Rows.Count;
                while (i > 0)
                {
                    DataRow DR = Chart.Tables["EMRDocument"].Rows[i - 1];
                    // A document row with DocumentTypeID 7 is kept only if DocType has a row
                    // matching "DocumentTypeID=7 AND GroupFlag=0"; dsTypes must hold a DocType
                    // table with both columns.
                    DataRow[] DRs = dsTypes.Tables["DocType"].Select("DocumentTypeID=" + DR["DocumentTypeID"].ToString() + " AND GroupFlag=0");
                    if (DRs.GetLength(0) == 0)
                    {
                        Chart.Tables["EMRDocument"].Rows.Remove(DR);
                    }
                    i -= 1;
                }
                i = Chart.Tables["EMRDocumentGroup"].Rows.Count;
                while (i > 0)
                {
                    DataRow DR = Chart.Tables["EMRDocumentGroup"].Rows[i - 1];
                    // Group rows are matched on DocumentGroupTypeID against DocType rows with
                    // GroupFlag=1, so a group type and a single-document type with the same ID are
                    // kept or dropped independently.
                    DataRow[] DRs = dsTypes.Tables["DocType"].Select("DocumentTypeID=" + DR["DocumentGroupTypeID"].ToString() + " AND GroupFlag=1");
                    if (DRs.GetLength(0) == 0)
                    {
                        Chart.Tables["EMRDocumentGroup"].Rows.Remove(DR);
                    }
                    i -= 1;
                }
            }
			return Chart;
		}
		/// <summary>
		/// Loads one document. A null pClientContext is replaced by the cached ClientContext; its
		/// ID goes to the server, and its EpisodeID picks the offline folder.
		/// </summary>
		public System.Data.DataSet GetDocument(int DocumentID, int GroupFlag, int EMRDocumentHistoryID, int ApplyLock, Velreto.Client.ClientContext pClientContext)
		{
            Velreto.Client.SecurityContext SC = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            System.Data.DataSet DataSet = new System.Data.DataSet();
            if (pClientContext == null)
                pClientContext = (Velreto.Client.ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                // Online, the server also receives ApplyLock together with the user name and user
                // ID from the security context.
                DataSet = EMRobj.GetDocument(DocumentID, GroupFlag, EMRDocumentHistoryID, pClientContext.ID, ApplyLock, SC.UserName, SC.UserID, SC.GenerateKey());
                return DataSet;
            }
            else
            {
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                XmlDocument doc = new XmlDocument();
                // Offline documents sit under aj/<EpisodeID>/<DocumentID>. GroupFlag 0 appends
                // ".6np" and any other value appends "_g.6np", so episode 42, document 15 as a
                // group gives aj/42/15_g.6np.
                string filename = BackUpShare + "/" + BackUpDir + "/aj/" + pClientContext.EpisodeID.ToString() + "/" + DocumentID.ToString();
                if (GroupFlag == 0)
                {
                    doc = ReadFile(filename + ".6np");
                }
                else
                {
                    doc = ReadFile(filename + "_g.6np");
                }
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = XmlReader.Create(stream);
                DataSet.ReadXml(xreader);
                return DataSet;
            }
		}
		/// <summary>
		/// Returns type-level document information; the offline path is
		/// al/info/&lt;DocumentTypeID&gt;.6np, or "_g.6np" when GroupFlag is not 0.
		/// </summary>
		public System.Data.DataSet GetDocumentInfo(int DocumentTypeID, int GroupFlag)
		{
            Velreto.Client.SecurityContext SC = new Velreto.Client.SecurityContext();
            SC = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            System.Data.DataSet DataSet = new System.Data.DataSet();
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                DataSet = EMRobj.GetDocumentInfo(DocumentTypeID, GroupFlag, SC.GenerateKey());
                return DataSet;
            }
            else
            {
                GetKeys();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                XmlDocument doc = new XmlDocument();
                if (GroupFlag == 0)
                {
                    doc = ReadFile(BackUpShare + "/" + BackUpDir + "/al/info/" + DocumentTypeID.ToString() + ".6np");
                }
                else
                {
                    doc = ReadFile(BackUpShare + "/" + BackUpDir + "/al/info/" + DocumentTypeID.ToString() + "_g.6np");
                }
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReader xreader = XmlReader.Create(stream);
                DataSet.ReadXml(xreader);
                return DataSet;
            }
		}
		/// <summary>
		/// Reads the read-only field data from ak/&lt;EpisodeID&gt;/&lt;DocumentID&gt;.6ro, or
		/// "_g.6ro" for groups, whatever the AppOnline value is.
		/// </summary>
		public System.Data.DataSet ProcessROFields(int EpisodeID, int DocumentID, int GroupFlag)
		{
            System.Data.DataSet DataSet = new System.Data.DataSet();
            GetKeys();
            XmlDocument doc = new XmlDocument();
            try
            {
                if (GroupFlag == 0)
                {
                    doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ak/" + EpisodeID.ToString() + "/" + DocumentID.ToString() + ".6ro");
                }
                else
                {
                    doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ak/" + EpisodeID.ToString() + "/" + DocumentID.ToString() + "_g.6ro");
                }
            }
            catch
            {
                // Any failure while opening or decrypting the file, such as a missing file, yields
                // an empty DataSet instead of an exception; failures after this block, for example
                // in ReadXml, still propagate.
                return DataSet;
            }
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            stream.Seek(0, SeekOrigin.Begin);
            System.Xml.XmlReader xreader = XmlReader.Create(stream);
            DataSet.ReadXml(xreader);
            return DataSet;
		}
		/// <summary>
		/// Returns the document type's XML schema as text: online as the server string, offline as
		/// the decrypted al/schema/&lt;DocumentTypeID&gt;.6np document serialized with OuterXml.
		/// </summary>
		public string GetSchema(int DocumentTypeID)
		{
            string xmlSchema = "";
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                xmlSchema = EMRobj.GetSchema(DocumentTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return xmlSchema;
            }
            else
            {
                GetKeys();
                XmlDocument doc = new XmlDocument();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                doc = ReadFile(BackUpShare + "/" + BackUpDir + "/al/schema/" + DocumentTypeID.ToString() + ".6np");
                xmlSchema = doc.OuterXml;
                return xmlSchema;
            }
		}
		/// <summary>
		/// Works like GetSchema but for presentation XML. DisplayType goes to the server, and the
		/// offline file is al/presentation/&lt;DocumentTypeID&gt;.6np.
		/// </summary>
		public string GetPresentation(int DocumentTypeID, int DisplayType)
		{
            string xmlPresentation = "";
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.EMR EMRobj = new Velreto.Server.EMR();
                xmlPresentation = EMRobj.GetPresentation(DocumentTypeID, DisplayType, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                return xmlPresentation;
            }
            else
            {
                GetKeys();
                XmlDocument doc = new XmlDocument();
                FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
                doc = ReadFile(BackUpShare + "/" + BackUpDir + "/al/presentation/" + DocumentTypeID.ToString() + ".6np");
                xmlPresentation = doc.OuterXml;
                return xmlPresentation;
            }
		}
		/// <summary>
		/// Has no online branch. It reads the fixed file name "abcde.6nd" from folder an, and the
		/// path depends only on BackUpShare and BackUpDir.
		/// </summary>
		public System.Data.DataSet MedicationAdministrationSchedule(int FacilityID)
		{
			GetKeys();
			string filename = "abcde.6nd";
			System.Data.DataSet returnDataSet = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/an/" + filename);
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			returnDataSet.ReadXml(xreader);
			return returnDataSet;
		}
		/// <summary>
		/// Same pattern as MedicationAdministrationSchedule, reading the fixed file from folder am.
		/// </summary>
		public System.Data.DataSet ScheduledAdministrations(int FacilityID)
		{
			GetKeys();
			string filename = "abcde.6nd";
			System.Data.DataSet returnDataSet = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/am/" + filename);
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			returnDataSet.ReadXml(xreader);
			return returnDataSet;
		}
		/// <summary>
		/// Same pattern again, reading the fixed file from folder ao.
		/// </summary>
		public System.Data.DataSet ClinicianAppointments(int FacilityID)
		{
			GetKeys();
			string filename = "abcde.6nd";
			System.Data.DataSet returnDataSet = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ao/" + filename);
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			returnDataSet.ReadXml(xreader);
			return returnDataSet;
		}
        /// <summary>
        /// Same pattern again, reading the fixed file from folder ap.
        /// </summary>
        public System.Data.DataSet RptMAR(int FacilityID)
		{
			GetKeys();
			string filename = "abcde.6nd";
			System.Data.DataSet returnDataSet = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ap/" + filename);
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			returnDataSet.ReadXml(xreader);
			return returnDataSet;
		}
		/// <summary>
		/// Same pattern again, reading the fixed file from folder aq.
		/// </summary>
		public System.Data.DataSet RptTAR(int FacilityID)
		{
			GetKeys();
			string filename = "abcde.6nd";
			System.Data.DataSet returnDataSet = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/aq/" + filename);
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			returnDataSet.ReadXml(xreader);
			return returnDataSet;
		}
        /// <summary>
        /// Orders are read only from the backup file ai/&lt;EpisodeID&gt;.6nd; there is no online
        /// branch.
        /// </summary>
        public System.Data.DataSet GetOrders(int EpisodeID)
        {
            GetKeys();
            string fileName = EpisodeID + ".6nd";
            System.Data.DataSet ds = new System.Data.DataSet();
            XmlDocument doc = ReadFile(BackUpShare + "/" + BackUpDir + "/ai/" + fileName);
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            stream.Seek(0, SeekOrigin.Begin);
            System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
            ds.ReadXml(xreader);
            return ds;
        }
        
        /// <summary>
        /// Online, returns a Copy of the cached ClientSupport data set, so the caller's edits do
        /// not change the cache; offline, returns an empty DataSet with no tables.
        /// </summary>
        public System.Data.DataSet ClientSupport()
        {
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                System.Data.DataSet ds = ((DataSet)Velreto.Client.Cache.GetCacheObject("ClientSupport")).Copy();
                return ds;
            }
            else
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                return ds;
            }
        }
        /// <summary>
        /// Same contract as ClientSupport, applied to the cached AdvanceDirectiveSupport data.
        /// </summary>
        public System.Data.DataSet AdvanceDirectiveSupport()
        {
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                Velreto.Server.Client ClientService = new Velreto.Server.Client();
                System.Data.DataSet ds = ((DataSet)Velreto.Client.Cache.GetCacheObject("AdvanceDirectiveSupport")).Copy();
                return ds;
            }
            else
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                return ds;
            }
        }
		/// <summary>
		/// Org-unit support lives directly under BackUpShare in "co", not under BackUpDir, so its
		/// path does not depend on the backup folder.
		/// </summary>
		public System.Data.DataSet GetOrgUnitSupport()
		{
			GetKeys();
			System.Data.DataSet ds = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/co/dsOU.6neml");
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			ds.ReadXml(xreader);
			return ds;
		}
		/// <summary>
		/// Reads the clinician support file from the same "co" folder and decrypts it with the key
		/// GetKeys derives.
		/// </summary>
		public System.Data.DataSet GetClinicianSupport()
		{
			GetKeys();
			System.Data.DataSet ds = new System.Data.DataSet();
			XmlDocument doc = ReadFile(BackUpShare + "/co/dsClS.6neml");
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			stream.Seek(0,SeekOrigin.Begin);
			System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(stream);
			ds.ReadXml(xreader);
			return ds;
		}
		/// <summary>
		/// Reloads the backup location and key from the cached SecurityContext on every call, so a
		/// change there takes effect on the next offline read.
		/// </summary>
		public void GetKeys()
		{
			string temp = "";
			BackUpShare = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).BackUpShare.ToString();
			BackUpDir = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).BackUpDir.ToString();
			FacilityID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			Password = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).BackUpPassword.ToString();
			// The for loop appends the password three times, and the while loop keeps appending
			// until there are at least 23 characters. For "abc", the for loop gives 9 characters,
			// the while loop grows that to 12, 15, 18, 21 and 24, and the first 23 are kept. A
			// password of 8 or more characters already reaches 24 in the for loop.
			for (int i=0;i<=2;i++)
			{
				temp += Password;
			}
			// The Length check keeps an empty password from looping forever. With an empty
			// password, temp stays empty and Substring(0, 23) throws ArgumentOutOfRangeException,
			// so a non-empty BackUpPassword is a precondition.
			while (Password.Length > 0 && temp.Length < 23)
			{
				temp += Password;
			}
			// In ReadFile, PadLeft adds one leading space to these 23 characters, which gives the
			// 24-byte Triple DES key.
			en_key = temp.Substring(0, 23);
		}
		private string DecryptString(string strEncrypted)
		{
			return "";
		}		
        /// <summary>
        /// Decrypts with the en_key field, so GetKeys must have run on this instance first.
        /// </summary>
        public System.Xml.XmlDocument ReadFile(string FileName)
        {
            return ReadFile(FileName, en_key);
        }

        /// <summary>
        /// Opens the file read-only, decrypts it with Triple DES and parses the plaintext as XML.
        /// </summary>
        public System.Xml.XmlDocument ReadFile(string FileName, string key)
        {
            System.Xml.XmlDocument doc = new XmlDocument();
            // A null XmlResolver keeps Load from fetching external resources, such as DTDs or
            // entities, that the decrypted content names.
            doc.XmlResolver = null;

            FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);

            // PadLeft never shortens a string, so the key must be at most 24 characters to form a
            // valid Triple DES key. ASCII encoding gives one byte per character and turns
            // non-ASCII characters into '?'.
            string enkey = key;
            string enIV = "ProtectorMyVector";

            //pad the key to make a 24 byte array
            byte[] arrEnKey = System.Text.Encoding.ASCII.GetBytes(enkey.PadLeft(24, ' '));
            // The IV is a fixed literal, left-padded with spaces to 24 characters in the same way
            // as the key.
            byte[] arrEnIV = System.Text.Encoding.ASCII.GetBytes(enIV.PadLeft(24, ' '));

            //construct a crypto provider
            System.Security.Cryptography.TripleDESCryptoServiceProvider tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

            //create a crypto stream using the file stream, cryto instance
            System.Security.Cryptography.CryptoStream cs = new CryptoStream(fs, tdes.CreateDecryptor(arrEnKey, arrEnIV), CryptoStreamMode.Read);

            //read the decrypted stream out
            System.IO.StreamReader sr = new System.IO.StreamReader(cs);
            // Load reads the StreamReader to its end, which pulls the whole file through the
            // decryptor; the provider's default CBC mode and PKCS7 padding must match how the file
            // was written.
            doc.Load(sr);
            cs.Close();
            sr.Close();
            fs.Close();
            return doc;
        }
		private string ReadEncryptedFile(string FileName)
		{
			System.IO.TextReader tr =  new System.IO.StreamReader(FileName);
			string enstr = tr.ReadLine();
			tr.Close();

			return DecryptString(enstr);
		}
		/// <summary>
		/// Reads the whole file as plain text and parses it as XML, with no decryption.
		/// </summary>
		private XmlDocument ReadFileNormal(string FileName)
		{
			System.IO.TextReader tr =  new System.IO.StreamReader(FileName);
			string enstr;
			enstr = tr.ReadToEnd();
			tr.Close();
			System.Xml.XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// Parse errors are swallowed: a file that is not well-formed XML returns an empty
			// XmlDocument with no root element, and the caller receives that document.
			try
			{
				doc.LoadXml(enstr);
			}
			catch
			{
			}
			return doc;
		}
	}
}
