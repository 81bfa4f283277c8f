/*
 * Carries a step's Key, detail type and detail XML from CtrlMessageEvent to its delete and detail
 * subscribers.
 */
namespace Velreto.Client.EMR
{
    using System;

    public class EventDetailArgs : EventArgs
    {
        public readonly string Detail;
        public readonly int DetailType;
        public readonly int Key;

        public EventDetailArgs(int Key, int DetailType, string Detail)
        {
            this.Key = Key;
            this.DetailType = DetailType;
            this.Detail = Detail;
        }
    }
}
