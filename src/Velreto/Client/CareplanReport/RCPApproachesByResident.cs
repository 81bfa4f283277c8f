/*
 * Builds a Crystal report of care-plan approaches per resident as of a given date. GetReport
 * parses the as-of date, facility, approach status and sort order from the XML and fetches a
 * DataSet from the server. It converts only AdmitDate to the client time zone. It then adds a
 * Disciplines column to the Info table, filling each row with a comma-separated list built from
 * the matching Table1 rows. Only the Info table is bound to the report, and fixed report name and
 * number headers are set along with the parameter headers.
 */
using System;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.CareplanReport
{
    class RCPApproachesByResident
    {
        /// <summary>
        /// Assigned after the time zone step but before the Disciplines column is added; both refer
        /// to the same DataSet, so the column later shows up through dsData too.
        /// </summary>
        public DataSet dsData;
        public ReportClass GetReport(int ReportType, int ReportID, String Params)
        {

            //Get Parameters
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);
            // SpecifyKind(Unspecified) keeps the as-of date as a plain calendar value whatever
            // offset the text might carry.
            DateTime asOfDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            Int32 FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Approach status is parsed as an integer here, unlike the appointment reports, where
            // it stays a string.
            Int32 status = Int32.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Approach Status']/@value").Value.ToString());
            Int32 sortOrder = Int32.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            //Get Data from Server
            Velreto.Server.CareplanReport server = new Velreto.Server.CareplanReport();
            DataSet ds = server.GetApproachesByResident(Params, asOfDate, FacilityID, status, sortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string clientTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The first array names AdmitDate as the only column to convert, and the second array
            // is passed empty.
            Common.CommonFunctions.TZProcessDataSet(ds, "server", clientTimeZone, new string[] { "AdmitDate" }, new string[] { });
            dsData = ds;

            // The report object is created here but bound only after the Disciplines column has
            // been filled.
            RptApproachesByResident myrpt = new RptApproachesByResident();

            // Add Disciplines to Table
            ds.Tables["Info"].Columns.Add("Disciplines");
            
            // For each Info row, the Table1 rows with the same CPApproachLibraryID are collected,
            // ordered by Discipline, and joined.
            foreach(DataRow row in ds.Tables["Info"].Rows)
            {
                // The filter is built by concatenating the row's ID, so a row with ID 12 uses
                // CPApproachLibraryID=12; the view reads a copy of Table1, sorted by Discipline.
                DataView dvDisciplines = new DataView(ds.Tables["Table1"].Copy(), "CPApproachLibraryID="+row["CPApproachLibraryID"].ToString(), "Discipline", DataViewRowState.CurrentRows);
                
                // Pull Disciplines into comma delimited string
                string disciplines = "";
                // Joining with ", " after the first item: disciplines Nursing and Dietary give
                // "Dietary, Nursing" after sorting, and an approach with no matches gets "".
                foreach (DataRowView discipline in dvDisciplines)
                {
                    if (disciplines.Length > 0)
                    {
                        disciplines += ", " + discipline["Discipline"].ToString();
                    }
                    else
                    {
                        disciplines = discipline["Discipline"].ToString();
                    }
                }

                // ADD Disciplines to the DataSet
                row["Disciplines"] = disciplines;
            }

            // Only the Info table is handed to the report's Info table; Table1 is used solely to
            // build the Disciplines text and is not bound.
            myrpt.Database.Tables["Info"].SetDataSource(ds.Tables["Info"]);

            // Load Report Headers
            FieldDefinition header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // The report name and report number headers are fixed literals rather than values from
            // the parameters.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldReportName"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'Approaches by Resident'";

            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldReportNum"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'CLN305'";

            // Single quotes in the user name are doubled so the formula remains one Crystal string
            // literal.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldUsername"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldParam1"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'As of Date: " + asOfDate.ToString("MM/dd/yyyy") + "'";

            // The status header shows the parsed integer, for example 'Approach Status: 1', not a
            // text label.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldParam2"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'Approach Status: " + status.ToString() + "'";

            // The sort order header likewise shows the numeric value, since no textvalue attribute
            // is read in this report.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldParam3"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'Sort Order: " + sortOrder.ToString() + "'";


            // The caller receives the bound report, and the underlying DataSet, now including
            // Disciplines, stays reachable through dsData.
            return myrpt;

        }
    }
}
