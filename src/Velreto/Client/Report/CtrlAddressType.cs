/*
 * Presents one report parameter as a drop-down of address types taken from the cached
 * ClientSupport data set. Initialize reads the parameter's XML attributes and fills a Name/Value
 * table that the combo box is bound to. IsValid, GetResult and SetResult then work on the combo's
 * selection, so Initialize has to run first. GetResult writes a single Parameter element whose
 * value attribute SetResult can read back to restore the choice.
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
	public class CtrlAddressType : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;

		/// <summary>
		/// 1 marks the parameter as required; stays 0 when the attribute is missing or not a
		/// number.
		/// </summary>
		private int Required;

		private CustomComboBox cmbChoice;

		private DataTable dtChoice;

		private Container components;

		public CtrlAddressType()
		{
			this.InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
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
			this.dtChoice.Columns.Add("Name", typeof(string));
			this.dtChoice.Columns.Add("Value", typeof(string));
			try
			{
				// The All entry, with value "0", is added ahead of the cached rows only when all
				// equals "1"; a missing attribute is swallowed by the catch.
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
			foreach (DataRow addressRow in ((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xAddress"].Rows)
			{
				if ((int)addressRow["xAddressID"] > 0)
				{
					DataRow choiceRow = this.dtChoice.NewRow();
					choiceRow["Name"] = addressRow["Description"].ToString();
					choiceRow["Value"] = addressRow["xAddressID"].ToString();
					this.dtChoice.Rows.Add(choiceRow);
				}
			}
			this.cmbChoice.SelectedIndex = -1;
			this.cmbChoice.DataSource = this.dtChoice;
			this.cmbChoice.DisplayMember = "Name";
			this.cmbChoice.ValueMember = "Value";
			// Binding a non-empty list selects its first row, so the index is cleared again after
			// binding and the box starts empty.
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
					// The display text is found by filtering on the value, e.g. value "3" gives
					// Select("Value='3'") and the first match's Name.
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
				// The fragment is wrapped in a root element so it parses as a document; any parse
				// or lookup failure leaves the current selection unchanged.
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
