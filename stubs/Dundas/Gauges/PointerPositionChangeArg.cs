// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System;

namespace Dundas.Gauges.WinControl
{
    public partial class PointerPositionChangeArg : EventArgs
    {
        public PointerPositionChangeArg(PointerBase pointer, double value) { Pointer = pointer; Value = value; }
        public PointerBase Pointer { get; private set; }
        public double Value { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void PointerPositionChangeEvent(object sender, PointerPositionChangeArg e);
}
