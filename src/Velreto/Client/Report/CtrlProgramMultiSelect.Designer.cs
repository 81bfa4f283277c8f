namespace Velreto.Client.Report
{
    partial class CtrlProgramMultiSelect
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.dgProg = new Velreto.Client.Common.DataGridCustom();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "add_16";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(317, 13);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Add";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.dgProg);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 105);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(317, 43);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.velretoButton1_Click);
            // 
            // dgProg
            // 
            this.dgProg.AllowSorting = false;
            this.dgProg.BackColor = System.Drawing.Color.White;
            this.dgProg.BackgroundColor = System.Drawing.Color.White;
            this.dgProg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgProg.CaptionVisible = false;
            this.dgProg.DataMember = "";
            this.dgProg.EpisodeNumber = "";
            this.dgProg.FlatMode = true;
            this.dgProg.ForeColor = System.Drawing.Color.Black;
            this.dgProg.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProg.Location = new System.Drawing.Point(6, 13);
            this.dgProg.MultipleEpisodes = false;
            this.dgProg.MultiSelect = false;
            this.dgProg.Name = "dgProg";
            this.dgProg.PanelName = null;
            this.dgProg.ParentRowsVisible = false;
            this.dgProg.ReadOnly = true;
            this.dgProg.RowHeadersVisible = false;
            this.dgProg.SelectionBackColor = System.Drawing.Color.White;
            this.dgProg.SelectionForeColor = System.Drawing.Color.Black;
            this.dgProg.Size = new System.Drawing.Size(305, 86);
            this.dgProg.TabIndex = 7;
            this.dgProg.TabStop = false;
            // 
            // CtrlProgramMultiSelect
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlProgramMultiSelect";
            this.Size = new System.Drawing.Size(778, 108);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
