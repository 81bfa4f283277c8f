// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public partial class ConditionalFormattingObjectCollection : Collection<ConditionalFormattingObject>
    {
    }
}
