using Velreto.Client.Common;
namespace Velreto.Client.EMR
{
	partial class frmEMRLinkLabelFieldAssign
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEMRLinkLabelFieldAssign));
            this.lstLLFields = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbMinimumStatus = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDocument = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLinkType = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnFx = new Velreto.Client.Common.VelretoButton();
            this.tbxRule = new System.Windows.Forms.TextBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstLLFields
            // 
            this.lstLLFields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstLLFields.FormattingEnabled = true;
            this.lstLLFields.Location = new System.Drawing.Point(9, 7);
            this.lstLLFields.Name = "lstLLFields";
            this.lstLLFields.ScrollAlwaysVisible = true;
            this.lstLLFields.Size = new System.Drawing.Size(182, 446);
            this.lstLLFields.TabIndex = 0;
            this.lstLLFields.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstLLFields_DrawItem);
            this.lstLLFields.SelectedIndexChanged += new System.EventHandler(this.lstLLFields_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbMinimumStatus);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbDocument);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbLinkType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(200, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 69);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbMinimumStatus
            // 
            this.cmbMinimumStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMinimumStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinimumStatus.Enabled = false;
            this.cmbMinimumStatus.FormattingEnabled = true;
            this.cmbMinimumStatus.Items.AddRange(new object[] {
            "10",
            "20",
            "99"});
            this.cmbMinimumStatus.Location = new System.Drawing.Point(458, 36);
            this.cmbMinimumStatus.Name = "cmbMinimumStatus";
            this.cmbMinimumStatus.Size = new System.Drawing.Size(205, 21);
            this.cmbMinimumStatus.TabIndex = 7;
            this.cmbMinimumStatus.SelectedIndexChanged += new System.EventHandler(this.cmbMinimumStatus_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Minimum Status";
            // 
            // cmbDocument
            // 
            this.cmbDocument.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocument.Enabled = false;
            this.cmbDocument.FormattingEnabled = true;
            this.cmbDocument.Location = new System.Drawing.Point(234, 36);
            this.cmbDocument.Name = "cmbDocument";
            this.cmbDocument.Size = new System.Drawing.Size(218, 21);
            this.cmbDocument.TabIndex = 5;
            this.cmbDocument.SelectedIndexChanged += new System.EventHandler(this.cmbDocument_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Document";
            // 
            // cmbLinkType
            // 
            this.cmbLinkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkType.Enabled = false;
            this.cmbLinkType.FormattingEnabled = true;
            this.cmbLinkType.Location = new System.Drawing.Point(6, 36);
            this.cmbLinkType.Name = "cmbLinkType";
            this.cmbLinkType.Size = new System.Drawing.Size(222, 21);
            this.cmbLinkType.TabIndex = 3;
            this.cmbLinkType.SelectedIndexChanged += new System.EventHandler(this.cmbLinkType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Link Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnFx);
            this.groupBox2.Controls.Add(this.tbxRule);
            this.groupBox2.Location = new System.Drawing.Point(201, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(679, 69);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Apply Rule";
            // 
            // btnFx
            // 
            this.btnFx.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFx.Enabled = false;
            this.btnFx.Font = new System.Drawing.Font("Monotype Corsiva", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx.Icon = "";
            this.btnFx.Location = new System.Drawing.Point(523, 41);
            this.btnFx.Name = "btnFx";
            this.btnFx.ReadOnlyDisabled = false;
            this.btnFx.Size = new System.Drawing.Size(31, 23);
            this.btnFx.TabIndex = 33;
            this.btnFx.Text = "fx";
            this.btnFx.UseVisualStyleBackColor = false;
            this.btnFx.Click += new System.EventHandler(this.btnFx_Click);
            // 
            // tbxRule
            // 
            this.tbxRule.Enabled = false;
            this.tbxRule.Location = new System.Drawing.Point(9, 43);
            this.tbxRule.Name = "tbxRule";
            this.tbxRule.Size = new System.Drawing.Size(506, 20);
            this.tbxRule.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(714, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(800, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(800, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bntClose_Click);
            // 
            // frmEMRLinkLabelFieldAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(892, 460);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstLLFields);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEMRLinkLabelFieldAssign";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Link Label Field Mapping";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.ListBox lstLLFields;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomComboBox cmbLinkType;
        private CustomComboBox cmbMinimumStatus;
        private System.Windows.Forms.Label label3;
        private CustomComboBox cmbDocument;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbxRule;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnClose;
        private Velreto.Client.Common.VelretoButton btnFx;
    }
}
