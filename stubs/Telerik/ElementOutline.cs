// Part of the Telerik WinControls stand-in, not a Telerik class: the outline an element is drawn with (RadElement.Shape). See README.
using System;

namespace Telerik.WinControls
{
    /// <summary>Outline an element is drawn with.</summary>
    public abstract partial class ElementOutline
    {
    }
}
