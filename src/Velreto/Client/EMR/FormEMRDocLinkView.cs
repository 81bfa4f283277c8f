using System;
using System.Reflection;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Shows another module's panel (Allergies, Diagnoses...) for a document's link label: the class
    /// is loaded from the module path, the method called with its arguments, the panel docked here.
    /// </summary>
    public class FormEMRDocLinkView : Form
    {
        private int mintLinkType;

        public FormEMRDocLinkView()
        {
            this.Text = "Linked Information";
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public void Initialize(int LinkType, string AssemblyPath, string ClassName, string MethodName, string MethodArgs, ClientContext cc)
        {
            Show(LinkType, AssemblyPath, ClassName, MethodName, MethodArgs);
        }

        /// <summary>
        /// For a resident other than the current one: the resident is made current first.
        /// </summary>
        public void Initialize(int LinkType, string AssemblyPath, string ClassName, string MethodName, string MethodArgs, int ResidentID)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            ((ClientContext)Cache.GetCacheObject("ClientContext")).SetByResident(ResidentID, sc.OrgUnitID, 1, sc.GenerateKey());
            Show(LinkType, AssemblyPath, ClassName, MethodName, MethodArgs);
        }

        private void Show(int LinkType, string AssemblyPath, string ClassName, string MethodName, string MethodArgs)
        {
            mintLinkType = LinkType;
            Assembly a = Assembly.LoadFrom(AssemblyPath);
            Control c = (Control)a.CreateInstance(ClassName);
            c.Dock = DockStyle.Fill;
            this.Controls.Add(c);
            MethodInfo mi = c.GetType().GetMethod(MethodName, Type.EmptyTypes);
            if (mi == null)
            {
                mi = c.GetType().GetMethod(MethodName, new Type[] { typeof(int) });
                mi.Invoke(c, new object[] { Convert.ToInt32(MethodArgs) });
            }
            else
            {
                mi.Invoke(c, null);
            }
        }
    }
}
