// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, PreviewToolBars): the preview's tool bar groups, plain tool strip items on one tool strip; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class PreviewToolBars
    {
        internal readonly ToolStrip Strip = new ToolStrip();

        public PreviewToolBars()
        {
            File = new FileToolBar(); Navigation = new NavigationToolBar(); Page = new PageToolBar(); Text = new TextToolBar(); Zoom = new ZoomToolBar();
            Strip.Items.AddRange(new ToolStripItem[] { File.Print, File.Save, Navigation.GoFirst, Navigation.GoPrev, Navigation.LblPage, Navigation.LblOfPages,
                Navigation.GoNext, Navigation.GoLast, Zoom.ZoomIn, Zoom.ZoomOut });
        }

        public FileToolBar File { get; private set; }
        public NavigationToolBar Navigation { get; private set; }
        public PageToolBar Page { get; private set; }
        public TextToolBar Text { get; private set; }
        public ZoomToolBar Zoom { get; private set; }
    }
}
