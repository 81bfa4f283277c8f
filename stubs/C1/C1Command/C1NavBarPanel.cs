// Stand-in for ComponentOne (C1.Win.C1Command.C1NavBarPanel): only the members this project calls; see README.
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>One section of a C1NavBar: a panel holding its controls, with its button.</summary>
    public partial class C1NavBarPanel : Panel
    {
        private readonly C1NavBarButton button = new C1NavBarButton();

        public C1NavBarButton Button
        {
            get { return button; }
        }

        public int ID { get; set; }
    }
}
