namespace Velreto.Client.MDS3
{
    partial class ctlMDSStructure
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMDSStructure));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tvStructure = new System.Windows.Forms.TreeView();
            this.ilstNodes = new System.Windows.Forms.ImageList(this.components);
            this.dgvAssessments = new Velreto.Client.Common.DataGridViewCustom();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssessments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = "";
            this.lblTitle.BackColor = System.Drawing.Color.Lavender;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(178, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Previous Answers";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvStructure
            // 
            this.tvStructure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStructure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvStructure.ImageIndex = 0;
            this.tvStructure.ImageList = this.ilstNodes;
            this.tvStructure.Indent = 11;
            this.tvStructure.Location = new System.Drawing.Point(0, 0);
            this.tvStructure.Name = "tvStructure";
            this.tvStructure.SelectedImageIndex = 0;
            this.tvStructure.Size = new System.Drawing.Size(178, 116);
            this.tvStructure.TabIndex = 1;
            this.tvStructure.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvStructure_NodeMouseClick);
            // 
            // ilstNodes
            // 
            this.ilstNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstNodes.ImageStream")));
            this.ilstNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstNodes.Images.SetKeyName(0, "treeline_12.gif");
            this.ilstNodes.Images.SetKeyName(1, "na_12.gif");
            // 
            // dgvAssessments
            // 
            this.dgvAssessments.AllowUserToAddRows = false;
            this.dgvAssessments.AllowUserToDeleteRows = false;
            this.dgvAssessments.AllowUserToResizeRows = false;
            this.dgvAssessments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAssessments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAssessments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAssessments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAssessments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssessments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssessments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgvAssessments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAssessments.EnableHeadersVisualStyles = false;
            this.dgvAssessments.EpisodeNumber = "";
            this.dgvAssessments.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvAssessments.IsKeyStrokeEnabled = false;
            this.dgvAssessments.KeyStrokeSearchField = "";
            this.dgvAssessments.Location = new System.Drawing.Point(0, 0);
            this.dgvAssessments.MultipleEpisodes = false;
            this.dgvAssessments.MultiSelect = false;
            this.dgvAssessments.Name = "dgvAssessments";
            this.dgvAssessments.PanelName = "";
            this.dgvAssessments.ReadOnly = true;
            this.dgvAssessments.RowHeadersVisible = false;
            this.dgvAssessments.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvAssessments.RowTemplate.Height = 18;
            this.dgvAssessments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAssessments.Size = new System.Drawing.Size(178, 38);
            this.dgvAssessments.TabIndex = 2;
            this.dgvAssessments.SelectionChanged += new System.EventHandler(this.dgvAssessments_SelectionChanged);
            this.dgvAssessments.Sorted += new System.EventHandler(this.dgvAssessments_Sorted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 20);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.tvStructure);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.dgvAssessments);
            this.splitContainer1.Size = new System.Drawing.Size(178, 158);
            this.splitContainer1.SplitterDistance = 116;
            this.splitContainer1.TabIndex = 3;
            // 
            // ctlMDSStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "ctlMDSStructure";
            this.Size = new System.Drawing.Size(178, 178);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssessments)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TreeView tvStructure;
        private Common.DataGridViewCustom dgvAssessments;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList ilstNodes;
    }
}
