using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan {
	partial class PanelCPOutline {
		private IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.rtfProblem = new System.Windows.Forms.RichTextBox();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAddGoal = new Velreto.Client.Common.VelretoButton();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkShowAll = new System.Windows.Forms.CheckBox();
			this.btnAddApproach = new Velreto.Client.Common.VelretoButton();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlGoal = new System.Windows.Forms.Panel();
			this.pnlApproach = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlTitle.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.Lavender;
			this.pnlTitle.Controls.Add(this.rtfProblem);
			this.pnlTitle.Controls.Add(this.btnEdit);
			this.pnlTitle.Location = new System.Drawing.Point(3, 24);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(569, 52);
			this.pnlTitle.TabIndex = 20;
			// 
			// rtfProblem
			// 
			this.rtfProblem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.rtfProblem.BackColor = System.Drawing.Color.Lavender;
			this.rtfProblem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfProblem.Location = new System.Drawing.Point(4, 4);
			this.rtfProblem.Name = "rtfProblem";
			this.rtfProblem.ReadOnly = true;
			this.rtfProblem.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtfProblem.Size = new System.Drawing.Size(523, 44);
			this.rtfProblem.TabIndex = 2;
			this.rtfProblem.Text = "";
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.Location = new System.Drawing.Point(532, 4);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(34, 24);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 21;
			this.label1.Text = "Problem";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Lavender;
			this.panel1.Controls.Add(this.btnAddGoal);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(281, 30);
			this.panel1.TabIndex = 22;
			// 
			// btnAddGoal
			// 
			this.btnAddGoal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddGoal.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAddGoal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddGoal.Icon = "add_16";
			this.btnAddGoal.Location = new System.Drawing.Point(235, 4);
			this.btnAddGoal.Name = "btnAddGoal";
			this.btnAddGoal.Size = new System.Drawing.Size(36, 23);
			this.btnAddGoal.TabIndex = 1;
			this.btnAddGoal.UseVisualStyleBackColor = false;
			this.btnAddGoal.Click += new System.EventHandler(this.btnAddGoal_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Goals";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Lavender;
			this.panel2.Controls.Add(this.chkShowAll);
			this.panel2.Controls.Add(this.btnAddApproach);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(287, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(282, 30);
			this.panel2.TabIndex = 23;
			// 
			// chkShowAll
			// 
			this.chkShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowAll.AutoSize = true;
			this.chkShowAll.Location = new System.Drawing.Point(143, 8);
			this.chkShowAll.Name = "chkShowAll";
			this.chkShowAll.Size = new System.Drawing.Size(67, 17);
			this.chkShowAll.TabIndex = 2;
			this.chkShowAll.Text = "Show All";
			this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
			// 
			// btnAddApproach
			// 
			this.btnAddApproach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddApproach.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAddApproach.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddApproach.Icon = "add_16";
			this.btnAddApproach.Location = new System.Drawing.Point(236, 4);
			this.btnAddApproach.Name = "btnAddApproach";
			this.btnAddApproach.Size = new System.Drawing.Size(36, 23);
			this.btnAddApproach.TabIndex = 1;
			this.btnAddApproach.UseVisualStyleBackColor = false;
			this.btnAddApproach.Click += new System.EventHandler(this.btnAddApproach_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Approaches";
			// 
			// pnlGoal
			// 
			this.pnlGoal.AutoScroll = true;
			this.pnlGoal.BackColor = System.Drawing.Color.White;
			this.pnlGoal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGoal.Location = new System.Drawing.Point(0, 33);
			this.pnlGoal.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.pnlGoal.Name = "pnlGoal";
			this.pnlGoal.Size = new System.Drawing.Size(281, 342);
			this.pnlGoal.TabIndex = 24;
			// 
			// pnlApproach
			// 
			this.pnlApproach.AutoScroll = true;
			this.pnlApproach.BackColor = System.Drawing.Color.White;
			this.pnlApproach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlApproach.Location = new System.Drawing.Point(287, 33);
			this.pnlApproach.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.pnlApproach.Name = "pnlApproach";
			this.pnlApproach.Size = new System.Drawing.Size(282, 342);
			this.pnlApproach.TabIndex = 25;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlApproach, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlGoal, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 82);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(569, 375);
			this.tableLayoutPanel1.TabIndex = 26;
			// 
			// PanelCPOutline
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.pnlTitle);
			this.Controls.Add(this.label1);
			this.Name = "PanelCPOutline";
			this.Size = new System.Drawing.Size(578, 461);
			this.pnlTitle.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Panel pnlTitle;
		private Label label1;
		private Panel panel1;
		private Velreto.Client.Common.VelretoButton btnAddGoal;
		private Label label2;
		private Panel panel2;
		private Velreto.Client.Common.VelretoButton btnAddApproach;
		private Label label3;
		private Panel pnlGoal;
		private Panel pnlApproach;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private RichTextBox rtfProblem;
		private CheckBox chkShowAll;
		private TableLayoutPanel tableLayoutPanel1;
	}
}
