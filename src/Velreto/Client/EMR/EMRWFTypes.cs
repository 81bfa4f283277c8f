namespace Velreto.Client.EMR
{
    /// <summary>
    /// Workflow action types (the server's xEMRWFActionType IDs); 5 is the auto task approval that
    /// FormEMRWFAutoTaskApprove saves.
    /// </summary>
    public enum EMRWFActionType
    {
        Send_Message = 1,
        CreateTaskItem = 2,
        InsertDocument = 3,
        GenerateDocument = 4,
        AutoTaskApprove = 5,
        UpdateDashboard = 6,
        CreateAdministrativeTask = 7,
        TaskSetUpdate = 8
    }

    /// <summary>
    /// What a workflow message is: 0 an alert/notification, 1 a task (the inbox and the task
    /// manager filter use the same numbers).
    /// </summary>
    public enum EMRWFMessageType
    {
        AlertNote = 0,
        Task = 1
    }
}
