/*
 * Models the summary columns of a report: each column holds a function type and a set of filter
 * conditions, and can be read from and written back to XML. Each column keeps a change state. That
 * state moves from NoChange to Updated when its text, its owning group or its conditions change,
 * and AcceptChanges resets it. GetFunctionText turns a column into a report expression string.
 * SummaryColumnList splits a total width among its visible columns and loads or saves the whole
 * set as one summarycolumns element.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
    public class SummaryColumnSettings : ColumnSettings
    {

        /// <summary>
        /// Created on first read of Condition, so callers of the property never see null, while
        /// GetFunctionText reads this field directly to tell "no conditions" apart.
        /// </summary>
        private FilterConditions _conditional;
        /// <summary>
        /// Added for columns built in code; the XML constructor leaves it unassigned.
        /// </summary>
        private ChangeState _state;
        public FilterConditions Condition
        {
            get
            {
                if (_conditional == null)
                {
                    _conditional = new FilterConditions();
                }

                return _conditional;
            }
            set
            {
                this._conditional = value;
            }
        }

        /// <summary>
        /// Reading this has a side effect: once the conditions report any change, the stored state
        /// becomes Updated for good, even if it was Added.
        /// </summary>
        public ChangeState State
        {
            get
            {
                if (Condition.ChangeState != ChangeState.NoChange)
                {
                    _state = ChangeState.Updated;
                }

                return _state;
            }
        }

        public SummaryColumnSettings()
        {
            _state = ChangeState.Added;
            this.Visible = true;
        }

        /// <summary>
        /// A missing or non-numeric functiontype attribute falls back to None. Conditions that fail
        /// to load become an empty set, so a damaged node still yields a usable column.
        /// </summary>
        public SummaryColumnSettings(XmlNode node)
            : base(node)
        {
             if (node != null)
             {
                 try
                 {
                     this.FunctionType = (SummaryFunctionTypes)Convert.ToInt32(node.SelectSingleNode(@"@functiontype").Value);
                 }
                 catch
                 {
                    this.FunctionType = SummaryFunctionTypes.None;
                 }
                 try
                 {
                     FilterConditions fc = new FilterConditions();
                     fc.Initialize(this, node.SelectSingleNode(@"conditions"));

                     this.Condition = fc;
                 }
                 catch
                 {
                     this._conditional = new FilterConditions();
                 }
             }

             this.Visible = true;
        }

        public void SetValues(string dataMember, string displayText)
        {
            //如果状态是从数据库里取出来的，即状态为NoChange时，修改DataMember和DisplayName会使状态变成Update否则保持当前状态
            if (this._state == ChangeState.NoChange)
            {
                // Only a real difference counts; setting the same values keeps NoChange.
                if (this.dataMember != dataMember || DisplayText != displayText)
                {
                    _state = ChangeState.Updated;
                }
            }

            this.dataMember = dataMember;
            this.DisplayText = displayText;
            // The column name is kept equal to the data member, not the display text.
            this.mstrName = dataMember;
        }

        /// <summary>
        /// Copies only the binding (data member and name); display text and change state are left
        /// as they are.
        /// </summary>
        public void SetFromColumnSettings(ColumnSettings settings)
        {
            if (settings != null)
            {
                this.dataMember = settings.DataMember;
                this.mstrName = settings.Name;
            }
        }

        public void SetDirty(bool dirty)
        {

            //主要用于当group的状态发生了变化，summary的状态要改变
            if (dirty)
            {
                if (_state == ChangeState.NoChange)
                {
                    _state = ChangeState.Updated;
                }
            }
        }

        public void AcceptChanges()
        {
            this._state = ChangeState.NoChange;
            // Goes through Condition, so a column with no conditions gets an empty set here.
            foreach (FilterCondition fc in Condition)
            {
                fc.AcceptChanges();
            }
        }

        public string GetFunctionText(DataTable table)
        {
            string functionClip = string.Format("\"{0}: \" + {1}", this.DisplayText, this.DataMember);
            string filterClip = _conditional == null ? string.Empty : _conditional.GetResult(table);
            // This is an unclosed IIf prefix that the Sum templates finish. For DataMember "Amt",
            // Sum({2}, [{1}]) becomes Sum(IIf(IsNull([Amt]) Or Len([Amt]) = 0, 0, [Amt])), so null
            // or empty values add zero.
            string wrappedDateMember = string.Format(@"IIf(IsNull([{0}]) Or Len([{0}]) = 0, 0", this.DataMember);

            // Types not listed here, such as None, keep the plain form. For DisplayText "Total"
            // and DataMember "Amt" that is "Total: " + Amt.
            switch (this.FunctionType)
            {
                case SummaryFunctionTypes.Average:
                    // With filters, the filter text is passed as a quoted string literal to a
                    // ReportScriptHelper call. Without filters, the report's built-in aggregates
                    // are used.
                    if (filterClip.Length > 0)
                    {
                        functionClip = string.Format(@"""{0}: "" + FormatNumber(ReportScriptHelper.AverageConditional(""{1}"", ""{2}""), 4)", this.DisplayText, this.DataMember, filterClip);
                    }
                    else
                    {
                        // The null-safe sum is divided by Sum(IIf(..., 0, 1)), which counts the
                        // non-empty rows. If that count is 0, 1 is used instead.
                        functionClip = string.Format(@"""{0}: "" + FormatNumber(Sum({2}, [{1}])) / IIf(Sum({2}, 1)) = 0, 1, Sum({2}, 1))), 4)", this.DisplayText, this.DataMember, wrappedDateMember);
                    }
                    break;
                case SummaryFunctionTypes.Count:

                    if (filterClip.Length > 0)
                    {
                        functionClip = string.Format(@"""{0}: "" + ReportScriptHelper.CountConditional(""{1}"")", this.DisplayText, filterClip);
                    }
                    else
                    {
                        functionClip = string.Format(@"""{0}: "" + Count([{1}])", this.DisplayText, this.DataMember);
                    }
                    break;
                case SummaryFunctionTypes.CountDistinct:
                    if (filterClip.Length > 0)
                    {
                        functionClip = string.Format(@"""{0}: "" + ReportScriptHelper.CountDistinctConditional(""{1}"", ""{2}"")", this.DisplayText, this.DataMember, filterClip);
                    }
                    else
                    {
                        functionClip = string.Format(@"""{0}: "" + CountDistinct([{1}])", this.DisplayText, this.DataMember);
                    }
                    break;
                case SummaryFunctionTypes.Sum:
                    if (filterClip.Length > 0)
                    {
                        functionClip = string.Format(@"""{0}: "" + FormatNumber(ReportScriptHelper.SumConditional(""{1}"", ""{2}""), 4)",
                            this.DisplayText, this.DataMember, filterClip);
                    }
                    else
                    {
                        functionClip = string.Format(@"""{0}: "" + FormatNumber(Sum({2}, [{1}])), 4)", this.DisplayText, this.DataMember, wrappedDateMember);
                    }
                    break;
                case SummaryFunctionTypes.Percent:
                    // Unlike the other cases, this one does not check filterClip: it always
                    // divides the filtered count by the count of all values in the column.
                    functionClip = string.Format(@"""{0}: "" + FormatPercent(ReportScriptHelper.CountConditional(""{1}"")/Count([{2}]), 4)",
                        this.DisplayText, filterClip, this.DataMember);
                    break;
            }

            return functionClip;
        }

        #region IXmlResultItem 成员

        /// <summary>
        /// FunctionType is written as its integer so the constructor's Convert.ToInt32 can read it
        /// back. The condition template is nested inside the column element.
        /// </summary>
        public override string GetResults()
        {
            // Text values are XML escaped, so quotes or angle brackets in DisplayText read back.
            return string.Format(@"<column datamember=""{0}"" name=""{1}"" displaytext=""{2}"" width=""{3}"" visible=""{4}"" functiontype=""{5}"">{6}</column>",
                System.Security.SecurityElement.Escape(DataMember),
                System.Security.SecurityElement.Escape(Name),
                System.Security.SecurityElement.Escape(DisplayText),
                Width,
                Visible,
                (int)FunctionType,
                Condition.GetTemplate());
        }

        #endregion
    }

    public class SummaryColumnList : List<SummaryColumnSettings>
    {
        /// <summary>
        /// The share is totalWidth divided by all columns, hidden ones included. The last column
        /// takes what remains after the visible ones. For 100 over three visible columns the widths
        /// are 33, 33, 34. With the middle one hidden they are 33, 0, 67. With the last one hidden
        /// they are 33, 33, 0.
        /// </summary>
        public void AutoSize(int totalWidth)
        {
            // Avoids dividing by zero on an empty list.
            if (this.Count > 0)
            {
                int width = totalWidth / this.Count;
                int accumulatedWidthResidual = 0;

                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Visible == true)
                    {
                        this[i].Width = (i == this.Count - 1) ? (totalWidth - accumulatedWidthResidual) : width;
                        accumulatedWidthResidual += width;
                    }
                    else
                    {
                        this[i].Width = 0;

                    }

                }
            }

        }

        /// <summary>
        /// Hidden columns add their stored width, which AutoSize sets to 0.
        /// </summary>
        public int TotalWidth
        {
            get
            {
                if (this.Count == 0)
                {
                    return 0;
                }

                int totalWidth = 0;
                foreach (SummaryColumnSettings setting in this)
                {
                    totalWidth += setting.Width;
                }

                return totalWidth;
            }
        }

        #region IXmlInitable 成员

        /// <summary>
        /// Clears first, so loading replaces the list rather than appending. Pass the
        /// summarycolumns element, since only its direct column children are read.
        /// </summary>
        public void Initialize(XmlNode summaryNode)
        {
            this.Clear();
            foreach (XmlNode node in summaryNode.SelectNodes("column"))
            {
                SummaryColumnSettings setting = new SummaryColumnSettings(node);
                this.Add(setting);
            }
        }

        #endregion

        #region IXmlResultItem 成员

        public string GetResults()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SummaryColumnSettings setting in this)
            {
                sb.Append(setting.GetResults());
            }


            // An empty list still produces an empty summarycolumns element, and Initialize reads
            // that back as an empty list.
            return string.Format("<summarycolumns>{0}</summarycolumns>", sb.ToString());
        }

        #endregion
    }
}
