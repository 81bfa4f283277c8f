/*
 * Declares what a control offers its host: string-returning checks before and after, getting and
 * setting values, setup from a schema, Hashtables and a DataSet, refresh, and a security level.
 */
using System.Xml;
using System.Data;
using System.Collections;
using System.Windows.Forms;


namespace Velreto.Client.EMR
{
    public interface iEMRControl
    {
        string IsValidBefore();
        string IsValidAfter();
        string GetResults();
        void SetValue(XmlNode DocNode);
        void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData);
        void RefreshData();
        string IsWarningBefore();
        string IsWarningAfter();
        string[] GetValue();
        void SetSecurity(int Level);
    }
}
