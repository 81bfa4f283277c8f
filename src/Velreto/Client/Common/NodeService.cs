/*
 * A tree node carrying a service record's IDs, record status, therapy and accumulator flags,
 * descriptions and billing codes as plain get/set properties next to the node's display text.
 * Nothing is validated or derived.
 */
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    public class NodeService : TreeNode
    {
        /// <summary>
        /// Kept even when ExcludeAccumulator is true; the class does not link the two.
        /// </summary>
        int mintxAccumulatorID;
        int mintParentID;
        int mintServiceID;
        int mintRecordStatus;
        /// <summary>
        /// The three bool flags start false until set.
        /// </summary>
        bool mblnIsGroupTherapy;
        bool mblnIsTherapyService;
        bool mblnExcludeAccumulator;
        int mintxServiceID;
        /// <summary>
        /// ShortDesc and Desc are separate from each other and from the node's Text; none of them
        /// updates another.
        /// </summary>
        string mstrShortDesc;
        string mstrDesc;
        /// <summary>
        /// Code strings are stored as given, with no format check, and are null until set.
        /// </summary>
        string mstrCptCode;
        string mstrHcpcsCode;
        string mstrRevenueCode;

        public int xAccumulatorID
        {
            get { return mintxAccumulatorID; }
            set { mintxAccumulatorID = value; }
        }
        public int ParentID
        {
            get { return mintParentID; }
            set { mintParentID = value; }
        }
        public int ServiceID
        {
            get { return mintServiceID; }
            set { mintServiceID = value; }
        }
        public int RecordStatus
        {
            get { return mintRecordStatus; }
            set { mintRecordStatus = value; }
        }
        public bool IsGroupTherapy
        {
            get { return mblnIsGroupTherapy; }
            set { mblnIsGroupTherapy = value; }
        }
        public bool IsTherapyService
        {
            get { return mblnIsTherapyService; }
            set { mblnIsTherapyService = value; }
        }

        public bool ExcludeAccumulator
        {
            get { return mblnExcludeAccumulator; }
            set { mblnExcludeAccumulator = value; }
        }
        public int xServiceID
        {
            get { return mintxServiceID; }
            set { mintxServiceID = value; }
        }
        public string ShortDesc
        {
            get { return mstrShortDesc; }
            set { mstrShortDesc = value; }
        }
        public string Desc
        {
            get { return mstrDesc; }
            set { mstrDesc = value; }
        }
        public string CptCode
        {
            get { return mstrCptCode; }
            set { mstrCptCode = value; }
        }
        public string HcpcsCode
        {
            get { return mstrHcpcsCode; }
            set { mstrHcpcsCode = value; }
        }

        public string RevenueCode
        {
            get { return mstrRevenueCode; }
            set { mstrRevenueCode = value; }
        }

        public NodeService() : base()
        {
        }
        /// <summary>
        /// Sets only the node's Text; every other field keeps its default.
        /// </summary>
        public NodeService(string Text): base(Text)
        {
        }
    }
}
