/*
 * Provides a report parameter that lets the user pick one claim form type from a drop-down list.
 * Initialize reads the parameter's caption, required flag, default and "all" option from an XML
 * node, then fetches the claim form types from the server using a key from the cached security
 * context and binds them to the combo box. IsValid, GetResult and SetResult all read the dataset
 * and settings loaded there, so Initialize must run first. GetResult writes the choice as a
 * Parameter XML element, and SetResult restores a choice from one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlClaimFormType : UserControl, Velreto.Client.Report.iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private CustomComboBox cmbChoice;
		private int Required;
		private int All;
		private DataSet dsData;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CtrlClaimFormType()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region iReport Members

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try
			{
				// A missing or non-numeric @required attribute is swallowed, so Required keeps its
				// default of 0 and the choice is optional.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{
			}

            string sDefault = "";
            try
            {
                sDefault = Node.SelectSingleNode("@default").Value;
            }
            catch
            {
            }
            try
            {
                All = int.Parse(Node.SelectSingleNode("@all").Value.ToString());
            }
            catch
            {
                All = 0;
            }

            Velreto.Server.Report oServer = new Velreto.Server.Report();
            dsData = oServer.GetClaimFormType(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            DataView dvRoot;
            // With a positive @all, the row whose xClaimFormID is 0 is renamed "All" and sorts
            // first because of the leading space in SortName. Otherwise every row with
            // xClaimFormID of 0 or less is filtered out and the list sorts by Name.
            if (All > 0)
            {
                foreach (DataRow Row in dsData.Tables[0].Rows)
                {
                    if (((int)Row["xClaimFormID"]) == 0)
                    {
                        Row["Name"] = "All";
                        Row["SortName"] = " All";
                    }
                }
                dvRoot = new DataView(dsData.Tables[0], "", "SortName", DataViewRowState.CurrentRows);
            }
            else
            {
                dvRoot = new DataView(dsData.Tables[0], "xClaimFormID > 0", "Name", DataViewRowState.CurrentRows);
            }
            // Setting DataSource normally selects the first item, so the index is cleared again
            // after binding to leave nothing chosen unless a default applies.
            cmbChoice.SelectedIndex = -1;
            cmbChoice.DataSource = dvRoot;
            cmbChoice.DisplayMember = "Name";
            cmbChoice.ValueMember = "xClaimFormID";
            cmbChoice.SelectedIndex = -1;

            if (sDefault.Length > 0)
            {
                try
                {
                    // The default is converted to the key column's type so it can match
                    // SelectedValue; a value that fails to convert is ignored.
                    cmbChoice.SelectedValue = Convert.ChangeType(sDefault, dvRoot.Table.Columns["xClaimFormID"].DataType);
                }
                catch
                {
                }
            }
		}
		public string IsValid()
		{
			string sMessage = "";
			// Only a Required value of exactly 1 makes an empty choice an error; an empty message
			// means valid.
			if (Required == 1)
			{
				if (cmbChoice.SelectedIndex == -1)
				{
					sMessage = groupBox1.Text + " required";
				}
			}
			return sMessage;
		}
		public string GetResult()
		{
			string sValue = "";
            string sTextValue = "";
            if (cmbChoice.SelectedIndex > -1)
			{
                try
                {
                    sValue = cmbChoice.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    // Looks up the selected row to send its Category as the text value, so
                    // selecting ID 3 filters on "xClaimFormID = 3". Any failure leaves the text
                    // value empty.
                    string sFilter = "xClaimFormID = " + sValue;
                    DataView dvTemp = new DataView(dsData.Tables[0], sFilter, "",
                        DataViewRowState.CurrentRows);
                    if (dvTemp.Count > 0)
                    {
                        sTextValue = dvTemp[0]["Category"].ToString();
                    }
                }
                catch
                {
                }
            }
			// When nothing is selected, both value and textvalue are empty strings.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + sValue + "\" textvalue=\"" + System.Security.SecurityElement.Escape(sTextValue) + "\"/>";
		}
		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xdoc = new XmlDocument();
				// The fragment is wrapped in a root element so it parses as one document. Only the
				// first Parameter's value is used, and any failure leaves the current selection
				// unchanged.
				xdoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				cmbChoice.SelectedValue = Convert.ChangeType(xdoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dsData.Tables[0].Columns["xClaimFormID"].DataType);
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
            this.cmbChoice = new CustomComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbChoice);
            this.groupBox1.Location = new System.Drawing.Point(0, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 56);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbChoice
            // 
            cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoice.Location = new System.Drawing.Point(8, 24);
            this.cmbChoice.Name = "cmbChoice";
            this.cmbChoice.Size = new System.Drawing.Size(216, 21);
            this.cmbChoice.TabIndex = 0;
            // 
            // CtrlClaimFormType
            // 
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlClaimFormType";
            this.Size = new System.Drawing.Size(768, 64);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
