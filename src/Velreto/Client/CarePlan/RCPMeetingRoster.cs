/*
 * Builds the care plan meeting roster report by filling three formula fields with quoted string
 * literals, two taken from the cached security context, then binding the supplied dataset and
 * returning the report.
 */
using System.Data;




using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CarePlan {

	public class RCPMeetingRoster{

		public RCPMeetingRoster() {}

		public ReportClass GetReport(DataSet dsReport){

			RptCPMeetingRoster rpt = new RptCPMeetingRoster();

			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + QuoteText(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitName) + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Careplan Meeting Roster'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + QuoteText(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString()) + "'"; 
			rpt.SetDataSource(dsReport);

			return rpt;
		}

		private static string QuoteText(string value) {
			// Doubles each single quote so the value stays one formula string literal; null passes
			// through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
