/*
 * Generates throwaway data and demo objects for chart previews. The GetSampleDataSet overloads
 * take their columns from explicit names, a SummaryDataReader schema or a list of column settings,
 * and the last two pass the table to FillDataSet, which puts a random integer in every cell.
 * GetDemoChart and GetDemoChartList build sample chart and gauge containers and a typed chart list
 * whose rows carry each container's template. GetPageTemplateNames lists four fixed page layouts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Velreto.Client.EMRData;

namespace Velreto.Client.Charting
{
    public class SampleDataLibrary
    {
        public static DataSet GetSampleDataSet(string tableName,int numberOfValues,int pintMaxValue,string xValue,string yValue)
        {

            // create sample dataset
            DataSet ds = new DataSet();
            DataTable chartTable = new DataTable(tableName);
            chartTable.Columns.Add(xValue,typeof(string));
            chartTable.Columns.Add(yValue,typeof(int));
            Random ran = new Random();
            for (Int32 counter = 0; counter < numberOfValues; counter++)
            {
                // Random.Next(1, max) excludes its upper bound, so values run from 1 to max - 1.
                // For example, a max of 100 gives 1 to 99, and a max below 1 throws
                // ArgumentOutOfRangeException.
                chartTable.Rows.Add(new object[] { "Value " + counter.ToString(), ran.Next(1, pintMaxValue) });
            }
            chartTable.AcceptChanges();
            ds.Tables.Add(chartTable);
            return ds;
            
        }

        public static DataSet GetSampleDataSet(string tableName, int numberOfValues, int pintMaxValue, SummaryDataReader reader)
        {
            // empty reader
            if (reader == null) return GetSampleDataSet(tableName, numberOfValues, pintMaxValue, "Name", "Value");

            // null table
            DataTable table = reader.GetDataSchema();
            // A missing reader and a missing schema both fall back to a two-column Name/Value
            // table.
            if (table == null) return GetSampleDataSet(tableName, numberOfValues, pintMaxValue, "Name", "Value");

            // fill
            table.TableName = tableName;
            return FillDataSet(ref table, numberOfValues, pintMaxValue);
        }

        public static DataSet GetSampleDataSet(string tableName, int numberOfValues, int pintMaxValue, List<ColumnSettings> list)
        {
            DataTable table = new DataTable(tableName);
            foreach (ColumnSettings col in list)
            {
                // Columns are created without a type, so they are string columns and FillDataSet's
                // random integers are stored as text.
                table.Columns.Add(new DataColumn(col.DataMember));
            }
            return FillDataSet(ref table, numberOfValues, pintMaxValue);
        }

        private static DataSet FillDataSet(ref DataTable pTable, int pintNumberOfValues, int pintMaxValue)
        {
            Random ran = new Random();
            for (Int32 counter = 0; counter < pintNumberOfValues; counter++)
            {
                // Every column gets a random integer, whatever type it declares.
                object[] objRow = new object[pTable.Columns.Count];
                for (Int32 rowcount = 0; rowcount < pTable.Columns.Count; rowcount++)
                {
                    objRow[rowcount] = ran.Next(1, pintMaxValue);
                }
                pTable.Rows.Add(objRow);
            }
            // AcceptChanges marks the generated rows Unchanged, so the sample does not look like
            // pending edits.
            pTable.AcceptChanges();

            DataSet ds = new DataSet();
            ds.Tables.Add(pTable);
            return ds;
        }

        public static ChartControlBase GetDemoChart(ChartType type, string name)
        {
            ChartControlBase cc = null;
            // Only Chart and Gauge produce a container, and any other ChartType returns null. The
            // gauge ignores the name argument and always shows "Sample Gauge".
            switch (type)
            {
                case ChartType.Chart:
                    cc = new ChartContainer
                    {
                        DisplayName = name,
                        ChartTitle = "Sample",
                        LegendTitle="Legend Sample"
                    };
                    break;
                case ChartType.Gauge:
                    cc = new GaugeContainer
                    {
                        DisplayName = "Sample Gauge",

                    };
                    break;
            }

            return cc;
        }

        public static dsChart GetDemoChartList()
        {
            dsChart ds = new dsChart();
            int type;
            string tableName, dataSource;
            // Builds nine entries, with i running from 1 to 9. Each name is the index padded to
            // six digits, so 7 becomes "000007".
            for (int i = 1; i < 10; i++)
            {
                // generate name from index
                string name = i.ToString().PadLeft(6, '0');

              // Odd indexes become charts and even ones gauges, so 1, 3, 5, 7 and 9 give five
              // charts and 2, 4, 6 and 8 give four gauges.
              type = i % 2 != 0 ? (int)ChartType.Chart : (int)ChartType.Gauge;

                // table by type
                if (type == (int)ChartType.Chart)
                {
                    tableName = "chart_sample";
                }
                else
                    tableName = "gauge_sample";

                dataSource = "SummaryTab1";

                // chart
                ChartControlBase cc = GetDemoChart((ChartType)type, "Chart " + name);

                // Registers one data source per container, using the padded name, the table chosen
                // by type and the shared SummaryTab1 source.
                cc.Mapping.AddDataSource(name, tableName, dataSource, "Steps", "Value", string.Empty, string.Empty, string.Empty, null, System.Drawing.Color.Empty, false, SummaryFunctionTypes.None);

                // template
                ds.EMRChart.AddEMRChartRow(i, name, name, type, 1, "Demo " + dataSource, cc.GetTemplate());


            }
            return ds;
        }

        public static DataSet GetPageTemplateNames()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("NameList");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            // Each name is paired with a readable layout description, and the four rows are fixed.
            dt.Rows.Add(new object[]{"PageTemplate1x2","1 row, 2 columns"});
            dt.Rows.Add(new object[] { "PageTemplate2x2", "2 rows, 2 columns" });
            dt.Rows.Add(new object[] { "PageTemplate3x2top", "3 rows, 2 columns, single column top row" });
            dt.Rows.Add(new object[] { "PageTemplate3x2bottom", "3 rows, 2 columns, single column bottom row" });
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
