/*
 * Static charting helpers that share no state: they turn the ChartType and ChartingTypes enums
 * into one-table ID/Name DataSets, fetch chart and dashboard templates from the server using a key
 * from the cached security context, build a chart control from a template row, write a list of
 * chart IDs as XML, and redraw gauge ranges so that neighbouring ranges split the gap between
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Velreto.ServerProxy;
using Velreto.Server;
using Velreto.Client.Charting.Admin;

namespace Velreto.Client.Charting {
    public class ChartLibrary {
        public static DataSet GetChartTypes() {
            return GetEnumTable("ChartTypes" , typeof(ChartType));
        }

        /// <summary>
        /// The ID is each name's position in the Enum.GetNames array, not the enum's value, so
        /// skipped names leave gaps, e.g. names A, StopLightX, B give rows (0, A) and (2, B).
        /// </summary>
        private static DataSet GetEnumTable(string tableName , Type type) {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(tableName);
            dt.Columns.Add("ID" , typeof(int));
            dt.Columns.Add("Name" , typeof(string));
            string[] names = Enum.GetNames(type);
            for( int n = 0; n < names.Length; n++ ) {
                if( names[ n ].Contains("StopLight") ) {
                    continue;
                }
                // Only the display name changes; the row keeps the same ID.
                if( type == typeof(ChartType) && names[ n ] == "DocumentField" ) {
                    names[ n ] = "EMR Form Field";
                }
                dt.Rows.Add(
                    new object[] {
                        n ,
                        names[ n ] ,
                    }
                 );
            }
            ds.Tables.Add(dt);
            // Marks the added rows as unchanged so the returned DataSet reports no pending
            // changes.
            ds.AcceptChanges();
            return ds;
        }

        public static DataSet GetChartingTypes() {
            return GetEnumTable("ChartingTypes" , typeof(ChartingTypes));
        }

        public static DataSet GetChartingTemplates() {
            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            // The security context must already be cached under this key, and its generated key is
            // passed to the server call.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            return emr.GetEMRChartTemplates(sc.GenerateKey());
        }

        public static DataSet GetDashboardTemplates() {
            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            SecurityContext sc = ( SecurityContext )Cache.GetCacheObject("SecurityContext");
            return emr.GetEMRDashboardTemplates(sc.GenerateKey());
        }

        /// <summary>
        /// chartTemplateRow.ChartType must be Chart, Gauge, List or DocumentField; any other value
        /// leaves returnValue null and the calls below throw.
        /// </summary>
        public static ChartControlBase GetChartFromTemplate(dsChartTemplate.ChartTemplateRow chartTemplateRow) {
            ChartControlBase returnValue = null;
            switch( chartTemplateRow.ChartType ) {
                case ( int )ChartType.Chart:
                    returnValue = new ChartContainer();
                    break;
                case ( int )ChartType.Gauge:
                    returnValue = new GaugeContainer();
                    break;
                case ( int )ChartType.List:
                    // The list control is picked by the template's DisplayType read as a
                    // ListingTypes value.
                    returnValue = ListingContainer.GetListContainerByListType(( ListingTypes )chartTemplateRow.DisplayType);
                    break;
                case ( int )ChartType.DocumentField:
                    returnValue = new FieldContainer();
                    break;
            }
            // The new control gets ID -1 and a placeholder name, then takes its display type and
            // layout from the template row.
            returnValue.ID = -1;
            returnValue.Name = "Name";
            returnValue.SetChartType(chartTemplateRow.DisplayType);
            returnValue.SetLayoutFromTemplate(chartTemplateRow.Template);
            return returnValue;
        }

        /// <summary>
        /// Wraps each ID in a chart element inside one charts root, e.g. ["3", "7"] gives
        /// &lt;charts&gt;&lt;chart chartid="3" /&gt;&lt;chart chartid="7" /&gt;&lt;/charts&gt;, and
        /// an empty list gives &lt;charts&gt;&lt;/charts&gt;.
        /// </summary>
        public static string FormatDocumentXml( List<string> chartIDs ) {
            string subEntry = "";
            foreach( string id in chartIDs ) {
                subEntry +=
                    string.Format(
                        "<chart chartid=\"{0}\" />" ,
                        id
                    );
            }
            return
                string.Format(
                    "<charts>{0}</charts>" ,
                    subEntry
                );
        }

        public static void RedrawLabelledGauges(GaugeContainer gauge , List<LabelledRange> ranges) {
            // Circular, Degree45 and Meter gauges clear the ranges and labels on the first
            // circular gauge and drop all linear gauges, while other types do the reverse, so the
            // first gauge and first scale of the kept kind must exist.
            if( gauge.currentType == GaugeType.Circular || 
                gauge.currentType == GaugeType.Degree45 || 
                gauge.currentType == GaugeType.Meter 
            ) {
                gauge.Gauge.CircularGauges[ 0 ].Ranges.Clear();
                gauge.Gauge.CircularGauges[ 0 ].Scales[ 0 ].CustomLabels.Clear();

                gauge.Gauge.LinearGauges.Clear();
            } else {
                gauge.Gauge.LinearGauges[ 0 ].Ranges.Clear();
                gauge.Gauge.LinearGauges[ 0 ].Scales[ 0 ].CustomLabels.Clear();
                gauge.Gauge.CircularGauges.Clear();
            }

            for( int n = 0; n < ranges.Count; n++ ) {
                LabelledRange previous = n == 0 ? null : ranges[ n-1 ];
                LabelledRange current = ranges[ n ];
                LabelledRange next = n == ranges.Count-1 ? null : ranges[ n+1 ];
                double preadj = 0.0d;
                double postadj = 0.0d;
                // Each range gets half the gap to each neighbour in list order, e.g. ranges 0–10
                // and 14–20 give the first a postadj of 2 and the second a preadj of 2.
                // Overlapping ranges give negative values, and the first and last ranges get 0 on
                // their open side.
                if( previous != null && (current.StartValue != previous.EndValue ) ) {
                    preadj = ( current.StartValue -previous.EndValue ) /2.0d;
                }
                if( next != null && ( current.EndValue != next.StartValue ) ) {
                    postadj = ( next.StartValue - current.EndValue ) / 2.0d;
                }
                current.RedrawControls(
                    preadj ,
                    postadj
                );
            }
        }
    }
}
