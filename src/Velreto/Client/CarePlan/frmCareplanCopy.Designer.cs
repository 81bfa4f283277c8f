namespace Velreto.Client.CarePlan
{
    partial class frmCareplanCopy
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
            System.Windows.Forms.DataGridViewCellStyle gridColumnHeaders = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCells = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellsAlternating = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSetName = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.chkAllNone = new System.Windows.Forms.CheckBox();
            this.dgvCareplan = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCareplan)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(54)))));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Select careplans to copy";
            // 
            // lblSetName
            // 
            this.lblSetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSetName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblSetName.Location = new System.Drawing.Point(415, 7);
            this.lblSetName.Name = "lblSetName";
            this.lblSetName.Size = new System.Drawing.Size(482, 16);
            this.lblSetName.TabIndex = 20;
            this.lblSetName.Text = "Careplan Copy: Doe, Jane Q (100001)";
            this.lblSetName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(12, 25);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(885, 11);
            this.ctlLine1.TabIndex = 36;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(817, 433);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(731, 433);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(15, 426);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(885, 1);
            this.ctlLine3.TabIndex = 39;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Black;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(12, 55);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(885, 1);
            this.ctlLine2.TabIndex = 42;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // chkAllNone
            // 
            this.chkAllNone.AutoSize = true;
            this.chkAllNone.Location = new System.Drawing.Point(20, 36);
            this.chkAllNone.Name = "chkAllNone";
            this.chkAllNone.Size = new System.Drawing.Size(15, 14);
            this.chkAllNone.TabIndex = 41;
            this.chkAllNone.UseVisualStyleBackColor = true;
            this.chkAllNone.CheckedChanged += new System.EventHandler(this.chkAllNone_CheckedChanged);
            // 
            // dgvCareplan
            // 
            this.dgvCareplan.AllowUserToAddRows = false;
            this.dgvCareplan.AllowUserToDeleteRows = false;
            this.dgvCareplan.AllowUserToResizeColumns = false;
            this.dgvCareplan.AllowUserToResizeRows = false;
            this.dgvCareplan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCareplan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCareplan.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvCareplan.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCareplan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCareplan.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCareplan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridColumnHeaders.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridColumnHeaders.BackColor = System.Drawing.Color.White;
            gridColumnHeaders.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gridColumnHeaders.ForeColor = System.Drawing.SystemColors.WindowText;
            gridColumnHeaders.Padding = new System.Windows.Forms.Padding(0, 0, 15, 5);
            gridColumnHeaders.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCareplan.ColumnHeadersDefaultCellStyle = gridColumnHeaders;
            this.dgvCareplan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCareplan.Cursor = System.Windows.Forms.Cursors.Hand;
            gridCells.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridCells.BackColor = System.Drawing.Color.White;
            gridCells.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gridCells.ForeColor = System.Drawing.SystemColors.ControlText;
            gridCells.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
            gridCells.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            gridCells.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridCells.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCareplan.DefaultCellStyle = gridCells;
            this.dgvCareplan.EnableHeadersVisualStyles = false;
            this.dgvCareplan.GridColor = System.Drawing.SystemColors.Control;
            this.dgvCareplan.Location = new System.Drawing.Point(12, 33);
            this.dgvCareplan.Name = "dgvCareplan";
            this.dgvCareplan.ReadOnly = true;
            this.dgvCareplan.RowHeadersVisible = false;
            gridCellsAlternating.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.dgvCareplan.RowsDefaultCellStyle = gridCellsAlternating;
            this.dgvCareplan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCareplan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCareplan.Size = new System.Drawing.Size(885, 371);
            this.dgvCareplan.TabIndex = 40;
            this.dgvCareplan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCareplan_CellClick);
            this.dgvCareplan.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCareplan_CellDoubleClick);
            this.dgvCareplan.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCareplan_CellMouseDown);
            this.dgvCareplan.SelectionChanged += new System.EventHandler(this.dgvCareplan_SelectionChanged);
            // 
            // frmCareplanCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(909, 477);
            this.ControlBox = false;
            this.Controls.Add(this.ctlLine2);
            this.Controls.Add(this.chkAllNone);
            this.Controls.Add(this.dgvCareplan);
            this.Controls.Add(this.ctlLine3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.lblSetName);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCareplanCopy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Careplan Copy";
            this.Shown += new System.EventHandler(this.frmCareplanCopy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCareplan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSetName;
        private Common.ctlLine ctlLine1;
        private Common.VelretoButton btnCancel;
        private Common.VelretoButton btnSave;
        private Common.ctlLine ctlLine3;
        private Common.ctlLine ctlLine2;
        private System.Windows.Forms.CheckBox chkAllNone;
        private System.Windows.Forms.DataGridView dgvCareplan;
    }
}
