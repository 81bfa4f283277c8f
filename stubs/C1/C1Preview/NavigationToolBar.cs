// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, NavigationToolBar): one tool bar group of the preview, plain tool strip items; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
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
}
