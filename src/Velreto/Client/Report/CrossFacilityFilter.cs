/*
 * Removes rows from each table that has a FacilityID column when that facility is not in the
 * server's Facility list for the given group, the cached user and the security strings. The passed
 * DataSet is changed in place and returned.
 */
using System;
using System.Collections.Generic;
using Velreto.ServerProxy;
using System.Data;
using Velreto.Client;

namespace Velreto.Client.Report
{
    public static class CrossFacilityFilter
    {
        public static DataSet FilterDataSet(DataSet dsData, int FacilityGroupID, string TypeSecurity, string ReportSecurity)
        {
            DataSet dsSecureList = new Velreto.Server.Report().FacilityGroupFacilitySelect(FacilityGroupID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserID, TypeSecurity, ReportSecurity, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            foreach (DataTable data in dsData.Tables)
            {
                if (data.Columns.Contains("FacilityID"))
                {
                    // Walking backward keeps the remaining indexes valid as rows are removed.
                    for (int i = data.Rows.Count - 1; i >= 0; i--)
                    {
                        // The Select filter is built from the row's FacilityID text, so an ID of 7
                        // becomes "FacilityID=7".
                        if (dsSecureList.Tables["Facility"].Select("FacilityID=" + data.Rows[i]["FacilityID"].ToString()).GetLength(0) == 0)
                        {
                            data.Rows.Remove(data.Rows[i]);
                        }
                    }
                }
            }

            return dsData;
        }
    }
}
