// Stand-in for ComponentOne's designer event (C1.Win.C1ReportDesigner.CreateFieldEventArgs and its
// handler): the tool the user drew with, the section and the drawn box (twips and pixels); see README.
using System;
using System.Drawing;
using C1.C1Report;

namespace C1.Win.C1ReportDesigner
{
    public delegate void CreateFieldEventHandler(object sender, CreateFieldEventArgs e);

    public partial class CreateFieldEventArgs : EventArgs
    {
        internal CreateFieldEventArgs(object createFieldInfo, Section section, Rectangle fieldBounds, Rectangle clientBounds)
        {
            CreateFieldInfo = createFieldInfo; Section = section; FieldBounds = fieldBounds; ClientBounds = clientBounds;
        }

        public object CreateFieldInfo { get; private set; }
        public Section Section { get; private set; }
        public Rectangle FieldBounds { get; private set; }
        public Rectangle ClientBounds { get; private set; }
    }
}
