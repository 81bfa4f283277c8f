namespace Velreto.Client.CarePlan
{
    partial class PanelClinicianAppointments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.cmbDiscipline = new Velreto.Client.Common.CustomComboBox();
            this.chkIncludeCancelled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoViewSelected = new System.Windows.Forms.RadioButton();
            this.rdoViewAll = new System.Windows.Forms.RadioButton();
            this.calendarControl1 = new Velreto.Client.Common.CalendarControl();
            this.dgMain = new Velreto.Client.Common.DataGridCustom();
            this.btnAction = new Velreto.Client.Common.MenuButton();
            this.cmnuAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reactivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.cmnuAction.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbClinician);
            this.groupBox1.Controls.Add(this.btnGo);
            this.groupBox1.Controls.Add(this.cmbDiscipline);
            this.groupBox1.Controls.Add(this.chkIncludeCancelled);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(188, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 69);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Clinician Appointments";
            // 
            // cmbClinician
            // 
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.FormattingEnabled = true;
            this.cmbClinician.Location = new System.Drawing.Point(6, 39);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(182, 21);
            this.cmbClinician.TabIndex = 1;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_16";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(525, 35);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 24, 0);
            this.btnGo.Size = new System.Drawing.Size(75, 26);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // cmbDiscipline
            // 
            this.cmbDiscipline.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDiscipline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscipline.FormattingEnabled = true;
            this.cmbDiscipline.Location = new System.Drawing.Point(209, 39);
            this.cmbDiscipline.Name = "cmbDiscipline";
            this.cmbDiscipline.Size = new System.Drawing.Size(187, 21);
            this.cmbDiscipline.TabIndex = 0;
            // 
            // chkIncludeCancelled
            // 
            this.chkIncludeCancelled.AutoSize = true;
            this.chkIncludeCancelled.Location = new System.Drawing.Point(408, 41);
            this.chkIncludeCancelled.Name = "chkIncludeCancelled";
            this.chkIncludeCancelled.Size = new System.Drawing.Size(111, 17);
            this.chkIncludeCancelled.TabIndex = 3;
            this.chkIncludeCancelled.Text = "Include Cancelled";
            this.chkIncludeCancelled.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(206, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Discipline";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Clinician";
            // 
            // rdoViewSelected
            // 
            this.rdoViewSelected.AutoSize = true;
            this.rdoViewSelected.Location = new System.Drawing.Point(144, 12);
            this.rdoViewSelected.Name = "rdoViewSelected";
            this.rdoViewSelected.Size = new System.Drawing.Size(154, 17);
            this.rdoViewSelected.TabIndex = 8;
            this.rdoViewSelected.TabStop = true;
            this.rdoViewSelected.Text = "View Selected Date Range";
            this.rdoViewSelected.UseVisualStyleBackColor = true;
            this.rdoViewSelected.CheckedChanged += new System.EventHandler(this.rdoViewSelected_CheckedChanged);
            // 
            // rdoViewAll
            // 
            this.rdoViewAll.AutoSize = true;
            this.rdoViewAll.Location = new System.Drawing.Point(9, 12);
            this.rdoViewAll.Name = "rdoViewAll";
            this.rdoViewAll.Size = new System.Drawing.Size(129, 17);
            this.rdoViewAll.TabIndex = 7;
            this.rdoViewAll.TabStop = true;
            this.rdoViewAll.Text = "View All Appointments";
            this.rdoViewAll.UseVisualStyleBackColor = true;
            this.rdoViewAll.CheckedChanged += new System.EventHandler(this.rdoViewAll_CheckedChanged);
            // 
            // calendarControl1
            // 
            this.calendarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.calendarControl1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.calendarControl1.FirstDate = new System.DateTime(((long)(0)));
            this.calendarControl1.Location = new System.Drawing.Point(3, 3);
            this.calendarControl1.Name = "calendarControl1";
            this.calendarControl1.Size = new System.Drawing.Size(179, 588);
            this.calendarControl1.TabIndex = 7;
            this.calendarControl1.Vertical = 1;
            // 
            // dgMain
            // 
            this.dgMain.AllowSorting = false;
            this.dgMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMain.BackColor = System.Drawing.Color.White;
            this.dgMain.BackgroundColor = System.Drawing.Color.White;
            this.dgMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMain.CaptionVisible = false;
            this.dgMain.DataMember = "";
            this.dgMain.EpisodeNumber = "";
            this.dgMain.FlatMode = true;
            this.dgMain.ForeColor = System.Drawing.Color.Black;
            this.dgMain.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgMain.Location = new System.Drawing.Point(188, 108);
            this.dgMain.MultipleEpisodes = false;
            this.dgMain.MultiSelect = false;
            this.dgMain.Name = "dgMain";
            this.dgMain.PanelName = "";
            this.dgMain.ParentRowsVisible = false;
            this.dgMain.ReadOnly = true;
            this.dgMain.RowHeadersVisible = false;
            this.dgMain.SelectionBackColor = System.Drawing.Color.White;
            this.dgMain.SelectionForeColor = System.Drawing.Color.Black;
            this.dgMain.Size = new System.Drawing.Size(609, 441);
            this.dgMain.TabIndex = 8;
            this.dgMain.CurrentCellChanged += new System.EventHandler(this.dgMain_CurrentCellChanged);
            this.dgMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgMain_MouseDown);
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAction.ContextMenuStrip = this.cmnuAction;
            this.btnAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAction.Icon = "";
            this.btnAction.Location = new System.Drawing.Point(188, 78);
            this.btnAction.Name = "btnAction";
            this.btnAction.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnAction.Size = new System.Drawing.Size(75, 26);
            this.btnAction.TabIndex = 9;
            this.btnAction.Text = "Action";
            this.btnAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAction.UseVisualStyleBackColor = false;
            // 
            // cmnuAction
            // 
            this.cmnuAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.reactivateToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.cmnuAction.Name = "cmnuAction";
            this.cmnuAction.Size = new System.Drawing.Size(129, 136);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // reactivateToolStripMenuItem
            // 
            this.reactivateToolStripMenuItem.Name = "reactivateToolStripMenuItem";
            this.reactivateToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.reactivateToolStripMenuItem.Text = "Reactivate";
            this.reactivateToolStripMenuItem.Click += new System.EventHandler(this.reactivateToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rdoViewSelected);
            this.groupBox2.Controls.Add(this.rdoViewAll);
            this.groupBox2.Location = new System.Drawing.Point(188, 556);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(609, 35);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // PanelClinicianAppointments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.calendarControl1);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelClinicianAppointments";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.cmnuAction.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoViewSelected;
        private System.Windows.Forms.RadioButton rdoViewAll;
        private Velreto.Client.Common.CustomComboBox cmbClinician;
        private Velreto.Client.Common.VelretoButton btnGo;
        private Velreto.Client.Common.CustomComboBox cmbDiscipline;
        private System.Windows.Forms.CheckBox chkIncludeCancelled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.CalendarControl calendarControl1;
        private Velreto.Client.Common.DataGridCustom dgMain;
        private Velreto.Client.Common.MenuButton btnAction;
        private System.Windows.Forms.ContextMenuStrip cmnuAction;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reactivateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
