namespace Velreto.Client.Admin
	{
	partial class frmGLCopyMapping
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

		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGLCopyMapping));
			this.ctlNewPayorSrc = new Velreto.Client.Common.ctlInsuranceDisplay();
			this.cmbUnitSrc = new Velreto.Client.Common.CustomComboBox();
			this.cmbTypeSrc = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbFundTransactionSrc = new Velreto.Client.Common.CustomComboBox();
			this.lblServiceSrc = new System.Windows.Forms.Label();
			this.cmbServiceSrc = new Velreto.Client.Common.CustomComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbFacilitySrc = new Velreto.Client.Common.CustomComboBox();
			this.lblServiceGroupSrc = new System.Windows.Forms.Label();
			this.cmbServiceGroupSrc = new Velreto.Client.Common.CustomComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblInsuranceSrc = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbFundTransactionDes = new Velreto.Client.Common.CustomComboBox();
			this.lblServiceDes = new System.Windows.Forms.Label();
			this.cmbServiceDes = new Velreto.Client.Common.CustomComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbFacilityDes = new Velreto.Client.Common.CustomComboBox();
			this.lblServiceGroupDes = new System.Windows.Forms.Label();
			this.cmbServiceGroupDes = new Velreto.Client.Common.CustomComboBox();
			this.lblInsuranceDes = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.ctlNewPayorDes = new Velreto.Client.Common.ctlInsuranceDisplay();
			this.cmbTypeDes = new Velreto.Client.Common.CustomComboBox();
			this.cmbUnitDes = new Velreto.Client.Common.CustomComboBox();
			this.txtResults = new System.Windows.Forms.TextBox();
			this.lblResults = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlNewPayorSrc
			// 
			this.ctlNewPayorSrc.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorSrc.AllowedInsuranceIDSelections")));
			this.ctlNewPayorSrc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ctlNewPayorSrc.DefaultToAll = false;
			this.ctlNewPayorSrc.FacilityID = int.MinValue;
			this.ctlNewPayorSrc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctlNewPayorSrc.ForceSubplansVisible = false;
			this.ctlNewPayorSrc.InsuranceID = int.MinValue;
			this.ctlNewPayorSrc.Location = new System.Drawing.Point(103, 106);
			this.ctlNewPayorSrc.Name = "ctlNewPayorSrc";
			this.ctlNewPayorSrc.PayorsDeprecated = null;
			this.ctlNewPayorSrc.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorSrc.RemovedInsuranceIDs")));
			this.ctlNewPayorSrc.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorSrc.RestrictedInsuranceIDSelections")));
			this.ctlNewPayorSrc.Size = new System.Drawing.Size(268, 25);
			this.ctlNewPayorSrc.TabIndex = 4;
			// 
			// cmbUnitSrc
			// 
			this.cmbUnitSrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbUnitSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnitSrc.Location = new System.Drawing.Point(103, 79);
			this.cmbUnitSrc.Name = "cmbUnitSrc";
			this.cmbUnitSrc.Size = new System.Drawing.Size(111, 21);
			this.cmbUnitSrc.TabIndex = 2;
			// 
			// cmbTypeSrc
			// 
			this.cmbTypeSrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTypeSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypeSrc.Location = new System.Drawing.Point(103, 25);
			this.cmbTypeSrc.Name = "cmbTypeSrc";
			this.cmbTypeSrc.Size = new System.Drawing.Size(111, 21);
			this.cmbTypeSrc.TabIndex = 0;
			this.cmbTypeSrc.SelectedIndexChanged += new System.EventHandler(this.cmbTypeSrc_SelectedIndexChanged);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "tool_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(607, 214);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Copy";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(693, 214);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbFundTransactionSrc);
			this.groupBox1.Controls.Add(this.lblServiceSrc);
			this.groupBox1.Controls.Add(this.cmbServiceSrc);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbFacilitySrc);
			this.groupBox1.Controls.Add(this.lblServiceGroupSrc);
			this.groupBox1.Controls.Add(this.cmbServiceGroupSrc);
			this.groupBox1.Controls.Add(this.cmbTypeSrc);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.lblInsuranceSrc);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.ctlNewPayorSrc);
			this.groupBox1.Controls.Add(this.cmbUnitSrc);
			this.groupBox1.Location = new System.Drawing.Point(13, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(377, 195);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Copy Mapping From";
			// 
			// cmbFundTransactionSrc
			// 
			this.cmbFundTransactionSrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFundTransactionSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFundTransactionSrc.Location = new System.Drawing.Point(103, 109);
			this.cmbFundTransactionSrc.Name = "cmbFundTransactionSrc";
			this.cmbFundTransactionSrc.Size = new System.Drawing.Size(160, 21);
			this.cmbFundTransactionSrc.TabIndex = 5;
			// 
			// lblServiceSrc
			// 
			this.lblServiceSrc.AutoSize = true;
			this.lblServiceSrc.Location = new System.Drawing.Point(7, 167);
			this.lblServiceSrc.Name = "lblServiceSrc";
			this.lblServiceSrc.Size = new System.Drawing.Size(43, 13);
			this.lblServiceSrc.TabIndex = 11;
			this.lblServiceSrc.Text = "Service";
			// 
			// cmbServiceSrc
			// 
			this.cmbServiceSrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbServiceSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceSrc.Location = new System.Drawing.Point(103, 164);
			this.cmbServiceSrc.Name = "cmbServiceSrc";
			this.cmbServiceSrc.Size = new System.Drawing.Size(160, 21);
			this.cmbServiceSrc.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 55);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Facility";
			// 
			// cmbFacilitySrc
			// 
			this.cmbFacilitySrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFacilitySrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFacilitySrc.Enabled = false;
			this.cmbFacilitySrc.Location = new System.Drawing.Point(103, 52);
			this.cmbFacilitySrc.Name = "cmbFacilitySrc";
			this.cmbFacilitySrc.Size = new System.Drawing.Size(268, 21);
			this.cmbFacilitySrc.TabIndex = 1;
			// 
			// lblServiceGroupSrc
			// 
			this.lblServiceGroupSrc.AutoSize = true;
			this.lblServiceGroupSrc.Location = new System.Drawing.Point(7, 140);
			this.lblServiceGroupSrc.Name = "lblServiceGroupSrc";
			this.lblServiceGroupSrc.Size = new System.Drawing.Size(75, 13);
			this.lblServiceGroupSrc.TabIndex = 10;
			this.lblServiceGroupSrc.Text = "Service Group";
			// 
			// cmbServiceGroupSrc
			// 
			this.cmbServiceGroupSrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbServiceGroupSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceGroupSrc.Location = new System.Drawing.Point(103, 137);
			this.cmbServiceGroupSrc.Name = "cmbServiceGroupSrc";
			this.cmbServiceGroupSrc.Size = new System.Drawing.Size(160, 21);
			this.cmbServiceGroupSrc.TabIndex = 6;
			this.cmbServiceGroupSrc.SelectedIndexChanged += new System.EventHandler(this.cmbServiceGroupSrc_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Type";
			// 
			// lblInsuranceSrc
			// 
			this.lblInsuranceSrc.AutoSize = true;
			this.lblInsuranceSrc.Location = new System.Drawing.Point(7, 112);
			this.lblInsuranceSrc.Name = "lblInsuranceSrc";
			this.lblInsuranceSrc.Size = new System.Drawing.Size(54, 13);
			this.lblInsuranceSrc.TabIndex = 9;
			this.lblInsuranceSrc.Text = "Insurance";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Nursing Station";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbFundTransactionDes);
			this.groupBox2.Controls.Add(this.lblServiceDes);
			this.groupBox2.Controls.Add(this.cmbServiceDes);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cmbFacilityDes);
			this.groupBox2.Controls.Add(this.lblServiceGroupDes);
			this.groupBox2.Controls.Add(this.cmbServiceGroupDes);
			this.groupBox2.Controls.Add(this.lblInsuranceDes);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.ctlNewPayorDes);
			this.groupBox2.Controls.Add(this.cmbTypeDes);
			this.groupBox2.Controls.Add(this.cmbUnitDes);
			this.groupBox2.Location = new System.Drawing.Point(396, 13);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(377, 195);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Copy Mapping To";
			// 
			// cmbFundTransactionDes
			// 
			this.cmbFundTransactionDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFundTransactionDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFundTransactionDes.Location = new System.Drawing.Point(103, 109);
			this.cmbFundTransactionDes.Name = "cmbFundTransactionDes";
			this.cmbFundTransactionDes.Size = new System.Drawing.Size(149, 21);
			this.cmbFundTransactionDes.TabIndex = 3;
			// 
			// lblServiceDes
			// 
			this.lblServiceDes.AutoSize = true;
			this.lblServiceDes.Location = new System.Drawing.Point(7, 167);
			this.lblServiceDes.Name = "lblServiceDes";
			this.lblServiceDes.Size = new System.Drawing.Size(43, 13);
			this.lblServiceDes.TabIndex = 12;
			this.lblServiceDes.Text = "Service";
			// 
			// cmbServiceDes
			// 
			this.cmbServiceDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbServiceDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceDes.Location = new System.Drawing.Point(103, 164);
			this.cmbServiceDes.Name = "cmbServiceDes";
			this.cmbServiceDes.Size = new System.Drawing.Size(149, 21);
			this.cmbServiceDes.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Facility";
			// 
			// cmbFacilityDes
			// 
			this.cmbFacilityDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFacilityDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFacilityDes.Location = new System.Drawing.Point(103, 52);
			this.cmbFacilityDes.Name = "cmbFacilityDes";
			this.cmbFacilityDes.Size = new System.Drawing.Size(268, 21);
			this.cmbFacilityDes.TabIndex = 1;
			this.cmbFacilityDes.SelectedIndexChanged += new System.EventHandler(this.cmbFacilityDes_SelectedIndexChanged);
			// 
			// lblServiceGroupDes
			// 
			this.lblServiceGroupDes.AutoSize = true;
			this.lblServiceGroupDes.Location = new System.Drawing.Point(7, 140);
			this.lblServiceGroupDes.Name = "lblServiceGroupDes";
			this.lblServiceGroupDes.Size = new System.Drawing.Size(75, 13);
			this.lblServiceGroupDes.TabIndex = 12;
			this.lblServiceGroupDes.Text = "Service Group";
			// 
			// cmbServiceGroupDes
			// 
			this.cmbServiceGroupDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbServiceGroupDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceGroupDes.Location = new System.Drawing.Point(103, 137);
			this.cmbServiceGroupDes.Name = "cmbServiceGroupDes";
			this.cmbServiceGroupDes.Size = new System.Drawing.Size(149, 21);
			this.cmbServiceGroupDes.TabIndex = 7;
			this.cmbServiceGroupDes.SelectedIndexChanged += new System.EventHandler(this.cmbServiceGroupDes_SelectedIndexChanged);
			// 
			// lblInsuranceDes
			// 
			this.lblInsuranceDes.AutoSize = true;
			this.lblInsuranceDes.Location = new System.Drawing.Point(7, 112);
			this.lblInsuranceDes.Name = "lblInsuranceDes";
			this.lblInsuranceDes.Size = new System.Drawing.Size(54, 13);
			this.lblInsuranceDes.TabIndex = 12;
			this.lblInsuranceDes.Text = "Insurance";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(31, 13);
			this.label9.TabIndex = 9;
			this.label9.Text = "Type";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(7, 82);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(79, 13);
			this.label10.TabIndex = 11;
			this.label10.Text = "Nursing Station";
			// 
			// ctlNewPayorDes
			// 
			this.ctlNewPayorDes.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorDes.AllowedInsuranceIDSelections")));
			this.ctlNewPayorDes.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ctlNewPayorDes.DefaultToAll = false;
			this.ctlNewPayorDes.FacilityID = int.MinValue;
			this.ctlNewPayorDes.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctlNewPayorDes.ForceSubplansVisible = false;
			this.ctlNewPayorDes.InsuranceID = int.MinValue;
			this.ctlNewPayorDes.Location = new System.Drawing.Point(103, 106);
			this.ctlNewPayorDes.Name = "ctlNewPayorDes";
			this.ctlNewPayorDes.PayorsDeprecated = null;
			this.ctlNewPayorDes.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorDes.RemovedInsuranceIDs")));
			this.ctlNewPayorDes.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayorDes.RestrictedInsuranceIDSelections")));
			this.ctlNewPayorDes.Size = new System.Drawing.Size(268, 25);
			this.ctlNewPayorDes.TabIndex = 6;
			// 
			// cmbTypeDes
			// 
			this.cmbTypeDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTypeDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypeDes.Location = new System.Drawing.Point(103, 25);
			this.cmbTypeDes.Name = "cmbTypeDes";
			this.cmbTypeDes.Size = new System.Drawing.Size(116, 21);
			this.cmbTypeDes.TabIndex = 0;
			this.cmbTypeDes.SelectedIndexChanged += new System.EventHandler(this.cmbTypeDes_SelectedIndexChanged);
			// 
			// cmbUnitDes
			// 
			this.cmbUnitDes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbUnitDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnitDes.Location = new System.Drawing.Point(103, 79);
			this.cmbUnitDes.Name = "cmbUnitDes";
			this.cmbUnitDes.Size = new System.Drawing.Size(116, 21);
			this.cmbUnitDes.TabIndex = 2;
			// 
			// txtResults
			// 
			this.txtResults.Location = new System.Drawing.Point(13, 231);
			this.txtResults.Multiline = true;
			this.txtResults.Name = "txtResults";
			this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtResults.Size = new System.Drawing.Size(588, 95);
			this.txtResults.TabIndex = 2;
			// 
			// lblResults
			// 
			this.lblResults.AutoSize = true;
			this.lblResults.Location = new System.Drawing.Point(16, 214);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(42, 13);
			this.lblResults.TabIndex = 3;
			this.lblResults.Text = "Results";
			// 
			// frmGLCopyMapping
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(784, 340);
			this.ControlBox = false;
			this.Controls.Add(this.txtResults);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblResults);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "frmGLCopyMapping";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy GL Mapping";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		private Velreto.Client.Common.ctlInsuranceDisplay ctlNewPayorSrc;
		private Velreto.Client.Common.CustomComboBox cmbUnitSrc;
		private Velreto.Client.Common.CustomComboBox cmbTypeSrc;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.CustomComboBox cmbFacilitySrc;
		private System.Windows.Forms.Label lblServiceGroupSrc;
		private Velreto.Client.Common.CustomComboBox cmbServiceGroupSrc;
		private System.Windows.Forms.Label lblInsuranceSrc;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private Velreto.Client.Common.CustomComboBox cmbFacilityDes;
		private System.Windows.Forms.Label lblServiceGroupDes;
		private Velreto.Client.Common.CustomComboBox cmbServiceGroupDes;
		private System.Windows.Forms.Label lblInsuranceDes;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.ctlInsuranceDisplay ctlNewPayorDes;
		private Velreto.Client.Common.CustomComboBox cmbTypeDes;
		private Velreto.Client.Common.CustomComboBox cmbUnitDes;
		private System.Windows.Forms.Label lblServiceSrc;
		private Velreto.Client.Common.CustomComboBox cmbServiceSrc;
		private System.Windows.Forms.Label lblServiceDes;
		private Velreto.Client.Common.CustomComboBox cmbServiceDes;
		private Velreto.Client.Common.CustomComboBox cmbFundTransactionSrc;
		private Velreto.Client.Common.CustomComboBox cmbFundTransactionDes;
		private System.Windows.Forms.TextBox txtResults;
		private System.Windows.Forms.Label lblResults;
		}
	}
