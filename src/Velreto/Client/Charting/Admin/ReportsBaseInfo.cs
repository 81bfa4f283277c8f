/*
 * Carries a report's id, name and reader in a read-only struct, and wraps it in event arguments
 * for report change notifications.
 */
using System;
using Velreto.Client.EMRData;

namespace Velreto.Client.Charting.Admin
{
    public class ReportInfoChangedEventArgs : EventArgs
    {
        private ReportBaseInfo _report;
        public ReportBaseInfo Report { get { return _report; } }
        /// <summary>
        /// Packs the three values into a ReportBaseInfo.
        /// </summary>
        public ReportInfoChangedEventArgs(int id, 
            string name, 
            SummaryDataReader reader)
            : this(new ReportBaseInfo(id, name, reader))
        {
        }
        public ReportInfoChangedEventArgs(ReportBaseInfo report)
        {
            this._report = report;
        }
    }
    /// <summary>
    /// Value type with read-only properties; a default instance has ID 0 and a null name and
    /// reader.
    /// </summary>
    public struct ReportBaseInfo
    {
        private int _id;
        private string _name;
        private SummaryDataReader _reader;
        public int ID { get { return _id; } }
        public string Name { get { return _name; } }
        public SummaryDataReader Reader { get { return _reader; } }
        public ReportBaseInfo(int id, string name, SummaryDataReader reader)
        {
            this._id = id;
            this._name = name;
            this._reader = reader;
        }
    }

}//End of namespace
