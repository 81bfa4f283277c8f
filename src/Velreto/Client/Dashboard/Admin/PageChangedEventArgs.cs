using System;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// Raised by PageAdmin when a page is saved: its index in the dashboard, the page, what was done.
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        public int Index { get; private set; }
        public Page Page { get; private set; }
        public PageActions Action { get; private set; }

        public PageChangedEventArgs(int index, Page page, PageActions action)
        {
            Index = index;
            Page = page;
            Action = action;
        }
    }
}
