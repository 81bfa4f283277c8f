using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;
using Velreto.Client.Report;

namespace Velreto.Client.Report
{
	/// <summary>
	/// User Control containing single comboBox - translation backed by columns in xContact data table
	/// </summary>
	public class CtrlContactType : Velreto.Client.Common.CustomUserControl, Velreto.Client.Report.iReportParm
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
		private System.Data.DataTable dtChoice;


		public CtrlContactType()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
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
		public void Initialize(System.Xml.XmlNode Node)
		{
            //
			// std initialization trier - place required flag in this location for processing during collection
            // Initialize standard columns and values for attributes in XmlNode
			//
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try{
				// A missing attribute makes SelectSingleNode return null, so .Value throws; the
				// empty catch leaves the default.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}

			string sDefaultValue = "";
			try{
				sDefaultValue = Node.SelectSingleNode("@default").Value;
			}catch{}
			//
			// Initialize specific columns and values following attributes in XmlNode
            //
            //
            // Create a new DataTable first
            //
			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Columns.Add("Name", typeof(string));

            //
            // Add All if attribute is available
            //
            try
            {
                // Only "1" adds the All row; a missing attribute throws and the catch skips it.
                if (Node.SelectSingleNode("@all").Value == "1")
                {
                    DataRow drChoice = dtChoice.NewRow();
                    drChoice["Name"] = "All";
                    drChoice["Value"] = "0";
                    dtChoice.Rows.Add(drChoice);
                }
            }
            catch { }

			// The xContact table is copied from the cached "ClientSupport" DataSet, so the cached
			// data is not iterated or bound directly; a missing entry or table throws out of
			// Initialize.
			DataView dvView = new DataView(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xContact"].Copy() , "", "", DataViewRowState.CurrentRows);
		
			foreach(DataRowView drv in dvView)
			{
				// IDs of zero or less are excluded, keeping "0" unique to the "All" row.
				if ((int)drv["xContactID"] > 0)
				{
					// Populate the combo's values and labels
					DataRow drChoice = dtChoice.NewRow();
					drChoice["Name"] = drv["Description"].ToString();
					drChoice["Value"] = drv["xContactID"].ToString();
					dtChoice.Rows.Add(drChoice);
				}
			}
			// create combobox bound to the table
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			// Clears the first row that binding selects by itself, so nothing is preselected.
			cmbChoice.SelectedIndex = -1;

			if(sDefaultValue.Length > 0){
				try{
					// The default must equal a Value string exactly; otherwise there is no
					// selection.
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
			// Only an index of -1 fails when required; "All" passes.
			if( Required == 1 &&
				cmbChoice.SelectedIndex == -1)
			{
				message = groupBox1.Text + " required";
			}
			return message;
		}
		public string GetResult()
		{
			string strValue = "";
			string strText = "";
			//
            //Specifically handled columns start here
			//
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
                            // A value holding a single quote would break the filter; the catch
                            // then leaves textvalue empty.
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

                // Restores by value only; an unknown value leaves the combo unselected.
                cmbChoice.SelectedValue = xml.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
            }
            catch
            {
            }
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
			// CtrlContactType
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlContactType";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
