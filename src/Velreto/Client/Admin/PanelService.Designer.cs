#region Using Directives

using Velreto.Client.Common;

#endregion

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Represents a PanelService.
	/// </summary>	
	partial class PanelService
	{
		#region Private Methods

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>		
		private void InitializeComponent()
		{
			this.tabServiceMain = new System.Windows.Forms.TabControl();
			this.tabServices = new System.Windows.Forms.TabPage();
			this.panelServices1 = new PanelServices();
			this.tabServiceGroup = new System.Windows.Forms.TabPage();
			this.panelGroupServiceAssignment2 = new PanelGroupServiceAssignment();
			this.tabGroup = new System.Windows.Forms.TabPage();
			this.panelSummarizationGroup2 = new PanelSummarizationGroup();
			this.tabGroupDefaults = new System.Windows.Forms.TabPage();
			this.panelGroupDefaults2 = new Velreto.Client.Admin.PanelGroupDefaults();
			this.tabServiceMain.SuspendLayout();
			this.tabServices.SuspendLayout();
			this.tabServiceGroup.SuspendLayout();
			this.tabGroup.SuspendLayout();
			this.tabGroupDefaults.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabServiceMain
			// 
			this.tabServiceMain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right;
			this.tabServiceMain.Controls.Add(this.tabServices);
			this.tabServiceMain.Controls.Add(this.tabServiceGroup);
			this.tabServiceMain.Controls.Add(this.tabGroup);
			this.tabServiceMain.Controls.Add(this.tabGroupDefaults);
			this.tabServiceMain.Location = new System.Drawing.Point(0, 0);
			this.tabServiceMain.Name = "tabServiceMain";
			this.tabServiceMain.SelectedIndex = 0;
			this.tabServiceMain.Size = new System.Drawing.Size(800, 600);
			this.tabServiceMain.TabIndex = 0;
			this.tabServiceMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// tabServices
			// 
			this.tabServices.AccessibleName = "Services";
			this.tabServices.BackColor = System.Drawing.SystemColors.Window;
			this.tabServices.Controls.Add(this.panelServices1);
			this.tabServices.Location = new System.Drawing.Point(4, 22);
			this.tabServices.Name = "tabServices";
			this.tabServices.Size = new System.Drawing.Size(792, 574);
			this.tabServices.TabIndex = 0;
			this.tabServices.Text = "Services";
			this.tabServices.UseVisualStyleBackColor = true;
			// 
			// panelServices1
			// 
			this.panelServices1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelServices1.Location = new System.Drawing.Point(0, 0);
			this.panelServices1.Name = "panelServices1";
			this.panelServices1.Size = new System.Drawing.Size(792, 574);
			this.panelServices1.TabIndex = 0;
			// 
			// tabServiceGroup
			// 
			this.tabServiceGroup.AccessibleName = "Group Service Assignment";
			this.tabServiceGroup.BackColor = System.Drawing.SystemColors.Window;
			this.tabServiceGroup.Controls.Add(this.panelGroupServiceAssignment2);
			this.tabServiceGroup.Location = new System.Drawing.Point(4, 22);
			this.tabServiceGroup.Name = "tabServiceGroup";
			this.tabServiceGroup.Size = new System.Drawing.Size(792, 574);
			this.tabServiceGroup.TabIndex = 2;
			this.tabServiceGroup.Text = "Group/Service Assignment";
			this.tabServiceGroup.UseVisualStyleBackColor = true;
			// 
			// panelGroupServiceAssignment2
			// 
			this.panelGroupServiceAssignment2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelGroupServiceAssignment2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelGroupServiceAssignment2.Location = new System.Drawing.Point(0, 0);
			this.panelGroupServiceAssignment2.Name = "panelGroupServiceAssignment2";
			this.panelGroupServiceAssignment2.Size = new System.Drawing.Size(792, 574);
			this.panelGroupServiceAssignment2.TabIndex = 0;
			// 
			// tabGroup
			// 
			this.tabGroup.AccessibleName = "Service Summarization Groups";
			this.tabGroup.BackColor = System.Drawing.SystemColors.Window;
			this.tabGroup.Controls.Add(this.panelSummarizationGroup2);
			this.tabGroup.Location = new System.Drawing.Point(4, 22);
			this.tabGroup.Name = "tabGroup";
			this.tabGroup.Size = new System.Drawing.Size(792, 574);
			this.tabGroup.TabIndex = 1;
			this.tabGroup.Text = "Summarization Groups";
			this.tabGroup.UseVisualStyleBackColor = true;
			// 
			// panelSummarizationGroup2
			// 
			this.panelSummarizationGroup2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelSummarizationGroup2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelSummarizationGroup2.Location = new System.Drawing.Point(0, 0);
			this.panelSummarizationGroup2.Name = "panelSummarizationGroup2";
			this.panelSummarizationGroup2.Size = new System.Drawing.Size(792, 574);
			this.panelSummarizationGroup2.TabIndex = 0;
			// 
			// tabGroupDefaults
			// 
			this.tabGroupDefaults.AccessibleName = "Service Group Defaults";
			this.tabGroupDefaults.BackColor = System.Drawing.SystemColors.Window;
			this.tabGroupDefaults.Controls.Add(this.panelGroupDefaults2);
			this.tabGroupDefaults.Location = new System.Drawing.Point(4, 22);
			this.tabGroupDefaults.Name = "tabGroupDefaults";
			this.tabGroupDefaults.Size = new System.Drawing.Size(792, 574);
			this.tabGroupDefaults.TabIndex = 3;
			this.tabGroupDefaults.Text = "Group Defaults";
			this.tabGroupDefaults.UseVisualStyleBackColor = true;
			// 
			// panelGroupDefaults2
			// 
			this.panelGroupDefaults2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelGroupDefaults2.Location = new System.Drawing.Point(0, 0);
			this.panelGroupDefaults2.Name = "panelGroupDefaults2";
			this.panelGroupDefaults2.Size = new System.Drawing.Size(792, 574);
			this.panelGroupDefaults2.TabIndex = 0;
			// 
			// PanelService
			// 
			this.Controls.Add(this.tabServiceMain);
			this.Name = "PanelService";
			this.Size = new System.Drawing.Size(800, 600);
			this.tabServiceMain.ResumeLayout(false);
			this.tabServices.ResumeLayout(false);
			this.tabServiceGroup.ResumeLayout(false);
			this.tabGroup.ResumeLayout(false);
			this.tabGroupDefaults.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Private Fields

		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.TabControl tabServiceMain;
		private System.Windows.Forms.TabPage tabServices;
		private System.Windows.Forms.TabPage tabGroup;
		private System.Windows.Forms.TabPage tabServiceGroup;

		private bool bBack = false;
		private int iTabIndex = 0;

		private PanelServices panelServices1 = null;
		private PanelSummarizationGroup panelSummarizationGroup2 = null;
		private PanelGroupServiceAssignment panelGroupServiceAssignment2 = null;
		private PanelGroupDefaults panelGroupDefaults2 = null;
		private System.Windows.Forms.TabPage tabGroupDefaults;

		#endregion
	}
}
