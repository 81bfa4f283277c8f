/*
 * Event argument carrying the ReportView a handler acts on, exposed read-only as Report.
 */
using System;

namespace Velreto.Client.EMRReportView
{
    public class ReportViewEventArgs : EventArgs
    {
        private ReportView _view;
        public ReportView Report
        {
            get { return _view; }
        }

        public ReportViewEventArgs(ReportView view)
        {
            _view = view;
        }
    }
}
