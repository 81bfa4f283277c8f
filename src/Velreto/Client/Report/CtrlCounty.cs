/*
 * A WinForms report-parameter control lets the user pick one county from a drop-down list.
 * Initialize reads the label, the required flag, a default value and an optional "All" entry from
 * attributes of an XML node. It fills a two-column Value/Name table from the cached ClientSupport
 * xCounty table and binds that table to the combo. IsValid, GetResult and SetResult then work on
 * the combo's selection, and SetResult reads back the value attribute that GetResult writes.
 * Initialize must run first, because dtChoice and the binding are created there.
 */
using Velreto.Client.Common;
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for CtrlCounty.
    /// </summary>
    public class CtrlCounty : UserControl, iReportParm
    {
        /// <summary>
        /// Only the value 1 makes a selection mandatory. It stays 0 when the attribute is missing
        /// or not numeric.
        /// </summary>
        private int Required;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomComboBox cmbChoice;
        private System.ComponentModel.Container components;
        DataTable dtChoice;

        public CtrlCounty()
        {
            InitializeComponent();
        }

        public void Initialize(XmlNode Node)
        {
            groupBox1.Text = Node.SelectSingleNode("@name").Value.ToString();

            // A missing attribute makes SelectSingleNode return null, so .Value throws and the
            // catch leaves the previous value.
            try { Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
            catch { }

            string d = "";
            try { d = Node.SelectSingleNode("@default").Value; }
            catch { }

            dtChoice = new DataTable("Choice");
            dtChoice.Columns.Add("Value", typeof(string));
            dtChoice.Columns.Add("Name", typeof(string));

            // Add all node
            try
            {
                // The "All" row gets value "0" and comes first. Counties with an ID of 0 or less
                // are skipped below, so "0" never matches a county.
                if (Node.SelectSingleNode("@all").Value.ToString() == "1")
                {
                    DataRow drChoice;
                    drChoice = dtChoice.NewRow();
                    drChoice["Name"] = "All";
                    drChoice["Value"] = "0";
                    dtChoice.Rows.Add(drChoice);
                }
            }
            catch { }

            DataTable dt = ((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xCounty"].Copy();
            DataView dvRecords = new DataView(dt, "", "", DataViewRowState.CurrentRows);
            foreach (DataRowView d1 in dvRecords)
            {
                // The cast needs xCountyID to hold an Int32. Rows with IDs such as 0 or -1 are
                // left out.
                if ((int)d1["xCountyID"] > 0)
                {
                    DataRow drChoice;
                    drChoice = dtChoice.NewRow();
                    drChoice["Name"] = d1["FullDescription"].ToString();
                    drChoice["Value"] = d1["xCountyID"].ToString();
                    dtChoice.Rows.Add(drChoice);
                }
            }

            cmbChoice.DataSource = dtChoice;
            cmbChoice.DisplayMember = "Name";
            cmbChoice.ValueMember = "Value";
            // Binding a data source selects the first row, so this clears it. A required control
            // then fails IsValid until a choice is made.
            cmbChoice.SelectedIndex = -1;

            if (d.Length > 0)
            {
                // Any exception from an unmatched or invalid default is ignored.
                try { cmbChoice.SelectedValue = d; }
                catch { }
            }
        }

        public string IsValid()
        {
            string sIsValid = "";

            // An empty string means valid. For example, a label "County" with nothing chosen
            // returns "County required".
            if (Required == 1)
                if (cmbChoice.SelectedIndex == -1)
                    sIsValid = groupBox1.Text + " required";

            return sIsValid;
        }

        public string GetResult()
        {
            string Value = "";
            string TextValue = "";

            // With no selection, both value and textvalue stay empty in the emitted element.
            if (cmbChoice.SelectedIndex > -1)
            {
                try { Value = cmbChoice.SelectedValue.ToString(); }
                catch { }

                try
                {
                    // The display name is looked up by value in dtChoice, because the combo's
                    // value alone does not carry the name.
                    DataRow[] dr = dtChoice.Select("Value='" + Value + "'");
                    if (dr.Length > 0)
                        TextValue = dr[0]["Name"].ToString();
                }
                catch { }

            }

            // Label and text value are XML-escaped, so SetResult can reparse them.
            return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + Value + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>";
        }

        public void SetResult(string Node)
        {
            try
            {
                // The fragment is wrapped in a root so it parses, and the first Parameter's value
                // is applied. Parse errors or a missing attribute are ignored, and the selection
                // is left unchanged.
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced by the fragment are not fetched.
                doc.XmlResolver = null;
                doc.LoadXml("<Parameters>" + Node + "</Parameters>");
                cmbChoice.SelectedValue = doc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
            }
            catch { }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbChoice);
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 56);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbChoice
            // 
            this.cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoice.Location = new System.Drawing.Point(8, 24);
            this.cmbChoice.Name = "cmbChoice";
            this.cmbChoice.Size = new System.Drawing.Size(216, 21);
            this.cmbChoice.TabIndex = 0;
            // 
            // CtrlCounty
            // 
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlCounty";
            this.Size = new System.Drawing.Size(778, 64);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
