/*
 * Handler signature passing the sender control and a second control named scrollIntoView.
 */
using System.Windows.Forms;

namespace Velreto.Client.MDS3
{
    public delegate void ExpandCollapseEventHandler(Control sender, Control scrollIntoView);
}
