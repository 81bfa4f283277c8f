// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The look of one grid row while it is formatted.</summary>
    public partial class GridRowElement
    {
        public GridRowElement() { RowInfo = new GridViewRowInfo(); }
        public GridViewRowInfo RowInfo { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool DrawFill { get; set; }
        public int NumberOfColors { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public void ResetValue(object property) { }
        public void ResetValue(ElementProperty property, ValueResetFlags flags) { if (property == VisualElement.FontProperty) Font = null; if (property == VisualElement.BackColorProperty) BackColor = Color.Empty; }
    }
}
