using Telerik.WinControls.UI;

namespace Velreto.Client.Common
{
    /// <summary>
    /// The page view of the financial dashboard: the pages stand as a list of sections (the
    /// designer sets Outlook mode); the selected page's Name tells the owner which panel to show.
    /// </summary>
    public class VelretoPageView : RadPageView
    {
        public VelretoPageView():base()
        {
        }

        /// <summary>
        /// Selects the first page left in the view. SelectedPageChanged is raised also when that
        /// page is already the selected one, so the owner always shows its panel.
        /// </summary>
        public void SelectFirstPage()
        {
            if (this.Pages.Count == 0) { return; }
            if (this.SelectedPage == this.Pages[0])
            {
                this.OnSelectedPageChanged(System.EventArgs.Empty);
            }
            else
            {
                this.SelectedPage = this.Pages[0];
            }
        }
    }
}
