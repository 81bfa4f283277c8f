using System;

namespace Velreto.Client.EMR
{
    /// <summary>The resident a photo tile was clicked for.</summary>
    public class ResidentEventArgs : EventArgs
    {
        public readonly int EpisodeID;
        public readonly int ResidentID;
        public readonly string ResidentName;

        public ResidentEventArgs(int EpisodeID, int ResidentID, string ResidentName)
        {
            this.EpisodeID = EpisodeID;
            this.ResidentID = ResidentID;
            this.ResidentName = ResidentName;
        }
    }

    /// <summary>What the inbox filter asks the inbox to show after Refresh.</summary>
    public class InboxFilterEventArgs : EventArgs
    {
        public int CurrentStatus;
        public bool ShowMessage;
        public bool ShowTask;
        public int UnitID;
        public bool showall;
    }

    /// <summary>Which user list of the task manager filter is being edited.</summary>
    public enum RecipientListType
    {
        RecipientList,
        CompletedByList
    }
}
