/*
 * Offers a drop-down of facility-defined fields for the current facility and carries the chosen
 * field as a report parameter. Initialize loads the fields from the server, binds a view limited
 * to the cached security context's OrgUnitID, and leaves nothing selected. GetResult reports the
 * chosen UserDefinedFieldID with its FieldName, and SetResult reselects a field by that ID. Both
 * GetResult and SetResult read ds, so they rely on Initialize having run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Report
{
	public class CtrlFacilityDefinedFields : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
	
		private int Required;
		private DataView dv;
		private DataSet ds;
		private Velreto.Client.Common.CustomComboBox cmbChoice;

		public CtrlFacilityDefinedFields()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch { }

			Velreto.Server.Report Proxy = new Velreto.Server.Report();

			ds = Proxy.GetFacilityDefinedFields(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Rows are kept where FacilityID equals the context's OrgUnitID and are sorted by
			// FieldName; ds itself keeps every row the server returned.
			dv = new DataView(ds.Tables["Question"], "FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "FieldName", DataViewRowState.CurrentRows);

			cmbChoice.DataSource = dv;
			cmbChoice.DisplayMember = "FieldName";
			cmbChoice.ValueMember = "UserDefinedFieldID";
			// Cleared after binding so that no field is preselected and a required parameter fails
			// IsValid until the user picks one.
			cmbChoice.SelectedIndex = -1;
		}

		public string IsValid()
		{
			string Error = "";

			if (Required==1 && cmbChoice.SelectedIndex==-1)
			{ Error = groupBox1.Text + " required"; }
			
			return Error;
		}

		public string GetResult()
		{
			string Value = "";
			string TextValue = "";

			if (cmbChoice.SelectedIndex>-1)
			{
				try
				{ Value = cmbChoice.SelectedValue.ToString(); }
				catch { }

				try
				{ 
					// The name is looked up again by ID in a new local view over the whole table,
					// so ID 12 gives the filter "UserDefinedFieldID=12"; if no row matches,
					// TextValue stays empty.
					string Filter = "UserDefinedFieldID=" + Value.ToString();
					DataView dv = new DataView(ds.Tables["Question"], Filter.ToString(), "", DataViewRowState.CurrentRows);
					if (dv.Count>0)
						{ TextValue = dv[0]["FieldName"].ToString(); }
				}
				catch { }
			}

			return "<Parameter name=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(groupBox1.Text) + "\" value=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(Value) + "\" textvalue=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(TextValue) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");

				// The stored string is converted to the ID column's type because SelectedValue
				// matches only a value equal to the bound one, and the string "12" does not equal
				// the integer 12.
				cmbChoice.SelectedValue = Convert.ChangeType(XmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), ds.Tables["Question"].Columns["UserDefinedFieldID"].DataType);
			}
			catch { }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
			// CtrlFacilityDefinedFields
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlFacilityDefinedFields";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
