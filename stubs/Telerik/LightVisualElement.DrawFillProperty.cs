// Stand-in for Telerik WinControls (Telerik.WinControls.UI.LightVisualElement): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class LightVisualElement
    {
        public static readonly ElementProperty DrawFillProperty = new ElementProperty("DrawFill", false);
    }
}
