// Stand-in for Telerik WinControls (Telerik.WinControls.Layouts.DockLayoutPanel): only the members this project calls; see README.
using System;
using System.Runtime.CompilerServices;
using Telerik.WinControls;

namespace Telerik.WinControls.Layouts
{
    /// <summary>Lays its children out along its edges; keeps each child's side.</summary>
    public partial class DockLayoutPanel : RadElement
    {
        private static readonly ConditionalWeakTable<RadElement, object> docks = new ConditionalWeakTable<RadElement, object>();

        public DockLayoutPanel()
        {
            LastChildFill = true;
        }

        public bool LastChildFill { get; set; }

        public static void SetDock(RadElement element, Dock dock)
        {
            docks.Remove(element);
            docks.Add(element, dock);
        }
    }
}
