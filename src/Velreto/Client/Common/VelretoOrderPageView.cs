/*
 * Sets up a stack-mode page view with its item stack on the right, then applies VelretoStackTheme
 * from a package embedded in this assembly.
 */
using Telerik.WinControls.UI;
using System.Reflection;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Velreto.Client.Common
{
    public class VelretoOrderPageView : RadPageView
    {
        public VelretoOrderPageView():base()
        {
            this.ViewMode = PageViewMode.Stack;

            ((RadPageViewStackElement)ViewElement).ItemSelectionMode = StackViewItemSelectionMode.ContentWithSelected;

            ((RadPageViewStackElement)ViewElement).StackPosition = StackViewPosition.Right;

            // Load a custom compiled theme
            ThemeResolutionService.LoadPackageResource(Assembly.GetAssembly(this.GetType()), "Velreto.Client.Common.VelretoStackTheme.tssp");
            // The theme is matched by class name, so naming the stock page view lets this derived
            // control take that styling.
            this.ThemeClassName = "Telerik.WinControls.UI.RadPageView";
            this.EnableTheming = true;
            this.ThemeName = "VelretoStackTheme";
        }
    }
}
