/*
 * Fills the drop-down, after base.Initialize, from the xMDSForm table of the cached MDSPRISupport
 * data set, replacing any dtChoice the base built. Each row shows its Description, and its
 * xMDSFormID, as text, is the value.
 */
using System.Data;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// MDS form type drop-down: the cached MDS forms with "All" (0) first.
	/// </summary>
	public class CtrlMDSFormType : CtrlDropDown
	{
		public override void Initialize(XmlNode Node)
		{
			base.Initialize(Node);

			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Rows.Add(new object[] { "All", "0" });
			foreach (DataRow dr in ((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSForm"].Rows)
			{
				dtChoice.Rows.Add(new object[] { dr["Description"].ToString(), dr["xMDSFormID"].ToString() });
			}
			DisplayMember = "Name";
			ValueMember = "Value";
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			// Index 0 is the All row, so All is the starting choice.
			cmbChoice.SelectedIndex = 0;
		}
	}
}
