/*
 * Builds a report parameter panel that shows a scrollable CheckBoxList filled from one of three
 * sources chosen by the @mode attribute. Initialize reads the schema attributes into fields, fills
 * the dtChoice table from Choice nodes, from a cached DataSet, or from a DataSet returned by a
 * method loaded through reflection, and then calls RefreshData to rebuild the list in SortName
 * order. The XmlNode passed to Initialize is kept in _schema, and LoadFromAssembly,
 * FillChoiceTable and GetResult read attributes from it later, so Initialize must run first.
 * GetResult writes the checked keys as XML, and SetResult and SetValue check items again by key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data.SqlClient;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlCheckBoxList.
    /// </summary>
    public class CtrlCheckboxList : CustomUserControl, iReportParm
    {
        /// <summary>
        /// Nonzero only after Initialize; IsValid enforces a selection only when this is exactly 1.
        /// </summary>
        private int _required;
        private int _selectAll;
        private int _default;
        /// <summary>
        /// When 1, RefreshData puts a "None" item with key "0" ahead of the sorted choices.
        /// </summary>
        private int _addnoneoption;

        /// <summary>
        /// Columns Name, Value and SortName; created by Initialize and the source for every
        /// RefreshData.
        /// </summary>
        public DataTable dtChoice;


        private XmlNode _schema;
        private DataSet data;



        private string _sortName;
        /// <summary>
        /// 1 sorts descending; any other value sorts ascending.
        /// </summary>
        private int _sortOption;
        /// <summary>
        /// A width above 0 overrides the designer width of the list.
        /// </summary>
        private int _width;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.GroupBox grpBox;
        internal CheckBoxList cbxList;
        private System.Windows.Forms.Button btnSelectAll;

        /// <summary>
        /// Constructor
        /// </summary>
        public CtrlCheckboxList()
        {
            InitializeComponent();
        }

        public void Initialize(XmlNode xnSchema)
        {
            _schema = xnSchema;

            cbxList.ListType = CheckBoxListType.KeyValueList;
            // @name is mandatory: when it is absent, reading Value on the null node throws.
            grpBox.Text = _schema.SelectSingleNode("@name").Value;
            this.AccessibleName = "";

            try
            {
                this.AccessibleName = _schema.SelectSingleNode("@SecurityName").Value;

            }
            catch { }

            // Each optional attribute below starts from a default that the try block overwrites
            // only when the attribute exists and parses as a number; a missing node throws inside
            // the try and is swallowed.
            int mode = 0;
            try
            {
                mode = Convert.ToInt32(this._schema.SelectSingleNode("@mode").Value);
            }
            catch { }
            this._required = 0;
            try
            {
                this._required = Convert.ToInt32(this._schema.SelectSingleNode("@required").Value);
            }
            catch { }
            this._addnoneoption = 0;
            try
            {
                this._addnoneoption = Convert.ToInt32(this._schema.SelectSingleNode("@addnoneoption").Value);
            }
            catch { }
            this._selectAll = 1;
            try
            {
                this._selectAll = Convert.ToInt32(this._schema.SelectSingleNode("@all").Value);
            }
            catch { }
            this._default = -10;
            try
            {
                this._default = Convert.ToInt32(this._schema.SelectSingleNode("@default").Value);
            }
            catch { }
            this._sortOption = 0;
            try
            {
                this._sortOption = Convert.ToInt32(this._schema.SelectSingleNode("@sortoption").Value);
            }
            catch { }

            this._width = 0;
            try
            {
                this._width = Convert.ToInt32(this._schema.SelectSingleNode("@width").Value);
            }
            catch { }

            this._sortName = String.Empty;
            try
            {
                this._sortName = this._schema.SelectSingleNode("@sortName").Value;
            }
            catch { }

            if (this._width > 0)
            {
                this.cbxList.Width = this._width;
                // The button moves to 7 pixels right of the list: with @width 400 and the list at
                // X 9, the button lands at X 416.
                this.btnSelectAll.Location = new Point(cbxList.Location.X + cbxList.Width + 7, btnSelectAll.Location.Y);
            }

            dtChoice = new DataTable("Choice");
            dtChoice.Columns.Add("Name", typeof(String));
            dtChoice.Columns.Add("Value", typeof(String));
            dtChoice.Columns.Add("SortName", typeof(String));

            btnSelectAll.Visible = this._selectAll == 1 ? true : false;

            switch (mode)
            {
                // Mode 1 needs @cachename and a DataSet stored in the cache under that name.
                case 1:
                    string cacheName = _schema.SelectSingleNode("@cachename").Value;
                    data = (DataSet)Cache.GetCacheObject(cacheName);
                    FillChoiceTable();
                    break;
                case 2:
                    data = LoadFromAssembly();
                    FillChoiceTable();
                    break;
                default: // Mode 0
                    int i = 0;
                    foreach (XmlNode n in _schema.SelectNodes("Choice"))
                    {
                        // Zero padding makes the string sort keep document order: the fourth
                        // choice gets "0000003", which sorts before "0000010", whereas a plain "3"
                        // would sort after "10".
                        string sortVal = i.ToString("0000000");
                        this.AddChoice(dtChoice, n.SelectSingleNode("@name").Value, n.SelectSingleNode("@value").Value, sortVal);
                        i++;
                    }
                    break;
            }

            RefreshData();
        }

        private DataSet LoadFromAssembly()
        {
            if (_schema == null)
            {
                // Raised when this is called before Initialize has stored a schema.
                throw new Exception("Schema not found, or not properly Initialized.");
            }

            string modulename = _schema.SelectSingleNode("@modulename").Value;
            string classname = _schema.SelectSingleNode("@classname").Value;
            string classmethod = _schema.SelectSingleNode("@classmethod").Value;

            int paramcount = 0;
            // A missing or non-numeric @paramcount means the method is invoked with no arguments.
            try{ paramcount = Convert.ToInt32(_schema.SelectSingleNode("@paramcount").Value); } catch { }

            // @modulename is a path to an assembly file, and @classname must name a type with a
            // public parameterless constructor that CreateInstance can call.
            object classobject = Assembly.LoadFrom(modulename).CreateInstance(classname);

            ArrayList classparams = new ArrayList();
            if (paramcount > 0)
            {
                for (int i = 0; i < paramcount; i++)
                {
                    string paramname = String.Format("@param{0}", i);
                    // Each @paramN attribute names one token: "facilityID" adds the OrgUnitID of
                    // the cached SecurityContext, and "~KeyGen~" adds a key it generates. Any
                    // other value adds no argument, so the argument list can be shorter than
                    // paramcount. A missing @paramN throws.
                    if (_schema.SelectSingleNode(paramname).Value == "facilityID")
                        classparams.Add(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID);
                    else if (_schema.SelectSingleNode(paramname).Value == "~KeyGen~")
                        classparams.Add(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
            }

            try
            {
                // The public instance method must accept the gathered arguments and return a
                // DataSet; any failure is rethrown with the class and method names and the stack
                // trace of the failure.
                return (DataSet)classobject.GetType().InvokeMember(classmethod,
                    BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null,
                    classobject, classparams.ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("{0}.{1} not found, or does not return valid data.\n{2}", classname, classmethod, ex.StackTrace));
            }
        }

        private void FillChoiceTable()
        {
            // @tablename, @displaymember and @valuemember must name an existing table and columns
            // in the loaded DataSet.
            foreach (DataRow d in data.Tables[_schema.SelectSingleNode("@tablename").Value].Rows)
            {
                string name = d[_schema.SelectSingleNode("@displaymember").Value].ToString();
                string val = d[_schema.SelectSingleNode("@valuemember").Value].ToString();
                // Without @sortName the display name is the sort key, so the data sorts
                // alphabetically as text.
                string sortval = this._sortName == String.Empty ? name : d[this._sortName].ToString();

                this.AddChoice(dtChoice, name, val, sortval);
            }
        }


        private void AddChoice(DataTable table, string name, string val, string sortValue)
        {

            DataRow r = table.NewRow();
            r["Name"] = name;
            r["Value"] = val;
            r["SortName"] = sortValue;
            table.Rows.Add(r);
        }


        public void RefreshData()
        {
            string exp = "";

            // SortName is a string column, so the sort is textual in both directions.
            DataView dv = new DataView(dtChoice, exp, "SortName" + (_sortOption == 1 ? " DESC" : ""), DataViewRowState.CurrentRows);

            //prior to filling, clear the list first, not to duplicate.
            cbxList.Clear();

            cbxList.SuspendLayout();

            if (_addnoneoption == 1)
            {
                // Added before the sorted rows, so it does not take part in the SortName ordering.
                cbxList.AddItem("None", false, false, "0", "");
            }

            System.Collections.IEnumerator myEnumerator = dv.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                DataRowView ab = (DataRowView)myEnumerator.Current;

                cbxList.AddItem(ab["Name"].ToString(), false, false, ab["Value"].ToString(), "");

            }

            cbxList.ResumeLayout(false);
            cbxList.PerformLayout();
        }

        /// <summary>
        /// Gets ready to use string[] for drop down or list box data.
        /// </summary>
        /// <returns></returns>
        public String[] GetValue()
        {
            // Returns the checked keys in list order, or a one-element array holding "" when
            // nothing is checked, so callers never receive an empty array.
            String[] result = new String[1];

            if (cbxList.GetCheckedKeys().Count > 0)
            {
                List<string> checkedItems = this.cbxList.GetCheckedKeys();
                result = new String[checkedItems.Count];
                for (int i = 0; i < checkedItems.Count; i++)
                {
                    result[i] = checkedItems[i];
                }
            }
            else
            {
                result[0] = "";
            }

            return result;
        }

        #region iReportParm Members

        public string GetResult()
        {
            string result = "";
            string name = grpBox.Text;
            // Without @valuemember the caption plus "ID" is used; a caption of "Program" gives
            // "ProgramID".
            string valuemember = _schema.SelectSingleNode("@valuemember") == null ? name + "ID" : _schema.SelectSingleNode("@valuemember").Value;
            List<string> val = this.cbxList.GetCheckedKeys();

            for (int i = 0; i < val.Count; i++)
            {
                // Values and the caption are escaped so they fit the single-quoted attributes.
                result += String.Format("<Choice value='{0}'/>", EncodeXML(val[i]));
            }
            // Placeholders are out of order on purpose: {2} is the value member and {1} the Choice
            // elements, giving <Parameter name='…' valuemember='…'><Choice
            // value='…'/>…</Parameter>.
            return String.Format("<Parameter name='{0}' valuemember='{2}'>{1}</Parameter>", EncodeXML(name), result, EncodeXML(valuemember));
        }

        public void SetResult(string Node)
        {
            try
            {
                XmlDocument n = new XmlDocument();
                n.LoadXml("<Parameters>" + Node + "</Parameters>");

                // A bad Choice node is skipped by the inner catch and the rest still apply, while
                // malformed XML is caught by the outer one. Checks are only added, never removed,
                // so earlier selections remain.
                foreach (XmlNode nodeChild in n.SelectNodes("Parameters/Parameter/Choice"))
                {
                    try
                    {
                        this.cbxList.SetChecked(nodeChild.SelectSingleNode("@value").Value.ToString(), true);
                    }
                    catch { }
                }
            }
            catch { } // Fail gracefully
        }

        public void SetValue(XmlNode docNode)
        {
            if (docNode != null)
            {
                foreach (XmlNode n in docNode.SelectNodes("Field"))
                {
                    try
                    {
                        String val = n.SelectSingleNode("@Value").Value;
                        this.cbxList.SetChecked(val, true);
                    }
                    catch { }
                }
            }
        }

        public string IsValid()
        {
            string result = "";
            if ((this.cbxList.GetCheckedKeys().Count == 0) && (this._required == 1))
            {
                result = String.Format("{0} required", this.grpBox.Text);
            }
            return result;
        }
        #endregion

        private string EncodeXML(string EncodeStr)
        {
            // The ampersand is replaced first, so the entities created by the later replacements
            // are not escaped a second time.
            return EncodeStr.Replace("&", "&amp;").Replace("'", "&apos;").Replace("\"", "&quot;").Replace(">", "&gt;").Replace("<", "&lt;");
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            cbxList.CheckAll();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The list is cleared on both dispose paths, before the disposing check.
            this.cbxList.Clear();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.cbxList = new CheckBoxList();
            this.grpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.btnSelectAll);
            this.grpBox.Controls.Add(this.cbxList);
            this.grpBox.Location = new System.Drawing.Point(5, 0);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(768, 139);
            this.grpBox.TabIndex = 1;
            this.grpBox.TabStop = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(302, 19);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // cbxList
            // 
            this.cbxList.AutoScroll = true;
            this.cbxList.BackColor = System.Drawing.SystemColors.Window;
            this.cbxList.EnableInside = true;
            this.cbxList.LabelSize = 3;
            this.cbxList.ListType = CheckBoxListType.SingleColSortByKey;
            this.cbxList.Location = new System.Drawing.Point(9, 19);
            this.cbxList.Name = "cbxList";
            this.cbxList.Size = new System.Drawing.Size(286, 114);
            this.cbxList.TabIndex = 0;
            // 
            // CtrlCheckboxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox);
            this.Name = "CtrlCheckboxList";
            this.Size = new System.Drawing.Size(778, 142);
            this.grpBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
