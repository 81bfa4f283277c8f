/*
 * Offers the org unit a report runs for. Initialize lists the signed-in facility from the security
 * context, then every cached OrgUnit row whose ParentID is that facility, and selects the
 * facility. GetResult sends the chosen ID and name, and SetResult selects an ID again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "OrgUnit" criterion (Unit Selection): the signed-in facility first, then its units from
	/// the cached OrgUnit table. The result carries OrgUnitID and OrgUnitName, which every report
	/// reads.
	/// </summary>
	public class OrgUnitSelect : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;
		private CustomComboBox cmbUnit;
		private DataTable dtUnit;

		public OrgUnitSelect()
		{
			this.groupBox1 = new GroupBox();
			this.cmbUnit = new CustomComboBox();
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Size = new Size(768, 48);
			this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbUnit.Location = new Point(8, 18);
			this.cmbUnit.Size = new Size(300, 21);
			this.groupBox1.Controls.Add(this.cmbUnit);
			this.Controls.Add(this.groupBox1);
			this.Size = new Size(778, 48);
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			dtUnit = new DataTable("Unit");
			dtUnit.Columns.Add("Name", typeof(string));
			dtUnit.Columns.Add("Value", typeof(int));
			dtUnit.Rows.Add(new object[] { sc.OrgUnitName, sc.OrgUnitID });
			DataSet ds = Cache.GetCacheObject("OrgUnitSupport") as DataSet;
			// Without the cached table or its ParentID column, only the facility is offered,
			// because Select would fail on a missing column.
			if (ds != null && ds.Tables.Contains("OrgUnit") && ds.Tables["OrgUnit"].Columns.Contains("ParentID"))
			{
				// Example: facility 12 with units 30 and 31 under it lists 12 first, then 30 and
				// 31 in the order Select returns them.
				foreach (DataRow dr in ds.Tables["OrgUnit"].Select("ParentID = " + sc.OrgUnitID.ToString()))
				{
					dtUnit.Rows.Add(new object[] { dr["Name"].ToString(), Convert.ToInt32(dr["OrgUnitID"]) });
				}
			}
			cmbUnit.DataSource = dtUnit;
			cmbUnit.DisplayMember = "Name";
			cmbUnit.ValueMember = "Value";
			cmbUnit.SelectedIndex = 0;
		}

		public string IsValid()
		{
			if (cmbUnit.SelectedIndex < 0)
				return groupBox1.Text + " required";
			return "";
		}

		public string GetResult()
		{
			// SelectedValue comes from the int Value column and is written as digits; the name is
			// escaped so quotes or ampersands in it keep the XML well formed.
			return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" OrgUnitID=\"" + cmbUnit.SelectedValue.ToString() + "\" OrgUnitName=\"" + SecurityElement.Escape(cmbUnit.Text) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// A missing or non-numeric OrgUnitID throws and is swallowed, keeping the current
				// unit.
				cmbUnit.SelectedValue = Convert.ToInt32(xmlDoc.SelectSingleNode("Parameters/Parameter/@OrgUnitID").Value);
			}
			catch
			{
			}
		}
	}
}
