using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// What the pages and SecurityContext call on the main window (Cache.FormStart, or a page's
    /// ParentForm): select a menu item, reach the navigation panel beside the tree, show or hide
    /// the tree, and flag pending workstation authorizations.
    /// </summary>
    public interface iFormStart
    {
        bool SetMenu(string MenuItem, string Extra);
        Panel NavigationPanel { get; }
        void ShowNavTree(bool pShow);
        void SetMessageNotification(bool Notify, bool PlaySound, bool ShowBalloon);
    }
}
