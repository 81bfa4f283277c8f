// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class Title : INamedElement
    {
        public Title() { Font = new Font(FontFamily.GenericSansSerif, 8F); Alignment = ContentAlignment.MiddleCenter; Color = Color.Black; }
        public Title(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        /// <summary>
        /// Alignment and BorderWidth are stored only. Neither renderer reads them, whereas Dundas
        /// places the title and draws its border by them.
        /// </summary>
        public ContentAlignment Alignment { get; set; }
        public int BorderWidth { get; set; }
    }
}
