// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview tool bar groups File, Navigation,
// Page, Text, Zoom): plain tool strip items on one tool strip; see README.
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

    public partial class FileToolBar
    {
        public ToolStripButton Open { get; } = new ToolStripButton();
        public ToolStripButton PageSetup { get; } = new ToolStripButton();
        public ToolStripButton Print { get; } = new ToolStripButton();
        public ToolStripButton Reflow { get; } = new ToolStripButton();
        public ToolStripButton Save { get; } = new ToolStripButton();
    }

    public partial class NavigationToolBar
    {
        public ToolStripButton GoFirst { get; } = new ToolStripButton();
        public ToolStripButton GoLast { get; } = new ToolStripButton();
        public ToolStripButton GoNext { get; } = new ToolStripButton();
        public ToolStripButton GoPrev { get; } = new ToolStripButton();
        public ToolStripButton HistoryNext { get; } = new ToolStripButton();
        public ToolStripButton HistoryPrev { get; } = new ToolStripButton();
        public ToolStripLabel LblOfPages { get; } = new ToolStripLabel();
        public ToolStripLabel LblPage { get; } = new ToolStripLabel();
        public string ToolTipPageNo { get; set; }
    }

    public partial class PageToolBar
    {
        public ToolStripButton Continuous { get; } = new ToolStripButton();
        public ToolStripButton Facing { get; } = new ToolStripButton();
        public ToolStripButton FacingContinuous { get; } = new ToolStripButton();
        public ToolStripButton Single { get; } = new ToolStripButton();
    }

    public partial class TextToolBar
    {
        public ToolStripButton Find { get; } = new ToolStripButton();
        public ToolStripButton Hand { get; } = new ToolStripButton();
        public ToolStripButton SelectText { get; } = new ToolStripButton();
    }

    public partial class ZoomToolBar
    {
        public ToolStripDropDownButton DropZoomFactor { get; } = new ToolStripDropDownButton();
        public string ToolTipZoomFactor { get; set; }
        public ToolStripButton ZoomIn { get; } = new ToolStripButton();
        public ToolStripButton ZoomOut { get; } = new ToolStripButton();
        public ToolStripMenuItem ZoomInTool { get; } = new ToolStripMenuItem();
        public ToolStripMenuItem ZoomOutTool { get; } = new ToolStripMenuItem();
        public ToolStripSplitButton ZoomTool { get; } = new ToolStripSplitButton();
    }
}
