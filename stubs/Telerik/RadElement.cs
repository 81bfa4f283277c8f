// Stand-in for Telerik WinControls (Telerik.WinControls.RadElement): only the members this project calls; see README.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>
    /// A node of an element tree (not a window): keeps the values it is given; a control that
    /// hosts elements draws their text and colours plainly.
    /// </summary>
    public partial class RadElement
    {
        private readonly Dictionary<ElementProperty, object> localValues = new Dictionary<ElementProperty, object>();
        private ElementList children;
        private bool childrenCreated;

        public RadElement()
        {
            Visibility = ElementVisibility.Visible;
            Enabled = true;
            AutoSize = true;
        }

        public RadElement Parent { get; internal set; }

        public ElementList Children
        {
            get
            {
                if (children == null)
                {
                    children = new ElementList(this);
                }
                if (!childrenCreated)
                {
                    childrenCreated = true;
                    CreateChildElements();
                }
                return children;
            }
        }

        public ElementVisibility Visibility { get; set; }
        public bool Enabled { get; set; }
        public bool AutoSize { get; set; }
        public Size Size { get; set; }
        public ContentAlignment Alignment { get; set; }
        public ElementOutline Shape { get; set; }

        protected virtual void CreateChildElements()
        {
        }

        protected virtual Type ThemeEffectiveType
        {
            get { return GetType(); }
        }

        /// <summary>Every element below this one (at any depth) of the given type.</summary>
        public List<RadElement> GetChildrenByType(Type type)
        {
            List<RadElement> found = new List<RadElement>();
            foreach (RadElement child in Children)
            {
                if (type.IsInstanceOfType(child))
                {
                    found.Add(child);
                }
                found.AddRange(child.GetChildrenByType(type));
            }
            return found;
        }

        protected object GetLocalValue(ElementProperty property)
        {
            object value;
            return localValues.TryGetValue(property, out value) ? value : property.DefaultValue;
        }

        protected void SetLocalValue(ElementProperty property, object value)
        {
            localValues[property] = value;
        }

        public void ResetValue(ElementProperty property, ValueResetFlags flags)
        {
            localValues.Remove(property);
        }
    }
}
