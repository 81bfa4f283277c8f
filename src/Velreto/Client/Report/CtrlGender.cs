/*
 * Offers a gender drop-down built from the cached client support data and carries the chosen
 * gender as a report parameter. Initialize builds a local two-column table of display names and
 * string values, optionally starting with an All row whose value is "0", binds it and applies any
 * default. GetResult reports the selected value with its name, and SetResult reselects an entry by
 * value. Because every value is stored as a string, defaults and restored values are matched
 * without type conversion.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlGender : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
	
		private int Required;
		private Velreto.Client.Common.CustomComboBox cmbChoice;
		private System.Data.DataTable dtChoice;

		private System.ComponentModel.Container components = null;

		public CtrlGender()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch { }

			string DefaultValue = "";
			try
				{ DefaultValue = Node.SelectSingleNode("@default").Value; }
				catch { }


			dtChoice = new DataTable("Choice");
			// Both columns are strings, so values read from XML can be compared directly with
			// SelectedValue.
			dtChoice.Columns.Add("Name", typeof(System.String));
			dtChoice.Columns.Add("Value", typeof(System.String));

			try
			{ 
				if (Node.SelectSingleNode("@all").Value=="1")
				{
					DataRow row = dtChoice.NewRow();

					row["Name"] = "All";
					row["Value"] = "0";
					dtChoice.Rows.Add(row);
				}
			}
			catch { }

			foreach (DataRow row in ((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Rows)
			{
				// Only gender rows with an ID above zero are copied, and the cast requires
				// xGenderID to be stored as an int.
				if ((int)row["xGenderID"] > 0)
				{
					DataRow newrow = dtChoice.NewRow();

					newrow["Name"] = row["Description"].ToString();
					newrow["Value"] = row["xGenderID"].ToString();
					dtChoice.Rows.Add(newrow);
				}
			}

			cmbChoice.SelectedIndex = -1;
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			// Binding a non-empty source selects its first row, so the index is cleared again here
			// to start with no choice.
			cmbChoice.SelectedIndex = -1;

			if (DefaultValue.Length>0)
			{
				try
				{ cmbChoice.SelectedValue = DefaultValue; }
				catch { }
			}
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
					// Value is quoted because the column holds strings, so a value of 2 gives the
					// filter "Value='2'"; a matching row supplies the name for textvalue.
					DataRow[] foundRows = dtChoice.Select("Value='" + Value + "'");
					if (foundRows.GetLength(0) > 0)
					{ TextValue = foundRows[0]["Name"].ToString(); }
				}
				catch { }
			}

			// The label and gender description are XML-escaped, as in the fund and field controls.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + Value + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");

				// A missing value attribute or malformed input is swallowed and leaves the current
				// selection unchanged.
				cmbChoice.SelectedValue = XmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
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
			// CtrlGender
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "CtrlDropDown";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
