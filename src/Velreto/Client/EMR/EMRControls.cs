/*
 * Supplies the field controls a document layout is made of, plus a static helper they all share.
 * Each data-bearing control keeps the same contract: Initialize receives its schema node, SetValue
 * or SetROField loads a value from a document node, IsValidBefore reports an empty required field,
 * GetResults writes the current value as one Field element, and SetSecurity applies the access
 * level. EMRField holds the shared pieces, so the XML shape, the empty-value rule and the meaning
 * of the security levels live in one place. The attachment and drawing controls also carry
 * UploadFile, which sends the file's bytes to the server under the same name that GetResults
 * records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The document field controls a layout names (EMREngine builds them by element name through
    /// Common.GetControlInstance). Each field writes &lt;Field Name=".." Value=".."/&gt; and reads it back;
    /// security 1 is read-only, 3 hidden. Required fields (schema @Required="1") report when empty.
    /// </summary>
    internal static class EMRField
    {
        /// <summary>
        /// Builds the element through a throwaway XmlDocument and returns only its text.
        /// SetAttribute escapes the value, so a value holding quotes, angle brackets or an
        /// ampersand still yields well-formed XML that Value reads back unchanged.
        /// </summary>
        public static string Results(Control c, string Value)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement xe = xd.CreateElement("Field");
            xe.SetAttribute("Name", c.Name);
            xe.SetAttribute("Value", Value);
            return xe.OuterXml;
        }

        /// <summary>
        /// A missing node, a node without attributes or one without a Value attribute all read as
        /// the empty string, so SetValue on a field absent from the document clears the control
        /// instead of failing.
        /// </summary>
        public static string Value(XmlNode DocNode)
        {
            if (DocNode == null || DocNode.Attributes == null || DocNode.Attributes["Value"] == null)
            {
                return "";
            }
            return DocNode.Attributes["Value"].Value;
        }

        /// <summary>
        /// Returns the empty string when the field passes and a message when it does not; a value
        /// made only of spaces counts as empty. With Required="1" and Description="Admit weight",
        /// an empty box yields "Admit weight is required."; without Description the control's name
        /// takes its place.
        /// </summary>
        public static string Required(XmlNode Schema, Control c, string Value)
        {
            if (Schema != null && Schema.Attributes["Required"] != null && Schema.Attributes["Required"].Value == "1" && Value.Trim().Length == 0)
            {
                string label = Schema.Attributes["Description"] != null ? Schema.Attributes["Description"].Value : c.Name;
                return label + " is required.";
            }
            return "";
        }

        /// <summary>
        /// Level 3 hides the control, level 1 shows it but disables it, and any other level leaves
        /// it visible and enabled. For example, level 2 gives Visible true and Enabled true, while
        /// level 3 gives Visible false and Enabled true.
        /// </summary>
        public static void Security(Control c, int Level)
        {
            c.Visible = Level != 3;
            c.Enabled = Level != 1;
        }
    }

    /// <summary>The root of a document layout.</summary>
    public class CtrlEMRUserControl : UserControl
    {
        public CtrlEMRUserControl()
        {
            this.BackColor = Color.White;
        }
    }

    public class CtrlEMRLabel : Label
    {
    }

    public class CtrlEMRGroupBox : GroupBox
    {
    }

    public class CtrlEMRTextbox : TextBox, iEMRControl, iEMRROField
    {
        /// <summary>
        /// Kept from Initialize only for the required check; while it is null, Required reports
        /// nothing.
        /// </summary>
        private XmlNode xnSchema;
        public string IsValidBefore() { return EMRField.Required(xnSchema, this, this.Text); }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, this.Text); }
        public void SetValue(XmlNode DocNode) { this.Text = EMRField.Value(DocNode); }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { this.xnSchema = xnSchema; }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { this.Text }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
        /// <summary>
        /// Loads the value and blocks editing while leaving the box enabled, so the text can still
        /// be selected and copied.
        /// </summary>
        public void SetROField(XmlNode DocNode) { this.Text = EMRField.Value(DocNode); this.ReadOnly = true; }
    }

    public class CtrlEMRRichText : RichTextBox, iEMRControl, iEMRROField
    {
        private XmlNode xnSchema;
        public string IsValidBefore() { return EMRField.Required(xnSchema, this, this.Text); }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, this.Text); }
        public void SetValue(XmlNode DocNode) { this.Text = EMRField.Value(DocNode); }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { this.xnSchema = xnSchema; }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { this.Text }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
        public void SetROField(XmlNode DocNode) { this.Text = EMRField.Value(DocNode); this.ReadOnly = true; }
    }

    /// <summary>Value "1" checked, "0" not.</summary>
    public class CtrlEMRCheckbox : CheckBox, iEMRControl, iEMRROField
    {
        public string IsValidBefore() { return ""; }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        /// <summary>
        /// Stored as "1" or "0", never empty, so this control has no required check. SetValue
        /// treats any value other than "1", including a missing one, as unchecked.
        /// </summary>
        public string GetResults() { return EMRField.Results(this, this.Checked ? "1" : "0"); }
        public void SetValue(XmlNode DocNode) { this.Checked = EMRField.Value(DocNode) == "1"; }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { this.Checked ? "1" : "0" }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
        /// <summary>
        /// Unlike the text controls, a read-only check box is disabled, since CheckBox has no
        /// ReadOnly property.
        /// </summary>
        public void SetROField(XmlNode DocNode) { SetValue(DocNode); this.Enabled = false; }
    }

    /// <summary>Value is the date as M/d/yyyy, empty when unchecked.</summary>
    public class CtrlEMRDate : DateTimePicker, iEMRControl
    {
        private XmlNode xnSchema;
        public CtrlEMRDate()
        {
            this.Format = DateTimePickerFormat.Short;
            // The check box on the picker stands for "no date": a new picker starts unchecked, so
            // an untouched field reports the empty string.
            this.ShowCheckBox = true;
            this.Checked = false;
        }
        /// <summary>
        /// Uses a fixed month/day/year order with no leading zeros, so month 1, day 9 gives "1/9/"
        /// followed by the four-digit year.
        /// </summary>
        private string Current() { return this.Checked ? this.Value.ToString("M/d/yyyy") : ""; }
        public string IsValidBefore() { return EMRField.Required(xnSchema, this, Current()); }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, Current()); }
        public void SetValue(XmlNode DocNode)
        {
            DateTime dt;
            // A value that does not parse, including the empty string, unchecks the picker and
            // leaves its date as it was. A parsed value checks it and shows that date, with
            // parsing following the current culture.
            this.Checked = DateTime.TryParse(EMRField.Value(DocNode), out dt);
            if (this.Checked) this.Value = dt;
        }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { this.xnSchema = xnSchema; }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { Current() }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
    }

    /// <summary>Items are the schema's Item children (@Value, @Text); the value is the item's value.</summary>
    public class CtrlEMRDropdown : ComboBox, iEMRControl
    {
        private XmlNode xnSchema;
        public CtrlEMRDropdown()
        {
            // DropDownList keeps the user to the listed items, so the value is always one of the
            // schema's Item values or empty.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayMember = "Text";
            this.ValueMember = "Value";
        }
        /// <summary>
        /// SelectedValue is null while nothing is selected (index -1), which reads as the empty
        /// string and so fails a required check.
        /// </summary>
        private string Current() { return this.SelectedValue == null ? "" : this.SelectedValue.ToString(); }
        public string IsValidBefore() { return EMRField.Required(xnSchema, this, Current()); }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, Current()); }
        public void SetValue(XmlNode DocNode)
        {
            string v = EMRField.Value(DocNode);
            // An empty stored value clears the selection; otherwise the item whose Value column
            // matches is selected.
            if (v.Length == 0) this.SelectedIndex = -1; else this.SelectedValue = v;
        }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData)
        {
            this.xnSchema = xnSchema;
            // The items go into a two-column table so that DisplayMember and ValueMember, set in
            // the constructor, can show Text and report Value. An Item without Text shows its
            // Value instead, so Item Value="L" with no Text appears as "L".
            DataTable dt = new DataTable("Items");
            dt.Columns.Add("Value");
            dt.Columns.Add("Text");
            foreach (XmlNode xi in xnSchema.SelectNodes("Item"))
            {
                dt.Rows.Add(xi.Attributes["Value"].Value, xi.Attributes["Text"] != null ? xi.Attributes["Text"].Value : xi.Attributes["Value"].Value);
            }
            this.DataSource = dt;
            // Binding a data source selects the first row, so the index is reset afterwards to
            // leave a new field empty.
            this.SelectedIndex = -1;
        }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { Current() }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
    }

    /// <summary>A check list: items added with AddItem, the value is the checked items' values joined by commas.</summary>
    public class CtrlEMRCheckboxList : Panel, iEMRControl
    {
        public event EventHandler CheckChanged;
        /// <summary>
        /// Holds one CheckBox per item in the order added. Each box's Tag carries the item's value,
        /// which is what GetChecked and SetValue compare.
        /// </summary>
        private FlowLayoutPanel pnlItems = new FlowLayoutPanel();
        private bool mblnEnableInside = true;
        public bool EnableInside { get { return mblnEnableInside; } set { mblnEnableInside = value; } }
        /// <summary>
        /// Set by any item change, whether made by the user or by code, and reset at the end of
        /// SetValue so that loading a document does not count as a change.
        /// </summary>
        public bool HasChanged { get; set; }
        public int LabelSize { get; set; }
        public CheckBoxListType ListType { get; set; }
        public string ToolTip { get; set; }

        public CtrlEMRCheckboxList()
        {
            pnlItems.Dock = DockStyle.Fill;
            pnlItems.FlowDirection = FlowDirection.TopDown;
            pnlItems.WrapContents = false;
            pnlItems.AutoScroll = true;
            this.Controls.Add(pnlItems);
        }

        public void AddItem(string Text, bool Bold, bool Checked, string Value, string Extra)
        {
            CheckBox cb = new CheckBox();
            cb.AutoSize = true;
            cb.Text = Text;
            cb.Tag = Value;
            cb.Checked = Checked;
            if (Bold) cb.Font = new Font(this.Font, FontStyle.Bold);
            cb.CheckedChanged += new EventHandler(cb_CheckedChanged);
            pnlItems.Controls.Add(cb);
        }

        /// <summary>
        /// In RadioButton mode, checking one item unchecks all the others. Those unchecks raise
        /// this handler again, but with Checked false, so they stop at the CheckChanged relay and
        /// do not loop.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            HasChanged = true;
            if (ListType == CheckBoxListType.RadioButton && ((CheckBox)sender).Checked)
            {
                foreach (CheckBox other in pnlItems.Controls)
                {
                    if (other != sender) other.Checked = false;
                }
            }
            if (CheckChanged != null) CheckChanged(this, e);
        }

        public List<string> GetChecked()
        {
            List<string> ret = new List<string>();
            foreach (CheckBox cb in pnlItems.Controls)
            {
                // Values come back in panel order, which is the order the items were added, not
                // the order they were checked.
                if (cb.Checked) ret.Add(cb.Tag.ToString());
            }
            return ret;
        }

        public string IsValidBefore() { return ""; }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, string.Join(",", GetChecked().ToArray())); }
        public void SetValue(XmlNode DocNode)
        {
            // The stored text is split on commas and each item is checked when its value is in the
            // list, so "a,c" checks the items valued a and c. An empty stored value splits to a
            // single empty string, so only an item whose value is empty would be checked. In
            // RadioButton mode each check unchecks the others, leaving the last matching item in
            // panel order checked.
            List<string> values = new List<string>(EMRField.Value(DocNode).Split(','));
            foreach (CheckBox cb in pnlItems.Controls) cb.Checked = values.Contains(cb.Tag.ToString());
            // Reset after the loop because every Checked change above went through
            // cb_CheckedChanged and set it.
            HasChanged = false;
        }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData)
        {
            // Clearing first lets Initialize run again on the same control without doubling the
            // items.
            pnlItems.Controls.Clear();
            foreach (XmlNode xi in xnSchema.SelectNodes("Item"))
            {
                AddItem(xi.Attributes["Text"] != null ? xi.Attributes["Text"].Value : xi.Attributes["Value"].Value, false, false, xi.Attributes["Value"].Value, "");
            }
        }
        public void RefreshData() { }
        public string[] GetValue() { return GetChecked().ToArray(); }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
    }

    /// <summary>CheckBox: any number of items checked; RadioButton: one at most.</summary>
    public enum CheckBoxListType
    {
        CheckBox,
        RadioButton
    }

    /// <summary>A link to another screen; EMREngine raises the link click.</summary>
    public class CtrlEMRLinkLabel : LinkLabel
    {
    }

    /// <summary>Runs the script held in ScriptSource (EMREngine wires the click).</summary>
    public class CtrlEMRScriptButton : Button
    {
        private string mstrScriptSource = "";
        public string ScriptSource
        {
            get { return mstrScriptSource; }
            set { mstrScriptSource = value; }
        }
    }

    /// <summary>Header with the resident's name, record number and location.</summary>
    public class CtrlEMRMedicalRecordHeader : Label
    {
        public CtrlEMRMedicalRecordHeader()
        {
            this.AutoSize = false;
            this.Size = new Size(760, 24);
            this.Font = new Font("Arial", 10F, FontStyle.Bold);
        }

        public CtrlEMRMedicalRecordHeader(ClientContext cc) : this()
        {
            if (cc != null)
            {
                // Produces "Last, First    MR#: number    Unit Room-Bed" from the context. A null
                // context leaves the header blank.
                this.Text = cc.LastName + ", " + cc.FirstName + "    MR#: " + cc.MedicalRecordNumber + "    " + cc.LocationUnit + " " + cc.LocationRoom + "-" + cc.LocationBed;
            }
        }

        public void ClearText()
        {
            this.Text = "";
        }
    }

    /// <summary>The facility's name (the user's current organisation unit).</summary>
    public class CtrlEMRFacilityName : Label
    {
        public CtrlEMRFacilityName()
        {
            this.AutoSize = false;
            this.Size = new Size(760, 24);
            this.Font = new Font("Arial", 10F, FontStyle.Bold);
            // The facility name is read once, when the label is built; with no SecurityContext in
            // the cache the label stays blank.
            SecurityContext sc = Cache.GetCacheObject("SecurityContext") as SecurityContext;
            if (sc != null)
            {
                this.Text = sc.OrgUnitName;
            }
        }

        public void ClearText()
        {
            this.Text = "";
        }
    }

    /// <summary>A file attached to the document: the value is the file's name; UploadFile sends a newly
    /// chosen file to the server.</summary>
    public class CtrlEMRFileAttachment : Panel, iEMRControl
    {
        private TextBox txtFile = new TextBox();
        private Button btnBrowse = new Button();
        /// <summary>
        /// Full path of a file chosen in this session. It is empty when the value came from the
        /// document or was already sent, which is how UploadFile knows there is nothing new to
        /// send.
        /// </summary>
        private string mstrLocalPath = "";

        public CtrlEMRFileAttachment()
        {
            txtFile.ReadOnly = true;
            txtFile.Dock = DockStyle.Fill;
            btnBrowse.Text = "...";
            btnBrowse.Width = 30;
            btnBrowse.Dock = DockStyle.Right;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            this.Controls.Add(txtFile);
            this.Controls.Add(btnBrowse);
            this.Height = 24;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                mstrLocalPath = ofd.FileName;
                // Only the file's name, without its folder, becomes the field's value and the name
                // it is uploaded under.
                txtFile.Text = Path.GetFileName(ofd.FileName);
            }
        }

        public void UploadFile()
        {
            if (mstrLocalPath.Length == 0)
            {
                return;
            }
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
            // The whole file is read into memory and sent in one call, under the name shown in the
            // box.
            wsEMR.EMRFileAttachmentUpload(txtFile.Text, File.ReadAllBytes(mstrLocalPath), sc.GenerateKey());
            // Cleared after sending so that a second call does not upload the same file again.
            mstrLocalPath = "";
        }

        public string IsValidBefore() { return ""; }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults() { return EMRField.Results(this, txtFile.Text); }
        /// <summary>
        /// A loaded value names a file already on the server, so the local path is cleared and
        /// UploadFile sends nothing until a new file is browsed.
        /// </summary>
        public void SetValue(XmlNode DocNode) { txtFile.Text = EMRField.Value(DocNode); mstrLocalPath = ""; }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { txtFile.Text }; }
        /// <summary>
        /// Level 1 disables the panel through EMRField.Security and disables the browse button as
        /// well.
        /// </summary>
        public void SetSecurity(int Level) { EMRField.Security(this, Level); btnBrowse.Enabled = Level != 1; }
    }

    /// <summary>A freehand drawing; the value is the drawing's file name, UploadFile sends the image.</summary>
    public class CtrlEMRDrawing : PictureBox, iEMRControl
    {
        /// <summary>
        /// Created on the first stroke, so a field never drawn on has no image and UploadFile does
        /// nothing.
        /// </summary>
        private Bitmap bmp;
        private Point last = Point.Empty;
        private bool mblnChanged = false;
        private string mstrFile = "";

        public CtrlEMRDrawing()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.White;
            // MouseDown records the start point so the first MouseMove draws from where the button
            // went down rather than from the end of the previous stroke.
            this.MouseDown += delegate(object s, MouseEventArgs e) { last = e.Location; };
            this.MouseMove += new MouseEventHandler(CtrlEMRDrawing_MouseMove);
        }

        private void CtrlEMRDrawing_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !this.Enabled) return;
            // The bitmap takes the control's size at the first stroke, at least 1 by 1 pixel;
            // lines drawn outside it are clipped.
            if (bmp == null) { bmp = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height)); this.Image = bmp; }
            // Each move draws a straight segment from the last point to the current one, so a
            // stroke is a chain of short lines.
            using (Graphics g = Graphics.FromImage(bmp)) { g.DrawLine(Pens.Black, last, e.Location); }
            last = e.Location;
            mblnChanged = true;
            this.Invalidate();
        }

        public void UploadFile()
        {
            if (!mblnChanged || bmp == null) return;
            // The name is the control's name, an underscore, a new GUID as 32 hex digits without
            // dashes, and ".png". It is made once and then kept, so later uploads are sent under
            // the same name.
            if (mstrFile.Length == 0) mstrFile = this.Name + "_" + Guid.NewGuid().ToString("N") + ".png";
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
            wsEMR.EMRFileAttachmentUpload(mstrFile, ms.ToArray(), sc.GenerateKey());
            // Cleared after sending so that calling UploadFile again without new strokes does
            // nothing.
            mblnChanged = false;
        }

        public string IsValidBefore() { return ""; }
        public string IsValidAfter() { return ""; }
        public string IsWarningBefore() { return ""; }
        public string IsWarningAfter() { return ""; }
        public string GetResults()
        {
            // Whichever of GetResults and UploadFile runs first after a change picks the file
            // name, and the other reuses it. This keeps the name written to the document the same
            // as the name the image is uploaded under.
            if (mblnChanged && mstrFile.Length == 0) mstrFile = this.Name + "_" + Guid.NewGuid().ToString("N") + ".png";
            return EMRField.Results(this, mstrFile);
        }
        /// <summary>
        /// Clearing the changed flag keeps UploadFile from sending anything for a loaded value
        /// until the user draws.
        /// </summary>
        public void SetValue(XmlNode DocNode) { mstrFile = EMRField.Value(DocNode); mblnChanged = false; }
        public void Initialize(XmlNode xnSchema, Hashtable htControls, Hashtable htReadonly, DataSet dsData) { }
        public void RefreshData() { }
        public string[] GetValue() { return new string[] { mstrFile }; }
        public void SetSecurity(int Level) { EMRField.Security(this, Level); }
    }
}
