namespace Velreto.Client.Dashboard.Admin
{
    partial class CellEditControls
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Client.Common.VelretoButton btnAdd;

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
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Icon = "add_16";
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(26, 26);
            this.btnAdd.TabIndex = 0;

            this.toolTips.SetToolTip(this.btnAdd, "Add Chart to Cell");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addChartToolStripMenuItem,
            this.addLabelToolStripMenuItem,
            this.editChartToolStripMenuItem,
            this.editLabelToolStripMenuItem,
            this.deleteChartToolStripMenuItem,
            this.deleteLabelToolStripMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(140, 136);
            // 
            // addChartToolStripMenuItem
            // 
            this.addChartToolStripMenuItem.Name = "addChartToolStripMenuItem";
            this.addChartToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addChartToolStripMenuItem.Text = "Add Chart";
            this.addChartToolStripMenuItem.Click += new System.EventHandler(this.addChartToolStripMenuItem_Click);
            // 
            // addLabelToolStripMenuItem
            // 
            this.addLabelToolStripMenuItem.Name = "addLabelToolStripMenuItem";
            this.addLabelToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addLabelToolStripMenuItem.Text = "Add Label";
            this.addLabelToolStripMenuItem.Click += new System.EventHandler(this.addLabelToolStripMenuItem_Click);
            // 
            // editChartToolStripMenuItem
            // 
            this.editChartToolStripMenuItem.Name = "editChartToolStripMenuItem";
            this.editChartToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.editChartToolStripMenuItem.Text = "Edit Chart";
            this.editChartToolStripMenuItem.Click += new System.EventHandler(this.editChartToolStripMenuItem_Click);
            // 
            // editLabelToolStripMenuItem
            // 
            this.editLabelToolStripMenuItem.Name = "editLabelToolStripMenuItem";
            this.editLabelToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.editLabelToolStripMenuItem.Text = "Edit Label";
            this.editLabelToolStripMenuItem.Click += new System.EventHandler(this.editLabelToolStripMenuItem_Click);
            // 
            // deleteChartToolStripMenuItem
            // 
            this.deleteChartToolStripMenuItem.Name = "deleteChartToolStripMenuItem";
            this.deleteChartToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.deleteChartToolStripMenuItem.Text = "Delete Chart";
            this.deleteChartToolStripMenuItem.Click += new System.EventHandler(this.deleteChartToolStripMenuItem_Click);
            // 
            // deleteLabelToolStripMenuItem
            // 
            this.deleteLabelToolStripMenuItem.Name = "deleteLabelToolStripMenuItem";
            this.deleteLabelToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.deleteLabelToolStripMenuItem.Text = "Delete Label";
            this.deleteLabelToolStripMenuItem.Click += new System.EventHandler(this.deleteLabelToolStripMenuItem_Click);
            // 
            // CellEditControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CellEditControls";
            this.Size = new System.Drawing.Size(26, 146);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        public event System.EventHandler<CellEditControlEventArgs> ButtonClicked;

        private System.Windows.Forms.ToolTip toolTips;
       

        System.Windows.Forms.Control _chart;
        public System.Windows.Forms.Control Chart
        {
            get
            {
                return this._chart;
            }
            set
            {
                this._chart = value;
                if (this._chart != null)
                {// Chart or label
                    AreaType areaType = (this._chart is Velreto.Client.Charting.ChartControlBase) ? AreaType.Chart : AreaType.DrawingElement;
                    this.EnableControls(true, areaType);
                }
                else
                {// Nothing
                    this.EnableControls(false, AreaType.NotSet);
                }
            }
        }

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem addChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLabelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editLabelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteLabelToolStripMenuItem;
    }
}
