// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, ZoomToolBar): one tool bar group of the preview, plain tool strip items; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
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
