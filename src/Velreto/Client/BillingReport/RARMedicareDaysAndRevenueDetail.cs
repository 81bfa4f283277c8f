/*
 * Fetches detailed A/R Medicare day and revenue rows for a date range, acuity, unit, level of care
 * and sort order. From them it derives a summary table that merges consecutive service rows into
 * runs, then binds everything to a Crystal report. GetReport stores the fetched DataSet in the
 * private field ds and in dsData, then calls BuildSummary, which adds an ARMedicareDaysSummary
 * table to that same DataSet. Only after that does it call SetDataSource. BuildSummary reads ds,
 * so it relies on GetReport having set it first.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.ServerProxy;

	namespace Velreto.Client.BillingReport
	{
	
		public class RARMedicareDaysAndRevenueDetail
		{
			/// <summary>
			/// Shared between GetReport and BuildSummary. dsData refers to the same DataSet object,
			/// so the summary table added later is also visible through dsData.
			/// </summary>
			private DataSet ds;
			public DataSet dsData;
			public RARMedicareDaysAndRevenueDetail()
			{
			}


			public ReportClass GetReport(int ReportType, int ReportID, string Params)
			{ 
				XmlDocument x = new XmlDocument();
				x.LoadXml(Params);
				Velreto.Server.BillingReport rd = new Velreto.Server.BillingReport();
				rd.Timeout = 300000;

				int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());

				DateTime dateBegin = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
				DateTime dateEnd = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

				int OrgUnitID= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
				int LevelOfCare= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
				int Acuity= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Acuity']/@value").Value.ToString());
				int SortOrder = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

				RptARMedicareDaysAndRevenueDetail r = new RptARMedicareDaysAndRevenueDetail();
				// The argument order here differs from the order the values were read: Acuity
				// comes before FacilityID, and SortOrder before LevelOfCare.
				ds = rd.GetARMedicareDaysAndRevenueDetail(dateBegin, dateEnd, Acuity, FacilityID, OrgUnitID, SortOrder, LevelOfCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsData = ds;

				// Must run before SetDataSource so that the summary table is part of the data
				// handed to the report.
				BuildSummary();

				r.SetDataSource(ds);
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Medicare Days And Revenue Detail'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN344'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + x.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + x.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Acuity: " + x.SelectSingleNode("/Report/Parameter[@name='Acuity']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Level of Care: " + x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
				return r; 
			}
			/// <summary>
			/// Merges ARMedicareDays rows that share RUGSIII, EpisodeID and Rate when each next
			/// ServiceDate is no more than one day after the current run's EndDate, summing the day
			/// and amount columns. Example: for one episode, rate and RUGSIII, rows on day 1 (2
			/// days), day 2 (3 days) and day 5 (1 day) give two summary rows. The first runs from
			/// day 1 to day 2 with MedicareDays 5; the second runs from day 5 to day 5 with 1.
			/// </summary>
			public void BuildSummary()
			{
				// Clone copies the column schema without any rows. EndDate is the only added
				// column and holds the last service date of each merged run.
				DataTable dtSummary = ds.Tables["ARMedicareDays"].Clone();
				dtSummary.TableName = "ARMedicareDaysSummary";
				dtSummary.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
				ds.Tables.Add(dtSummary);
				bool firstRow = false;
				// The sort puts rows that may merge next to each other in date order, which the
				// single forward pass below depends on.
				DataView dv = new DataView(ds.Tables["ARMedicareDays"], "", "RUGSIII, EpisodeID, Rate, ServiceDate", DataViewRowState.CurrentRows);
				DataRow drCurrent = ds.Tables["ARMedicareDaysSummary"].NewRow();
				foreach(DataRowView drv in dv)
				{
					// firstRow turns true once the first source row has opened drCurrent; until
					// then there is nothing to compare against.
					if(firstRow)
					{
						DateTime dateOld = DateTime.Parse(drCurrent["EndDate"].ToString());
						DateTime dateNew = DateTime.Parse(drv["ServiceDate"].ToString());
						// A row joins the run only when episode, rate and RUGSIII match and its
						// date is at most one day after EndDate; a same-day or earlier date also
						// passes. The int casts and Convert.ToDecimal calls throw on DBNull, so
						// these columns need values.
						if((int)drv["EpisodeID"] == (int)drCurrent["EpisodeID"] && Convert.ToDecimal(drv["Rate"]) == Convert.ToDecimal(drCurrent["Rate"])
							&& drv["RUGSIII"].ToString() == drCurrent["RUGSIII"].ToString() && DateTime.Compare(dateOld.AddDays(1), dateNew) >= 0)
						{
							drCurrent["EndDate"] = dateNew;
							// Only the listed count and amount columns are summed. Every other
							// column, including ServiceDate, keeps the value from the run's first
							// row.
							drCurrent["MedicareDays"] = (int)drCurrent["MedicareDays"] + (int)drv["MedicareDays"];
							drCurrent["NetVELLABEXRevenue"] = Convert.ToDecimal(drCurrent["NetVELLABEXRevenue"]) + Convert.ToDecimal(drv["NetVELLABEXRevenue"]);
							drCurrent["RevenueCollected"] = Convert.ToDecimal(drCurrent["RevenueCollected"]) + Convert.ToDecimal(drv["RevenueCollected"]);
							drCurrent["CoInsDays"] = (int)drCurrent["CoInsDays"] + (int)drv["CoInsDays"];
							drCurrent["CoInsCollected"] = Convert.ToDecimal(drCurrent["CoInsCollected"]) + Convert.ToDecimal(drv["CoInsCollected"]);
							drCurrent["CoInsDaysOpen"] = (int)drCurrent["CoInsDaysOpen"] + (int)drv["CoInsDaysOpen"];
							drCurrent["VELLABEXDaysOpen"] = (int)drCurrent["VELLABEXDaysOpen"] + (int)drv["VELLABEXDaysOpen"];
							drCurrent["TotalAmtCollected"] = Convert.ToDecimal(drCurrent["TotalAmtCollected"]) + Convert.ToDecimal(drv["TotalAmtCollected"]);
						}
						else
						{
							// The finished run is committed first, and then a new run is opened
							// from the current source row.
							ds.Tables["ARMedicareDaysSummary"].Rows.Add(drCurrent);
							drCurrent = ds.Tables["ARMedicareDaysSummary"].NewRow();
							foreach(DataColumn dc in ds.Tables["ARMedicareDays"].Columns)
							{
								drCurrent[dc.ColumnName] = drv[dc.ColumnName];
							}
							drCurrent["EndDate"] = drv["ServiceDate"];
						}
					}
					else
					{
						drCurrent = ds.Tables["ARMedicareDaysSummary"].NewRow();
						foreach(DataColumn dc in ds.Tables["ARMedicareDays"].Columns)
						{
							drCurrent[dc.ColumnName] = drv[dc.ColumnName];
						}
						drCurrent["EndDate"] = drv["ServiceDate"];
						firstRow = true;
					}
				}
				// Adds the last open run. When ARMedicareDays is empty, firstRow stays false and
				// the summary table stays empty.
				if(firstRow)
					ds.Tables["ARMedicareDaysSummary"].Rows.Add(drCurrent);
			}
		}
	}
