/*
 * Loads the cached dashboard data from the server when it is missing and decides which dashboards
 * a user sees for a section. VerifyDashboardCache must run first, because GetDashboardIds and
 * DashboardActive read the "xEMRDashboardAssignments" and "EMRDashboard" cache entries it fills.
 * GetDashboardIds reads the section's assignment XML and keeps dashboards that are active and that
 * the user may open. It prefers explicit subsections over the -1 (undefined) ones.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using Velreto.Client.EMRData;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.Dashboard
{
    public class DashboardHelper
    {
        /// <summary>
        /// Each cache key is checked on its own, so only the missing entries are fetched. All three
        /// use the same server proxy and security context.
        /// </summary>
        public static void VerifyDashboardCache()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            Velreto.Server.EMR serverEMR = new Velreto.Server.EMR();
            if (!Cache.CheckCacheExists("xEMRDashboardAssignments"))
            {
                // The server call runs before the entry is created, so if that call throws, no
                // entry is left and a later check retries the load.
                var assignments = serverEMR.GetEMRDashboardAssignmentList(sc.OrgUnitID, sc.GenerateKey());
                Cache.AddtoCache("xEMRDashboardAssignments", "", -1);
                Cache.SetCacheObject("xEMRDashboardAssignments", assignments);
            }
            if (!Cache.CheckCacheExists("EMRDashboard"))
            {
                var dashboards = serverEMR.GetEMRDashboardList(sc.GenerateKey());
                Cache.AddtoCache("EMRDashboard", "", -1);
                Cache.SetCacheObject("EMRDashboard", dashboards);
            }
            if (!Cache.CheckCacheExists("EMRChart"))
            {
                var charts = serverEMR.GetEMRChartList(sc.GenerateKey());
                Cache.AddtoCache("EMRChart", "", -1);
                Cache.SetCacheObject("EMRChart", charts);
            }

            serverEMR = null;
        }

        /// <summary>
        /// Returns dashboard IDs as strings, in the order the requested subsections are listed. An
        /// empty list means the section has no assignment row or nothing passed the checks.
        /// </summary>
        public static List<string> GetDashboardIds(DashboardAssignmentSection pSectionID, int[] subsections)
        {
            VerifyDashboardCache();
            DataSet dsCache;
            dsCache = (DataSet)Cache.GetCacheObject("xEMRDashboardAssignments");

            List<string> dashIds = new List<string>();
            List<string> undefinedDashIds = new List<string>(); // temp holding group for any undefined subsections

            // Only the first row matching the section is used. Its Definition column holds the
            // assignment XML.
            DataRow[] rows = dsCache.Tables[0].Select("SectionID=" + Convert.ToInt32(pSectionID));
            if (rows.Length > 0)
            {
                EMRSecurityContext sec = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");

                bool hasDefinedSubsection = false;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(rows[0]["Definition"].ToString());
                // Example with subsections {5, -1}: permitted dashboards on 5 go to dashIds and
                // permitted ones on -1 go to undefinedDashIds. The -1 ones are used only if 5
                // produced none.
                foreach (int subsectionId in subsections)
                {
                    foreach (XmlNode node in doc.SelectNodes("//assignment[@subsectionid='" + subsectionId + "']"))
                    {
                        string dashId = node.SelectSingleNode("@emrdashboardid").Value;
                        // The duplicate check looks at dashIds only. A CheckFunctionalSecurity
                        // result of 2 or less is taken as access.
                        if (!dashIds.Contains(dashId) && // no redundancy
                            DashboardActive(Convert.ToInt32(dashId)) && // dash is active
                            sec.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", dashId.ToString(), "", "") <= 2) // user has access
                        {
                            if (subsectionId == -1) // undefined subsection
                            {
                                undefinedDashIds.Add(dashId);
                                // Once a -1 dashboard has been accepted here, the last-resort scan
                                // below is skipped, even when dashIds ends up empty.
                                hasDefinedSubsection = true;
                            }
                            else
                            {
                                dashIds.Add(dashId);
                            }                           
                        }
                    }
                }
                // This fallback applies only when no explicit subsection produced a dashboard, so
                // undefined assignments never mix with explicit ones.
                if (dashIds.Count == 0) // no explicit subsection was matched, add the undefined ones
                {
                    dashIds.AddRange(undefinedDashIds);
                }
                // Last resort: the first active -1 assignment the user has access to is taken.
                if (dashIds.Count == 0 && !hasDefinedSubsection)
                {
                    // no explicit or undefined sections were matched, so just use the first permitted one we find
                    foreach (XmlNode node in doc.SelectNodes("//assignment[@subsectionid=-1]"))
                    {
                        String dashId = node.SelectSingleNode("@emrdashboardid").Value;
                        if (DashboardActive(Convert.ToInt32(dashId)) &&
                            sec.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", dashId, "", "") <= 2)
                        {
                            dashIds.Add(dashId);
                            break;
                        }
                    }
                }
            }

            return dashIds;
        }

        /// <summary>
        /// A dashboard is active when the cached "EMRDashboard" table has a row with its ID and a
        /// RecordStatus of at least 0.
        /// </summary>
        public static Boolean DashboardActive(int id)
        {
            // Any failure, such as a missing cache entry or table, is reported as inactive rather
            // than thrown.
            try
            {
                DataSet dsCache;
                dsCache = (DataSet)Cache.GetCacheObject("EMRDashboard");
                DataRow[] dashRows = dsCache.Tables["EMRDashboard"].Select("RecordStatus >= 0 AND EMRDashboardID=" + id);
                return (dashRows.Length > 0);
            }  
            catch
            {
                return false;
            }
        }
    }
}
