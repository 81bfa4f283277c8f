// Stand-in for Telerik WinControls (Telerik.WinControls.RadElementCollection): only the members this project calls; see README.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public partial class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;

        public RadElementCollection(RadElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadElement item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }
}
