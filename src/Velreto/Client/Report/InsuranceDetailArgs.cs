using System;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Provides Event arguments that are used within the class.
    /// These represent the results needed to pass information. 
    /// </summary>
    public class InsuranceDetailArgs : EventArgs
    {
        /// <summary>
        /// The ID of the group
        /// </summary>
        public readonly int MasterID;

        /// <summary>
        /// The Text of the group
        /// </summary>
        public readonly string MasterText;

        /// <summary>
        /// The ID of the selected Payor
        /// </summary>
        public readonly int PayorID;

        /// <summary>
        /// The Payor's Name
        /// </summary>
        public readonly string PayorName;

        /// <summary>
        /// Creates a new instance on InsuranceDetailArgs
        /// </summary>
        /// <param name="MasterID">The ID of the group</param>
        /// <param name="MasterText">The Text of the group</param>
        /// <param name="PayorID">The ID of the selected Payor</param>
        /// <param name="PayorName">The Payor's Name</param>
        public InsuranceDetailArgs(int MasterID, string MasterText, int PayorID, string PayorName)
        {
            // The group fields are stored unchanged; no check is made on them.
            this.MasterID = MasterID;
            this.MasterText = MasterText;
            this.PayorID = PayorID;
            // Int32.MinValue marks that no payer was chosen, so the name shown is "All" and any
            // passed PayorName is ignored.
            if (this.PayorID == Int32.MinValue)
            {
                this.PayorName = "All";
            }
            else
            {
                // For any other ID the name is taken as given, so it may be null or empty if the
                // caller passes that.
                this.PayorName = PayorName;
            }
        }
    }



}
