// Stand-in for ComponentOne's designer clipboard (C1.Win.C1ReportDesigner.ClipboardHandler): copies
// the selected fields and pastes copies into the selected section (or the first copied field's); see README.
using System.Collections.Generic;
using System.Linq;
using C1.C1Report;

namespace C1.Win.C1ReportDesigner
{
    public partial class ClipboardHandler
    {
        readonly C1ReportDesigner designer;
        readonly List<Field> copied = new List<Field>();

        internal ClipboardHandler(C1ReportDesigner designer) { this.designer = designer; }

        public bool CanCut { get { return designer.SelectedFields.Length > 0; } }
        public bool CanPaste { get { return copied.Count > 0; } }

        public void Copy()
        {
            copied.Clear();
            copied.AddRange(designer.SelectedFields);
        }

        public void Cut()
        {
            Copy();
            designer.DeleteSelected();
        }

        public void Paste()
        {
            Section target = designer.SelectedSection ?? copied[0].Section;
            var pasted = new List<Field>();
            int n = 1;
            foreach (Field f in copied)
            {
                string name = f.Name;
                while (designer.Report.Fields.Contains(name)) name = f.Name + "_" + n++;
                Field copy = target.Fields.Add(name, f.Text, f.Left, f.Top, f.Width, f.Height);
                copy.Calculated = f.Calculated; copy.Font = f.Font; copy.Align = f.Align; copy.Shape = f.Shape;
                copy.BorderStyle = f.BorderStyle; copy.BorderColor = f.BorderColor; copy.CanGrow = f.CanGrow;
                pasted.Add(copy);
            }
            designer.SelectedFields = pasted.ToArray();
            designer.OnValuesChanged();
        }
    }
}
