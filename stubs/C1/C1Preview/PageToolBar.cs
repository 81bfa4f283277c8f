// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, PageToolBar): one tool bar group of the preview, plain tool strip items; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class PageToolBar
    {
        public ToolStripButton Continuous { get; } = new ToolStripButton();
        public ToolStripButton Facing { get; } = new ToolStripButton();
        public ToolStripButton FacingContinuous { get; } = new ToolStripButton();
        public ToolStripButton Single { get; } = new ToolStripButton();
    }
}
