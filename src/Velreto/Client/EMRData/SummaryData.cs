using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;

namespace Velreto.Client.EMRData
{
	/// <summary>
	/// EMR Data Summary
	/// </summary>
	public class SummaryData
	{
		/// <summary>
		/// Detail data cache hashtable ... key=CacheID value = detail data dataset
		/// </summary>
		static System.Collections.Hashtable htCache = new System.Collections.Hashtable();
		/// <summary>
		/// number of minutes after which a piece of cache is expired
		/// </summary>
		private static int ExpireMinutes=3;
		/// <summary>
		/// number of minutes an item has been unused in cache
		/// </summary>
		private static int UnusedMinutes=1;
		/// <summary>
		/// data table for cache housekeeping ... necessary to enable serialized cache methods
		/// </summary>
		static DataTable dtCache = null;
		
		/// <summary>
		/// whether the summary id is cached, by smpart:  This is an expensive call!
		/// </summary>
		/// <param name="SummaryID">the summary</param>
		/// <param name="ResidentID">the resident</param>
		/// <param name="UnitID">the unit</param>
		/// <param name="FacilityID">the facility</param>
		/// <returns>true if cached</returns>
		public static bool CheckCache(int SummaryID, int ResidentID,int UnitID, int FacilityID)
		{
			// Uses today as the effective date, so an entry cached for another date is never
			// matched here.
			return CheckCache(SummaryID,ResidentID,UnitID,FacilityID,DateTime.Today);
		}

