/*
 * Client-side helpers for an EMR order. They build the empty order DataSet, check its first
 * OrderTab row for errors and warnings, and save it with its tasks through the server proxy. They
 * also replace its instruction and documentation sets and read or edit the XML kept in the
 * OrderInfo column. CheckValid and CheckWarning return CRLF-separated messages, empty when nothing
 * is found, so a caller can run them before SaveOrder. Several methods read SecurityContext and
 * ClientContext from Cache for the user, the clinician and a fresh key per server call. The lab
 * helpers match Labs/Lab elements by their Type and Common attributes and LabID child.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Summary description for OrderUtil.
    /// </summary>
    public class OrderUtil
    {
        public OrderUtil()
        {
        }

        /// <summary>
        /// Builds an empty schema of six tables. Their names and column names are the ones read
        /// elsewhere in this class, such as OrderTab row 0 in CheckValid, so renaming one breaks
        /// those reads.
        /// </summary>
        public DataSet CreateDataSet()
        {
            DataSet retDS = new DataSet("OrderDS");

            #region Tables
            
            DataTable retTab  = new DataTable("OrderTab");
                    // Int flag columns such as ClinicianID, VerbalOrder and ReadAloud are unboxed
                    // with (int) during validation, so they must hold a value before CheckValid or
                    // CheckWarning runs.
                    retTab.Columns.Add(new DataColumn("Type",typeof(int)));
                    retTab.Columns.Add(new DataColumn("GeneralOrderType",typeof(int)));
                    retTab.Columns.Add(new DataColumn("Description",typeof(string)));
                    retTab.Columns.Add(new DataColumn("ClinicianID",typeof(int)));
                    retTab.Columns.Add(new DataColumn("BeginDate",typeof(DateTime)));
                    retTab.Columns.Add(new DataColumn("EndDate",typeof(DateTime)));
                    retTab.Columns.Add(new DataColumn("Instructions",typeof(string)));
                    retTab.Columns.Add(new DataColumn("xEMROrderFrequencyID",typeof(int)));
                    retTab.Columns.Add(new DataColumn("FrequencyAmount",typeof(int)));
                    retTab.Columns.Add(new DataColumn("VerbalOrder",typeof(int)));
                    retTab.Columns.Add(new DataColumn("ReadAloud",typeof(int)));
                    retTab.Columns.Add(new DataColumn("OrderInfo",typeof(string)));
                    retTab.Columns.Add(new DataColumn("ExcludeRenewal",typeof(int)));
                    retTab.Columns.Add(new DataColumn("PRN_ID",typeof(int)));
                    retTab.Columns.Add(new DataColumn("AutoSchedule", typeof(int)));
                    retTab.Columns.Add(new DataColumn("ImmediateDose",typeof(int)));
                    retTab.Columns.Add(new DataColumn("DoseSchedule",typeof(int)));
                    retTab.Columns.Add(new DataColumn("NumDoses",typeof(int)));
                    retTab.Columns.Add(new DataColumn("ScheduleNotRequired",typeof(int)));
                    retTab.Columns.Add(new DataColumn("EMRRecurrenceID",typeof(int)));
                    retTab.Columns.Add(new DataColumn("Recurrence",typeof(string)));
                    retTab.Columns.Add(new DataColumn("EMROrderLibraryItemID",typeof(int)));
                    retTab.Columns.Add(new DataColumn("DURLevel", typeof(int)));
                    retTab.Columns.Add(new DataColumn("EMROrderSetOrderID", typeof(int)));
                    retTab.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
                    retTab.Columns.Add(new DataColumn("StatScheduleTime", typeof(DateTime)));
                    retTab.Columns.Add(new DataColumn("DiagnosisRequired", typeof(int)));
            
            DataTable DiagTab = new DataTable("DiagTab");
                      DiagTab.Columns.Add(new DataColumn("xDiagnosisID", typeof(int)));
                      DiagTab.Columns.Add(new DataColumn("AddDate", typeof(DateTime)));
                      DiagTab.Columns.Add(new DataColumn("AddUser", typeof(string)));

            DataTable InstructionSet = new DataTable("EMRInstructionSet");
                      InstructionSet.Columns.Add(new DataColumn("EMRInstructionSetID", typeof(int)));

            // Same column names as the condition rows that UpdateOrderDocumentation sends to the
            // server.
            DataTable InstructionSetCondition = new DataTable("EMRInstructionSetCondition");
                      InstructionSetCondition.Columns.Add(new DataColumn("EMRInstructionSetID", typeof(int)));
                      InstructionSetCondition.Columns.Add(new DataColumn("FieldName", typeof(string)));
                      InstructionSetCondition.Columns.Add(new DataColumn("FieldDisplay", typeof(string)));
                      InstructionSetCondition.Columns.Add(new DataColumn("xEMRDataOperatorID", typeof(int)));
                      InstructionSetCondition.Columns.Add(new DataColumn("ResponseValue", typeof(string)));
                      InstructionSetCondition.Columns.Add(new DataColumn("ResponseDisplay", typeof(string)));
                      InstructionSetCondition.Columns.Add(new DataColumn("ResponseType", typeof(string)));
                      InstructionSetCondition.Columns.Add(new DataColumn("xEMRDataJoinID", typeof(int)));
                      InstructionSetCondition.Columns.Add(new DataColumn("SortOrder", typeof(int)));

            DataTable DocumentationSet = new DataTable("EMRDocumentationSet");
                      DocumentationSet.Columns.Add(new DataColumn("EMRDocumentationSetID", typeof(int)));

            DataTable Task = new DataTable("ScheduleTask");
                      Task.Columns.Add(new DataColumn("FacilityID", typeof(int)));
                      Task.Columns.Add(new DataColumn("ResidentID", typeof(int)));
                      Task.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
                      Task.Columns.Add(new DataColumn("TaskLibraryID", typeof(int)));
                      Task.Columns.Add(new DataColumn("TaskSetID", typeof(int)));
                      Task.Columns.Add(new DataColumn("TaskType", typeof(int)));
                      Task.Columns.Add(new DataColumn("Description", typeof(string)));
            
            #endregion

            retDS.Tables.Add(retTab);
            retDS.Tables.Add(DiagTab);
            retDS.Tables.Add(InstructionSet);
            retDS.Tables.Add(InstructionSetCondition);
            retDS.Tables.Add(DocumentationSet);
            retDS.Tables.Add(Task);

            return retDS;
        }

        /// <summary>
        /// Collects every failed rule as a line ending in CRLF; an empty return means the first
        /// OrderTab row passed every check.
        /// </summary>
        public string CheckValid(DataSet dsOrder, DataSet dsOrderInfo)
        {
            // Order Table //
            string retStr = "";
            DataRow dr  = dsOrder.Tables["OrderTab"].Rows[0];
            
            if (dr["Description"].ToString().Length == 0)
	        {
                retStr += "Order Sentence required\r\n";
	        }
            
            // Zero counts as no clinician chosen.
            if ((int)dr["ClinicianID"] == 0)
            {
                retStr += "Clinician required\r\n";
            }
            
            if (dr["BeginDate"] == DBNull.Value)
            {
                retStr += "Begin Date required\r\n";
            }
            else
            {
                // The dates are converted with ToString and DateTime.Parse. An end equal to the
                // begin also fails, because Compare must be negative to pass. An empty End Date
                // passes.
                if ((dr["EndDate"] != DBNull.Value) && (DateTime.Compare(DateTime.Parse(dr["BeginDate"].ToString()), DateTime.Parse(dr["EndDate"].ToString())) >= 0))
                {
                    retStr += "End Date must be after Begin Date\r\n";
                }
            }
            
            XmlDocument xmlOrderInfo = new XmlDocument();
            // OrderInfo must be well-formed XML; an empty or malformed value throws here instead
            // of adding a message.
            xmlOrderInfo.LoadXml(dr["OrderInfo"].ToString());
           
            // The verbal-order rule runs only after every other rule passes, so it is reported
            // alone. Example: an order for clinician 7 entered by clinician 3 with VerbalOrder 0
            // gets this message.
            if (retStr.Length == 0)
            {
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                if ((int)dr["VerbalOrder"] != 1 && ((int)dr["ClinicianID"] != sc.ClinicianID))
                {
                    retStr += "Orders not entered by the ordering clinician must be marked as verbal\r\n";
                }
            }
            
            return retStr;
        }

        /// <summary>
        /// Advisory messages, separate from CheckValid; only a verbal order with ReadAloud 0
        /// produces one.
        /// </summary>
        public string CheckWarning(DataSet dsOrder)
        {
            string retStr = "";
            
            DataRow dr = dsOrder.Tables["OrderTab"].Rows[0];
            
            if ((int)dr["VerbalOrder"] == 1 && (int)dr["ReadAloud"] == 0)
            {
                retStr += "Verbal orders should be read aloud to the prescribing clinician before saving\r\n";
            }

            return retStr;
        }

        /// <summary>
        /// Returns the new order ID, or 0 when the missed-task step returns null or the insert, or a
        /// step before it, throws. A failure in CreateTasks after the insert returns the saved order's ID.
        /// </summary>
        public int SaveOrder(DataSet dsOrder, DataTable dtNonRecurringTasks)
        {
            int newOrderID = 0;
            try
            {
                // Both contexts must be cached. The client context supplies the record ID and
                // episode, and the security context supplies the org unit, clinician, user name
                // and key.
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                ClientContext cc = (ClientContext)Cache.GetCacheObject("ClientContext");

                //OK valid, lets ask if we should Add back Missed tasks.
                OrderTasks ot = new OrderTasks();
                // GetOrderMissedTasks gates the save: only a non-null result leads to the insert,
                // and that same data set is then handed to CreateTasks.
                DataSet dsMissedTask = ot.GetOrderMissedTasks(dsOrder);

                if (dsMissedTask != null)
                {
                    // Save Order  
                    int CTx_ID = cc.ID;
                    int EpisodeID = cc.EpisodeID;
                    int OrgUnit = sc.OrgUnitID;
                    int ClinicianID = sc.ClinicianID;
                    string StaffName = sc.UserName;
                    
                    Velreto.Server.EMROrder xServer = new Velreto.Server.EMROrder();
                    newOrderID = xServer.OrderInsert(CTx_ID, EpisodeID, OrgUnit, ClinicianID, StaffName, dsOrder, sc.GenerateKey());

                    // Tasks are created after the insert so they can carry newOrderID.
                    ot.CreateTasks(dsOrder, dsMissedTask, newOrderID);
                }

                return newOrderID;
            }
            catch
            {
                return newOrderID;
            }
        }

        /// <summary>
        /// Called by UI to update instruction and documentation set selection for order.
        /// </summary>
        /// <param name="EMROrderID">Order ID that the sets will be saved for</param>
        /// <param name="ctlInstructionSet">Control that inputs instruction set selection</param>
        /// <param name="ctlDocumentationSet">Control that inputs documentation set selection</param>
        public static void UpdateOrderDocumentation(
            int EMROrderID,
            CtrlInstructionSetSelection ctlInstructionSet,
            CtrlDocumentSetSelectionSuper ctlDocumentationSet)
        {
            int instID;

            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.EMROrder proxy = new Velreto.Server.EMROrder();

            // Stored sets are deleted before the inserts, so the controls' current selection
            // replaces what was saved. When a control reports no existing sets, its delete call is
            // skipped.
            if (ctlInstructionSet.HasExistingSets)
            {
                proxy.OrderInstructionSetDeleteAll(EMROrderID, sc.GenerateKey());
            }
            if (ctlDocumentationSet.HasExistingSets)
            {
                proxy.OrderDocumentationSetDeleteAll(EMROrderID, sc.GenerateKey());
            }

            // Each instruction set insert returns a new row ID, which becomes the parent ID of
            // that set's conditions.
            foreach (int instSetID in ctlInstructionSet.SetIDs)
            {
                instID = proxy.OrderInstructionSetInsert(
                                                            EMROrderID,
                                                            instSetID,
                                                            sc.UserName,
                                                            sc.GenerateKey()
                                                        );

                // Condition rows need non-null xEMRDataOperatorID, xEMRDataJoinID and SortOrder
                // values, because they are unboxed with (int).
                foreach (DataRow drCond in ctlInstructionSet.GetSetConditions(instSetID).Rows)
                {
                    proxy.OrderInstructionSetConditionInsert(
                                                                instID,
                                                                drCond["FieldName"].ToString(),
                                                                drCond["FieldDisplay"].ToString(),
                                                                (int)drCond["xEMRDataOperatorID"],
                                                                drCond["ResponseValue"].ToString(),
                                                                drCond["ResponseDisplay"].ToString(),
                                                                drCond["ResponseType"].ToString(),
                                                                (int)drCond["xEMRDataJoinID"],
                                                                (int)drCond["SortOrder"],
                                                                sc.UserName,
                                                                sc.GenerateKey()
                                                            );
                }
            }

            // Documentation sets have no child rows, so one insert per selected ID is enough.
            foreach (int docSetID in ctlDocumentationSet.SetIDs)
            {
                proxy.OrderDocumentationSetInsert(
                                                    EMROrderID,
                                                    docSetID,
                                                    sc.UserName,
                                                    sc.GenerateKey()
                                                 );
            }
        }

        /// <summary>
        /// Converts the Lab children of the GroupLabs element under pGroupLabNode into rows. The
        /// path is relative, so pass the parent of GroupLabs. LabID, Code and Description must be
        /// present, and LabID must parse as an int. Amount and CollectionType default to empty
        /// strings.
        /// </summary>
        public static DataTable CreateGroupLabTable(XmlNode pGroupLabNode)
        {
            DataTable pLabDc = new DataTable();
            pLabDc.Columns.Add(new DataColumn("EMROrderGeneralLibraryItemID", typeof(int)));
            pLabDc.Columns.Add(new DataColumn("Code", typeof(string)));
            pLabDc.Columns.Add(new DataColumn("Description", typeof(string)));
            pLabDc.Columns.Add(new DataColumn("Amount", typeof(string)));
            pLabDc.Columns.Add(new DataColumn("CollectionType", typeof(string)));

            foreach (XmlNode node in pGroupLabNode.SelectNodes("GroupLabs/Lab"))
            {
                DataRow dr = pLabDc.NewRow();
                
                dr["EMROrderGeneralLibraryItemID"] = Convert.ToInt32(node["LabID"].InnerText);
                dr["Code"] = (node["Code"].InnerText);
                dr["Description"] = (node["Description"].InnerText);

                if (node["Amount"] != null)
                {
                    dr["Amount"] =  node["Amount"].InnerText;
                }
                else
                {
                    dr["Amount"] = string.Empty;
                }
                
                if (node["CollectionType"] != null)
                {
                    dr["CollectionType"] =  node["CollectionType"].InnerText;
                }
                else
                {
                    dr["CollectionType"] = string.Empty;
                }

                pLabDc.Rows.Add(dr);
            }
            
            return pLabDc;
        }

        /// <summary>
        /// True only when the Lab has both attributes, its Type equals the given Type (null counts
        /// as empty), and its Common value equals the given text exactly. The match is
        /// case-sensitive, so callers pass lowercase true or false.
        /// </summary>
        private static bool IsLabOfType(XmlNode node, string Type, string Common)
        {
            XmlAttribute typeAttr = node.Attributes["Type"];
            XmlAttribute commonAttr = node.Attributes["Common"];

            return typeAttr != null && commonAttr != null &&
                typeAttr.Value == (Type ?? "") && commonAttr.Value == Common;
        }

        /// <summary>
        /// Returns true at the first Lab whose attributes match and whose LabID text equals the
        /// given ID; an empty OrderInfo returns false without parsing.
        /// </summary>
        public static bool InOrderInfo(string OrderInfo, string Type, bool Common, string EMROrderGeneralLibraryItemID)
        {
            
            if (OrderInfo.Length > 0)
            {
                XmlDocument structureXmlDoc = new XmlDocument();
                structureXmlDoc.LoadXml(OrderInfo);

                // The leading // searches the whole document, not only the children of the root
                // element.
                string StructureXPath = "//Labs/Lab";

                foreach(XmlNode node in structureXmlDoc.DocumentElement.SelectNodes(StructureXPath))
                {
                    // bool.ToString gives True or False, which is lowered here to match the
                    // attribute text.
                    if (IsLabOfType(node, Type, Common.ToString().ToLower()) &&
                        node["LabID"].InnerText == EMROrderGeneralLibraryItemID.ToString())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the inner text of the ReturnValue child of a matching Lab, or an empty string
        /// when OrderInfo is empty or no Lab matches. Every node is visited, so if several match,
        /// the last one wins. A matching Lab without that child throws.
        /// </summary>
        public static string GetAdded(string OrderInfo,
                                      string Type, 
                                      string Common, 
                                      string LabID,
                                      string ReturnValue)
        {
            string returnValue = "";

            if (OrderInfo.Length > 0)
            {
                XmlDocument structureXmlDoc = new XmlDocument();
                structureXmlDoc.LoadXml(OrderInfo);

                string StructureXPath = "//Labs/Lab";
                // Lowered so a caller may pass True or true.
                string commonValue = Common.ToString().ToLower();

                foreach (XmlNode node in structureXmlDoc.DocumentElement.SelectNodes(StructureXPath))
                {
                    if (IsLabOfType(node, Type, commonValue) &&
                        node["LabID"].InnerText == LabID.ToString())
                    {
                        returnValue = node[ReturnValue].InnerText;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Records the dose count, and whether the dose warning is off, in the DOSE element of the
        /// OrderInfo XML, whose root must be OrderInfo. Returns the new XML. Returns an empty
        /// string when WarningOff already holds the requested value, and the input unchanged when
        /// anything throws.
        /// </summary>
        public string SetDoseInfo(int Doses, int WarningOff, string OrderInfo)
        {
            string result = "";  
            
            try
	        {
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                XmlDocument OrderInfoDoc = new XmlDocument();
                System.Xml.XmlNode DoseInfoNode;
             
                OrderInfoDoc.LoadXml(OrderInfo);

                DoseInfoNode = OrderInfoDoc.SelectSingleNode("OrderInfo/DOSE");
                
                if (DoseInfoNode != null)
                {
                    // The DOSE element must carry an integer WarningOff attribute; if it is
                    // missing or not a number, the catch returns the input.
                    if (Convert.ToInt32(DoseInfoNode.SelectSingleNode("@WarningOff").Value.ToString()) == WarningOff)
                    {
                        return result;
                    }
                    else
                    {
                        // Only the warning fields change on an existing DOSE element; Doses is
                        // used only when the element is first created.
                        DoseInfoNode.Attributes["WarningOff"].Value = WarningOff.ToString() ;
                        // WARNINGBY and WARNINGON children must exist; the new-element branch
                        // below writes both empty so later calls can fill them.
                        DoseInfoNode.SelectSingleNode("WARNINGBY").InnerText = sc.UserName.ToString();
                        DoseInfoNode.SelectSingleNode("WARNINGON").InnerText = DateTime.Now.ToString();

                        OrderInfoDoc.DocumentElement.ReplaceChild(DoseInfoNode, OrderInfoDoc.SelectSingleNode("OrderInfo/DOSE"));
                        result = OrderInfoDoc.OuterXml;
                        
                    }
                }
                else
                {
                    StringBuilder xmlOrderInfo = new StringBuilder();

                    // Built as text with WarningOff 0, whatever value is passed, and spliced in
                    // before the literal closing tag, so DOSE becomes the root's last child. If
                    // OrderInfo has no </OrderInfo> text, as with a self-closing root, Replace
                    // finds nothing and the result equals the input.
                    xmlOrderInfo.Append("<DOSE Count=\"" + Doses.ToString() + "\" WarningOff=\"0\" >");                   
                    xmlOrderInfo.Append("<ADDEDBY>" + sc.UserName.ToString() + "</ADDEDBY>");                    
                    xmlOrderInfo.Append("<ADDEDON>" + DateTime.Now.ToString() + "</ADDEDON>");                                        
                    xmlOrderInfo.Append("<WARNINGBY></WARNINGBY>");                   
                    xmlOrderInfo.Append("<WARNINGON></WARNINGON>");                   
                    xmlOrderInfo.Append("</DOSE>");

                    result = OrderInfo.Replace("</OrderInfo>", xmlOrderInfo.ToString() + "</OrderInfo>");
                }

                return result;
            }
            catch
	        {

                // Any failure while parsing or editing returns the original OrderInfo, so the
                // caller keeps its previous value.
                return OrderInfo;
	        }

        }
    }
}
