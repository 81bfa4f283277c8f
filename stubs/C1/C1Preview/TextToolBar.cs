// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, TextToolBar): one tool bar group of the preview, plain tool strip items; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class TextToolBar
    {
        public ToolStripButton Find { get; } = new ToolStripButton();
        public ToolStripButton Hand { get; } = new ToolStripButton();
        public ToolStripButton SelectText { get; } = new ToolStripButton();
    }
}
