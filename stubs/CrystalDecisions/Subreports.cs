// Stand-in for Crystal Reports' Subreports: a report's subreports by name or position; the layout
// is not here, so a subreport is made the first time it is read.
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Subreports
    {
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();

        public ReportDocument this[string name]
        {
            get
            {
                foreach (ReportDocument subreport in this.subreports)
                {
                    if (string.Equals(subreport.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return subreport;
                    }
                }
                ReportDocument made = new ReportDocument(name);
                this.subreports.Add(made);
                return made;
            }
        }

        public ReportDocument this[int index]
        {
            get
            {
                while (this.subreports.Count <= index)
                {
                    this.subreports.Add(new ReportDocument("Subreport" + (this.subreports.Count + 1)));
                }
                return this.subreports[index];
            }
        }

        public int Count
        {
            get { return this.subreports.Count; }
        }

        internal IList<ReportDocument> All
        {
            get { return this.subreports; }
        }
    }
}
