// Stand-in for ComponentOne's designer event (C1.Win.C1ReportDesigner.DeleteFieldEventArgs and its
// handler): raised before the selected fields are removed; see README.
using System;
using C1.C1Report;

namespace C1.Win.C1ReportDesigner
{
    public delegate void DeleteFieldEventHandler(object sender, DeleteFieldEventArgs e);

    public partial class DeleteFieldEventArgs : EventArgs
    {
        internal DeleteFieldEventArgs(Field[] fields) { Fields = fields; }

        public Field[] Fields { get; private set; }
    }
}
