// Stand-in for Crystal Reports' ReportObjects: the objects of a report by name. The layout is not
// here, so an object the report has not seen is made (as a field object holding a formula) the
// first time its name is read; enumeration yields the objects made so far, in that order.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportObjects : IEnumerable
    {
        private readonly List<ReportObject> objects = new List<ReportObject>();

        public FieldObject this[string name]
        {
            get
            {
                foreach (ReportObject reportObject in this.objects)
                {
                    if (reportObject.Name == name && reportObject is FieldObject)
                    {
                        return (FieldObject)reportObject;
                    }
                }
                FieldObject fieldObject = new FieldObject(name);
                this.objects.Add(fieldObject);
                return fieldObject;
            }
        }

        public int Count
        {
            get { return this.objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }
    }
}
