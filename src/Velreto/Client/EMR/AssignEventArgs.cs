/*
 * Carries the care-group ID and name chosen for an assignment, set once through the constructor
 * and read-only after.
 */
using System;

namespace Velreto.Client.EMR
{
    public class AssignEventArgs : EventArgs
    {
        public readonly int EMRCareGroupID;
        public readonly string GroupName;

        public AssignEventArgs(int EMRCareGroupID, string GroupName)
        {
            this.EMRCareGroupID = EMRCareGroupID;
            this.GroupName = GroupName;
        }
    }
}
