// Stand-in for ComponentOne Reports (C1.C1Report.LineShape): a field drawn as a line, with its slant; see README.
namespace C1.C1Report
{
    public partial class LineShape
    {
        public LineShape(LineSlantEnum slant) { LineSlant = slant; }

        public LineSlantEnum LineSlant { get; set; }
    }
}
