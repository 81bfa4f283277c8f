/*
 * Turns XML definition nodes into report summary objects. A SummaryInfoGroup reads its number,
 * display name and document id from a node, plus an optional Field child, which becomes a
 * DataField. For combined summaries it reads different attribute names and prefixes the field name
 * with the group number. DataFieldList joins each DataField's XML inside one wrapper element.
 * DataField either echoes its source node or rebuilds a Field element with the prefix stripped.
 * SummaryField copies its attributes from a node, and the enums name column types, summary kinds
 * and summary functions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Velreto.Client.EMRData
{
    public enum ColumnDataType
    {
        String = 0,
        Numeric = 1,
        DateTime = 2
    }

    /// <summary>
    /// 统计分组
    /// </summary>
    public class SummaryInfoGroup
    {
        /// <summary>
        /// Starts at -1, so a group built with no node, or with the parameterless constructor,
        /// reports -1 until Number is set.
        /// </summary>
        private int _number = -1;
        private string _displayName;
        private int _documentID;
        private DataField _field;

        /// <summary>
        /// 统计分组ID
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// 统计分组标识
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        /// <summary>
        /// 文档ID
        /// </summary>
        public int DocumentID
        {
            get { return _documentID; }
            set { _documentID = value; }
        }
        /// <summary>
        /// 字段的类型
        /// </summary>
        public DataField Field
        {
            get { return _field; }
            set { _field = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SummaryInfoGroup()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node">Node对象</param>
        public SummaryInfoGroup(XmlNode node):this(SummaryDataType.Summary,node)
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">构造的类型</param>
        /// <param name="node">Node对象</param>
        public SummaryInfoGroup(SummaryDataType type,XmlNode node)
        {
            if (node != null)
            {
                // Combined summaries name these attributes ID and Name; every other
                // SummaryDataType uses Number and Display.
                string numberString = (type == SummaryDataType.CombinedSummary) ? "@ID" : "@Number";
                string displayString = (type == SummaryDataType.CombinedSummary) ? "@Name" : "@Display";

                // Both attributes are required: a missing one makes SelectSingleNode return null,
                // and reading Value then throws out of the constructor. A non-numeric number
                // throws from Convert.
                _number = Convert.ToInt32(node.SelectSingleNode(numberString).Value);
                _displayName = node.SelectSingleNode(displayString).Value;

                // DocumentTypeID is tried first. If it is missing or not an integer, DocumentID is
                // tried, and if that fails too, _documentID stays 0.
                try
                {
                    _documentID = Convert.ToInt32(node.SelectSingleNode("@DocumentTypeID").Value);
                }
                catch
                {
                    try
                    {
                        _documentID = Convert.ToInt32(node.SelectSingleNode("@DocumentID").Value);
                    }
                    catch {}
                }

                // Any failure while parsing the Field child is swallowed and leaves _field null,
                // which makes IsValid return false.
                try
                {
                    // For combined summaries the group number becomes the field's prefix, so group
                    // 5 with field Age gives the Name "5 - Age".
                    XmlNode fieldNode = node.SelectSingleNode("Field");
                    if (fieldNode != null)
                        _field = new DataField(fieldNode, (type == SummaryDataType.CombinedSummary) ? _number.ToString() : "");
                }
                catch{}
            }
        }

        /// <summary>
        /// A group is usable only once it has a non-empty display name and a parsed field; the
        /// number and document id are not checked.
        /// </summary>
        internal bool IsValid()
        {
            return (!String.IsNullOrEmpty(this.DisplayName) && Field != null);
        }
    }

    /// <summary>
    /// Only CombinedSummary changes how SummaryInfoGroup parses a node; every other value is read
    /// the same way as Summary.
    /// </summary>
    public enum SummaryDataType
    {
        Summary = 0,
        FilteredDetail = 1,
        CombinedSummary = 2,
        PatientListing = 3,
        ProviderListing = 4
    }

    /// <summary>
    /// 字段集合
    /// </summary>
    public class DataFieldList : List<DataField>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataFieldList()
        { 
        
        }

        /// <summary>
        /// Wraps the fields in a Columns element by default.
        /// </summary>
        public string GetResult()
        {
            return GetResult("Columns");
        }
        public string GetResult(string nodeName)
        {
            // Two fields give "<Columns><Field .../><Field .../></Columns>", in list order; an
            // empty list gives "<Columns></Columns>".
            string template = "<{0}>{1}</{0}>";
            string internalString = String.Empty;
            foreach (DataField field in this)
            {
                internalString = internalString + field.GetResult();
            }

            return String.Format(template,nodeName,internalString);
        }
    }

    /// <summary>
    /// 字段
    /// </summary>
    public class DataField
    {
        /// <summary>
        /// Set only by the XmlNode constructor. When present, GetResult returns this node's XML as
        /// it stands instead of rebuilding it.
        /// </summary>
        private XmlNode _node;
        private string _name;
        private string _displayName;
        private string _dataType;

        /// <summary>
        /// 字段名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }
        /// <summary>
        /// 字段标识
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
        }
        /// <summary>
        /// 字段数据类型
        /// </summary>
        public string DataType
        {
            get { return _dataType; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataField()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">字段的名字</param>
        /// <param name="displayName">字段的名字在页面上显示的值</param>
        /// <param name="dataType">字段的类型</param>
        public DataField(string name,string displayName,string dataType)
        {
            _name = name;//字段名
            _displayName = displayName;//列标题
            _dataType = dataType;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldNode">通过它构造</param>
        public DataField(XmlNode fieldNode):this(fieldNode,"")
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldNode">继续通过它来构造</param>
        /// <param name="summaryId">所属汇总表ID</param>
        public DataField(XmlNode fieldNode,string summaryId)
        {
            if (fieldNode != null)
            {
                _node = fieldNode;
                string field=fieldNode.SelectSingleNode("@Name").Value;
                // With summaryId "5" and @Name "Age", the name becomes "5 - Age"; an empty
                // summaryId keeps the bare attribute value.
                _name = (String.IsNullOrEmpty(summaryId)) ? field : String.Format("{0} - {1}",summaryId,field);
                _displayName = fieldNode.SelectSingleNode("@DisplayName").Value;
                // DataType is optional; when the attribute is absent, _dataType stays null.
                try
                {
                    _dataType = fieldNode.SelectSingleNode("@DataType").Value;
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns>返回对应该字段名称构成的XML串</returns>
        public string GetResult()
        {
            // Fields built from strings have no node, so the element is rebuilt from the
            // properties.
            if (_node == null)
            {
                string fieldName = Name;
                if (Name.IndexOf('-')!=-1)
                {
                    // This drops everything before the first hyphen, then every remaining hyphen,
                    // then trims. For "5 - Age", Remove gives "- Age", Replace gives " Age", and
                    // Trim gives "Age".
                    fieldName = Name.Remove(0,Name.IndexOf('-')).Replace("-","").Trim();
                }

                // A null DisplayName or DataType is written as an empty attribute value, because
                // String.Format formats null as empty.
                return String.Format("<Field Name=\"{0}\" DisplayName=\"{1}\" DataType=\"{2}\" />", fieldName, DisplayName, DataType);
            }

            // The node's XML carries the unprefixed @Name, so a combined summary's "5 - Age" does
            // not appear in it.
            return _node.OuterXml;
        }
    }

    /// <summary>
    /// 汇总表的中字段定义
    /// </summary>
    public class SummaryField
    {
        private string _summaryName;
        private string _summaryDisplay;
        private string _fieldName;
        private string _fieldDisplay;
        private string _dataType;
        private string _choiceName;
        private string _choiceDisplay;
        private string _operation;

        /// <summary>
        /// 汇总表名称
        /// </summary>
        public string SummaryName
        {
            get { return _summaryName; }
            set { _summaryName = value; }
        }
        /// <summary>
        /// 汇总表显示名称
        /// </summary>
        public string SummaryDisplay
        {
            get { return _summaryDisplay; }
            set { _summaryDisplay = value; }
        }
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        /// <summary>
        /// 字段显示值
        /// </summary>
        public string FieldDisplay
        {
            get { return _fieldDisplay; }
            set { _fieldDisplay = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        /// <summary>
        /// 条件
        /// </summary>
        public string ChoiceName
        {
            get { return _choiceName; }
            set { _choiceName = value; }
        }
        /// <summary>
        /// 所关联的条件名称
        /// </summary>
        public string ChoiceDisplay
        {
            get { return _choiceDisplay; }
            set { _choiceDisplay = value; }
        }
        /// <summary>
        /// 操作方式
        /// </summary>
        public string Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SummaryField()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldNode">Node对象</param>
        public SummaryField(XmlNode fieldNode)
        {
            // Every attribute read here is required: any one that is missing makes
            // SelectSingleNode return null, and the Value access throws out of the constructor.
            if (fieldNode != null)
            {
                _summaryName = fieldNode.SelectSingleNode("@SummaryName").Value;
                _summaryDisplay=fieldNode.SelectSingleNode("@SummaryDisplay").Value;
                _choiceDisplay=fieldNode.SelectSingleNode("@ChoiceDisplay").Value;
                _choiceName=fieldNode.SelectSingleNode("@ChoiceName").Value;
                _dataType=fieldNode.SelectSingleNode("@DataType").Value;
                _fieldDisplay=fieldNode.SelectSingleNode("@FieldDisplay").Value;
                _fieldName=fieldNode.SelectSingleNode("@FieldName").Value;
                _choiceName=fieldNode.SelectSingleNode("@ChoiceName").Value;
                _choiceDisplay=fieldNode.SelectSingleNode("@ChoiceDisplay").Value;
                _operation=fieldNode.SelectSingleNode("@Operation").Value;
            }
        }

        /// <summary>
        /// Unlike the parameterless constructor, which leaves every property null, this gives a
        /// field whose properties are all empty strings.
        /// </summary>
        public static SummaryField Empty()
        {
            SummaryField field=new SummaryField();
            field._choiceDisplay = String.Empty;
            field._choiceName = String.Empty;
            field._dataType = String.Empty;
            field._fieldDisplay = String.Empty;
            field._fieldName = String.Empty;
            field._operation= String.Empty;
            field._summaryDisplay = String.Empty;
            field._summaryName = String.Empty;

            return field;
        }
    }

    public enum SummaryFunctionTypes
    {
        None = 0,
        Count = 1,
        CountDistinct = 2,
        Sum = 3,
        Average = 4,
        Percent = 5,
        CountAll = 6,
        Today = 7,
        List = 8,
        Field = 9,
        Resource = 10,
        Columns = 11
    }
}
