/*
 * Shows every resident flag as a check box, ticked where the resident already has a link row, and
 * writes the changed links back to the server. Initialize loads the flags and links in one dataset
 * and fills the list. OK turns the tick states into added or deleted link rows in that same
 * dataset and sends only the changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Lets the user tick the resident flags that apply to the current resident. The flags and the
	/// resident's links to them come from xREFClientResidentFlagSelect (tables ResidentFlag and
	/// xREFClientResidentFlag); OK stores the added and removed links and closes with OK.
	/// </summary>
	public class FormResidentFlagEditor : System.Windows.Forms.Form
	{
		private CheckedListBox clbFlags;
		private Button btnOK;
		private Button btnCancel;
		private DataSet dsFlags;
		private int ResidentID;

		public FormResidentFlagEditor()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			ResidentID = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			dsFlags = new Velreto.Server.Client().xREFClientResidentFlagSelect(ResidentID, sContext.GenerateKey());
			clbFlags.Items.Clear();
			// If either table is missing, the list stays empty and OK then saves nothing.
			if (dsFlags == null || !dsFlags.Tables.Contains("ResidentFlag") || !dsFlags.Tables.Contains("xREFClientResidentFlag")) { return; }
			foreach (DataRow drFlag in dsFlags.Tables["ResidentFlag"].Rows)
			{
				int flagID = Convert.ToInt32(drFlag["ResidentFlagID"]);
				bool isSet = dsFlags.Tables["xREFClientResidentFlag"].Select("ResidentID = " + ResidentID + " AND ResidentFlagID = " + flagID).Length > 0;
				clbFlags.Items.Add(new FlagItem(flagID, drFlag["ShortDesc"] + " - " + drFlag["Description"]), isSet);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (dsFlags != null && dsFlags.Tables.Contains("xREFClientResidentFlag"))
			{
				DataTable dtXref = dsFlags.Tables["xREFClientResidentFlag"];
				for (int i = 0; i < clbFlags.Items.Count; i++)
				{
					FlagItem item = (FlagItem)clbFlags.Items[i];
					// A ticked flag that already has a link, or an unticked flag with none, needs
					// no change. An unticked flag deletes every matching link, duplicates
					// included.
					DataRow[] rows = dtXref.Select("ResidentID = " + ResidentID + " AND ResidentFlagID = " + item.ResidentFlagID);
					if (clbFlags.GetItemChecked(i) && rows.Length == 0)
					{
						DataRow dr = dtXref.NewRow();
						dr["ResidentID"] = ResidentID;
						dr["ResidentFlagID"] = item.ResidentFlagID;
						dtXref.Rows.Add(dr);
					}
					else if (!clbFlags.GetItemChecked(i))
					{
						foreach (DataRow dr in rows) { dr.Delete(); }
					}
				}
				// GetChanges holds only the added and deleted links, and it is null when nothing
				// changed, in which case no server call is made.
				DataSet dsChanges = dsFlags.GetChanges();
				if (dsChanges != null)
				{
					SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
					new Velreto.Server.Client().xREFClientResidentFlagUpdate(dsChanges, sContext.GenerateKey());
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// A list item that keeps the flag ID with its text. ToString supplies the text the
		/// CheckedListBox draws.
		/// </summary>
		private class FlagItem
		{
			public readonly int ResidentFlagID;
			private readonly string text;

			public FlagItem(int ResidentFlagID, string text)
			{
				this.ResidentFlagID = ResidentFlagID;
				this.text = text;
			}

			public override string ToString()
			{
				return text;
			}
		}

		private void InitializeComponent()
		{
			this.clbFlags = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.clbFlags.CheckOnClick = true;
			this.clbFlags.Location = new Point(8, 8);
			this.clbFlags.Size = new Size(360, 260);
			this.clbFlags.Name = "clbFlags";
			this.btnOK.Location = new Point(212, 276);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(293, 276);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(376, 310);
			this.Controls.Add(this.clbFlags);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormResidentFlagEditor";
			this.Text = "Resident Flags";
			this.ResumeLayout(false);
		}
	}
}
