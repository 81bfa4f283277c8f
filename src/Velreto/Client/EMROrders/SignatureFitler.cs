/*
 * Holds a fixed set of filter choices (which order categories to show, plus a clinician id), set
 * once by the constructor and read through get-only properties.
 */
using System.Windows.Forms;
namespace Velreto.Client.EMROrders
{
    public class SignatureFitler
    {
        /// <summary>
        /// These defaults of false and zero never survive, since the constructor assigns every
        /// field.
        /// </summary>
        private bool _renewal = false;
        private bool _newOrders = false;
        private bool _expired = false;
        private bool _discontinued = false;
        private int _clinicianid = 0;
        public bool ShowRenewal
        {
            get { return _renewal; }
        }
        public bool ShowNewOrders
        {
            get { return _newOrders; }
        }
        public bool ShowExpiredOrders
        {
            get { return _expired; }
        }
        public bool ShowDiscontinuedOrders
        {
            get { return _discontinued; }
        }

        public int ClinicianID
        {
            get { return _clinicianid; }
        }
        /// <summary>
        /// All five values are required up front; with no setters, a changed filter needs a new
        /// instance.
        /// </summary>
        public SignatureFitler(bool showRenewal, bool showNewOrders, bool showExpiredOrders, bool showDiscontinuedOrders,int ClinicianID)
        {
            _renewal = showRenewal;
            _newOrders = showNewOrders;
            _expired = showExpiredOrders;
            _discontinued = showDiscontinuedOrders;
            _clinicianid = ClinicianID;
        }
    }
}
