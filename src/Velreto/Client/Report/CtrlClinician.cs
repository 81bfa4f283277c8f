using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// User Control containing single comboBox, backed by a Clinician datatable.
	/// Values loaded from the cache.
	/// </summary>
	public class CtrlClinician : Velreto.Client.Common.CustomUserControl, Velreto.Client.Report.iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.CustomComboBox cmbChoice;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays 0 unless the "required" attribute parses as an int; only 1 makes IsValid demand a
		/// selection.
		/// </summary>
		private int Required = 0;
		private DataTable dtChoice;

        public CtrlClinician()
		{
			InitializeComponent();
		}
		public void Initialize(System.Xml.XmlNode Node)
		{
            //
            // std initialization trier - place required flag in this location for processing during collection
            // Initialize standard columns and values for attributes in XmlNode
            //
            groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try{
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}
			// Only 1 adds the blank row; a missing or non-numeric attribute leaves 0.
			int addBlankRow = 0;

			try{
				addBlankRow = Convert.ToInt32(Node.SelectSingleNode("@addblankrow").Value);
			}
			catch{}
			//
			// Initialize specific columns and values following attributes in XmlNode
            //
            //
            // Create a new DataTable first
            //
			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));

            //
            // Add an Unselected row if required for this instance of Lookup 
            //
			try {
                //
                // If the ctrl requests a an unselected row, add one
                //
                if (addBlankRow == 1)
                {
                    DataRow drChoice = dtChoice.NewRow();
                    drChoice["Name"] = "";
                    // The -10 is stored as the string "-10" because the Value column is typed
                    // string.
                    drChoice["Value"] = -10;
                    dtChoice.Rows.Add(drChoice);
                }
			}catch{}

            //
            // Add All if attribute is available
            //
            try
            {
                // A missing "all" attribute makes SelectSingleNode return null, so .Value throws
                // and the empty catch skips the row.
                if (Node.SelectSingleNode("@all").Value == "1")
                {
                    DataRow drChoice = dtChoice.NewRow();
                    drChoice["Name"] = "All";
                    drChoice["Value"] = "0";
                    dtChoice.Rows.Add(drChoice);
                }
            }
            catch { }

			// now get clinicians in this org
			int organization = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

			bool selectSigners = false;
			try
			{
				// Convert.ToBoolean accepts only "true" or "false", in any case; "1" throws and
				// leaves selectSigners false.
				selectSigners = Convert.ToBoolean(Node.SelectSingleNode("@canSignOrders").Value);
			}
			catch{}

			foreach(DataRow dr in ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Rows)
			{
				// Only rows with a positive ClinicianID from the user's own org unit are listed;
				// the casts assume these columns hold int.
				if ((int)dr["ClinicianID"] > 0
					&& (int)dr["OrgUnitID"] == organization)
				{
					// With selectSigners off every matching clinician is added. With it on, only
					// rows whose OrderPermission is 1 are added.
					if (!selectSigners
						|| (int)dr["OrderPermission"] == 1)
					{
						DataRow drChoice = dtChoice.NewRow();
						drChoice["Name"] =  dr["ClinicianName"].ToString();
						drChoice["Value"] = dr["ClinicianID"].ToString();
						dtChoice.Rows.Add(drChoice);
                    }
				}
			}

                        // DisplayMember and ValueMember are set before DataSource, so binding
                        // happens once with both members known.
                        cmbChoice.DisplayMember = "Name";
                        cmbChoice.ValueMember = "Value";
                        cmbChoice.DataSource = dtChoice;
                        // Setting the index to -1 after binding clears the first row the binding
                        // auto-selects, so nothing is chosen until a default or the user picks
                        // one.
                        cmbChoice.SelectedIndex = -1;

			//
            // Look for a default value in the Node
			//
			string sDefaultValue = string.Empty;
			try{
				sDefaultValue = Node.SelectSingleNode("@default").Value;
			}catch{}

			if(sDefaultValue.Length > 0){
				try{
					// A default that matches no Value leaves the combo unselected. Any exception
					// is swallowed.
					cmbChoice.SelectedValue = sDefaultValue;
				}
				catch{}
			}
		}
		public string IsValid()
		{
            //
			// std required field code - only process if required
			//
            string message = "";
			if( Required == 1 )
			{
				// The blank row has empty Text, so choosing it still counts as missing when
				// required.
				if( cmbChoice.SelectedIndex == -1
					   || cmbChoice.Text == "")  
				{
					message = groupBox1.Text + " required";
				}
			}
			return message;
		}
		public string GetResult()
		{
            //
            //Specifically handled columns start here
            //
            string strValue = "";
            string strText = "";
            try {
                    //
                    // Get the value associated with item the user selected by 
                    // treating the Lookup as a ValueMember (saved to the GetResult return string)/DisplayMember (displayed) combo
                    //
                    if (cmbChoice.SelectedIndex > -1)
                    {
                        try
                        {
                            strValue = cmbChoice.SelectedValue.ToString();
                        }
                        catch { }

                        // and the text it is equates to
                        try
                        {
                            // Get the DisplayMember associated with the Value.
                            string strWhere = "Value='" + strValue + "'";
                            // Value is quoted in the filter, so a value holding a single quote
                            // breaks the expression; the catch then leaves strText empty.
                            DataRow[] drValues = dtChoice.Select(strWhere);
                            if (drValues.GetLength(0) > 0)
                            {
                                strText = drValues[0]["Name"].ToString();
                            }
                        }
                        catch { }
                    }
                    //
                    // End of specifically handled columns
                    //
            }catch{}

			//
			// Required of iReportParam  - return a 
			// <Parameter ...> string containing what the user selected in this control will become a part of this string
			//
	        return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + strValue + "\" textvalue=\"" + System.Security.SecurityElement.Escape(strText) + "\"/>";
		}
        public void SetResult(string Node)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml("<Parameters>" + Node + "</Parameters>");
                // A value not in the list leaves no selection, and an unparseable string is
                // ignored by the catch.
                cmbChoice.SelectedValue = xml.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
            }
            catch
            {
            }
        }
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.cmbChoice});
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
			// CtrlDropDown
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.groupBox1});
			this.Name = "CtrlDropDown";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
