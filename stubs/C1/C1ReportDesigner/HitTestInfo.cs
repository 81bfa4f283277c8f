// Stand-in for ComponentOne's designer hit test (C1.Win.C1ReportDesigner.HitTestInfo): the section
// under a point and the place in it (twips); see README.
using C1.C1Report;

namespace C1.Win.C1ReportDesigner
{
    public partial class HitTestInfo
    {
        internal HitTestInfo(Section section, double sectionX, double sectionY)
        {
            Section = section; SectionX = sectionX; SectionY = sectionY;
        }

        public Section Section { get; private set; }
        public double SectionX { get; private set; }
        public double SectionY { get; private set; }
    }
}
