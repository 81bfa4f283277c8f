/*
 * Holds the rule for picking values of one document field: a function type, a count and a minimum
 * document status. A rule is built directly or read from a rule XML node, and GetResult writes it
 * back in the same attribute form. Each attribute is parsed in its own try block, so a missing or
 * unreadable one keeps its default.
 */
using System;
using System.Xml;

namespace Velreto.Client.Charting
{
    public class DocumentFieldRule
    {
        private DocumentFieldFunctionType _functionType;
        private int _count;
        /// <summary>
        /// The XmlNode constructor does not reset this field, so it also stays the default when the
        /// status attribute is missing or unparsable.
        /// </summary>
        private EMRDocumentStatus _minStatus = EMRDocumentStatus.InProgress;

        public DocumentFieldFunctionType FunctionType
        {
            get { return _functionType; }
            set { _functionType = value; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public EMRDocumentStatus Status
        {
            get { return _minStatus; }
            set { _minStatus = value; }
        }

        public DocumentFieldRule(DocumentFieldFunctionType type, int count, EMRDocumentStatus status)
        {
            _functionType = type;
            _count = count;
            _minStatus = status;
        }

        public DocumentFieldRule(DocumentFieldFunctionType type) : this(type, 0, EMRDocumentStatus.InProgress)
        {
        }

        public DocumentFieldRule(XmlNode node)
        {
            _functionType = DocumentFieldFunctionType.First;
            _count = 0;

            try
            {
                string sFunctionType = node.SelectSingleNode("@type").Value;
                // Last in any casing becomes Previous; other values must match an enum name's case
                // exactly, or First is kept.
                if (sFunctionType.ToLower() == "last") sFunctionType = "Previous";
                _functionType = (DocumentFieldFunctionType) Enum.Parse(typeof(DocumentFieldFunctionType), sFunctionType);
            }

            catch
            {
            }

            try
            {
                _count = Convert.ToInt32(node.SelectSingleNode("@count").Value);
            }

            catch
            {
            }

            try
            {
                // Status may be stored as a number or as the enum name that GetResult writes;
                // both forms are read.
                _minStatus = (EMRDocumentStatus) Enum.Parse(typeof(EMRDocumentStatus), node.SelectSingleNode("@status").Value);
            }

            catch
            { }
        }
        public string GetResult()
        {
            // These attribute names match the ones the XmlNode constructor reads.
            return string.Format("<rule type=\"{0}\" count=\"{1}\" status=\"{2}\" />", FunctionType.ToString(), Count, Status);
        }


    }
}
