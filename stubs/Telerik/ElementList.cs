// Part of the Telerik WinControls stand-in, not a Telerik class: the child elements of an element. See README.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public partial class ElementList : Collection<RadElement>
    {
        private readonly RadElement owner;

        public ElementList(RadElement owner)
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
