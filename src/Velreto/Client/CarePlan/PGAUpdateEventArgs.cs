using System;
using System.Data;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Event arguments for the PGA Update event.
    /// </summary>
    public class PGAUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// The CPID of the pre-revised CPID
        /// </summary>
        public readonly int oldCPID;
        /// <summary>
        /// The typeid of the type of PGA being updated.
        /// </summary>
        public readonly int TypeID;
        /// <summary>
        /// A flag that indicates are we in revision mode (true), or are we making a new CPID (false), or updating the new CPID with joins? (null).
        /// </summary>
        public readonly int RevisionFlag;
        /// <summary>
        /// The CPPlanGoalApproach that is being updated.
        /// </summary>
        public readonly DataSet dsUpdate;
        /// <summary>
        /// The approach disciplines, if applicable, for insert code.
        /// </summary>
        public readonly DataSet dsApproachDiscipline;
        /// <summary>
        /// Constructor for PGAUpdateEventArgs
        /// </summary>
        /// <param name="oldCPID">The CPID of the pre-revised CPID.</param>
        /// <param name="TypeID">The typeid of the Item to update.</param>
        /// <param name="RevisionFlag">Are we in revision mode (true), or are we making a new CPID (false), or updating the new CPID with joins? (null).</param>
        /// <param name="dsUpdate">The CPPlanGoalApproach that will be updated.</param>
        /// <param name="dsApproachDiscipline">The approach disciplines, if applicable, for insert code.</param>
        public PGAUpdateEventArgs(int oldCPID, int TypeID, int RevisionFlag, DataSet dsUpdate, DataSet dsApproachDiscipline)
        {
            // All five fields are readonly, so this constructor is the only place they are set,
            // and handlers see exactly what the raiser passed in.
            this.oldCPID = oldCPID;
            this.TypeID = TypeID; 
            this.RevisionFlag = RevisionFlag;
            // Both DataSets are stored by reference, not copied, so a handler that edits dsUpdate
            // or dsApproachDiscipline changes the raiser's data as well.
            this.dsUpdate = dsUpdate;
            this.dsApproachDiscipline = dsApproachDiscipline;
        }
    }
}
