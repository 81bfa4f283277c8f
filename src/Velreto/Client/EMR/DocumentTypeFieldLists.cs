/*
 * Builds a table with one row per document type, reading each type's layout and schema XML and
 * collecting their named fields as strings of XML fragments. It makes one server call for the type
 * list and, for each type, one layout request and one schema request through GetData.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Client.ClientCaller;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The document types with the named fields of their layouts, as the field mapping dialogs
    /// (frmEMRReadOnlyFieldAssign, frmEMRLinkLabelFieldAssign) read them: DocumentTypeID,
    /// Description, Fields (a Field per named control, with its ClassName), ROFields (the schema's
    /// /Schema/ROField entries, with the class of their control) and LLFields (the layout's
    /// CtrlEMRLinkLabel controls).
    /// </summary>
    internal static class DocumentTypeFieldLists
    {
        public static DataTable Load()
        {
            DataTable dt = new DataTable("DocumentTypes");
            dt.Columns.Add("DocumentTypeID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Fields", typeof(string));
            dt.Columns.Add("ROFields", typeof(string));
            dt.Columns.Add("LLFields", typeof(string));

            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            DataSet dsTypes = emr.EMRDocuments_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            GetData data = new GetData();
            foreach (DataRow drType in dsTypes.Tables["Documents"].Rows)
            {
                int DocumentTypeID = Convert.ToInt32(drType["xEMRDocumentTypeID"]);
                XmlDocument xLayout = new XmlDocument();
                XmlDocument xSchema = new XmlDocument();
                string strLayout = data.GetPresentation(DocumentTypeID, 0);
                string strSchema = data.GetSchema(DocumentTypeID);
                // A layout or schema that comes back empty leaves its document empty, so the lists
                // built from it are empty strings.
                if (strLayout.Length > 0)
                    xLayout.LoadXml(strLayout);
                if (strSchema.Length > 0)
                    xSchema.LoadXml(strSchema);

                XmlDocument xOut = new XmlDocument();
                string Fields = "";
                string LLFields = "";
                // Every element with a Name, at any depth, gives one fragment. For example, a
                // TextBox named A gives <Field Name="A" ClassName="TextBox" />, and fragments are
                // joined without a root element.
                foreach (XmlElement xe in xLayout.SelectNodes("//*[@Name]"))
                {
                    // Link labels go only to LLFields, as LinkField elements, and never to Fields.
                    XmlElement xField = xOut.CreateElement(xe.LocalName == "CtrlEMRLinkLabel" ? "LinkField" : "Field");
                    xField.SetAttribute("Name", xe.GetAttribute("Name"));
                    xField.SetAttribute("ClassName", xe.LocalName);
                    if (xe.LocalName == "CtrlEMRLinkLabel")
                        LLFields += xField.OuterXml;
                    else
                        Fields += xField.OuterXml;
                }
                string ROFields = "";
                foreach (XmlElement xe in xSchema.SelectNodes("/Schema/ROField[@Name]"))
                {
                    // The class comes from the first layout element with the same Name; if there
                    // is none, ClassName is empty.
                    XmlElement xControl = (XmlElement)xLayout.SelectSingleNode("//*[@Name='" + xe.GetAttribute("Name") + "']");
                    XmlElement xField = xOut.CreateElement("ROField");
                    xField.SetAttribute("Name", xe.GetAttribute("Name"));
                    xField.SetAttribute("ClassName", xControl == null ? "" : xControl.LocalName);
                    ROFields += xField.OuterXml;
                }
                // A type is kept even when all three lists are empty.
                dt.Rows.Add(DocumentTypeID, drType["Description"].ToString(), Fields, ROFields, LLFields);
            }
            return dt;
        }
    }
}
