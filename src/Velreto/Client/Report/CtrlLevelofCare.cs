using System.Data;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Level of care drop-down: the cached levels of care with "All" (0) first. The result is the
	/// chosen xLevelOfCareID as value and its description as textvalue.
	/// </summary>
	public class CtrlLevelofCare : CtrlDropDown
	{
		public override void Initialize(XmlNode Node)
		{
			base.Initialize(Node);

			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Rows.Add(new object[] { "All", "0" });
			foreach (DataRow dr in ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xLevelOfCare"].Rows)
			{
				if (System.Convert.ToInt32(dr["xLevelOfCareID"]) > 0)
					dtChoice.Rows.Add(new object[] { dr["Description"].ToString(), dr["xLevelOfCareID"].ToString() });
			}
			DisplayMember = "Name";
			ValueMember = "Value";
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			cmbChoice.SelectedIndex = 0;
		}
	}
}
