// Stand-in for ComponentOne (C1.Win.C1Command.C1NavBarButton): only the members this project calls; see README.
using System.Drawing;

namespace C1.Win.C1Command
{
    /// <summary>The button of a C1NavBarPanel: Text is shown on it, PanelHeader above the open panel.</summary>
    public partial class C1NavBarButton
    {
        public string Text { get; set; }
        public string PanelHeader { get; set; }
        public Color ImageTransparentColor { get; set; }
    }
}
