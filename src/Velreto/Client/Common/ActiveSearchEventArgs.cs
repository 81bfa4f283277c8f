/*
 * Carries one resident picked from a search to the handlers of that choice. The constructor copies
 * each argument into a readonly field, so every handler of the same raise reads the same values.
 */
using System;

namespace Velreto.Client.Common
{
    /// <summary>
    /// The resident chosen in PanelActiveSearchLocation; a cancel carries EpisodeID and ResidentID
    /// of -1 and empty strings.
    /// </summary>
    public class ActiveSearchEventArgs : EventArgs
    {
        public readonly int EpisodeID;
        public readonly string ResidentName;
        public readonly string AdmitDate;
        public readonly string BirthDate;
        public readonly string ClientNumber;
        public readonly string EpisodeNumber;
        public readonly int ResidentID;

        /// <summary>
        /// Arguments are positional and both IDs are ints, EpisodeID first and ResidentID last, so
        /// swapping them still compiles.
        /// </summary>
        public ActiveSearchEventArgs(int EpisodeID, string ResidentName, string AdmitDate, string BirthDate,
            string ClientNumber, string EpisodeNumber, int ResidentID)
        {
            this.EpisodeID = EpisodeID;
            this.ResidentName = ResidentName;
            this.AdmitDate = AdmitDate;
            this.BirthDate = BirthDate;
            this.ClientNumber = ClientNumber;
            this.EpisodeNumber = EpisodeNumber;
            this.ResidentID = ResidentID;
        }
    }
}
