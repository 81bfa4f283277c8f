using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.C1Report;
using C1.Win.C1ReportDesigner;

using Velreto.Client.EMRData;
using Velreto.Client.Common;
namespace Velreto.Client.EMRReportView
{
	partial class frmReportViewer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportViewer));
			this.report = new C1.C1Report.C1Report();
			this.btnClose = new Client.Common.VelretoButton();
			this.container = new System.Windows.Forms.SplitContainer();
			this.designer = new C1.Win.C1ReportDesigner.C1ReportDesigner();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.btnDrawLabel = new System.Windows.Forms.ToolStripButton();
			this.btnDrawLine = new System.Windows.Forms.ToolStripButton();
			this.btnGrouping = new System.Windows.Forms.ToolStripButton();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCloseSubreport = new System.Windows.Forms.ToolStripButton();
			this.lblSubreport = new System.Windows.Forms.ToolStripLabel();
			this.btnEditDescription = new Client.Common.VelretoButton();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblProperties = new System.Windows.Forms.Label();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.tvFields = new System.Windows.Forms.TreeView();
			this.summaryMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshDataSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblFields = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnPreview = new Client.Common.VelretoButton();
			this.btnSave = new Client.Common.VelretoButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabelCurrent = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusCurrent = new System.Windows.Forms.ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.report)).BeginInit();
			this.container.Panel1.SuspendLayout();
			this.container.Panel2.SuspendLayout();
			this.container.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.summaryMenu.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// report
			// 
			this.report.ReportDefinition = resources.GetString("report.ReportDefinition");
			this.report.ReportName = "report";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoSize = true;
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(831, 596);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.VisibleChanged += new System.EventHandler(this.btnClose_VisibleChanged);
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// container
			// 
			this.container.AllowDrop = true;
			this.container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.container.Location = new System.Drawing.Point(2, 1);
			this.container.Name = "container";
			// 
			// container.Panel1
			// 
			this.container.Panel1.Controls.Add(this.designer);
			this.container.Panel1.Controls.Add(this.toolStrip);
			// 
			// container.Panel2
			// 
			this.container.Panel2.Controls.Add(this.btnEditDescription);
			this.container.Panel2.Controls.Add(this.lblDescription);
			this.container.Panel2.Controls.Add(this.lblProperties);
			this.container.Panel2.Controls.Add(this.propertyGrid);
			this.container.Panel2.Controls.Add(this.tvFields);
			this.container.Panel2.Controls.Add(this.lblFields);
			this.container.Size = new System.Drawing.Size(912, 587);
			this.container.SplitterDistance = 597;
			this.container.SplitterWidth = 5;
			this.container.TabIndex = 3;
			// 
			// designer
			// 
			this.designer.AllowDrop = true;
			this.designer.BorderStyleSection = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.designer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designer.ForeColorGroup = System.Drawing.SystemColors.Highlight;
			this.designer.Location = new System.Drawing.Point(0, 25);
			this.designer.Name = "designer";
			this.designer.ShowSubreportContent = true;
			this.designer.Size = new System.Drawing.Size(597, 562);
			this.designer.TabIndex = 3;
			this.designer.Text = "Report Designer";
			this.designer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.designer_KeyDown);
			this.designer.DeleteField += new C1.Win.C1ReportDesigner.DeleteFieldEventHandler(this.designer_DeleteField);
			this.designer.SelectionChanged += new System.EventHandler(this.designer_SelectionChanged);
			this.designer.DoubleClick += new System.EventHandler(this.designer_DoubleClick);
			this.designer.DragDrop += new System.Windows.Forms.DragEventHandler(this.designer_DragDrop);
			this.designer.DragEnter += new System.Windows.Forms.DragEventHandler(this.designer_DragEnter);
			this.designer.ValuesChanged += new System.EventHandler(this.designer_ValuesChanged);
			this.designer.CreateField += new C1.Win.C1ReportDesigner.CreateFieldEventHandler(this.designer_CreateField);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDrawLabel,
            this.btnDrawLine,
            this.btnGrouping,
            this.separator1,
            this.btnCloseSubreport,
            this.lblSubreport});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(597, 25);
			this.toolStrip.TabIndex = 2;
			this.toolStrip.Text = "tools";
			// 
			// btnDrawLabel
			// 
			this.btnDrawLabel.CheckOnClick = true;
			this.btnDrawLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawLabel.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawLabel.Image")));
			this.btnDrawLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawLabel.Name = "btnDrawLabel";
			this.btnDrawLabel.Size = new System.Drawing.Size(23, 22);
			this.btnDrawLabel.Text = "Add Label";
			this.btnDrawLabel.Click += new System.EventHandler(this.btnDrawLabel_Click);
			// 
			// btnDrawLine
			// 
			this.btnDrawLine.CheckOnClick = true;
			this.btnDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawLine.Image")));
			this.btnDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawLine.Name = "btnDrawLine";
			this.btnDrawLine.Size = new System.Drawing.Size(23, 22);
			this.btnDrawLine.Text = "Draw Line";
			this.btnDrawLine.ToolTipText = "Draw Line";
			this.btnDrawLine.Click += new System.EventHandler(this.btnDrawLine_Click);
			// 
			// btnGrouping
			// 
			this.btnGrouping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnGrouping.Image = ((System.Drawing.Image)(resources.GetObject("btnGrouping.Image")));
			this.btnGrouping.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGrouping.Name = "btnGrouping";
			this.btnGrouping.Size = new System.Drawing.Size(23, 22);
			this.btnGrouping.Text = "Edit Groups and Sorting";
			this.btnGrouping.Click += new System.EventHandler(this.btnGrouping_Click);
			// 
			// separator1
			// 
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnCloseSubreport
			// 
			this.btnCloseSubreport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnCloseSubreport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCloseSubreport.Enabled = false;
			this.btnCloseSubreport.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseSubreport.Image")));
			this.btnCloseSubreport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCloseSubreport.Name = "btnCloseSubreport";
			this.btnCloseSubreport.Size = new System.Drawing.Size(23, 22);
			this.btnCloseSubreport.Text = "Close Subreport";
			this.btnCloseSubreport.Click += new System.EventHandler(this.btnCloseSubreport_Click);
			// 
			// lblSubreport
			// 
			this.lblSubreport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSubreport.Name = "lblSubreport";
			this.lblSubreport.Size = new System.Drawing.Size(162, 22);
			this.lblSubreport.Text = "Currently in Details Subreport";
			this.lblSubreport.Visible = false;
			// 
			// btnEditDescription
			// 
			this.btnEditDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditDescription.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEditDescription.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditDescription.Icon = "edit_16";
			this.btnEditDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEditDescription.Location = new System.Drawing.Point(231, 325);
			this.btnEditDescription.Name = "btnEditDescription";
			this.btnEditDescription.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEditDescription.Size = new System.Drawing.Size(75, 26);
			this.btnEditDescription.TabIndex = 4;
			this.btnEditDescription.Text = "Edit";
			this.btnEditDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEditDescription.UseVisualStyleBackColor = false;
			this.btnEditDescription.Click += new System.EventHandler(this.btnEditDescription_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDescription.Location = new System.Drawing.Point(3, 330);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(222, 17);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Report Details";
			// 
			// lblProperties
			// 
			this.lblProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblProperties.Location = new System.Drawing.Point(3, 354);
			this.lblProperties.Name = "lblProperties";
			this.lblProperties.Size = new System.Drawing.Size(303, 17);
			this.lblProperties.TabIndex = 2;
			this.lblProperties.Text = "Properties";
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGrid.HelpVisible = false;
			this.propertyGrid.Location = new System.Drawing.Point(3, 376);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(303, 210);
			this.propertyGrid.TabIndex = 1;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// tvFields
			// 
			this.tvFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvFields.ContextMenuStrip = this.summaryMenu;
			this.tvFields.Location = new System.Drawing.Point(3, 20);
			this.tvFields.Name = "tvFields";
			this.tvFields.Size = new System.Drawing.Size(304, 301);
			this.tvFields.TabIndex = 1;
			this.tvFields.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvFields_MouseClick);
			this.tvFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvFields_MouseDown);
			this.tvFields.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFields_NodeMouseClick);
			this.tvFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvFields_ItemDrag);
			// 
			// summaryMenu
			// 
			this.summaryMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.refreshDataSchemaToolStripMenuItem});
			this.summaryMenu.Name = "summaryMenu";
			this.summaryMenu.Size = new System.Drawing.Size(186, 48);
			// 
			// addMenuItem
			// 
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.Size = new System.Drawing.Size(185, 22);
			this.addMenuItem.Text = "Edit Summary List";
			this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
			// 
			// refreshDataSchemaToolStripMenuItem
			// 
			this.refreshDataSchemaToolStripMenuItem.Name = "refreshDataSchemaToolStripMenuItem";
			this.refreshDataSchemaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.refreshDataSchemaToolStripMenuItem.Text = "Refresh Data Schema";
			this.refreshDataSchemaToolStripMenuItem.Click += new System.EventHandler(this.refreshDataSchemaToolStripMenuItem_Click);
			// 
			// lblFields
			// 
			this.lblFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFields.Location = new System.Drawing.Point(3, 0);
			this.lblFields.Name = "lblFields";
			this.lblFields.Size = new System.Drawing.Size(303, 17);
			this.lblFields.TabIndex = 0;
			this.lblFields.Text = "Fields";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "datafield.gif");
			this.imageList.Images.SetKeyName(1, "print_24.gif");
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPreview.Icon = "view_24";
			this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreview.Location = new System.Drawing.Point(12, 596);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.btnPreview.Size = new System.Drawing.Size(95, 32);
			this.btnPreview.TabIndex = 4;
			this.btnPreview.Text = "Preview";
			this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPreview.UseVisualStyleBackColor = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(745, 596);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelCurrent,
            this.lblStatusCurrent});
			this.statusStrip1.Location = new System.Drawing.Point(0, 633);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(914, 22);
			this.statusStrip1.TabIndex = 5;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusLabelCurrent
			// 
			this.statusLabelCurrent.Name = "statusLabelCurrent";
			this.statusLabelCurrent.Size = new System.Drawing.Size(0, 17);
			// 
			// lblStatusCurrent
			// 
			this.lblStatusCurrent.BackColor = System.Drawing.SystemColors.Control;
			this.lblStatusCurrent.Name = "lblStatusCurrent";
			this.lblStatusCurrent.Size = new System.Drawing.Size(76, 17);
			this.lblStatusCurrent.Text = "Report Saved";
			// 
			// frmReportViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(914, 655);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.container);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmReportViewer";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Designer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReportViewer_FormClosing);
			this.Resize += new System.EventHandler(this.frmReportViewer_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportViewer_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.report)).EndInit();
			this.container.Panel1.ResumeLayout(false);
			this.container.Panel1.PerformLayout();
			this.container.Panel2.ResumeLayout(false);
			this.container.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.summaryMenu.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private C1.C1Report.C1Report report;
		private Client.Common.VelretoButton btnClose;
		private System.Windows.Forms.SplitContainer container;
		private System.Windows.Forms.Label lblFields;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.TreeView tvFields;
		private System.Windows.Forms.ImageList imageList;
		private Client.Common.VelretoButton btnPreview;
		private Client.Common.VelretoButton btnSave;
		private Client.Common.VelretoButton btnEditDescription;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblProperties;
		private System.Windows.Forms.ContextMenuStrip summaryMenu;
		private System.Windows.Forms.ToolStripMenuItem addMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshDataSchemaToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnDrawLabel;
        private System.Windows.Forms.ToolStripButton btnDrawLine;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton btnCloseSubreport;
        private System.Windows.Forms.ToolStripLabel lblSubreport;
        private C1ReportDesigner designer;
        private System.Windows.Forms.ToolStripButton btnGrouping;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelCurrent;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusCurrent;
	}
}
