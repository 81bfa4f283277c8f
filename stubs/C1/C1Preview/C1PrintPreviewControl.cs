// Stand-in for ComponentOne's print preview (C1.Win.C1Preview.C1PrintPreviewControl): shows the
// document it is given plainly - the report's header lines above its rendered rows in a grid - under
// a tool bar holding the buttons the form's designer code sets up; see README.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public partial class C1PrintPreviewControl : Panel, ISupportInitialize
    {
        readonly ListBox lines = new ListBox();
        readonly DataGridView grid = new DataGridView();
        C1.C1Preview.C1PrintDocument document;

        public C1PrintPreviewControl()
        {
            ToolBars = new PreviewToolBars();
            PreviewPane = new PreviewPane();
            PreviewOutlineView = new TreeView();
            PreviewThumbnailView = new PreviewThumbnailView();
            PreviewTextSearchPanel = new Panel();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            lines.Dock = DockStyle.Top;
            lines.Height = 80;
            Controls.Add(grid);
            Controls.Add(lines);
            Controls.Add(ToolBars.Strip);
        }

        public ImageSetEnum ImageSet { get; set; }
        public bool NavigationPanelVisible { get; set; }
        public PreviewToolBars ToolBars { get; private set; }
        public PreviewPane PreviewPane { get; private set; }
        public TreeView PreviewOutlineView { get; private set; }
        public PreviewThumbnailView PreviewThumbnailView { get; private set; }
        public Panel PreviewTextSearchPanel { get; private set; }

        /// <summary>The document shown (C1Report.C1Document after Render).</summary>
        public object Document
        {
            get { return document; }
            set
            {
                document = value as C1.C1Preview.C1PrintDocument;
                lines.Items.Clear();
                grid.DataSource = null;
                if (document == null) return;
                foreach (string line in document.Lines) lines.Items.Add(line);
                grid.DataSource = document.Rows;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
