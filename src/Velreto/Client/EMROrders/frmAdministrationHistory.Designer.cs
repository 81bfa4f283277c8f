namespace Velreto.Client.EMROrders
{
    partial class frmAdministrationHistory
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmbOccurs = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgCAdmin = new Velreto.Client.Common.DataGridViewCustom();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnVoid = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgCAdmin)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbOccurs
            // 
            this.cmbOccurs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOccurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOccurs.FormattingEnabled = true;
            this.cmbOccurs.Location = new System.Drawing.Point(12, 27);
            this.cmbOccurs.Name = "cmbOccurs";
            this.cmbOccurs.Size = new System.Drawing.Size(806, 21);
            this.cmbOccurs.TabIndex = 23;
            this.cmbOccurs.SelectedIndexChanged += new System.EventHandler(this.cmbOccurs_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Recurrence Description:";
            // 
            // dgCAdmin
            // 
            this.dgCAdmin.AllowUserToAddRows = false;
            this.dgCAdmin.AllowUserToDeleteRows = false;
            this.dgCAdmin.AllowUserToResizeRows = false;
            this.dgCAdmin.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCAdmin.BackgroundColor = System.Drawing.Color.White;
            this.dgCAdmin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCAdmin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCAdmin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCAdmin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCAdmin.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCAdmin.EnableHeadersVisualStyles = false;
            this.dgCAdmin.EpisodeNumber = "";
            this.dgCAdmin.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgCAdmin.IsKeyStrokeEnabled = false;
            this.dgCAdmin.KeyStrokeSearchField = "";
            this.dgCAdmin.Location = new System.Drawing.Point(12, 73);
            this.dgCAdmin.MultipleEpisodes = false;
            this.dgCAdmin.MultiSelect = false;
            this.dgCAdmin.Name = "dgCAdmin";
            this.dgCAdmin.PanelName = "";
            this.dgCAdmin.ReadOnly = true;
            this.dgCAdmin.RowHeadersVisible = false;
            this.dgCAdmin.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgCAdmin.RowTemplate.Height = 18;
            this.dgCAdmin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCAdmin.ShowRowErrors = false;
            this.dgCAdmin.Size = new System.Drawing.Size(806, 150);
            this.dgCAdmin.TabIndex = 25;
            this.dgCAdmin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCAdmin_CellClick);
            this.dgCAdmin.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCAdmin_RowEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Administration(s):";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "exit_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(738, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnVoid
            // 
            this.btnVoid.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnVoid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVoid.Icon = "del_24";
            this.btnVoid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVoid.Location = new System.Drawing.Point(652, 229);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Padding = new System.Windows.Forms.Padding(0, 0, 14, 0);
            this.btnVoid.ReadOnlyDisabled = false;
            this.btnVoid.Size = new System.Drawing.Size(80, 32);
            this.btnVoid.TabIndex = 29;
            this.btnVoid.Text = "Void";
            this.btnVoid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVoid.UseVisualStyleBackColor = false;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // frmAdministrationHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnVoid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgCAdmin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbOccurs);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmAdministrationHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adminstration History";
            ((System.ComponentModel.ISupportInitialize)(this.dgCAdmin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Velreto.Client.Common.CustomComboBox cmbOccurs;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.DataGridViewCustom dgCAdmin;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnVoid;
    }
}
