/*
 * Lets a user with enough access pick a begin and end processing date, then hands both dates to a
 * new PanelMDSResubmissionDetail when Next is clicked. Initialize must run first: it decides from
 * the cached SecurityContext whether the panel shows at all and clears both date pickers. On Next,
 * IsValid parses both picker texts, and only if both parse is this panel hidden. The detail panel
 * then takes this panel's parent and fills it, and is recorded in the cached "PanelList".
 */
using System;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelMDSResubmission.
	/// </summary>
	public class PanelMDSResubmission : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox grpResubmission;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.Label lblEndDate;
		private Velreto.Client.Common.VelretoButton btnNext;
		private System.ComponentModel.Container components = null;

		public PanelMDSResubmission()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpResubmission = new System.Windows.Forms.GroupBox();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpResubmission.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpResubmission
			// 
			this.grpResubmission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.grpResubmission.Controls.Add(this.btnNext);
			this.grpResubmission.Controls.Add(this.lblEndDate);
			this.grpResubmission.Controls.Add(this.lblBeginDate);
			this.grpResubmission.Controls.Add(this.dtpEndDate);
			this.grpResubmission.Controls.Add(this.dtpBeginDate);
			this.grpResubmission.Location = new System.Drawing.Point(8, 8);
			this.grpResubmission.Name = "grpResubmission";
			this.grpResubmission.Size = new System.Drawing.Size(784, 250);
			this.grpResubmission.TabIndex = 0;
			this.grpResubmission.TabStop = false;
			this.grpResubmission.Text = "MDS Reprocess Dates";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(698, 212);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblEndDate
			// 
			this.lblEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblEndDate.Location = new System.Drawing.Point(315, 124);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(144, 16);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "Processing End Date";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblBeginDate.Location = new System.Drawing.Point(315, 60);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(128, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Processing Begin Date";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dtpEndDate.Location = new System.Drawing.Point(315, 140);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(152, 24);
			this.dtpEndDate.TabIndex = 3;
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dtpBeginDate.Location = new System.Drawing.Point(315, 76);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(152, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// PanelMDSResubmission
			// 
			this.Controls.Add(this.grpResubmission);
			this.Name = "PanelMDSResubmission";
			this.Size = new System.Drawing.Size(800, 275);
			this.grpResubmission.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public bool Initialize()
		{
			// Check security for MDS Resubmission
			SecurityContext sec = (SecurityContext) Cache.GetCacheObject("SecurityContext");
			// A CheckAccess result above ViewOnly hides the panel and returns false early, so the
			// pickers keep whatever dates they held.
			if (sec.CheckAccess("MDS Reprocessing", "", 0, true) > (int)SecurityContext.Access.ViewOnly) 
			{
				// Insufficient security - hide control
				this.Visible = false;
				return false;
			}
			else
			{
				// Sufficient security - show control
				this.Visible = true;
			}
			// Clearing both pickers on every successful Initialize means dates from an earlier
			// visit are never carried into a new resubmission.
			dtpBeginDate.ClearDate();
			dtpEndDate.ClearDate();
			return true;
		}

		public bool CheckEditMode()
		{
			// Always reports no pending edits, whatever the pickers hold.
			return false;
		}

		/// <summary>
		/// Each date is tested on its own, so both messages can build up in errMsg before one
		/// message box shows them. Only parsing is checked, not the order of the two dates.
		/// </summary>
		public bool IsValid()
		{
			bool valid = true;
			string errMsg = "";
			try
			{
				DateTime.Parse(this.dtpBeginDate.Text);
			}
			catch 
			{
				valid = false;
				errMsg += "Invalid Begin Date\n";
			}

			try
			{
				DateTime.Parse(this.dtpEndDate.Text);
			}
			catch
			{
				valid = false;
				errMsg += "Invalid End Date\n";
			}
			if (!valid)
			{
				MessageBox.Show(errMsg);
			}
			return valid;
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				
				this.Visible = false;
				// Parsing again cannot throw here, because IsValid just parsed the same texts. The
				// detail panel receives this panel so it can refer back to it.
				PanelMDSResubmissionDetail pddetail = new PanelMDSResubmissionDetail(
					DateTime.Parse(this.dtpBeginDate.Text),
					DateTime.Parse(this.dtpEndDate.Text),
					this);
				pddetail.Initialize();
				pddetail.Parent=this.Parent;
				pddetail.Dock = DockStyle.Fill;
				// Removes the first entry only when the list is not empty, then appends the detail
				// panel. A list holding [A] becomes [detail], and [A, B] becomes [B, detail].
				if (((System.Collections.ArrayList) Cache.GetCacheObject("PanelList")).Count>0)
				{
					((System.Collections.ArrayList) Cache.GetCacheObject("PanelList")).RemoveAt(0);
				}
				((System.Collections.ArrayList) Cache.GetCacheObject("PanelList")).Add(pddetail);
				
			}
		}
	}
}
