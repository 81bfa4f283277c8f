/*
 * Turns a list of per-column filter conditions into a filter expression in DataColumn expression
 * syntax, a comma-separated sort column list, and an XML template, and rebuilds the list from that
 * XML. FilterConditions walks its items in order and asks each FilterCondition for a parenthesised
 * comparison followed by its grouping operator, which is left off for the final item. When the
 * table has a companion column named DataMember plus "Sort", that column is used instead. In
 * either case the table column's data type decides how the value is quoted. Initialize and
 * GetTemplate round-trip conditions through condition elements that carry the enum numbers as
 * attributes and the value as CDATA.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Velreto.Client.EMRData;
using System.Xml;
using System.Data;

namespace Velreto.Client.EMRReportView
{
	public class FilterConditionsEventArgs : EventArgs
	{
		private FilterConditions _conditions;
		public FilterConditions Conditions
		{
			get { return _conditions; }
		}

		public FilterConditionsEventArgs(FilterConditions conditions)
		{
			_conditions = conditions;
		}
	}

	public class FilterCondition
	{
		private ColumnSettings _column;
		private ChangeState _state;

		private ValueConditional _conditional;
		private GroupingConditional _grouping;

		private string _value;
		/// <summary>
		/// Defaults to String, so GetValueString single-quotes the value until GetResult replaces
		/// this with the table column's actual type.
		/// </summary>
		private Type valType = typeof(System.String);

		private bool mblnIsFreeText;

		public ColumnSettings Column
		{
			get { return _column; }
		}

		public ChangeState FilterState
		{
			get { return _state; }
		}

		public ValueConditional Conditional
		{
			get { return _conditional; }
		}

		public GroupingConditional Grouping
		{
			get { return _grouping; }
			set { _grouping = value; }
		}

		public string Value
		{
			get { return _value; }
		}

		public Type ValueType
		{
			get { return valType; }
			set { valType = value; }
		}

		public bool IsFreeText
		{
			get { return mblnIsFreeText; }
			set { mblnIsFreeText = value; }
		}


		public FilterCondition(ColumnSettings column, string value, ValueConditional conditional, GroupingConditional grouping, ChangeState state)
		{
			_column = column;
			_value = value;
			_conditional = conditional;
			_grouping = grouping;
			_state = state;
		}

		/// <summary>
		/// A Like condition on a non-string value type, or on a free-text condition, throws. Every
		/// other combination returns true.
		/// </summary>
		public bool IsValid()
		{
			bool result = true;

			if (this.ValueType.Name.ToLower() != "string" || IsFreeText)
			{
				if (_conditional == ValueConditional.Like)
				{
					result = false;
					throw new Exception("LIKE conditional only works with a string value.");
				}
			}
			return result;
		}

		/// <summary>
		/// Changes state as a side effect: valType always takes the table column's type when a
		/// table is given, and _value is temporarily rewritten for dates. When last is true, the
		/// trailing grouping operator is dropped so the joined expression does not end with a
		/// dangling And or Or.
		/// </summary>
		public string GetResult(DataTable pTable,bool last)
		{
			DateTime conDateTime = DateTime.MinValue;
			string result = "([{0}]{1}{2}) {3} ";
			
			string strCondition = this.GetConditionString();
			string strColumn = this._column.DataMember;

			// The Sort column is checked first so comparisons run against the sortable form of the
			// value rather than the display column.
			if (pTable != null && pTable.Columns.Contains(this._column.DataMember + "Sort"))
			{
				strColumn = this._column.DataMember + "Sort";
				
				//	获取当前列数据类型
				valType = pTable.Columns[strColumn].DataType;

				//	如果为日期类型，则必须通过日期格式进行获取
				try
				{
					// A value that DateTime.Parse accepts becomes the 12-digit yyyyMMddHHmm form
					// used by the Sort column. If parsing fails, the text is kept and conDateTime
					// stays MinValue.
					conDateTime = DateTime.Parse(this._value);
					this._value = conDateTime.ToString("yyyyMMddHHmm");
				}
				catch
				{
				}
			}
			else if (pTable != null)
			{
				//	获取当前列数据类型
				valType = pTable.Columns[strColumn].DataType;
			}

			string stringResult = String.Empty;
			if (this._value != string.Empty)
			{
				stringResult = String.Format(result, strColumn, strCondition, GetValueString(), ((last) ? "" : this.Grouping.ToString()));
			}
			else
			{
				// An empty value compares the column's string form with '' and also matches nulls.
				// For example, Equals on Name with grouping And gives
				// "((Convert([Name],'System.String') = '')  OR ([Name] IS NULL)) And ".
				string strNullResult = " OR ([" + strColumn + "] IS NULL)";
				// For not-equal and strict ordering operators, nulls are excluded rather than
				// included.
				if (strCondition == "!=" || strCondition == "<>" || strCondition == ">" || strCondition == "<")
				{
				    strNullResult = " AND ([" + strColumn + "] IS NOT NULL)";
				}
				stringResult = String.Format("((Convert([{0}],'System.String') {1} '') {3}) {2} ", strColumn, strCondition, ((last) ? "" : this.Grouping.ToString()), strNullResult);
			}

			// After formatting, a parsed date is stored back as the DateTime's default string
			// rather than the original input text.
			if (conDateTime != DateTime.MinValue)
			{
				_value = conDateTime.ToString();
			}

			return stringResult;
		}

		/// <summary>
		/// Any conditional not listed falls back to "=". LIKE is padded with spaces because the
		/// format string puts no space between column, operator and value.
		/// </summary>
		public string GetConditionString()
		{
			string result = "=";

			switch (this._conditional)
			{
				case ValueConditional.Equals:
					result = "=";
					break;
				case ValueConditional.NotEqualTo:
					result = "<>";
					break;
				case ValueConditional.GreaterThan:
					result = ">";
					break;
				case ValueConditional.LessThan:
					result = "<";
					break;
				case ValueConditional.GreaterThanOrEqualTo:
					result = ">=";
					break;
				case ValueConditional.LessThanOrEqualTo:
					result = "<=";
					break;
				case ValueConditional.Like:
					result = " LIKE ";
					break;
			}

			return result;
		}

		public string GetSortingResult(DataTable pTable)
		{
			if (pTable.Columns.Contains(this._column.DataMember + "Sort"))
			{
				return this._column.DataMember + "Sort";
			}
			return this._column.DataMember;
		}

		/// <summary>
		/// Quoting is chosen by the lower-cased type name. String-like names are single-quoted with
		/// embedded quotes doubled, so O'Neil becomes 'O''Neil'. Date and time names are wrapped in
		/// #...#. Any other name, such as int32, inserts the value unquoted.
		/// </summary>
		public string GetValueString()
		{
			string result = this._value;

			switch (ValueType.Name.ToLower())
			{
				case "checkgroupmulti":
				case "checkgroupsingle":
				case "diagnosis":
				case "location":
				case "string":
				case "systembed":
				case "systemdocumentgrouptype":
				case "systemdocumentstatus":
				case "systemgender":
				case "systemloc":
				case "systempermanentrecord":
				case "systemrace":
				case "systemroom":
				case "systemtext":
				case "systemunit":
				case "textstring":
					result = "'" + this._value.Replace("'", "''") + "'";
					break;
				case "":
					result = "'" + this._value.Replace("'", "''") + "'";
					break;
				case "date":
				case "time":
				case "datetime":
				case "systemdatetime":
					result = "#" + _value + "#";
					break;
			}

			return result;
		}

		internal string GetTemplate()
		{

			// Enums are written as their integer values. The value goes into CDATA unchanged.
			return String.Format("<condition conditional=\"{0}\" grouping=\"{1}\"><![CDATA[{2}]]></condition>",((int)this._conditional),((int)this._grouping),this._value);
		}

		/// <summary>
		/// A missing or non-numeric attribute falls back to Equals or And, and a loaded condition
		/// starts in the NoChange state.
		/// </summary>
		internal static FilterCondition GetFromXml(ColumnSettings column, XmlNode cond)
		{
			ValueConditional conditional = ValueConditional.Equals;
			try
			{
				conditional = (ValueConditional)Convert.ToInt32(cond.SelectSingleNode("@conditional").Value);
			}
			catch { }

			GroupingConditional grouping = GroupingConditional.And;
			try
			{
				grouping = (GroupingConditional)Convert.ToInt32(cond.SelectSingleNode("@grouping").Value);
			}
			catch { }

			string val = "";
			try
			{
				val = cond.InnerText;
			}
			catch { }

			return new FilterCondition(column, val, conditional, grouping, ChangeState.NoChange);
		}

		internal void AcceptChanges()
		{
			this._state = ChangeState.NoChange;
		}
	}

	public class FilterConditions : List<FilterCondition>
	{
		/// <summary>
		/// Reports Updated as soon as any condition is not NoChange. An empty list reports
		/// NoChange.
		/// </summary>
		public ChangeState ChangeState
		{
			get
			{
				ChangeState result = ChangeState.NoChange;
				foreach (FilterCondition fc in this)
				{
					if (fc.FilterState == ChangeState.NoChange) continue;
					else
					{
						result = ChangeState.Updated;
						break;
					}
				}

				return result;
			}
		}


		public string GetResult(DataTable pTable)
		{
			StringBuilder sb = new StringBuilder();
			foreach (FilterCondition fcond in this)
			{
				// The last flag is worked out from IndexOf, so an item omits its grouping only
				// when its first index is the final position.
				int idx = this.IndexOf(fcond);
				sb.Append(fcond.GetResult(pTable,idx==this.Count -1));
			}
			return sb.ToString();
		}

		public string GetTemplate()
		{
			StringBuilder sb = new StringBuilder();
			foreach (FilterCondition fcond in this)
			{
				sb.Append(fcond.GetTemplate());
			}

			return String.Format("<conditions>{0}</conditions>", sb.ToString());
		}

		/// <summary>
		/// Clears first, so reloading replaces the existing conditions instead of appending to
		/// them. Every loaded condition shares the given column.
		/// </summary>
		public void Initialize(ColumnSettings column, XmlNode node)
		{
			Clear();

			foreach (XmlNode cond in node.SelectNodes("condition"))
			{
				Add(FilterCondition.GetFromXml(column, cond));
			}
		}

		public string GetSortingResult(DataTable pTable)
		{
			StringBuilder result = new StringBuilder();
			foreach (FilterCondition fcond in this)
			{
				result.Append(fcond.GetSortingResult(pTable) + ",");
			}
			// The trailing comma is trimmed. Duplicates are kept, so two conditions on Name with a
			// NameSort column yield "NameSort,NameSort".
			return result.ToString().TrimEnd(" ,".ToCharArray());
		}
	}
}
