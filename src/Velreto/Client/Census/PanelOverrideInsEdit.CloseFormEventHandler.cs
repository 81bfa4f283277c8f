using System;
using System.Windows.Forms;

using Velreto.Client.Census;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    public partial class PanelOverrideInsEdit : Velreto.Client.Common.CustomUserControl, iOverridePanel
    {
        /// <summary>
        /// The delegate used to close the form.
        /// </summary>
        /// <param name="OverridePanel">The calling form</param>
        /// <param name="CloseArgs">The arguments to the event. </param>
        public delegate void CloseFormEventHandler(object OverridePanel, System.EventArgs CloseArgs);
    }
}
