/*
 * Shows a labelled drop-down of client statuses as one report parameter. Initialize reads the
 * label, required flag and default from an XML node. It adds the optional synthetic All (0) and
 * Active (999) rows, appends the statuses from the cached StatusSupport data with ID 100
 * optionally left out, and binds the result to the combo. After that, IsValid, GetResult and
 * SetResult check, serialise and restore the selection through the shared choice table.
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
	public class CtrlResidentStatus : CustomUserControl, iReportParm
    {
        private GroupBox groupBox1;
        private int Required;
        private CustomComboBox cmbChoice;
        private DataTable dtChoice;

        private System.ComponentModel.Container components = null;

		public CtrlResidentStatus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        #region iReportParm Members

        public void Initialize(XmlNode Node)
        {
            // @name is read unguarded, so a node without it throws; the other attributes fall back
            // to defaults.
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
            dtChoice.Columns.Add("Name", typeof(string));
            dtChoice.Columns.Add("Value", typeof(string));

            // Insert the "All" if required
            try
            {
                // The All row (value 0) is added only when @all is present and exactly 1; a
                // missing attribute throws and is ignored.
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

            // Should the Active filter be shown
            try
            {
                // Unlike @all, a missing @showActive still yields the Active row: the null .Value
                // throws and the catch adds the same row. Only an attribute present with a value
                // other than 1 omits it.
                if (Node.SelectSingleNode("@showActive").Value == "1")
                {
                    DataRow dr = dtChoice.NewRow();
                    dr["Name"] = "Active";
                    dr["Value"] = "999";
                    dtChoice.Rows.Add(dr);
                }
            }
            catch
            {
                DataRow dr = dtChoice.NewRow();
                dr["Name"] = "Active";
                dr["Value"] = "999";
                dtChoice.Rows.Add(dr);
            }

            // ID to leave out of the list. At 0 it excludes nothing extra, since IDs of 0 or below
            // are skipped anyway.
            Int32 specialCase = 0;
            // Should the Discharged options be shown
            try
            {
                // Only an explicit 0 sets the exclusion to 100; a missing attribute or any other
                // value keeps every positive status.
                if (Node.SelectSingleNode("@showDischarged").Value == "0")
                {
                    specialCase = 100; // Discharged
                }
            }
            catch
            {
                
            }

            // Iterates the cached table's rows directly, and each ID must be stored as Int32 for
            // the casts. Example: with @all=1, no @showActive and @showDischarged=0, the list
            // reads All, Active, then each positive status except 100.
            foreach (DataRow drv in ((DataSet)Cache.GetCacheObject("StatusSupport")).Tables["xClientStatus"].Rows)
            {
                if ((Int32)drv["xClientStatusID"] > 0 && (Int32)drv["xClientStatusID"] != specialCase)
                {
                    DataRow dr = dtChoice.NewRow();
                    dr["Name"] = drv["Description"].ToString();
                    dr["Value"] = drv["xClientStatusID"].ToString();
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
                    // Compared as a string against Value, so @default="999" selects Active when
                    // that row exists; failures are ignored.
                    this.cmbChoice.SelectedValue = DefaultValue;
                }
                catch
                {
                    // ignore erorr
                }

            }


        }

        public string IsValid()
        {

            // check the required field
            string result = "";
            // Returns an empty string when valid, otherwise the label followed by " required".
            if (Required == 1 && this.cmbChoice.SelectedIndex == -1)
            {
                result = this.groupBox1.Text + " required";
            }
            return result;
        }

        /// <summary>
        /// Returns a single Parameter element holding the selected value and its display name,
        /// including the synthetic "0" and "999" entries. The label and name are XML-escaped.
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
                    // Finds the display name for the selected value; for example, Value='999'
                    // yields "Active" and Value='0' yields "All".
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
        /// Takes one Parameter element shaped like GetResult's output and wraps it in a root so it
        /// parses. It selects by the value attribute, and any parse or lookup error leaves the
        /// current selection as it was.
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
			// Designer components are released only on an explicit Dispose; the base class always
			// gets its call.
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
            // CtrlResidentStatus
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
