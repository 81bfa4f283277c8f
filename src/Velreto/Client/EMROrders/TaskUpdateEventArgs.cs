using System;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Identifies the scheduled task a planner task control asks to update or cancel: the
    /// resident's episode, the schedule row, the task's date and type, and the task control itself.
    /// </summary>
    public class TaskUpdateEventArgs : EventArgs
    {
        public int EpisodeID;
        public int EMRTaskScheduleID;
        public DateTime TaskDate;
        public int Tasktype;
        public CtrlTaskPlannerTask TaskControl;
    }
}
