// Stand-in for ComponentOne's designer undo stack (C1.Win.C1ReportDesigner.UndoStack): SaveState keeps
// the shown report's layout, Undo/Redo put a kept layout back; see README.
using System.Collections.Generic;

namespace C1.Win.C1ReportDesigner
{
    public partial class UndoStack
    {
        readonly C1ReportDesigner designer;
        readonly Stack<string> undo = new Stack<string>();
        readonly Stack<string> redo = new Stack<string>();

        internal UndoStack(C1ReportDesigner designer) { this.designer = designer; }

        public bool CanUndo { get { return undo.Count > 0; } }
        public bool CanRedo { get { return redo.Count > 0; } }

        public void SaveState()
        {
            if (designer.Report == null) return;
            undo.Push(designer.Report.ReportDefinition);
            redo.Clear();
        }

        public void Undo()
        {
            if (!CanUndo) return;
            redo.Push(designer.Report.ReportDefinition);
            designer.Report.ReportDefinition = undo.Pop();
            designer.OnValuesChanged();
        }

        public void Redo()
        {
            if (!CanRedo) return;
            undo.Push(designer.Report.ReportDefinition);
            designer.Report.ReportDefinition = redo.Pop();
            designer.OnValuesChanged();
        }
    }
}
