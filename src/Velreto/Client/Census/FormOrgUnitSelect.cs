/*
 * Builds a location tree for the current facility from the cached OrgUnit table and lets the user
 * pick a node from it. LoadTree runs from the constructor, so the tree is ready before the dialog
 * shows. Select, or a double-click on the tree, checks the choice against the mode given to the
 * constructor, raises OrgUnitSelected and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Picks a location of the current facility from the cached OrgUnit table (OrgUnitID, ParentID,
	/// Name, xOrgUnitID: 3 unit, 4 room, a bed below a room). OrgUnitSelected is raised with the
	/// chosen node when the user selects it. Opened for a bed (the default, or OrgUnitControl.Bed),
	/// only a bed can be chosen; opened for a location, any node can.
	/// </summary>
	public class FormOrgUnitSelect : System.Windows.Forms.Form
	{
		private TreeView tvLocation;
		private Button btnSelect;
		private Button btnCancel;
		/// <summary>
		/// Only OrgUnitControl.Bed restricts the choice; any other value accepts any node.
		/// </summary>
		private int mintControl;
		private int mintGenderID = 0;

		public event OrgUnitEventHandler OrgUnitSelected;

		public FormOrgUnitSelect() : this((int)OrgUnitControl.Bed)
		{
		}

		public FormOrgUnitSelect(int Control)
		{
			mintControl = Control;
			InitializeComponent();
			LoadTree();
		}

		/// <summary>The gender is kept with the request; the cached OrgUnit table carries no gender to match it against.</summary>
		public FormOrgUnitSelect(int Control, int xGenderID) : this(Control)
		{
			mintGenderID = xGenderID;
		}

		private void LoadTree()
		{
			DataSet ds = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
			// Without a cached OrgUnit table, the tree stays empty and Select can only report that
			// nothing is chosen.
			if (ds == null || !ds.Tables.Contains("OrgUnit")) { return; }
			DataTable dt = ds.Tables["OrgUnit"];
			int facilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			Dictionary<int, NodeLocation> nodes = new Dictionary<int, NodeLocation>();
			// First pass: one node per row, keyed by OrgUnitID. A later row with the same ID
			// replaces the earlier one.
			foreach (DataRow r in dt.Rows)
			{
				NodeLocation nl = new NodeLocation(r["Name"].ToString());
				nl.OrgUnitID = Convert.ToInt32(r["OrgUnitID"]);
				nl.ParentID = r["ParentID"] == DBNull.Value ? 0 : Convert.ToInt32(r["ParentID"]);
				nl.Description = r["Name"].ToString();
				nl.xOrgUnitID = Convert.ToInt32(r["xOrgUnitID"]);
				if (dt.Columns.Contains("xStatusID") && r["xStatusID"] != DBNull.Value) { nl.xStatusID = Convert.ToInt32(r["xStatusID"]); }
				nodes[nl.OrgUnitID] = nl;
			}
			// Second pass: each node is linked under its parent. The facility node is never
			// attached to a parent, so it stays the root. Nodes outside its subtree are never
			// shown, and children keep dictionary order because nothing here sorts them.
			foreach (NodeLocation nl in nodes.Values)
			{
				NodeLocation parent;
				if (nl.OrgUnitID != facilityID && nodes.TryGetValue(nl.ParentID, out parent))
					parent.Nodes.Add(nl);
			}
			NodeLocation root;
			if (nodes.TryGetValue(facilityID, out root))
			{
				tvLocation.Nodes.Add(root);
				root.Expand();
			}
		}

		private static bool IsBed(NodeLocation nl)
		{
			// A bed is a leaf whose xOrgUnitID is above 4. A room with no beds is also a leaf, but
			// at type 4 it is refused.
			return nl.Nodes.Count == 0 && nl.xOrgUnitID > 4;
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			NodeLocation nl = tvLocation.SelectedNode as NodeLocation;
			if (nl == null)
			{
				MessageBox.Show("Please select a location.");
				return;
			}
			if (mintControl == (int)OrgUnitControl.Bed && !IsBed(nl))
			{
				MessageBox.Show("Please select a bed.");
				return;
			}
			// The event runs before the dialog closes, so the handler gets the node while the form
			// is still open.
			if (OrgUnitSelected != null) { OrgUnitSelected(this, new OrgUnitEventArgs(nl)); }
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.tvLocation = new TreeView();
			this.btnSelect = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.tvLocation.Location = new Point(8, 8);
			this.tvLocation.Size = new Size(360, 380);
			this.tvLocation.Name = "tvLocation";
			this.tvLocation.HideSelection = false;
			this.tvLocation.DoubleClick += new EventHandler(this.btnSelect_Click);
			this.btnSelect.Location = new Point(208, 396);
			this.btnSelect.Size = new Size(75, 26);
			this.btnSelect.Text = "Select";
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			this.btnCancel.Location = new Point(292, 396);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(376, 430);
			this.Controls.Add(this.tvLocation);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOrgUnitSelect";
			this.Text = "Select Location";
			this.ResumeLayout(false);
		}
	}
}
