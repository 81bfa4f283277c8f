// Stand-in for ComponentOne's page thumbnail view (C1.Win.C1Preview.C1PreviewThumbnailView): a plain
// list; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class PreviewThumbnailView : ListView
    {
        public bool UseImageAsThumbnail { get; set; }
    }
}
