using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Reflection;
using System.Windows.Media;
using System.Data;
using System.Collections.ObjectModel;
using System.Data.Common;

namespace Velreto.Client.WpfCommon
{
    public partial class VelretoCheckedList : UserControl
    {
        //event private event stuff, make it possible to attach MULTIPLE methods to this event
        private EventHandler SelectedIndexChangedEvent;
        public event EventHandler SelectedIndexChanged
        {
            add
            {
                // Lock-free add: build the combined delegate from a snapshot and publish it only
                // if no other thread changed the field meanwhile; otherwise retry with the value
                // CompareExchange returned.
                EventHandler eOld = SelectedIndexChangedEvent;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    EventHandler eNew2 = (EventHandler)Delegate.Combine(eOld, value);
                    eOld = Interlocked.CompareExchange(ref SelectedIndexChangedEvent, eNew2, eNew);
                } while (eOld != eNew);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove so that concurrent subscribers are
                // not lost.
                EventHandler eOld = SelectedIndexChangedEvent;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    EventHandler eNew2 = (EventHandler)Delegate.Remove(eOld, value);
                    eOld = Interlocked.CompareExchange(ref SelectedIndexChangedEvent, eNew2, eNew);
                } while (eOld != eNew);
            }
        }

        private EventHandler ItemCheckedChangedEvent;

        public event EventHandler ItemCheckedChanged
        {
            add
            {
                // Same lock-free combine-and-retry pattern as SelectedIndexChanged.
                EventHandler eOld = ItemCheckedChangedEvent;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    EventHandler eNew2 = (EventHandler)Delegate.Combine(eOld, value);
                    eOld = Interlocked.CompareExchange(ref ItemCheckedChangedEvent, eNew2, eNew);
                } while (eOld != eNew);
            }
            remove
            {
                // Same lock-free remove-and-retry pattern as SelectedIndexChanged.
                EventHandler eOld = ItemCheckedChangedEvent;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    EventHandler eNew2 = (EventHandler)Delegate.Remove(eOld, value);
                    eOld = Interlocked.CompareExchange(ref ItemCheckedChangedEvent, eNew2, eNew);
                } while (eOld != eNew);
            }
        }//this event passes sender through 
               

        /// <summary>
        /// Fields hold the values for the properties below. The member names start empty and are
        /// resolved against the data columns when data loads.
        /// </summary>
        protected VelretoCheckedListStyle mListStyle = VelretoCheckedListStyle.ListSingleSelect;
        private bool mblnShowCheck = true;
        protected double mdblFontSize = 12;
        protected string mstrValueMember = string.Empty;
        protected string mstrDisplayMember = string.Empty;
        protected string mstrDisplayDetailMember = string.Empty;
        protected string mstrKeyMember = string.Empty;
        protected string mstrTagMember = string.Empty;
        protected object mDataSource = null;

        public VelretoCheckedList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items declared as nested content (for example inside group boxes or templates under the
        /// first child) get the list's font, check and margin settings applied here, since they
        /// were not created through AddListItem.
        /// </summary>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            if(stack.Children.Count > 0) SetListItemPropsRecursive(stack.Children[0]);
        }

        /// <summary>
        /// Walks panels, content presenters and content controls. Each item it finds is styled, and
        /// any other element is searched further.
        /// </summary>
        private void SetListItemPropsRecursive(object parent)
        {
            if (parent is Panel)
            {
                for (int i = 0; i < ((Panel)parent).Children.Count; i++)
                {
                    if (((Panel)parent).Children[i] is VelretoCheckedItemBase)//is a data item
                    {
                        SetListItemProps((VelretoCheckedItemBase)((Panel)parent).Children[i]);
                    }
                    else SetListItemPropsRecursive(((Panel)parent).Children[i]);
                }
            }//stack panel
            else if (parent is ContentPresenter) { SetListItemPropsRecursive(((ContentPresenter)parent).Content); }//content templates
            else if (parent is ContentControl) { SetListItemPropsRecursive(((ContentControl)parent).Content); }//groupbox stuff
        }

        /// <summary>
        /// Represents how the main list will appear. Radio or Check buttons.
        /// </summary>
        [System.ComponentModel.DefaultValue(VelretoCheckedListStyle.Check)]
        public VelretoCheckedListStyle ListStyle
        {
            get { return this.mListStyle; }
            set
            {
                // Items already in the list keep their type and look. Only items created after
                // this change follow the new style.
                this.mListStyle = value;
                switch (mListStyle)
                {
                    case VelretoCheckedListStyle.Check:
                    case VelretoCheckedListStyle.Radio:
                        // Check and Radio lists drop the outer border. ListSingleSelect hides the
                        // check glyph so rows look like plain selectable lines.
                        IsBorderless = true;
                        break;
                    case VelretoCheckedListStyle.ListSingleSelect:
                        ShowCheck = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Represents whether or not to show the checkbox for each item
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowCheck
        {
            get { return this.mblnShowCheck; }
            set
            {
                // The setting is pushed to every existing item so the change shows at once.
                this.mblnShowCheck = value;
                foreach (object item in this.Items)
                {
                    SetListItemProps((VelretoCheckedItemBase)item);
                }
            }
        }

        /// <summary>
        /// Represents whether or not to show the border that wraps the list
        /// </summary>
        public bool IsBorderless
        {
            get { return BorderThickness.Bottom == 0; }
            set
            {
                // The designer always keeps a thin border so the control stays visible while
                // editing, even when borderless is requested.
                if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                    BorderThickness =  new Thickness(.5);
                else if (System.Reflection.Assembly.GetExecutingAssembly().Location.Contains("VisualStudio"))
                    BorderThickness =  new Thickness(.5);
                else if (value)
                    BorderThickness = new Thickness(0);
                else
                    BorderThickness = new Thickness(.5);
            }
        }

        public new double FontSize
        {
            get
            {
                return this.mdblFontSize;
            }
            set
            {
                // The value is kept locally and also passed to the base, so the control's own font
                // and its items stay in step.
                base.FontSize = mdblFontSize = value;
                foreach (object item in this.Items)
                {
                    SetListItemProps((VelretoCheckedItemBase)item);
                }
            }
        }

        public int ItemCount { get { return stack.Children.Count; } }

        /// <summary>
        /// Represents the list's items. Not to be confused with SelectedItems
        /// </summary>
        public List<object> Items
        {
            get 
            {
                // Only item controls are returned. Any other element directly in the stack is
                // skipped.
                List<object> list = new List<object>(stack.Children.Count);
                foreach(UIElement e in stack.Children)
                    if (e is VelretoCheckedItemBase) list.Add((VelretoCheckedItemBase)e);
                return list;
            }
            set
            {
                // Setting Items appends and does not clear first. A string "text|value" becomes an
                // item with that text and value, for example "Red|1" gives text "Red" and value
                // "1". A string without '|' uses the text as its value.
                foreach(object o in value)
                    if (o is VelretoCheckedItemBase) AddListItem((VelretoCheckedItemBase)o);
                    else if (o is string)
                    {
                        string thisO = o.ToString();
                        if (thisO.Contains("|"))
                            AddListItem(thisO.Split('|')[0], thisO.Split('|')[1]);
                        else AddListItem(thisO);
                    }
            }
        }

        /// <summary>
        /// Represents the list's selected index.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // The index counts only item controls. It is the first checked one, or -1 when
                // none is checked.
                int result = -1;
                for(int c = 0; c < this.Items.Count; c++)
                {
                    if (((VelretoCheckedItemBase)this.Items[c]).Checked)
                    {
                        result = c;
                        break;
                    }
                }
                return result;
            }
            set {
                // An index past the end is ignored. A negative index clears every check.
                if (value >= 0 && ItemCount > value)
                {
                    ((VelretoCheckedItemBase)Items[value]).Checked = true;
                    ScrollSelectedIntoView();
                }
                else if (value < 0)
                {
                    CheckNone();
                }
            }
        }

        /// <summary>
        /// Represents the list's selected items
        /// </summary>
        public List<VelretoCheckedItemBase> SelectedItems
        {
            get
            {
                List<VelretoCheckedItemBase> result = new List<VelretoCheckedItemBase>();
                foreach (object item in this.Items)
                {
                    if (((VelretoCheckedItemBase)item).Checked) result.Add((VelretoCheckedItemBase)item);
                }
                return result;
            }
        }

        public ObservableCollection<object> SelectedValues
        {
            get
            {
                ObservableCollection<object> result = new ObservableCollection<object>();
                foreach (VelretoCheckedItemBase item in this.SelectedItems)
                    result.Add(item.Value);
                return result;
            }
        }

        public ObservableCollection<string> SelectedTextValues
        {
            get
            {
                ObservableCollection<string> result = new ObservableCollection<string>();
                foreach (VelretoCheckedItemBase item in this.SelectedItems)
                    result.Add(item.Text);
                return result;
            }
        }

        /// <summary>
        /// Represents the selected item's Value. Setting this value also checks the item with a matching value.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public object SelectedValue
        {
            get
            {
                // With several checked items, only the first is reported.
                if (SelectedItems.Count > 0) return this.SelectedItems[0].Value;
                else return null;
            }
            set
            {
                // Matching uses the string forms, so a value of 5 checks an item whose value is
                // "5". Every item is written, so non-matching items are unchecked.
                foreach (object o in Items) ((VelretoCheckedItemBase)o).Checked = value != null && ((VelretoCheckedItemBase)o).Value.ToString() == value.ToString();
                ScrollSelectedIntoView();
            }
        }

        public string SelectedValueString
        {
            get
            {
                object value = SelectedValue;
                if (value != null) return value.ToString();
                else return string.Empty;
            }
        }

        public int SelectedValueInt
        {
            get
            {
                // When int.TryParse fails it writes 0 to intValue, so this returns 0 both when
                // nothing is selected and when the value is not numeric.
                int intValue = int.MinValue;
                int.TryParse(SelectedValueString, out intValue);
                return intValue;
            }
        }

        public string SelectedText
        {
            get
            {
                if (SelectedItems.Count > 0) return this.SelectedItems[0].Text;
                else return null;
            }
        }


        /// <summary>
        /// Represents the DataSource column that drives this Velreto Checked List item's "Value" property.
        /// This property controls the value of an item in the list, MUST be a name of a data source column.
        /// If DataSource is null or if Value is not the name of a column in DataSource, 
        ///  the Velreto Checked List will pick the first column available and use that as the Value instead.
        /// </summary>
        public string ValueMember
        {
            get { return mstrValueMember; }
            set
            {
                if (mstrKeyMember == mstrValueMember) mstrKeyMember = string.Empty;
                if (mstrTagMember == mstrValueMember) mstrTagMember = string.Empty;
                mstrValueMember = value;
                TryDataLoad();
            }
        }

        /// <summary>
        /// Represents the DataSource column that drives this Velreto Checked List item's "Text" property.
        /// The column will be read for the primary display value (text) of an item.
        /// If left null or blank, the value (Value) selected will be auto chosen as this property's DataSource column.
        /// If either "DisplayMember" or "ValueMember" are not valid DataSource columns, they will default to the first available column.
        /// </summary>
        public string DisplayMember
        {
            get { return mstrDisplayMember; }
            set
            {
                mstrDisplayMember = value;
                TryDataLoad();
            }
        }
        
        /// <summary>
        /// Represents the DataSource column that drives this Velreto Checked List item's "Detail" property.
        /// The column will be read for the secondary display value (detail) of an item.
        /// If left null or blank, there will be no detail.
        /// If property is set, and is not a valid DataSource column, detail will be blank.
        /// </summary>
        public string DisplayDetailMember
        {
            get { return mstrDisplayDetailMember; }
            set
            {
                mstrDisplayDetailMember = value;
                TryDataLoad();
            }
        }

        /// <summary>
        /// Represents the DataSource column that drives this Velreto Checked List item's "Key" property.
        /// If left null or blank, the value (Value) selected will be auto chosen as this property's DataSource column.
        /// If "KeyMember" is not a valid DataSource column, it will default to be the same as "Value".
        /// If you are saturating the Key property as you load items, the "KeyMember" property will be ignored.
        /// </summary>
        public string KeyMember
        {
            get { return mstrKeyMember; }
            set
            {
                mstrKeyMember = value;
                TryDataLoad();
            }
        }

        /// <summary>
        /// Represents the DataSource column that drives this Velreto Checked List item's "Tag" property.
        /// If left null or blank, the value (Value) selected will be auto chosen as this property's DataSource column.
        /// If "TagMember" is not a valid DataSource column, it will default to be the same as "Value".
        /// If you are saturating the Tag property as you load items, the "TagMember" property will be ignored.
        /// </summary>
        public string TagMember
        {
            get { return mstrTagMember; }
            set
            {
                mstrTagMember = value;
                TryDataLoad();
            }
        }

        public object DataSource
        { 
            get{ return mDataSource;}
            set
            {
                mDataSource = value;
                TryDataLoad();
            }
        }

        private void TryDataLoad()
        {
            // Every member or DataSource change reloads from scratch. Items added by hand are
            // lost.
            Clear();
            if (mDataSource == null) return;
            DataView dataView = null;
            if (mDataSource is DataView)
            {
                dataView = (DataView)mDataSource;
            }
            else if (mDataSource is DataTable)
            {
                dataView = ((DataTable)mDataSource).DefaultView;
            }
            else if (mDataSource is DataRow)
            {
                // A single row is copied into a one-row clone of its table so it can be shown
                // through a DataView. Later edits to the source row do not show in the list.
                DataTable clone = ((DataRow)mDataSource).Table.Clone();
                clone.ImportRow((DataRow)mDataSource);
                dataView = clone.DefaultView;
            }
            else if (mDataSource is DataRowView)
            {
                DataTable clone = ((DataRowView)mDataSource).DataView.Table.Clone();
                clone.ImportRow(((DataRowView)mDataSource).Row);
                dataView = clone.DefaultView;
            }
            else if (mDataSource is DataSet)
            {
                // An empty DataSet, row collection or array leaves the list empty, because there
                // is no table to take the schema from.
                if (((DataSet)mDataSource).Tables.Count == 0) return;
                dataView = ((DataSet)mDataSource).Tables[0].DefaultView;
            }
            else if (mDataSource is DataRowCollection)
            {
                if (((DataRowCollection)mDataSource).Count == 0) return;
                // The schema comes from the first row's table. Rows are then imported one by one
                // into that clone.
                DataTable clone = ((DataRowCollection)mDataSource)[0].Table.Clone();
                foreach (DataRow dataRow in (DataRowCollection)mDataSource)
                {
                    clone.ImportRow(dataRow);
                }
                dataView = clone.DefaultView;
            }
            else if (mDataSource is DataRow[])
            {
                if (((DataRow[])mDataSource).Length == 0) return;
                DataTable clone = ((DataRow[])mDataSource)[0].Table.Clone();
                foreach (DataRow dataRow in (DataRow[])mDataSource)
                {
                    clone.ImportRow(dataRow);
                }
                dataView = clone.DefaultView;
            }
            else if (mDataSource is DataRowView[])
            {
                if (((DataRowView[])mDataSource).Length == 0) return;
                DataTable clone = ((DataRowView[])mDataSource)[0].Row.Table.Clone();
                foreach (DataRowView dataRowView in (DataRowView[])mDataSource)
                {
                    clone.ImportRow(dataRowView.Row);
                }
                dataView = clone.DefaultView;
            }
            if (dataView == null) return;
            if (dataView.Table.Columns.Count == 0) return;
            // Order matters: ValueMember is resolved first, because Display, Key and Tag all fall
            // back to it. Column 0 of the view's table is used when the name is blank or unknown.
            if (ValueMember.Length == 0 || !dataView.Table.Columns.Contains(ValueMember)) //valuemember wasnt set or failed
                mstrValueMember = dataView.ToTable().Columns[0].ColumnName;
            if (DisplayMember.Length == 0 || !dataView.Table.Columns.Contains(DisplayMember)) //displaymember wasnt set or failed
                mstrDisplayMember = ValueMember;
            if (KeyMember.Length == 0 || !dataView.Table.Columns.Contains(KeyMember)) //keymember wasnt set or failed
                mstrKeyMember = ValueMember;
            if (TagMember.Length == 0 || !dataView.Table.Columns.Contains(TagMember)) //tagmember wasnt set or failed
                mstrTagMember = ValueMember;
            // An unknown detail column means no detail, not a fallback to the value.
            if (DisplayDetailMember.Length > 0 && !dataView.Table.Columns.Contains(DisplayDetailMember)) //detailmember wasnt set or failed
                mstrDisplayDetailMember = string.Empty;
            // The notice is itself an item in the stack, so the break below triggers at 1001
            // children. For example, 1500 rows give the notice plus the first 1000 rows. Views of
            // 1000 rows or fewer add no notice and never hit the break.
            if (dataView.Count > 1000) AddListItem("SHOWING ONLY THE FIRST 1000 ROWS");
            foreach (object v in dataView)
            {
                DataRowView row = (DataRowView)v;
                AddListItem(row);
                if (stack.Children.Count > 1000) { break; }//protect from big data sets
            }
        }


        /// <summary>
        /// Adds a new VelretoCheckedItem to the CheckedList with the given properties
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public VelretoCheckedItemBase AddListItem(string text)
        {
            // With only text, the value defaults to the text in CreateNewItem.
            VelretoCheckedItemBase item = CreateNewItem(text, null, null, null, null);
            stack.Children.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a new VelretoCheckedItem to the CheckedList with the given properties
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public VelretoCheckedItemBase AddListItem(string text, object value)
        {
            VelretoCheckedItemBase item = CreateNewItem(text, value, null, null, null);
            stack.Children.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a new VelretoCheckedItem to the CheckedList with the given properties
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public VelretoCheckedItemBase AddListItem(string text, object value, object detail)
        {
            VelretoCheckedItemBase item = CreateNewItem(text, value, detail, null, null);
            stack.Children.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a new VelretoCheckedItem to the CheckedList with the given properties
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="detail"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public VelretoCheckedItemBase AddListItem(string text, object value, object detail, object key)
        {
            VelretoCheckedItemBase item = CreateNewItem(text, value, detail, key, null);
            stack.Children.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a new VelretoCheckedItem to the CheckedList with the given properties
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="detail"></param>
        /// <param name="key"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public VelretoCheckedItemBase AddListItem(string text, object value, object detail, object key, object tag)
        {
            VelretoCheckedItemBase item = CreateNewItem(text, value, detail, key, tag);
            stack.Children.Add(item);
            return item;
        }

        public VelretoCheckedItemBase AddListItem(DataRowView row)
        {
            VelretoCheckedItemBase result;
            // The detail column is read only when one is set. Key and Tag always come from their
            // resolved columns, which default to the value column.
            if (DisplayDetailMember.Length > 0)
                result = AddListItem(row[DisplayMember].ToString(), row[ValueMember], row[DisplayDetailMember], row[KeyMember], row[TagMember]);
            else result = AddListItem(row[DisplayMember].ToString(), row[ValueMember], null, row[KeyMember], row[TagMember]);
            // Keeps the source row so callers can reach the full record from an item.
            result.SourceDataRow = row.Row;
            return result;
        }

        public VelretoCheckedItemBase AddListItem(VelretoCheckedItemBase item)
        {
            // Items built outside the list still get its font, check and margin settings.
            SetListItemProps(item);
            stack.Children.Add(item);
            return item;
        }

        public void RemoveListItem(VelretoCheckedItemBase item)
        {
            stack.Children.Remove(item);
        }


        public void RemoveListItem(string key)
        {
            UIElement item;
            //first try to match keys
            foreach (object o in this.stack.Children)
            {
                item = (UIElement)o;
                // Keys are tried before values, and only the first match is removed.
                if (item is VelretoCheckedItemBase && ((VelretoCheckedItemBase)item).Key.ToString() == key)
                {
                    stack.Children.Remove(item);
                    return;
                }
            }
            
            //then try to match values
            foreach (object o in this.stack.Children)
            {
                item = (UIElement)o;
                if (item is VelretoCheckedItemBase && ((VelretoCheckedItemBase)item).Value.ToString() == key)
                {
                    stack.Children.Remove(item);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes everything from the Items list
        /// </summary>
        public void Clear()
        {
            // Clearing forces a full collection and waits for finalizers, so each reload blocks
            // the UI thread for that time.
            stack.Children.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers(); 
        }

        /// <summary>
        /// Sets every Item's "Checked" field to "True"
        /// </summary>
        public void CheckAll()
        {
            CheckItems(true);
        }

        /// <summary>
        /// Sets every Item's "Checked" field to "False"
        /// </summary>
        public void CheckNone()
        {
            CheckItems(false);
        }

        /// <summary>
        /// Checks whether or not any Item's "Key" field matches the passed key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(object key)
        {
            foreach (object item in this.Items)
            {
                // Comparison is by string form, so key 7 matches "7".
                if (((VelretoCheckedItemBase)item).Key.ToString() == key.ToString()) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether or not any Item's "Value" field matches the passed value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>bool</returns>
        public bool ContainsValue(object value)
        {
            foreach (object item in this.Items)
            {
                if (((VelretoCheckedItemBase)item).Value.ToString() == value.ToString()) return true; ;
            }
            return false;
        }

        /// <summary>
        /// Sets whether or not an item is checked based on it's "Key" field
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isChecked"></param>
        public void SetChecked(object key, bool isChecked)
        {
            //try matching keys first
            foreach (object item in this.Items)
            {
                // Keys are tried first. When no key matches, the first item whose value matches is
                // used. Only one item is changed.
                if (Convert.ToString(((VelretoCheckedItemBase)item).Key) == key.ToString())
                {
                    ((VelretoCheckedItemBase)item).Checked = isChecked;
                    ScrollSelectedIntoView();
                    return;
                }
            }

            //try matching values next
            foreach (object item in this.Items)
            {
                if (Convert.ToString(((VelretoCheckedItemBase)item).Value) == key.ToString())
                {
                    ((VelretoCheckedItemBase)item).Checked = isChecked;
                    ScrollSelectedIntoView();
                    return;
                }
            }
        }

        /// <summary>
        /// Sets whether or not a set of items are checked based on their "Key" field
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="isChecked"></param>
        public void SetChecked(List<object> keys, bool isChecked)
        {
            // Unlike the single-key overload, this matches Key only, never Value. Every item whose
            // key appears in the list is changed.
            foreach (object item in this.Items)
                if(keys.Find(toFind => toFind.ToString() == ((VelretoCheckedItemBase)item).Key.ToString()) != null)
                    ((VelretoCheckedItemBase)item).Checked = isChecked;
            ScrollSelectedIntoView();
        }

        /// <summary>
        /// Sets every Item's "IsEnabled" field to "True"
        /// </summary>
        public void EnableAll()
        {
            EnableItems(true);
        }

        /// <summary>
        /// Sets every Item's "IsEnabled" field to "False"
        /// </summary>
        public void EnableNone()
        {
            EnableItems(false);
        }
        
        /// <summary>
        /// Sets whether or not an item is enabled based on it's "Key" field
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isEnabled"></param>
        public void SetEnabled(object key, bool isEnabled)
        {
            //try matching keys first
            foreach (object item in this.Items)
            {
                // Same key-then-value search as SetChecked, changing only the first match.
                if (Convert.ToString(((VelretoCheckedItemBase)item).Key) == key.ToString())
                {
                    ((VelretoCheckedItemBase)item).IsEnabled = isEnabled;
                    return;
                }
            }

            //try matching values next
            foreach (object item in this.Items)
            {
                if (Convert.ToString(((VelretoCheckedItemBase)item).Value) == key.ToString())
                {
                    ((VelretoCheckedItemBase)item).IsEnabled = isEnabled;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets whether or not a set of items are enabled based on their "Key" field
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="isEnabled"></param>
        public void SetEnabled(List<object> keys, bool isEnabled)
        {
            // Matches by Key only, as in the list overload of SetChecked.
            foreach (object item in this.Items)
                if (keys.Find(toFind => toFind.ToString() == ((VelretoCheckedItemBase)item).Key.ToString()) != null)
                    ((VelretoCheckedItemBase)item).IsEnabled = isEnabled;
            ScrollSelectedIntoView();
        }


        public void ScrollSelectedIntoView()
        {
            // Sums item heights down to the first checked item and scrolls only when that item
            // ends below the visible area. For example, with items 20 high, a viewport 100 high at
            // offset 0, and item 7 checked, the offset after six items is 120. Since 120 + 20 >
            // 100, it scrolls to 120 - 10 = 110.
            double totalHeight = 0;
            double itemHeight;
            foreach (object item in Items)
            {
                itemHeight = ((VelretoCheckedItemBase)item).ActualHeight;
                if (((VelretoCheckedItemBase)item).Checked)
                {
                    if(totalHeight + itemHeight >  scroller.ActualHeight + scroller.VerticalOffset)
                        this.scroller.ScrollToVerticalOffset(totalHeight - itemHeight / 2);
                    return;
                }
                totalHeight += itemHeight;
            }
        }
        
        /// <summary>
        /// Used by CheckAll() and CheckNone() to set the Checked property
        /// </summary>
        /// <param name="pCheck"></param>
        protected void CheckItems(bool pCheck)
        {
            foreach (object item in this.Items)
                ((VelretoCheckedItemBase)item).Checked = pCheck;
        }

        /// <summary>
        /// Used by EnableAll() and EnableNone() to set the Enabled property
        /// </summary>
        /// <param name="pEnable"></param>
        protected void EnableItems(bool pEnable)
        {
            foreach (object item in this.Items)
                ((VelretoCheckedItemBase)item).IsEnabled = pEnable;
        }
        
        /// <summary>
        /// Used by all public AddListItem methods to create a new item and get it set up
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="detail"></param>
        /// <param name="key"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        protected VelretoCheckedItemBase CreateNewItem(string text, object value, object detail, object key, object tag)
        {
            VelretoCheckedItemBase item;

            // ListSingleSelect and any unlisted style fall to the default and get radio items,
            // which keeps them single-select. Check and ListMultiSelect get check items.
            switch (mListStyle)
            {
                case VelretoCheckedListStyle.Check:
                case VelretoCheckedListStyle.ListMultiSelect:
                    item = new VelretoCheckedItem();
                    break;
                case VelretoCheckedListStyle.Radio:
                default:
                    item = new VelretoRadioItem();
                    break;
            }
            

            item.Text = text;
            // A null value takes the text, so value lookups still work for text-only items.
            item.Value = value == null ? text : value;

            // Null detail, key and tag leave the item's own defaults in place.
            if (detail != null) item.Detail = detail.ToString();
            if (key != null) item.Key = key;
            if (tag != null) item.Tag = tag;
            SetListItemProps(item);

            return item;
        }

        private void SetListItemProps(VelretoCheckedItemBase item)
        {
            item.FontSize = FontSize;
            item.ShowCheck = ShowCheck;
            item.VerticalAlignment = VerticalAlignment.Top;
            item.Width = double.NaN;
            item.ItemCheckedChanged -= item_CheckedChanged;
            item.ItemCheckedChanged += item_CheckedChanged;
            // Radio items share the list's Name as their group, so exclusivity spans every list
            // with that name.
            if (item is VelretoRadioItem) ((VelretoRadioItem)item).GroupName = this.Name;

            switch (ListStyle)
            {
                case VelretoCheckedListStyle.Check:
                case VelretoCheckedListStyle.Radio:
                    item.Margin = new Thickness(1);
                    break;
                case VelretoCheckedListStyle.ListMultiSelect:
                case VelretoCheckedListStyle.ListSingleSelect:
                    // In the list styles, every row after the first moves up 1 so neighbouring
                    // 1-wide borders overlap into a single line. The check uses the count before
                    // this item is added.
                    if (stack.Children.Count == 0) item.Margin = new Thickness(0);
                    else item.Margin = new Thickness(0, -1, 0, 0);
                    item.BorderStrokeThickness = 1;
                    item.BorderRadius = 0;
                    item.BorderColor = item.BorderColorSelected = Color.FromArgb(255, 225, 225, 225);
                    break;
            }
        }

        private void item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        private void item_CheckedChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged fires only when an item becomes checked, with the list as
            // sender. Unchecking does not raise it.
            if (((VelretoCheckedItemBase)sender).Checked && SelectedIndexChangedEvent != null)
                SelectedIndexChangedEvent(this, e);
            switch (ListStyle)
            {
                case VelretoCheckedListStyle.Check:
                case VelretoCheckedListStyle.ListMultiSelect:
                    // ItemCheckedChanged fires only in the multi-check styles, and passes the
                    // item, not the list, as sender.
                    if (ItemCheckedChangedEvent != null) ItemCheckedChangedEvent(sender, e);
                    break;

            }
        }
    }
}
