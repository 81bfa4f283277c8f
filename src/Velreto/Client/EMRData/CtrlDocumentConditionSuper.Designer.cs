namespace Velreto.Client.EMRData
{
    partial class CtrlDocumentConditionSuper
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
            this.cmbOperator = new Velreto.Client.Common.CustomComboBox();
            this.cmbField = new Velreto.Client.Common.CustomComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.grpCondition = new System.Windows.Forms.GroupBox();
            this.cmbJoin = new Velreto.Client.Common.CustomComboBox();
            this.btnDown = new Velreto.Client.Common.VelretoButton();
            this.btnUp = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.grpCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbOperator
            // 
            this.cmbOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOperator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Location = new System.Drawing.Point(194, 32);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(45, 21);
            this.cmbOperator.TabIndex = 5;
            // 
            // cmbField
            // 
            this.cmbField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbField.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(5, 32);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(182, 21);
            this.cmbField.TabIndex = 2;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(249, 16);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 19;
            this.lblValue.Text = "Value";
            // 
            // lblOperator
            // 
            this.lblOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(191, 16);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(48, 13);
            this.lblOperator.TabIndex = 4;
            this.lblOperator.Text = "Operator";
            // 
            // grpCondition
            // 
            this.grpCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCondition.Controls.Add(this.cmbJoin);
            this.grpCondition.Controls.Add(this.btnDown);
            this.grpCondition.Controls.Add(this.btnUp);
            this.grpCondition.Controls.Add(this.btnDelete);
            this.grpCondition.Controls.Add(this.cmbOperator);
            this.grpCondition.Controls.Add(this.cmbField);
            this.grpCondition.Controls.Add(this.lblValue);
            this.grpCondition.Controls.Add(this.lblOperator);
            this.grpCondition.Controls.Add(this.label2);
            this.grpCondition.Location = new System.Drawing.Point(1, -1);
            this.grpCondition.Name = "grpCondition";
            this.grpCondition.Size = new System.Drawing.Size(632, 59);
            this.grpCondition.TabIndex = 1;
            this.grpCondition.TabStop = false;
            this.grpCondition.Text = "Condition";
            // 
            // cmbJoin
            // 
            this.cmbJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbJoin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbJoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoin.FormattingEnabled = true;
            this.cmbJoin.Location = new System.Drawing.Point(487, 32);
            this.cmbJoin.Name = "cmbJoin";
            this.cmbJoin.Size = new System.Drawing.Size(62, 21);
            this.cmbJoin.TabIndex = 18;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.Location = new System.Drawing.Point(555, 32);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(32, 25);
            this.btnDown.TabIndex = 17;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up";
            this.btnUp.Location = new System.Drawing.Point(555, 7);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(32, 26);
            this.btnUp.TabIndex = 16;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Icon = "del_24";
            this.btnDelete.Location = new System.Drawing.Point(593, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Field";
            // 
            // CtrlDocumentConditionSuper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCondition);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CtrlDocumentConditionSuper";
            this.Size = new System.Drawing.Size(634, 58);
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.ResumeLayout(false);

        }
        protected Velreto.Client.Common.CustomComboBox cmbOperator;
        protected Velreto.Client.Common.CustomComboBox cmbField;
        protected System.Windows.Forms.Label lblValue;
        protected System.Windows.Forms.Label lblOperator;
        protected System.Windows.Forms.GroupBox grpCondition;
        protected Velreto.Client.Common.VelretoButton btnUp;
        protected Velreto.Client.Common.VelretoButton btnDelete;
        protected Velreto.Client.Common.CustomComboBox cmbJoin;
        protected Velreto.Client.Common.VelretoButton btnDown;
        protected System.Windows.Forms.Label label2;

        #endregion
    }
}
