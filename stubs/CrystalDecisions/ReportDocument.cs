// Stand-in for Crystal Reports' ReportDocument. The .rpt layouts are not here, so a report keeps
// what it is given (its data tables, the text set on its field objects, its subreports) and shows,
// exports or prints that plainly.
using System;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportDocument : Component
    {
        private ReportDefinition reportDefinition;
        private Database database;
        private Subreports subreports;
        private ExportOptions exportOptions;
        private string name;

        public ReportDocument()
        {
        }

        internal ReportDocument(string name)
        {
            this.name = name;
        }

        /// <summary>The report's name: a subreport's own name, else its layout's name.</summary>
        public string Name
        {
            get { return this.name ?? this.LayoutName; }
        }

        /// <summary>What the layout is called; ReportClass takes it from its .rpt resource name.</summary>
        internal virtual string LayoutName
        {
            get { return this.GetType().Name; }
        }

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (this.reportDefinition == null)
                {
                    this.reportDefinition = new ReportDefinition();
                    this.ReadLayout(this.reportDefinition);
                }
                return this.reportDefinition;
            }
        }

        /// <summary>Names the layout's objects up front where a layout is at hand; ReportClass reads its resource.</summary>
        internal virtual void ReadLayout(ReportDefinition definition)
        {
        }

        public Database Database
        {
            get { return this.database ?? (this.database = new Database()); }
        }

        public Subreports Subreports
        {
            get { return this.subreports ?? (this.subreports = new Subreports()); }
        }

        public ExportOptions ExportOptions
        {
            get { return this.exportOptions ?? (this.exportOptions = new ExportOptions()); }
        }

        /// <summary>Keeps the rows given: every table of a DataSet, each under its own name, or one DataTable.</summary>
        public void SetDataSource(object dataSource)
        {
            DataSet dataSet = dataSource as DataSet;
            if (dataSet != null)
            {
                foreach (DataTable table in dataSet.Tables)
                {
                    this.Database.Tables[table.TableName].SetDataSource(table);
                }
                return;
            }
            DataTable dataTable = (DataTable)dataSource;
            this.Database.Tables[dataTable.TableName].SetDataSource(dataTable);
        }

        /// <summary>Shows the report again in the viewers showing it, with what it keeps now.</summary>
        public void Refresh()
        {
            if (this.Refreshed != null)
            {
                this.Refreshed(this, EventArgs.Empty);
            }
        }

        internal event EventHandler Refreshed;

        /// <summary>Writes the report's text and rows to the file ExportOptions names, in its format.</summary>
        public void Export()
        {
            ReportExport.Export(this, this.ExportOptions);
        }

        /// <summary>Sends the report's text and rows to the default printer.</summary>
        public void PrintToPrinter(int copies)
        {
            ReportExport.Print(this, copies);
        }
    }
}
