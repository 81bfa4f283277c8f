using System;
using System.Data;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// The lists the report data dialogs choose from: the document types with the fields of their
    /// schema, the fields a detail set reports, and the condition operators.
    /// </summary>
    internal static class ReportDataLists
    {
        /// <summary>Document types (xEMRDocumentTypeID, Description) with their schemas (EMRSchema: DocumentTypeID, SchemaDoc).</summary>
        public static DataSet DocumentTypes()
        {
            Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
            return emrServer.EMRDocumentTypeSelectList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
        }

        /// <summary>A table of FieldName, FieldDisplay and DataType for the fields of one document type's schema.</summary>
        public static DataTable DocumentFields(DataSet documentTypes, int documentTypeID)
        {
            DataTable fields = NewFieldTable();
            if (documentTypes == null || !documentTypes.Tables.Contains("EMRSchema")) return fields;
            foreach (DataRow schema in documentTypes.Tables["EMRSchema"].Select("DocumentTypeID=" + documentTypeID))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Convert.ToString(schema["SchemaDoc"]));
                foreach (XmlElement field in doc.SelectNodes("Schema/Field"))
                {
                    string name = field.GetAttribute("Name");
                    if (name.Length == 0 || fields.Rows.Find(name) != null) continue;
                    string display = field.GetAttribute("SecurityName");
                    string type = field.GetAttribute("DataType");
                    fields.Rows.Add(name, display.Length > 0 ? display : name, type.Length > 0 ? type : "TextString");
                }
            }
            return fields;
        }

        /// <summary>The fields a detail set reports, from its ReportFields XML.</summary>
        public static DataTable ReportFields(string reportFields)
        {
            DataTable fields = NewFieldTable();
            if (string.IsNullOrEmpty(reportFields)) return fields;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(reportFields);
            foreach (XmlElement field in doc.SelectNodes("//ReportFields/Field"))
            {
                if (fields.Rows.Find(field.GetAttribute("Name")) != null) continue;
                string type = field.GetAttribute("DataType");
                fields.Rows.Add(field.GetAttribute("Name"), field.GetAttribute("DisplayName"), type.Length > 0 ? type : "TextString");
            }
            return fields;
        }

        /// <summary>The comparisons a condition can make (the ids CtrlSummaryCondition filters by data type).</summary>
        public static DataTable Operators()
        {
            DataTable operators = new DataTable("xEMRDataOperator");
            operators.Columns.Add("xEMRDataOperatorID", typeof(int));
            operators.Columns.Add("Description", typeof(string));
            string[] names = { "Equal To", "Not Equal To", "Contains", "Greater Than", "Greater Than or Equal To", "Less Than", "Less Than or Equal To" };
            for (int i = 0; i < names.Length; i++) operators.Rows.Add(i + 1, names[i]);
            return operators;
        }

        private static DataTable NewFieldTable()
        {
            DataTable fields = new DataTable("Fields");
            fields.Columns.Add("FieldName", typeof(string));
            fields.Columns.Add("FieldDisplay", typeof(string));
            fields.Columns.Add("DataType", typeof(string));
            fields.PrimaryKey = new DataColumn[] { fields.Columns["FieldName"] };
            return fields;
        }
    }
}
