/*
 * Holds the settings for a grid's columns and builds them from saved XML, from a summary reader or
 * from a drill-down's fields. Each Initialize overload clears the list and resets the cached group
 * names before adding columns, so GroupNames reflects the latest load. RebuildVisibleIndices and
 * AutoSize change the order and widths of visible columns in place. GetResults writes each
 * column's XML inside one wrapping element, which Initialize(XmlNode) can read back.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
namespace Velreto.Client.EMRData
{
    #region Class ColumnSettingsList
    /// <summary>
    /// Specifies the settings for a list of columns.
    /// </summary>
    public class ColumnSettingsList : List<ColumnSettings>
    {
        #region Ctor and Dtor
        public ColumnSettingsList() { }
        #endregion
        #region Properties
        string _groupNames;
        public string GroupNames
        {
            get
            {
                // This is computed once and cached until the list is re-initialized. Adding,
                // removing or clearing columns directly does not refresh the value.
                if (_groupNames == null)
                {
                    _groupNames = GetGroupName();
                }
                return _groupNames;
            }
        }
        /// <summary>
        /// Gets if the column will display on the display list.
        /// </summary>
        public bool Visible
        {
            get
            {
                bool returnValue = false;
                foreach (ColumnSettings setting in this)
                {
                    // OR-accumulates, so the result is true if any column is visible and false for
                    // an empty list.
                    returnValue = returnValue | setting.Visible;
                }
                return returnValue;
            }
        }
        /// <summary>
        /// Rearranges visible columns into logical visible indices for drag and drop.
        /// </summary>
        /// <remarks>Call this method when hiding or showing columns.</remarks>
        public void RebuildVisibleIndices()
        {
            // Visible columns are numbered 0, 1, 2 in their current list order and hidden ones get
            // short.MaxValue so they sort last; for [A visible, B hidden, C visible] this gives
            // A=0, B=32767, C=1 and a final order of A, C, B. List.Sort does not keep the relative
            // order of hidden columns, whose keys are equal.
            short i = 0;
            for (int index = 0; index < Count; index++)
            {
                if (this[index].Visible)
                {
                    this[index].VisibleIndex = i;
                    i++;
                }
                else
                {
                    this[index].VisibleIndex = short.MaxValue;
                }
            }
            Comparison<ColumnSettings> comparison =
                delegate(ColumnSettings c1, ColumnSettings c2)
                {
                    return c1.VisibleIndex.CompareTo(c2.VisibleIndex);
                };
            this.Sort(comparison);
        }
        /// <summary>
        /// Automatically resizes columns based on the total width available.
        /// </summary>
        /// <param name="totalWidth">Width of DataGrid in pixels.</param>
        public void AutoSize(int totalWidth)
        {
            int nonHiddenCount = FindAll(
                delegate(ColumnSettings m) { return m.Visible; }).Count;
            if (nonHiddenCount > 0)
            {
                // Integer division; only the last list entry, if visible, takes the remainder.
                // With totalWidth 100 and three visible columns ending the list, the widths are
                // 33, 33 and 100-66=34. If the last column is hidden it gets 0 and the visible
                // widths sum to 99.
                int distributed = totalWidth / nonHiddenCount;
                int consumed = 0;
                for (int i = 0; i < Count; i++)
                {

                    if (this[i].Visible)
                    {
                        this[i].Width = i == Count - 1 ? totalWidth - consumed : distributed;
                        consumed += distributed;
                    }
                    else
                    {
                        this[i].Width = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Hides all the columns in the columns collection
        /// </summary>
        /// <remarks>Call this function before initializing a new data table.</remarks>
        public void HideColumns()
        {
            foreach (ColumnSettings setting in this)
            {
                setting.Visible = false;
            }
        }
        /// <summary>
        /// Gets the name of the ColumnSettings for all grouping columns
        /// </summary>
        /// <returns>a string representing the Column Names comma-delimited</returns>
        private string GetGroupName()
        {
            // Group columns are those whose DataMember begins with "Group", as set by the
            // SummaryInfoGroup constructor ("Group" plus the group number). Two such columns give
            // "Group1,Group2"; none gives an empty string.
            List<ColumnSettings> header = this.FindAll(delegate(ColumnSettings m)
            {
                return (m.DataMember.StartsWith("Group"));
            });
            string names = "";
            for (int i = 0; i < header.Count; i++)
            {
                names += i == header.Count - 1 ? header[i].DataMember : header[i].DataMember + ",";
            }
            return names;
        }
        /// <summary>
        /// Gets the total width of all displayed columns.
        /// </summary>
        public int TotalWidth
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                else
                {
                    int totalWidth = 0;
                    foreach (ColumnSettings colSetting in this)
                    {
                        // Hidden columns add nothing, so the result matches the width that
                        // AutoSize spreads across visible columns.
                        if (colSetting.Visible)
                        {
                            totalWidth += colSetting.Width;
                        }
                    }
                    return totalWidth;
                }
            }
        }
        #endregion
        #region Functions

        public void Initialize(XmlNode columnsNode)
        {
            Clear();
            _groupNames = null;
            // Only direct child elements named "column" are read. Each is parsed by the XmlNode
            // constructor, which falls back to defaults for missing or bad attributes.
            foreach (XmlNode columnNode in columnsNode.SelectNodes("./column"))
            {
                ColumnSettings columnSetting = new ColumnSettings(columnNode);
                this.Add(columnSetting);
            }
        }

        public void Initialize(SummaryDataReader reader)
        {
            Clear();
            _groupNames = null;
            // Group columns are added before field columns, so they head the list. Group1 and
            // Group2 are added without a null check, while Group3 is added only when present.
            // Types not handled here leave the list empty.
            switch (reader.Type)
            {
                case SummaryDataType.CombinedSummary:
                    // A CombinedSummary reader of another class leaves the list empty, because it
                    // was already cleared.
                    if (!(reader is CombinedSummaryReader))
                    {
                        return;
                    }
                    CombinedSummaryReader combinedSummaryReader = (CombinedSummaryReader)reader;
                    AddGroup(combinedSummaryReader.Group1);
                    AddGroup(combinedSummaryReader.Group2);
                    if (combinedSummaryReader.Group3 != null)
                    {
                        AddGroup(combinedSummaryReader.Group3);
                    }
                    // Combined summaries build columns from SelectedFields through the
                    // SelectedField constructor. Plain summaries use Fields through the
                    // SummaryField constructor, which also sets the summary function.
                    AddFields(combinedSummaryReader.SelectedFields);
                    break;
                case SummaryDataType.Summary:
                    AddGroup(reader.Group1);
                    AddGroup(reader.Group2);
                    if (reader.Group3 != null)
                    {
                        AddGroup(reader.Group3);
                    }
                    AddFields(reader.Fields);
                    break;
                case SummaryDataType.FilteredDetail:
                    AddReportFields(reader.ReportFields);
                    break;
                default:
                    // Do Nothing
                    break;
            }
        }

        private void AddReportFields(DataFieldList dataFieldList)
        {
            foreach (DataField field in dataFieldList)
            {
                // A field whose constructor throws is skipped and the remaining fields are still
                // added.
                try
                {
                    ColumnSettings col = new ColumnSettings(field);
                    if (!this.Contains(col))
                    {
                        this.Add(col);
                    }
                }
                catch
                {

                }
            }
        }

        public void Initialize(SummaryDrillDown reader)
        {
            Clear();
            _groupNames = null;
            // Unlike the other loaders, this loop has no try/catch, so an exception from one field
            // stops it and leaves the list holding only the columns added before it.
            foreach (DataField field in reader)
            {
                ColumnSettings col = new ColumnSettings(field);
                if (!this.Contains(col))
                {
                    this.Add(col);
                }
            }
        }

        private void AddFields(SummaryFieldList summaryList)
        {
            foreach (SummaryField summaryField in summaryList)
            {
                try
                {
                    ColumnSettings col = new ColumnSettings(summaryField);
                    this.Add(col);
                }
                catch
                {

                }
            }
        }
        private void AddFields(SelectedFieldList selectedFieldList)
        {
            foreach (SelectedField summaryField in selectedFieldList)
            {
                try
                {
                    ColumnSettings col = new ColumnSettings(summaryField);
                    this.Add(col);
                }
                catch
                {

                }
            }
        }

        private void AddGroup(SummaryInfoGroup summaryInfoGroup)
        {
            // The group constructor reads group.Field.Name, so a null group or a group without a
            // Field throws here. The exception is swallowed and no column is added.
            try
            {
                ColumnSettings col = new ColumnSettings(summaryInfoGroup);
                this.Add(col);
            }
            catch
            {

            }
        }




        /// <summary>
        /// Gets the serialized form of this class
        /// </summary>
        /// <returns></returns>
        public string GetResults()
        {
            return GetResults("columns");
        }
        public string GetResults(string tagname)
        {
            // A null or empty tag falls back to "columns". Two columns give "<columns><column
            // .../><column .../></columns>", and an empty list gives "<columns></columns>". To
            // read the result back, pass the wrapping element to Initialize(XmlNode).
            if (string.IsNullOrEmpty(tagname))
            {
                tagname = "columns";
            }
            StringBuilder str = new StringBuilder();
            foreach (ColumnSettings column in this)
            {
                str.Append(column.GetResults());
            }
            return string.Format("<{1}>{0}</{1}>", str.ToString(), tagname);
        }
        #endregion
    }
    #endregion
}
