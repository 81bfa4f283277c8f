// Stand-in for Telerik WinControls (Telerik.WinControls.ThemeResolutionService): only the members this project calls; see README.
using System;
using System.Reflection;

namespace Telerik.WinControls
{
    public static partial class ThemeResolutionService
    {
        /// <summary>
        /// Themes are not drawn by this stand-in: reports whether the named theme package is
        /// embedded in the assembly, and applies nothing.
        /// </summary>
        public static bool LoadPackageResource(Assembly assembly, string resourcePath)
        {
            return assembly != null && assembly.GetManifestResourceInfo(resourcePath) != null;
        }
    }
}
