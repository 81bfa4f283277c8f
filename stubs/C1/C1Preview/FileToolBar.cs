// Stand-in for ComponentOne's preview tool bars (C1.Win.C1Preview, FileToolBar): one tool bar group of the preview, plain tool strip items; see README.
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class FileToolBar
    {
        public ToolStripButton Open { get; } = new ToolStripButton();
        public ToolStripButton PageSetup { get; } = new ToolStripButton();
        public ToolStripButton Print { get; } = new ToolStripButton();
        public ToolStripButton Reflow { get; } = new ToolStripButton();
        public ToolStripButton Save { get; } = new ToolStripButton();
    }
}
