/*
 * Builds the MDS answer evaluation detail report from an XML parameter string. GetReport loads the
 * XML and reads each filter and the ten question definitions with XPath. It sends them, with a key
 * from the cached security context, to the server-side MDSReport object and binds the returned
 * DataSet to a new RptMDSAnswerEvaluationDetail. It then rewrites the report's header formula
 * fields with the facility, the user, the title and the display text of the chosen filters. Every
 * XPath lookup dereferences its node without a check, so each one must match.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client.Common;
using System.Xml;

namespace Velreto.Client.MDSReport
{
    /// <summary>
    /// Summary description for RMDSAnswerEvaluationDetail.
    /// </summary>
    public class RMDSAnswerEvaluationDetail
    {
        /// <summary>
        /// Holds the DataSet from the most recent GetReport call. Each call replaces it, and it
        /// stays null until a call gets past the server request.
        /// </summary>
        public DataSet dsData;
        public RMDSAnswerEvaluationDetail()
        {


        }

        /// <summary>
        /// Params must be XML with a Report root that has FacilityID and FacilityName attributes
        /// and Parameter children keyed by their name attribute. Malformed text makes LoadXml throw
        /// XmlException. A missing node or attribute ends in NullReferenceException, and a
        /// non-numeric id ends in FormatException, all before the server is contacted.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            // The whole Params string is parsed once. Every later lookup is an absolute path
            // starting at /Report, so the root element must be named Report.
            XmlDocument xmlData = new XmlDocument();
            xmlData.LoadXml(Params);

            // Creating the server object sends nothing. The only request is
            // GetMDSAnswerEvaluationDetail below, made after its Timeout is raised.
            Server.MDSReport mdsReport = new Velreto.Server.MDSReport();
            // The unit is read from the OrgUnitID attribute, not value. The OrgUnitName attribute
            // of the same Parameter is used only for the header text further down.
            int UnitSelection = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());


            // DateTime.Parse reads the text with the current culture, so day and month order
            // depends on the machine's settings. SpecifyKind then drops any Local or Utc kind the
            // parser assigned without moving the clock time.
            DateTime AssessmentBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime AssessmentEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Processing Status, Primary Reason and Code for Assessment send their numeric value
            // to the server. Their textvalue attributes are only echoed into the header.
            int ProcessingStatus = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@value").Value.ToString());
            int PrimaryReasonForAssessment = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Primary Reason For Assessment']/@value").Value.ToString());
            int CodeForAssessment = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@value").Value.ToString());
            // FacilityID is read from the Report root itself rather than from a Parameter element.
            int FacilityID = Convert.ToInt32(xmlData.SelectSingleNode("/Report/@FacilityID").Value.ToString());


            // Each Parameter named Question 1 through Question 10 must carry all five attributes.
            // questiontype, questionid and answerid must parse as integers, while mdsfield and
            // value pass through as raw strings. The same five-line block repeats for every
            // question.
            int Question1Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questiontype").Value.ToString());
            string Question1MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 1']/@mdsfield").Value.ToString();
            string Question1Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 1']/@value").Value.ToString();
            int Question1QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questionid").Value.ToString());
            int Question1AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 1']/@answerid").Value.ToString());

            int Question2Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questiontype").Value.ToString());
            string Question2MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 2']/@mdsfield").Value.ToString();
            string Question2Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 2']/@value").Value.ToString();
            int Question2QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questionid").Value.ToString());
            int Question2AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 2']/@answerid").Value.ToString());

            int Question3Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questiontype").Value.ToString());
            string Question3MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 3']/@mdsfield").Value.ToString();
            string Question3Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 3']/@value").Value.ToString();
            int Question3QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questionid").Value.ToString());
            int Question3AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 3']/@answerid").Value.ToString());

            int Question4Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questiontype").Value.ToString());
            string Question4MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 4']/@mdsfield").Value.ToString();
            string Question4Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 4']/@value").Value.ToString();
            int Question4QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questionid").Value.ToString());
            int Question4AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 4']/@answerid").Value.ToString());

            int Question5Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questiontype").Value.ToString());
            string Question5MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 5']/@mdsfield").Value.ToString();
            string Question5Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 5']/@value").Value.ToString();
            int Question5QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questionid").Value.ToString());
            int Question5AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 5']/@answerid").Value.ToString());

            int Question6Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questiontype").Value.ToString());
            string Question6MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 6']/@mdsfield").Value.ToString();
            string Question6Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 6']/@value").Value.ToString();
            int Question6QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questionid").Value.ToString());
            int Question6AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 6']/@answerid").Value.ToString());

            int Question7Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questiontype").Value.ToString());
            string Question7MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 7']/@mdsfield").Value.ToString();
            string Question7Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 7']/@value").Value.ToString();
            int Question7QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questionid").Value.ToString());
            int Question7AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 7']/@answerid").Value.ToString());

            int Question8Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questiontype").Value.ToString());
            string Question8MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 8']/@mdsfield").Value.ToString();
            string Question8Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 8']/@value").Value.ToString();
            int Question8QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questionid").Value.ToString());
            int Question8AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 8']/@answerid").Value.ToString());

            int Question9Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questiontype").Value.ToString());
            string Question9MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 9']/@mdsfield").Value.ToString();
            string Question9Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 9']/@value").Value.ToString();
            int Question9QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questionid").Value.ToString());
            int Question9AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 9']/@answerid").Value.ToString());

            int Question10Type = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questiontype").Value.ToString());
            string Question10MDSField = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 10']/@mdsfield").Value.ToString();
            string Question10Value = xmlData.SelectSingleNode("/Report/Parameter[@name='Question 10']/@value").Value.ToString();
            int Question10QuestionID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questionid").Value.ToString());
            int Question10AnswerID = Int32.Parse(xmlData.SelectSingleNode("/Report/Parameter[@name='Question 10']/@answerid").Value.ToString());

            // The typed report instance is created up front but stays empty until SetDataSource
            // below gives it the server's DataSet.
            RptMDSAnswerEvaluationDetail rpt = new RptMDSAnswerEvaluationDetail();

            //set a ten-minute time-out period for completion
            mdsReport.Timeout = 600000;
            // Arguments are positional. For each question the order is MDSField, Type, Value,
            // QuestionID, AnswerID, which differs from the order they are read above. Swapping two
            // strings, or any of the three ints, would still compile but send wrong values. The
            // last argument is a key generated by the SecurityContext stored in the client cache
            // under "SecurityContext".
            dsData = mdsReport.GetMDSAnswerEvaluationDetail(UnitSelection,
                                                           FacilityID,
                                                            AssessmentBeginDate,
                                                            AssessmentEndDate,
                                                            ProcessingStatus,
                                                            PrimaryReasonForAssessment,
                                                            CodeForAssessment,
                                                            Question1MDSField,
                                                            Question1Type,
                                                            Question1Value,
                                                            Question1QuestionID,
                                                            Question1AnswerID,
                                                            Question2MDSField,
                                                            Question2Type,
                                                            Question2Value,
                                                            Question2QuestionID,
                                                            Question2AnswerID,
                                                            Question3MDSField,
                                                            Question3Type,
                                                            Question3Value,
                                                            Question3QuestionID,
                                                            Question3AnswerID,
                                                            Question4MDSField,
                                                            Question4Type,
                                                            Question4Value,
                                                            Question4QuestionID,
                                                            Question4AnswerID, 
                                                            Question5MDSField,
                                                            Question5Type,
                                                            Question5Value,
                                                            Question5QuestionID,
                                                            Question5AnswerID, 
                                                            Question6MDSField,
                                                            Question6Type,
                                                            Question6Value,
                                                            Question6QuestionID,
                                                            Question6AnswerID, 
                                                            Question7MDSField,
                                                            Question7Type,
                                                            Question7Value,
                                                            Question7QuestionID,
                                                            Question7AnswerID, 
                                                            Question8MDSField,
                                                            Question8Type,
                                                            Question8Value,
                                                            Question8QuestionID,
                                                            Question8AnswerID, 
                                                            Question9MDSField,
                                                            Question9Type,
                                                            Question9Value,
                                                            Question9QuestionID,
                                                            Question9AnswerID, 
                                                            Question10MDSField,
                                                            Question10Type,
                                                            Question10Value,
                                                            Question10QuestionID,
                                                            Question10AnswerID,
                                                            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());


            // The data is bound first. The steps below only change formula text in the report
            // definition.
            rpt.SetDataSource(dsData);

            //update the formula fields (title and parameters)
            CrystalDecisions.CrystalReports.Engine.FieldDefinition text;
            // Each header field is looked up by object name, and its DataSource is cast to a
            // formula definition. The named object must therefore exist in the layout and be
            // formula-backed, or the lookup or cast fails. Text is written as a formula string
            // literal: it is wrapped in single quotes with inner quotes doubled, so A'B becomes
            // 'A''B'.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'" + xmlData.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'"; 
            
        

            // Title and report number are fixed literals, already quoted for the formula language.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'MDS Answer Evaluation - Detail'";

            // The report number is a literal string in quotes, not a number.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'CLN109'";

            // The user name comes from the same cached SecurityContext that produced the server
            // key, and it is escaped the same way as the facility name.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // Parameter fields show the display names the caller supplied (OrgUnitName here,
            // textvalue below) rather than the ids sent to the server.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Unit Selected: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            
            // textvalue sits beside value on the same Parameter, so the element holds both the
            // number sent to the server and its label.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Processing Status: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@textvalue").Value.Replace("'", "''") + "'";
      
            // Both date lines echo the original value attribute text, not the parsed DateTime. The
            // header shows the dates exactly as the caller sent them, whatever the culture used
            // for parsing.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Assessment Begin Date: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value + "'";
            
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Assessment End Date: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";
            
            // The last two filter lines follow the same quoted and escaped pattern, using each
            // Parameter's textvalue.
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Primary Reason for Assessment: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Primary Reason For Assessment']/@textvalue").Value.Replace("'", "''") + "'";
       
            text = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)text).Text = "'Code for Assessment: " + xmlData.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@textvalue").Value.Replace("'", "''") + "'";
         // The caller receives a report that already has its data and header text, while dsData
         // still holds the DataSet returned by the server.
         return rpt;
        }
    }
}
