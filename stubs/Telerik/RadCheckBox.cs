// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadCheckBox): only the members this project calls; see README.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadCheckBox : CheckBox, ISupportInitialize
    {
        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
