using System;
using System.Xml;
using System.Security;

namespace Velreto.Client.Charting
{
    /// <summary>
    /// Defines a display field for documents - which document type and field on that form to display,
    /// including rules for mulivalued fields.
    /// Used with Clinical Details Snapshot feature.
    /// </summary>
    public class DocumentFieldDisplay 
    {
        private string _label;
        private int _documentType; // Simplification - assume 1:1 relationship between template and document type here
        private string _field; // Field name for display
        private FieldType _fieldType;
        private DocumentFieldRule _rule;

        /// <summary>
        /// Name to display for the field
        /// </summary>
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        /// <summary>
        /// The type of document - a template id defines it
        /// </summary>
        public int DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        /// <summary>
        /// The id of the field to display
        /// </summary>
        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }

        /// <summary>
        /// Field type - label, checkbox or grid
        /// </summary>
        public FieldType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }
        /// <summary>
        /// Takes the field type as given, so a checkbox field here stays whatever type the caller
        /// passes rather than being forced to Checkbox.
        /// </summary>
        public DocumentFieldDisplay(string label, int documentType, string field, FieldType fieldType, DocumentFieldRule rule)
        {
            _label        = label;
            _documentType = documentType;
            _field        = field;
            _fieldType    = fieldType;
            _rule         = rule;
        }
        
        /// <summary>
        /// Constructor suitable for use in non checkbox/label cases
        /// </summary>
        /// <param name="label"></param>
        /// <param name="documentType"></param>
        /// <param name="fieldSchemaDefinition">This is a node from Dataschema.xml - must have Name and DataType attributes</param>
        /// <param name="rule"></param>
        public DocumentFieldDisplay(string label, int documentType, XmlNode fieldSchemaDefinition, DocumentFieldRule rule)
        {
            _label = label;
            _documentType = documentType;
            // Throws NullReferenceException if the schema node lacks a Name attribute; there is no
            // fallback.
            _field = fieldSchemaDefinition.SelectSingleNode("@Name").Value;
            // DataType is mapped through GetFieldType, so a missing attribute throws here as well.
            _fieldType = GetFieldType(fieldSchemaDefinition.SelectSingleNode("@DataType").Value);
            _rule = rule;
        }

        /// <summary>
        /// Translates a field data type from its storage in Dataschema.xml to a type enumeration
        /// here.
        /// Note that it always converts a checkbox type, if specified, to a checkbox field type
        /// object - we need this because checkbox content cannot be displayed in a label, and to 
        /// rely on the user to pick the correct field type in such a case will be error prone.
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static FieldType GetFieldType(string dataType)
        {
            // Matching is case-insensitive, so "CheckBox" and "checkbox" both give Checkbox; a
            // null dataType throws.
            switch (dataType.ToLower())
            {
                case "checkbox":                
                    return FieldType.Checkbox;

                case "checkboxlist":
                case "checkboxgroupmulti":
                case "checkgroupmulti":
                    return FieldType.Grid;

                // Any unlisted data type, including an empty string, falls back to Label.
                default:
                    return FieldType.Label;
            }

        }
        /// <summary>
        /// Reads the form written by GetResult; label, documenttype, fieldname and fieldtype must
        /// all be present or this throws.
        /// </summary>
        public DocumentFieldDisplay(XmlNode definition)
        {
            _label = definition.SelectSingleNode("@label").Value;
            _documentType = Convert.ToInt32(definition.SelectSingleNode("@documenttype").Value);
            _field = definition.SelectSingleNode("@fieldname").Value;
            // Enum.Parse is case-sensitive here, so fieldtype must match the enum name exactly, as
            // written by GetResult.
            _fieldType = (FieldType) Enum.Parse(typeof(FieldType), definition.SelectSingleNode("@fieldtype").Value);

            // A missing rule element leaves the rule null, which GetResult writes as an empty
            // field element.
            if (definition.SelectSingleNode("rule") != null)
                _rule = new DocumentFieldRule(definition.SelectSingleNode("rule"));
            else
                _rule = null;
        }

        /// <summary>
        /// An object describing the rules for evaluating data!
        /// </summary>
        public DocumentFieldRule Rule
        {
            get { return _rule; }
            set { _rule = value; }
        }
        public string GetResult()
        {
            // The label and field name are XML-escaped so the XmlNode constructor can read them back.
            return string.Format("<field label=\"{0}\" documenttype=\"{1}\" fieldname=\"{2}\" fieldtype=\"{3}\">{4}</field>", SecurityElement.Escape(_label), _documentType, SecurityElement.Escape(_field), _fieldType, _rule == null ? string.Empty : _rule.GetResult());
        }

    }
}
