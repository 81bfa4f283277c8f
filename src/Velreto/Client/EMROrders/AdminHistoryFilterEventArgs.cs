using System;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// The administration history filter: date range and the kinds of orders to include.
    /// </summary>
    public class AdminHistoryFilterEventArgs : EventArgs
    {
        public DateTime BeginDate;
        public DateTime EndDate;
        public bool Scheduled;
        public bool PRN;
        public bool General;
        public bool NursingTreatment;
        public bool MedTreatment;
        public bool Appointment;
    }
}
