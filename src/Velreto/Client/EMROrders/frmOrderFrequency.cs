using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Frequencies of a task set (Task Set administration, Edit > Map Frequencies): each task of
	/// the set with the recurrence it is scheduled by; or of one task library item (Task Library, a
	/// task's Edit > Map Frequency). Initialize takes the set's or item's id and the kind of owner
	/// ("Set" or "Library"); one not yet saved (id 0) lists nothing.
	/// </summary>
	public class frmOrderFrequency : Form
	{
		private ListView lvFrequency = new ListView();
		private Velreto.Client.Common.VelretoButton btnClose = new Velreto.Client.Common.VelretoButton();

		public frmOrderFrequency()
		{
			this.Text = "Task Frequencies";
			this.ClientSize = new Size(560, 300);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;

			lvFrequency.Name = "lvFrequency";
			lvFrequency.View = View.Details;
			lvFrequency.FullRowSelect = true;
			lvFrequency.Location = new Point(8, 8);
			lvFrequency.Size = new Size(544, 248);
			lvFrequency.Columns.Add("Task", 200);
			lvFrequency.Columns.Add("Frequency", 330);
			btnClose.Name = "btnClose"; btnClose.Text = "Close"; btnClose.Size = new Size(80, 26); btnClose.Location = new Point(472, 266);
			btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.Add(lvFrequency);
			this.Controls.Add(btnClose);
			this.CancelButton = btnClose;
		}

		public void Initialize(int ID, string Type)
		{
			this.Text = "Task " + Type + " Frequencies";
			lvFrequency.Items.Clear();
			if (ID <= 0)
				return;
			Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();
			DataSet ds = em.EMRTaskSetTaskAdmin_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dv = new DataView(ds.Tables["XREFEMRTaskSetTaskAdmin"], "xEMRTaskSetID = " + ID.ToString(), "TaskDescription ASC", DataViewRowState.CurrentRows);
			string strTask = "TaskDescription";
			if (Type == "Library")
			{
				dv = new DataView(ds.Tables["EMRTaskLibrary"], "EMRTaskLibraryID = " + ID.ToString(), "", DataViewRowState.CurrentRows);
				strTask = "Description";
			}
			TaskRecurrence objRecur = new TaskRecurrence();
			foreach (DataRowView row in dv)
			{
				string strFrequency = "None Set";
				if (row["RecurrenceFlag"] != DBNull.Value && (int)row["RecurrenceFlag"] == 1)
				{
					objRecur.LoadRecurrence(row["Recurrence"].ToString());
					strFrequency = objRecur.GetDescription();
				}
				lvFrequency.Items.Add(new ListViewItem(new string[] { row[strTask].ToString(), strFrequency }));
			}
		}
	}
}
