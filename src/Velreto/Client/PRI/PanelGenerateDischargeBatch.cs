/*
 * Builds a discharge PRI batch for the user's facility over a chosen date range and hands the
 * result to a follow-on panel. Initialize checks access and presets the three dates. Generate
 * calls the server, then swaps a new PanelGenerateDischargePost into the shared PanelList in place
 * of the current panel. It then initializes that panel with the dates, the returned DataSet and
 * this panel to come back to.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Generated discharge batch: the user picks the quarterly assessment date and the range
	/// discharges are taken from; Generate asks the server to make the discharge PRIs for the
	/// facility and opens PanelGenerateDischargePost over them. Finish there comes back here
	/// through ParentPanel.
	/// </summary>
	public class PanelGenerateDischargeBatch : CustomUserControl
	{
		private DateTimePicker dtpAssessment;
		private DateTimePicker dtpLFBegin;
		private DateTimePicker dtpLFEnd;
		private VelretoButton btnGenerate;
		/// <summary>The panel PanelGenerateDischargePost returns to: this screen, shown afresh.</summary>
		public PanelGenerateDischargeBatch ParentPanel;
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();

		public PanelGenerateDischargeBatch()
		{
			Label l = new Label();
			l.Text = "Generate PRI Discharge Batch";
			l.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			l.Location = new Point(0, 8);
			l.Size = new Size(800, 24);
			l.TextAlign = ContentAlignment.TopCenter;
			this.Controls.Add(l);
			dtpAssessment = NewDate("Assessment Date", 56);
			dtpLFBegin = NewDate("Discharges From", 88);
			dtpLFEnd = NewDate("Discharges To", 120);
			btnGenerate = new VelretoButton();
			btnGenerate.Name = "btnGenerate";
			btnGenerate.AccessibleName = "Generate Button";
			btnGenerate.Text = "Generate";
			btnGenerate.Icon = "go_24";
			btnGenerate.Location = new Point(360, 156);
			btnGenerate.Size = new Size(96, 32);
			btnGenerate.Click += new EventHandler(btnGenerate_Click);
			this.Controls.Add(btnGenerate);
			this.Name = "PanelGenerateDischargeBatch";
			this.Size = new Size(800, 600);
		}

		private DateTimePicker NewDate(string caption, int y)
		{
			Label l = new Label();
			l.Text = caption;
			l.Location = new Point(232, y + 3);
			l.Size = new Size(120, 16);
			this.Controls.Add(l);
			DateTimePicker d = new DateTimePicker();
			d.Name = "dtp" + caption.Replace(" ", "");
			d.AccessibleName = caption;
			d.Format = DateTimePickerFormat.Short;
			d.Location = new Point(360, y);
			d.Size = new Size(120, 20);
			this.Controls.Add(d);
			return d;
		}

		/// <summary>
		/// Returns false in every case; the panel keeps no entries to be saved.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			// Passes 0 where the PRI section panels pass the episode, and hides the panel when the
			// level is above READ_WRITE.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Generate Discharge", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			ParentPanel = this;
			// Example: on 15 May, firstOfMonth is 1 May. The assessment date and the end are then
			// 30 April, and the start is 1 February, covering the three whole months before the
			// current one.
			DateTime firstOfMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dtpAssessment.Value = firstOfMonth.AddDays(-1);
			dtpLFBegin.Value = firstOfMonth.AddMonths(-3);
			dtpLFEnd.Value = firstOfMonth.AddDays(-1);
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Generate Discharge");
			Visible = true;
			return true;
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// .Date strips the time of day the pickers carry, so the server gets whole days.
			DataSet dsPRI = objPRI.GeneratePRIDischargeBatch(sContext.OrgUnitID, dtpAssessment.Value.Date, dtpLFBegin.Value.Date, dtpLFEnd.Value.Date, sContext.GenerateKey());

			PanelGenerateDischargePost oPost = new PanelGenerateDischargePost();
			oPost.Dock = DockStyle.Fill;
			// The new panel is placed on this panel's parent, so this panel must itself be on a
			// parent when Generate is clicked.
			Parent.Controls.Add(oPost);
			ArrayList alPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			// Only the first list entry, the panel on show, is hidden and dropped. With one entry,
			// the list ends up holding just the new panel.
			if (alPanelList.Count > 0)
			{
				((Control)alPanelList[0]).Visible = false;
				alPanelList.RemoveAt(0);
			}
			alPanelList.Add(oPost);
			oPost.Initialize(dtpAssessment.Value.Date, this, dsPRI, dtpLFBegin.Value.Date, dtpLFEnd.Value.Date);
		}
	}
}
