// Stand-in for ComponentOne Reports (C1.C1Report.Layout): the page orientation, width and margins a report keeps (twips); see README.
namespace C1.C1Report
{
    public partial class Layout
    {
        public OrientationEnum Orientation { get; set; }
        public double Width { get; set; } = 11520;
        public double MarginTop { get; set; } = 1440;
        public double MarginBottom { get; set; } = 1440;
    }
}
