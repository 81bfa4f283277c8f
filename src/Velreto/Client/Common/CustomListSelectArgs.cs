/*
 * Event data carrying a string value and an integer selection, both fixed at construction.
 */
using System;

namespace Velreto.Client.Common
{
    public class CustomListSelectArgs : EventArgs
    {
        public readonly string Value;
        public readonly int Selected;
        public CustomListSelectArgs(string Value, int Selected)
        {
            this.Value = Value;
            this.Selected = Selected;
        }
    }
}
