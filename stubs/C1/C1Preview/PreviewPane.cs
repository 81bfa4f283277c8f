// Stand-in for ComponentOne's preview pane settings (C1.Win.C1Preview.C1PreviewPane): the values
// the form's designer code sets; see README.
namespace C1.Win.C1Preview
{
    public partial class PreviewPane
    {
        public bool IntegrateExternalTools { get; set; }
        public int TabIndex { get; set; }
        public ZoomModeEnum ZoomMode { get; set; }
    }
}
