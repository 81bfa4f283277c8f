/*
 * Builds the admission listing by referring physician. It parses the report's parameter XML, asks
 * the server Report object for the data, binds that data to RptAdmissionListingbyRefPhysician and
 * writes the header formula fields. Warning CS1591 is disabled around the file, so its public
 * members need no XML documentation.
 */
#pragma warning disable 1591

namespace Velreto.Client.Report {
	using System;
	using System.Data;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using Velreto.Client.Common;

	public class RAdmissionListingbyRefPhysician {		
	    /// <summary>
	    /// After GetReport returns, holds the same data set that was time-processed and bound to
	    /// the report.
	    /// </summary>
	    public System.Data.DataSet dsData;

            public RAdmissionListingbyRefPhysician() {

            }

            /// <summary>
            /// Params must be a Report element that carries FacilityID, FacilityName and TimeZone
            /// attributes and Parameter children named Unit Selection, Begin Date, End Date, Sort
            /// Order and ReAdmit. Nothing here is caught. A missing node makes Value throw
            /// NullReferenceException, and unparsable numbers or dates throw FormatException,
            /// straight to the caller.
            /// </summary>
            public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
            {
                System.Xml.XmlDocument XDParams = new System.Xml.XmlDocument();
                XDParams.LoadXml(Params);
                
                Velreto.Server.Report RPT = new Velreto.Server.Report();

                // The unit parameter carries its ID in OrgUnitID and its display name in
                // OrgUnitName, rather than in value.
                int UnitID = Int32.Parse(XDParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
                // SpecifyKind marks both dates Unspecified, whatever kind Parse inferred from the
                // text.
                DateTime DateBegin = DateTime.SpecifyKind(DateTime.Parse(XDParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified) ;
                DateTime DateEnd = DateTime.SpecifyKind(DateTime.Parse(XDParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified) ;
               	int sortOrder = Int32.Parse(XDParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
		
		int intFacilityId = System.Convert.ToInt32(XDParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
                // ReAdmit is read as a number from value. Its textvalue is used separately for the
                // header line.
                int iReAdmit = Int32.Parse(XDParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@value").Value.ToString());

                RptAdmissionListingbyRefPhysician rpt = new RptAdmissionListingbyRefPhysician();

                // A fresh key is generated from the cached SecurityContext on each call, and that
                // context must already be cached.
                System.Data.DataSet DSData = RPT.GetAdmissionListingbyRefPhysician(UnitID, DateBegin, DateEnd, sortOrder,intFacilityId, iReAdmit, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                String TimeZone = XDParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();
                // Passes the data set to TZProcessDataSet with the source "server", the report's
                // TimeZone attribute, an empty first column list and DOB in the second list. This
                // happens before the set is stored or bound.
                Velreto.Client.Common.CommonFunctions.TZProcessDataSet(DSData, "server", TimeZone, new string[] { }, new string[] { "DOB" });
                dsData = DSData;

                // The formula texts set below must be Crystal string literals in single quotes, so
                // embedded quotes are doubled. A facility name Oak's becomes 'Oak''s'. The Date
                // Range line joins the raw begin and end strings as they were sent.
                rpt.SetDataSource(DSData);

                //Assign Parameters
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XDParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Admission Listing By Admitting Physician'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XDParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + XDParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + XDParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'ReAdmit: "+ XDParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@textvalue").Value.Replace("'", "''")+"'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN169'";

                // The returned report already holds its data and all header texts.
                return rpt;
            }
	}
}
#pragma warning restore 1591
