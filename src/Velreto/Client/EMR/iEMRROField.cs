/*
 * Declares one member, SetROField, which receives an XML node.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using Telerik.WinControls.UI;

namespace Velreto.Client.EMR
{
    public interface iEMRROField
    {
        void SetROField(System.Xml.XmlNode DocNode);
    }
}
