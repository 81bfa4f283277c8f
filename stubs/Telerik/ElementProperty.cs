// Part of the Telerik WinControls stand-in, not a Telerik class: names a property of an element whose local value ResetValue clears. See README.
using System;

namespace Telerik.WinControls
{
    /// <summary>Names a property of an element whose local value can be reset.</summary>
    public partial class ElementProperty
    {
        public ElementProperty(string name, object defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }
        public object DefaultValue { get; private set; }
    }
}
