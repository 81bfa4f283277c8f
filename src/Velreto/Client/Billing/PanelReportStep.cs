using System;
using System.Collections;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

//
// PanelReportStep
//
// The report step the post and finish panels share (retro billing's post, import charges' finish, monthly
// income's post, the totals post of ancillary charges and manual adjustments): the batch report over the
// panel and the step's buttons at its foot, bottom right; the report is let go when the panel is hidden.
// Each step adds its own buttons and fills the report.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Base panel of a post or finish step showing a batch report.
	/// </summary>
	public abstract class PanelReportStep : CustomUserControl
	{
		protected CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		protected ReportClass objEditReport;
		private System.ComponentModel.Container components = null;

		protected PanelReportStep(string Name)
		{
			InitializeComponent();
			this.Name = Name;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// A button of the step at the panel's foot; Left from the panel's left, 80 apart and more.
		/// </summary>
		protected VelretoButton AddButton(string Text, string Icon, int Left, int TabIndex, EventHandler Click)
		{
			VelretoButton objButton = new VelretoButton();
			objButton.AccessibleName = Text + " Button";
			objButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			objButton.Icon = Icon;
			objButton.Location = new System.Drawing.Point(Left, 560);
			objButton.Name = "btn" + Text;
			objButton.Size = new System.Drawing.Size(80, 32);
			objButton.TabIndex = TabIndex;
			objButton.Text = Text;
			objButton.Click += Click;
			this.Controls.Add(objButton);
			return objButton;
		}

		/// <summary>
		/// Puts the user and the facility on the report and shows it (the report shown before is let go).
		/// </summary>
		protected void ShowReport(ReportClass objReport)
		{
			SetReportField(objReport, "fldUsername", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName);
			SetReportField(objReport, "fldFacility", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName);
			if (this.objEditReport != null && this.objEditReport != objReport)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{
				}
			}
			this.objEditReport = objReport;
			this.crystalReportViewer1.ReportSource = objReport;
		}

		/// <summary>The report's formula Field shows Value (a quote in it doubled).</summary>
		protected static void SetReportField(ReportClass objReport, string Field, string Value)
		{
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects[Field].DataSource).Text = "'" + (Value ?? "").Replace("'", "''") + "'";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 544);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// PanelReportStep
			// 
			this.Controls.Add(this.crystalReportViewer1);
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelReportStep_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void PanelReportStep_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
