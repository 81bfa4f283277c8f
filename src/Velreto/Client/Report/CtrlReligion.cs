/*
 * Shows a labelled drop-down of religions as one report parameter, set up from an XML node and
 * read back as an XML fragment. Initialize must run first. It sets the label, the required flag
 * and an optional All entry from the node's attributes, fills the private choice table from the
 * cached ClientSupport data and binds that table to the combo. IsValid checks the selection
 * against the required flag, GetResult serialises the selection, and SetResult restores one from a
 * fragment of the same shape.
 */
using Velreto.Client.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	public class CtrlReligion : CustomUserControl, iReportParm
    {
        private GroupBox groupBox1;
        private int Required;
        private CustomComboBox cmbChoice;
        private DataTable dtChoice;

        private System.ComponentModel.Container components = null;

		public CtrlReligion()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        #region iReportParm Members

        public void Initialize(XmlNode Node)
        {
            this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
            try
            {
                Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
            }
            catch
            {
                // ignore the error
            }
            string DefaultValue = "";

            try
            {
                DefaultValue = Node.SelectSingleNode("@default").Value;
            }
            catch
            {
                // ignore the error
            }

            dtChoice = new DataTable("Choice");
            dtChoice.Columns.Add("Value",typeof(string));
            dtChoice.Columns.Add("Name",typeof(string));

            // Insert the "All" if required
            try
            {
                // A missing @all throws on .Value and the error is swallowed, so the All row
                // (value 0) is added only when the attribute is exactly 1.
                if (Node.SelectSingleNode("@all").Value == "1")
                {
                    DataRow dr = dtChoice.NewRow();
                    dr["Name"] = "All";
                    dr["Value"] = "0";
                    dtChoice.Rows.Add(dr);
                }
            }
            catch
            {
                // ignore the error
            }

            // Views a copy of the cached religion table rather than the cached table itself. IDs
            // of 0 or below are skipped, so no religion shares the All row's 0, and the cast needs
            // the ID column to hold Int32.
            DataView dv = new DataView(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xReligion"].Copy(), "", "", DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
            {
                if ((Int32)drv["xReligionID"] > 0)
                {
                    DataRow dr = dtChoice.NewRow();
                    dr["Name"] = drv["Description"].ToString();
                    dr["Value"] = drv["xReligionID"].ToString();
                    dtChoice.Rows.Add(dr);
                }
            }
            this.cmbChoice.DataSource = dtChoice;
            this.cmbChoice.DisplayMember = "Name";
            this.cmbChoice.ValueMember = "Value";
            // Binding can leave the first row selected; resetting to -1 starts the combo empty
            // until a default or the user picks one.
            this.cmbChoice.SelectedIndex = -1;


            // set any default value
            if (DefaultValue.Length > 0)
            {
                try
                {
                    // Matched against the string Value column, so @default="3" selects the row
                    // whose xReligionID was 3.
                    this.cmbChoice.SelectedValue = DefaultValue;
                }
                catch
                {
                    // ignore erorr
                }

            }


        }

        /// <summary>
        /// Returns an empty string when valid, otherwise the label plus " required", e.g. "Religion
        /// required".
        /// </summary>
        public string IsValid()
        {

            // check the required field
            string result = "";
            if (Required == 1 && this.cmbChoice.SelectedIndex == -1)
            {
                result = this.groupBox1.Text + " required";
            }
            return result;
        }

        /// <summary>
        /// Returns a single Parameter element holding the selected value and its display name. With
        /// nothing selected both attributes are empty strings. The label and name are XML-escaped.
        /// </summary>
        public string GetResult()
        {
            string value = "";
            string textvalue = "";


            if (this.cmbChoice.SelectedIndex > -1)
            {
                try
                {
                    value = this.cmbChoice.SelectedValue.ToString();
                }
                catch
                {
                    // ignore error
                }

                try
                {
                    // Recovers the display name with a string filter such as Value='0'; the first
                    // match supplies textvalue.
                    DataRow[] drs = dtChoice.Select("Value='" + value + "'");
                    if (drs.GetLength(0) > 0)
                    {
                        textvalue = drs[0]["Name"].ToString();
                    }
                }
                catch
                {
                    // ignore error
                }


            }


            return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) + "\" value=\"" + value + "\" textvalue=\"" + System.Security.SecurityElement.Escape(textvalue) + "\"/>";
        }


        /// <summary>
        /// Expects one Parameter element as GetResult builds it and wraps it in a root so it
        /// parses. Malformed input or a missing value attribute leaves the selection unchanged.
        /// </summary>
        public void SetResult(string Node)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
                this.cmbChoice.SelectedValue = xmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
            }
            catch
            {
            }


        }
        #endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose; the base call always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmbChoice});
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 56);
            this.groupBox1.TabIndex = 0;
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
            // CtrlReligion
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1});
            this.Name = "CtrlDropDown";
            this.Size = new System.Drawing.Size(778, 64);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
