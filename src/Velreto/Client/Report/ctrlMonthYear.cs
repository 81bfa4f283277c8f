/*
 * Offers a month and a year and reports them as two Parameter elements. Initialize fills in the
 * month names and a twelve-year range and selects today's month and year. GetResult and SetResult
 * are virtual so a subclass can change the format, and SetResult finds the elements by their name
 * attributes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "MonthYearDropdown" criterion: a month and a year, given to the report as the two
	/// parameters "Month" (1-12) and "Year", each with value and textvalue. Both start at the
	/// current month.
	/// </summary>
	public class ctrlMonthYear : CustomUserControl, iReportParm
	{
		protected GroupBox groupBox1;
		protected ComboBox cmbMonth;
		protected ComboBox cmbYear;

		public ctrlMonthYear()
		{
			this.groupBox1 = new GroupBox();
			this.cmbMonth = new ComboBox();
			this.cmbYear = new ComboBox();
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Size = new Size(768, 48);
			this.cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMonth.Location = new Point(8, 18);
			this.cmbMonth.Size = new Size(120, 21);
			this.cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbYear.Location = new Point(136, 18);
			this.cmbYear.Size = new Size(80, 21);
			this.groupBox1.Controls.Add(this.cmbMonth);
			this.groupBox1.Controls.Add(this.cmbYear);
			this.Controls.Add(this.groupBox1);
			this.Size = new Size(778, 48);
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			// Month names come from the invariant culture, so the text is English on every
			// machine.
			for (int m = 1; m <= 12; m++)
				cmbMonth.Items.Add(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(m));
			// The range runs from ten years back to next year: in year Y the items are Y-10 to
			// Y+1, twelve in all.
			for (int y = DateTime.Today.Year - 10; y <= DateTime.Today.Year + 1; y++)
				cmbYear.Items.Add(y.ToString());
			cmbMonth.SelectedIndex = DateTime.Today.Month - 1;
			cmbYear.SelectedItem = DateTime.Today.Year.ToString();
		}

		public string IsValid()
		{
			return "";
		}

		public virtual string GetResult()
		{
			// The result is a fragment of two sibling elements, not one element; the month value
			// is index + 1, so March gives value 3 and textvalue March.
			return "<Parameter name=\"Month\" value=\"" + (cmbMonth.SelectedIndex + 1).ToString() + "\" textvalue=\"" + cmbMonth.Text + "\"/>"
				+ "<Parameter name=\"Year\" value=\"" + cmbYear.Text + "\" textvalue=\"" + cmbYear.Text + "\"/>";
		}

		public virtual void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				XmlNode month = xmlDoc.SelectSingleNode("Parameters/Parameter[@name='Month']/@value");
				XmlNode year = xmlDoc.SelectSingleNode("Parameters/Parameter[@name='Year']/@value");
				// A month outside 1-12 throws on SelectedIndex, and the catch then skips the year
				// as well.
				if (month != null)
					cmbMonth.SelectedIndex = Convert.ToInt32(month.Value) - 1;
				if (year != null)
					cmbYear.SelectedItem = year.Value;
			}
			catch
			{
			}
		}
	}
}