		/// <summary>
		/// Check Cache
		/// </summary>
		/// <param name="SummaryID"></param>
		/// <param name="ResidentID"></param>
		/// <param name="UnitID"></param>
		/// <param name="FacilityID"></param>
		/// <param name="EffectiveDate"></param>
		/// <returns></returns>
		public static bool CheckCache(int SummaryID, int ResidentID,int UnitID, int FacilityID, DateTime EffectiveDate)
		{
			// Expired entries are dropped before the lookup, so a stale entry is never reported as
			// cached. This only checks expiry, not disuse.
			FlushExpired();
			if(dtCache == null)
			{
				// No cache table is built until the first GetSummaryData call, so nothing can be
				// cached yet.
				return false;
			}

			bool ret = false;
			lock(dtCache)
			{
				// All cached variants of one summary share its SummaryType, FilterType and
				// DetailType, so the first row's types are enough to build the key to compare
				// against.
				DataRow[] rows = dtCache.Select("SummaryID="+SummaryID.ToString());
				if(rows.GetLength(0) > 0)
				{
					string extra = GetSummaryExtra((int)(rows[0]["SummaryType"]),(int)rows[0]["FilterType"], (int)rows[0]["DetailType"],ResidentID,UnitID,FacilityID,EffectiveDate);

					for(int i = 0; i < rows.GetLength(0); i++)
					{
						if(rows[i]["Extra"].ToString() == extra)
						{
							ret = true;
							break;
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// create the cache string
		/// </summary>
		/// <param name="SummaryType"></param>
		/// <param name="FilterType"></param>
		/// <param name="DetailType"></param>
		/// <param name="ResidentID"></param>
		/// <param name="UnitID"></param>
		/// <param name="FacilityID"></param>
		/// <param name="EffectiveDate"></param>
		/// <returns></returns>
		 private static string GetSummaryExtra(int SummaryType,int FilterType,int DetailType, int ResidentID,int UnitID, int FacilityID, DateTime EffectiveDate)
		{


			// Builds the cache key as date.facility.unit.resident. Only the levels named by
			// DetailType and FilterType keep their real ID; the others become 0. For example,
			// DetailType 1 with FilterType 2 on 5 March 2024 for facility 7 and unit 12 gives
			// "20240305.7.12.0".
			string extra = EffectiveDate.ToString("yyyyMMdd") + ".#F#.#U#.#R#";

			// Type 2 keys on every ID, so each resident gets a separate entry.
			if (SummaryType == 2)  //invalid or custom summary
			{
				extra = EffectiveDate.ToString("yyyyMMdd") + "." + FacilityID.ToString() + "." + UnitID.ToString() + "." + ResidentID.ToString();
				return extra;
			}

			switch(DetailType)
			{
				case 0:
					extra = extra.Replace("#R#",ResidentID.ToString());
					break;
				case 1:
					extra = extra.Replace("#U#",UnitID.ToString());
					break;
				case 2:
					extra = extra.Replace("#F#",FacilityID.ToString());
					break;
			}
			switch(FilterType)
			{
				case 0:
					extra = extra.Replace("#R#",ResidentID.ToString());
					break;
				case 1:
					extra = extra.Replace("#U#",UnitID.ToString());
					break;
				case 2:
					extra = extra.Replace("#F#",FacilityID.ToString());
					break;
			}
			// Fills any level that neither type claimed with 0, so residents that share a unit or
			// facility also share one cached dataset.
			extra = extra.Replace("#R#","0");
			extra = extra.Replace("#U#","0");
			extra = extra.Replace("#F#","0");

			return extra;
		}

		/// <summary>
		/// Get the resident area data for summary
		/// </summary>
		/// <param name="SummaryID">Summary ID</param>
		/// <param name="ResidentID">Resident ID</param>
		/// <param name="UnitID">Unit ID</param>
		/// <param name="FacilityID">Facility ID</param>
		/// <param name="EffectiveDate">effective date ... defaults to today</param>
		/// <returns>dataset summary</returns>
		public static DataSet GetSummaryData(int SummaryID, int ResidentID,int UnitID, int FacilityID,DateTime EffectiveDate)
		{
			return GetSummaryData(SummaryID,ResidentID,UnitID,FacilityID,false,EffectiveDate);
		}

		public static DataSet GetSummaryData(int SummaryID,int ResidentID,int UnitID, int FacilityID,bool FlushCacheData)
		{
			return GetSummaryData(SummaryID,ResidentID,UnitID,FacilityID,FlushCacheData,DateTime.Today);
		}
		/// <summary>
		/// Get the resident area data for summary
		/// </summary>
		/// <param name="SummaryID">Summary ID</param>
		/// <param name="ResidentID">Resident ID</param>
		/// <param name="UnitID">Unit ID</param>
		/// <param name="FacilityID">Facility ID</param>
		/// <returns>dataset summary</returns>
		public static DataSet GetSummaryData(int SummaryID,int ResidentID,int UnitID, int FacilityID)
		{
			return GetSummaryData(SummaryID,ResidentID,UnitID,FacilityID,false,DateTime.Today);
		}

		/// <summary>
		/// Get the resident area data for summary
		/// </summary>
		/// <param name="SummaryID">Summary ID</param>
		/// <param name="ResidentID">Resident ID</param>
		/// <param name="UnitID">Unit ID</param>
		/// <param name="FacilityID">Facility ID</param>
		/// <param name="FlushCacheData"></param>
		/// <param name="EffectiveDate">effective date ... defaults to today</param>
		/// <returns>dataset summary</returns>
		public static DataSet GetSummaryData(int SummaryID,int ResidentID,int UnitID, int FacilityID, bool FlushCacheData, DateTime EffectiveDate)
		{

			//setup to keep from having to go to server ... a table to store the keep and last time used
			if(dtCache == null)
			{
				// Bookkeeping table. CacheID auto-increments from 1 and becomes the key into
				// htCache for the stored DataSet.
				dtCache = new DataTable("CacheTab");
				DataColumn dcCache = new DataColumn("CacheID",typeof(int));
				dcCache.AutoIncrement = true;
				dcCache.AutoIncrementSeed = 1;
				dcCache.AutoIncrementStep = 1;
				dtCache.Columns.Add(dcCache);
				dtCache.PrimaryKey = new DataColumn[] {dtCache.Columns["CacheID"]};
				dtCache.Columns.Add(new DataColumn("LastUsed",typeof(DateTime)));
				dtCache.Columns.Add(new DataColumn("SummaryID",typeof(int)));
				dtCache.Columns.Add(new DataColumn("SummaryType",typeof(int)));
				dtCache.Columns.Add(new DataColumn("DetailType",typeof(int)));
				dtCache.Columns.Add(new DataColumn("FilterType",typeof(int)));
				dtCache.Columns.Add(new DataColumn("Extra",typeof(string)));
				dtCache.Columns.Add(new DataColumn("Created",typeof(DateTime)));
				//who cares if we leak ... no events are helpful to resolve this ...
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OnSecurityContextChange += new EventHandler(DetailData_OnSecurityContextChange);
			}

			//flush it if there
			if(FlushCacheData)
			{
				// A forced refresh clears every summary's cache, not only this one, and the flush
				// flag is also passed to the server.
				FlushCache();
			}
			else
			{
				// Entries older than ExpireMinutes (3) since creation are removed here. Entries
				// idle for longer than UnusedMinutes (1) are removed only after the request, by
				// FlushUnused.
				FlushExpired();

			}

			DataSet ds = null;
			bool bfinished = false;

			lock(dtCache)
			{
				DataRow[] rows = dtCache.Select("SummaryID="+SummaryID.ToString());
				if(rows.GetLength(0) > 0)  //any summaries with that id
				{
					string extra = GetSummaryExtra((int)(rows[0]["SummaryType"]),(int)rows[0]["FilterType"], (int)rows[0]["DetailType"],ResidentID,UnitID,FacilityID,EffectiveDate);

					for(int i = 0; i < rows.GetLength(0); i++)
					{
						if(rows[i]["Extra"].ToString() == extra)
						{
							// Reading an entry refreshes LastUsed, which keeps it from being
							// flushed as unused. Created is left alone, so the 3-minute limit
							// still applies.
							rows[i]["LastUsed"] = DateTime.Now + Cache.tsOffset;
							ds = (DataSet)htCache[(int)rows[i]["CacheID"]];
							bfinished = true;
						}
					}
				}
			}
			

			if(!bfinished)//get from server
			{
				Velreto.Server.EMR emr = new Velreto.Server.EMR();
				// Timeout is in milliseconds: 1,200,000 ms is 20 minutes.
				emr.Timeout = 1200000;

				ds = emr.EMRDataSummarySelectData(SummaryID,ResidentID,UnitID,FacilityID,FlushCacheData,EffectiveDate,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
				if(ds != null)  //don't save if it is null
				{
					try
					{

						//Looping through tables in dataset, looking for columns where cell values are castable to decimals.
						//If all cells in one column are decimal, column is converted to decimal for sorting purposes.
						//Same is done for DateTime.
						System.Collections.Generic.List<string> castedColumnNames = new System.Collections.Generic.List<string>();
						// Converts string columns whose every value parses as decimal, or
						// otherwise as a date, so that sorting is numeric or chronological instead
						// of by text.
						foreach (DataTable table in ds.Tables)
						{
							castedColumnNames.Clear();
							if (table.Rows.Count > 0)
							{
								// Columns are walked backwards because new "_new" columns are
								// appended while looping. Iterating forward would reach those
								// added columns.
								for(int i = table.Columns.Count-1;i> -1;i--)
								{
									DataColumn column = table.Columns[i];

									//look at the column data types
									if(column.DataType == Type.GetType("System.String") && !column.ColumnName.EndsWith("***DD"))
									{
										//check to see whether decimal
										int nCount = 0;
										foreach (DataRow row in table.Rows)
										{
											try
											{
												Convert.ToDecimal(row[column.ColumnName].ToString());
												nCount++;
											}
											catch
											{
												// The first value that does not parse stops the
												// scan, which leaves nCount short of the row count.
												break;
											}
										}
										if (nCount == table.Rows.Count)
										{
											string columnName = column.ColumnName;
											table.Columns.Add(new DataColumn(columnName + "_new", typeof(Decimal)));
											foreach (DataRow row in table.Rows)
											{
												row[columnName + "_new"] = Convert.ToDecimal(row[column.ColumnName]);
											}
											castedColumnNames.Add(columnName);
										}
										else
										{
											//check to see whether date
											nCount = 0;
											foreach (DataRow row in table.Rows)
											{
												try
												{
													Convert.ToDateTime(row[column.ColumnName].ToString());
													nCount++;
												}
												catch
												{
													break;
												}
											}
											if (nCount == table.Rows.Count)
											{
												string columnName = column.ColumnName;
												table.Columns.Add(new DataColumn(columnName + "_new", typeof(DateTime)));
												foreach (DataRow row in table.Rows)
												{
													row[columnName + "_new"] = Convert.ToDateTime(row[column.ColumnName]);
												}
												castedColumnNames.Add(columnName);
											}
										}
									}
								} // for (column)
							} // if (table has rows)
							// Swaps each converted column in under its original name. This runs
							// after the column loop so the table's columns are not changed during
							// the scan.
							foreach (string columnName in castedColumnNames)
							{
								DataColumn c = table.Columns[columnName];
								table.Columns.Remove(c);
								table.Columns[columnName + "_new"].ColumnName = columnName;
							}
						} // foreach (table)
						// Marks the rewritten values as unchanged so the cached copy carries no
						// pending edits.
						ds.AcceptChanges();

					}
					catch (Exception ex)
					{
						// A conversion failure is ignored, and the dataset is cached with
						// whichever columns were already converted.
						string s = ex.Message;
					}

					// Expects a SummaryInfo table with at least one row. Without it, these casts
					// throw and nothing is cached.
					int itype = (int)(ds.Tables["SummaryInfo"].Rows[0]["SummaryType"]);
					int idetailtype = (int)(ds.Tables["SummaryInfo"].Rows[0]["DetailType"]);
					int ifiltertype = (int)(ds.Tables["SummaryInfo"].Rows[0]["FilterType"]);
					DataRow dr = dtCache.NewRow();
					dr["LastUsed"] = DateTime.Now + Cache.tsOffset;
					dr["Created"] = DateTime.Now + Cache.tsOffset;
					string extra = GetSummaryExtra(itype,ifiltertype, idetailtype, ResidentID,UnitID,FacilityID,EffectiveDate);
					dr["Extra"] = extra;
					dr["SummaryID"] = SummaryID;
					dr["SummaryType"] = itype;
					dr["FilterType"] = ifiltertype;
					dr["DetailType"] = idetailtype;
					
					lock(dtCache)
					{
						// CacheID is assigned when the row is added, so it has to be read after
						// this point to key htCache.
						dtCache.Rows.Add(dr);

						htCache.Add((int)dr["CacheID"],ds);
					}
				}
			}
			// Evicts entries idle for more than 1 minute. The set just returned stays, because its
			// LastUsed was set moments ago.
			FlushUnused();

			return ds;
		}

		/// <summary>
		/// flush the cache
		/// </summary>
		public static void FlushCache()
		{
			if(dtCache != null)
			{
				lock(dtCache)
				{
					dtCache.Rows.Clear();
					htCache.Clear();
				}
			}
		}

		/// <summary>
		/// flush expired items from the cache
		/// </summary>
		private static void FlushExpired()
		{
			if(dtCache != null)
			{
				lock(dtCache)
				{
					// Loops backwards so that removing row i does not shift rows still to be
					// checked.
					for(int i = dtCache.Rows.Count-1; i >= 0;i--)
					{
						// Created and LastUsed hold DateTime.Now plus Cache.tsOffset, and this
						// compares against the same offset time.
						if(((DateTime.Now + Cache.tsOffset) - DateTime.Parse(dtCache.Rows[i]["Created"].ToString())).TotalMinutes > ExpireMinutes)
						{
							DataSet ds = (DataSet)htCache[(int)(dtCache.Rows[i]["CacheID"])];
							htCache.Remove((int)(dtCache.Rows[i]["CacheID"]));
							dtCache.Rows.Remove(dtCache.Rows[i]);
							try
							{
								// Disposes the evicted DataSet, so a caller still holding it gets
								// an object that has been disposed.
								ds.Dispose();
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// flush unused items from the cache
		/// </summary>
		private static void FlushUnused()
		{
			if(dtCache != null)
			{
				lock(dtCache)
				{
					for(int i = dtCache.Rows.Count-1; i >= 0;i--)
					{
						if(((DateTime.Now + Cache.tsOffset) - DateTime.Parse(dtCache.Rows[i]["LastUsed"].ToString())).TotalMinutes > UnusedMinutes)
						{
							DataSet ds = (DataSet)htCache[(int)(dtCache.Rows[i]["CacheID"])];
							htCache.Remove((int)(dtCache.Rows[i]["CacheID"]));
							dtCache.Rows.Remove(dtCache.Rows[i]);
							try
							{
								ds.Dispose();
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// handle security context changed ...flush cache
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void DetailData_OnSecurityContextChange(object sender, EventArgs e)
		{
			// A change in security context empties the cache, so data fetched under the previous
			// context is not served again.
			FlushCache();
		}




		#region static helper methods

		/// <summary>
		/// get report fields xml for a datatable for sending fields back to summary.asmx
		/// </summary>
		/// <param name="dtFields">datatable with FieldName and FieldDisplay columns</param>
		/// <returns>xml string</returns>
		public static string GetReportFieldsXml(DataTable dtFields)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("<ReportFields>");
			foreach(DataRow row in dtFields.Rows)
			{
				// The display name is escaped for XML; the field name and data type go into the
				// attributes as they are.
				sb.Append("<Field Name=\"" + Convert.ToString(row["FieldName"]) + "\" DisplayName=\"" + System.Security.SecurityElement.Escape(Convert.ToString(row["FieldDisplay"])) + "\" DataType=\"" + Convert.ToString(row["DataType"]) + "\"/>");
			}
			sb.Append("</ReportFields>");
			return sb.ToString();
		}

		/// <summary>
		/// gets the summary standard relation string for relationships like OP-AD-OA-PA
		/// </summary>
		/// <param name="SummaryID">the summary id</param>
		/// <returns>a string or empty string</returns>
		public static string GetSummaryStandardRelationString(int SummaryID)
		{
			// Only the first row of the first table is used. When no rows come back the method
			// returns an empty string.
			DataSet ds = (new Velreto.Server.EMR()).EMRDataSummaryDetailRelation(SummaryID,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				return Convert.ToString(ds.Tables[0].Rows[0]["StandardRelationString"]);
			}
			return String.Empty;
		}

		#endregion
	}
}
