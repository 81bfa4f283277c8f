/*
 * Presents one report parameter as a drop-down over a fixed list of admission types: an optional
 * All entry, then Referral, Preadmit and Admission. Initialize builds the list from the
 * parameter's XML attributes and binds it. IsValid, GetResult and SetResult then work on the
 * selection in the same way as the other drop-down parameter controls.
 */
using Velreto.Client.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	public class CtrlAdmissionType : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;

		private int Required;

		private CustomComboBox cmbChoice;

		private DataTable dtChoice;

		private Container components;

		public CtrlAdmissionType()
		{
			this.InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				// A missing or non-numeric required attribute leaves the parameter optional.
				this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{
			}
			string selectedDefault = "";
			try
			{
				selectedDefault = Node.SelectSingleNode("@default").Value;
			}
			catch
			{
			}
			this.dtChoice = new DataTable("Choice");
			// Value is the first column here, so the object arrays added below are ordered value
			// then name.
			this.dtChoice.Columns.Add("Value", typeof(string));
			this.dtChoice.Columns.Add("Name", typeof(string));
			try
			{
				if (Node.SelectSingleNode("@all").Value == "1")
				{
					DataRow allRow = this.dtChoice.NewRow();
					allRow["Name"] = "All";
					allRow["Value"] = "0";
					this.dtChoice.Rows.Add(allRow);
				}
			}
			catch
			{
			}
			// Entries appear in insertion order, so Admission, with value "1", is listed last
			// despite having the lowest value.
			this.dtChoice.Rows.Add(new object[]
			{
				"10",
				"Referral"
			});
			this.dtChoice.Rows.Add(new object[]
			{
				"11",
				"Preadmit"
			});
			this.dtChoice.Rows.Add(new object[]
			{
				"1",
				"Admission"
			});
			this.cmbChoice.DataSource = this.dtChoice;
			this.cmbChoice.DisplayMember = "Name";
			this.cmbChoice.ValueMember = "Value";
			// Binding a non-empty list selects its first row, so the index is cleared afterwards
			// and the box starts empty unless a default matches.
			this.cmbChoice.SelectedIndex = -1;
			if (selectedDefault.Length > 0)
			{
				try
				{
					this.cmbChoice.SelectedValue = selectedDefault;
				}
				catch
				{
				}
			}
		}

		public string IsValid()
		{
			string result = "";
			// An empty string means valid; otherwise the caption is reused, e.g. "Admission Type
			// required".
			if (this.Required == 1 && this.cmbChoice.SelectedIndex == -1)
			{
				result = this.groupBox1.Text + " required";
			}
			return result;
		}

		public string GetResult()
		{
			string returnValue = "";
			string textValue = "";
			if (this.cmbChoice.SelectedIndex > -1)
			{
				try
				{
					returnValue = this.cmbChoice.SelectedValue.ToString();
				}
				catch
				{
				}
				try
				{
					// The selected value maps back to its display name, e.g. "11" matches the
					// Preadmit row.
					DataRow[] matchingRows = this.dtChoice.Select("Value='" + returnValue + "'");
					if (matchingRows.GetLength(0) > 0)
					{
						textValue = matchingRows[0]["Name"].ToString();
					}
				}
				catch
				{
				}
			}
			return string.Concat(new string[]
			{
				"<Parameter name=\"",
				System.Security.SecurityElement.Escape(this.groupBox1.Text),
				"\" value=\"",
				returnValue,
				"\" textvalue=\"",
				System.Security.SecurityElement.Escape(textValue),
				"\"/>"
			});
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml("<Parameters>" + Node + "</Parameters>");
				this.cmbChoice.SelectedValue = xmlDocument.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.cmbChoice = new CustomComboBox();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.AddRange(new Control[]
			{
				this.cmbChoice
			});
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(768, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.cmbChoice.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new Point(8, 24);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			base.Controls.AddRange(new Control[]
			{
				this.groupBox1
			});
			base.Name = "CtrlDropDown";
			base.Size = new Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
