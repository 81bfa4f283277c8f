/*
 * Presents one report parameter as a drop-down of advance directive types read from the cached
 * AdvanceDirectiveSupport data set. Initialize fills a Name/Value table from the parameter's XML
 * attributes and the cached rows, then binds it to the combo box. IsValid, GetResult and SetResult
 * then read or set that selection, so Initialize must run first. GetResult and SetResult
 * round-trip a Parameter element through its value attribute.
 */
using Velreto.Client.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	public class CtrlAdvanceDirectiveType : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;

		private CustomComboBox cmbChoice;

		private Container components;

		/// <summary>
		/// 1 makes a selection mandatory in IsValid; stays 0 if the attribute is absent or not
		/// numeric.
		/// </summary>
		private int Required;

		private DataTable dtChoice;

		public CtrlAdvanceDirectiveType()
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
			// The cached table is copied and viewed with CurrentRows, so deleted rows are skipped
			// and the cached table itself is only read.
			foreach (DataRowView directiveRow in new DataView(((DataSet)Cache.GetCacheObject("AdvanceDirectiveSupport")).Tables["xAdvanceDirective"].Copy(), "", "", DataViewRowState.CurrentRows))
			{
				// IDs of zero or below are left out, keeping the "0" of the All entry unique.
				if ((int)directiveRow["xAdvanceDirectiveID"] > 0)
				{
					DataRow choiceRow = this.dtChoice.NewRow();
					choiceRow["Name"] = directiveRow["Description"].ToString();
					choiceRow["Value"] = directiveRow["xAdvanceDirectiveID"].ToString();
					this.dtChoice.Rows.Add(choiceRow);
				}
			}
			this.cmbChoice.SelectedIndex = -1;
			this.cmbChoice.DataSource = this.dtChoice;
			this.cmbChoice.DisplayMember = "Name";
			this.cmbChoice.ValueMember = "Value";
			// Cleared both before and after binding, since binding a non-empty list selects its
			// first row.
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
					// Looks the display name up by value, e.g. value "2" gives Select("Value='2'")
					// and that row's Name.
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
				SecurityElement.Escape(this.groupBox1.Text),
				"\" value=\"",
				returnValue,
				"\" textvalue=\"",
				SecurityElement.Escape(textValue),
				"\"/>"
			});
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// Wrapping in a root element lets a fragment from GetResult parse; failures keep
				// the current selection.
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
			this.groupBox1.Controls.Add(this.cmbChoice);
			this.groupBox1.Location = new Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(768, 56);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.cmbChoice.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new Point(8, 24);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			base.Controls.Add(this.groupBox1);
			base.Name = "CtrlAdvianceDirectiveType";
			base.Size = new Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
