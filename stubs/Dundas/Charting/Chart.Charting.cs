// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System;
namespace Dundas.Charting.WinControl
{
    public partial class Chart : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
    }
}
