/*
 * Holds a facility group choice for a report, starting at all facilities, and writes it as a
 * fixed-name Parameter element. The choice changes only through the select dialog or SetResult,
 * and the label is refreshed each time the two fields change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The facility group a multi-facility report runs over. PanelCriteria (report type 17) and
	/// PanelCriteriaMulti put it first, with no definition node; the button opens
	/// frmFacilityGroupSelect. The result is the "Facility Group" parameter with FacilityGroupID
	/// (0 = all facilities) and FacilityGroupName.
	/// </summary>
	public class CtrlFacilityGroup : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;
		private Label lblGroup;
		private VelretoButton btnSelect;
		/// <summary>
		/// 0 together with "All Facilities" is the starting choice until the dialog or SetResult
		/// replaces it.
		/// </summary>
		private int FacilityGroupID = 0;
		private string FacilityGroupName = "All Facilities";

		public CtrlFacilityGroup()
		{
			this.groupBox1 = new GroupBox();
			this.lblGroup = new Label();
			this.btnSelect = new VelretoButton();
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Size = new Size(768, 48);
			this.groupBox1.Text = "Facility Group";
			this.lblGroup.Location = new Point(8, 20);
			this.lblGroup.Size = new Size(300, 20);
			this.btnSelect.Location = new Point(316, 14);
			this.btnSelect.Size = new Size(80, 26);
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			this.groupBox1.Controls.Add(this.lblGroup);
			this.groupBox1.Controls.Add(this.btnSelect);
			this.Controls.Add(this.groupBox1);
			this.Size = new Size(778, 48);
		}

		public void Initialize(XmlNode Node)
		{
			// The node is not read; this only shows the current name.
			lblGroup.Text = FacilityGroupName;
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			frmFacilityGroupSelect frm = new frmFacilityGroupSelect();
			// Passes the current ID so the dialog opens on it; any result but OK keeps the old
			// choice.
			frm.Initialize(FacilityGroupID);
			if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				FacilityGroupID = frm.FacilityGroupID;
				FacilityGroupName = frm.FacilityGroupName;
				lblGroup.Text = FacilityGroupName;
			}
		}

		public string IsValid()
		{
			// Any choice, including all facilities, is accepted.
			return "";
		}

		public string GetResult()
		{
			// The ID is an int, so only the name needs escaping. For example, group 3 named "A &
			// B" gives FacilityGroupID="3" FacilityGroupName="A &amp; B".
			return "<Parameter name=\"Facility Group\" FacilityGroupID=\"" + FacilityGroupID.ToString() + "\" FacilityGroupName=\"" + System.Security.SecurityElement.Escape(FacilityGroupName) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Bad XML, a missing attribute or a non-numeric ID is swallowed. The ID is set
				// before the name, so a failure on the name leaves the new ID with the old name
				// and label.
				FacilityGroupID = Convert.ToInt32(xmlDoc.SelectSingleNode("Parameters/Parameter/@FacilityGroupID").Value);
				FacilityGroupName = xmlDoc.SelectSingleNode("Parameters/Parameter/@FacilityGroupName").Value;
				lblGroup.Text = FacilityGroupName;
			}
			catch
			{
			}
		}
	}
}
