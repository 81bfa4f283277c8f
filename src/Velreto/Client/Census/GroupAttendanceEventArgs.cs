/*
 * Event payload pairing an integer event ID with a boolean flag; both fields are fixed at
 * construction.
 */
using System;

namespace Velreto.Client.Census {
    public class GroupAttendanceEventArgs : EventArgs {
        public readonly int EventID;
        public readonly bool EventFlag;

        public GroupAttendanceEventArgs(int EventID, bool EventFlag) {
            this.EventID = EventID;
            this.EventFlag = EventFlag;
        }
    }

}
