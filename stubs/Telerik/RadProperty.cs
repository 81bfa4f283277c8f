// Stand-in for Telerik WinControls (Telerik.WinControls.RadProperty): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    /// <summary>Names a property of an element whose local value can be reset.</summary>
    public partial class RadProperty
    {
        public RadProperty(string name, object defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }
        public object DefaultValue { get; private set; }
    }
}
