namespace Velreto.Client.EMROrders 
{
    partial class CtrlTaskLibraryMultiSelectForm 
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
            this.lblRecipients = new System.Windows.Forms.LinkLabel();
            this.lblCategory = new System.Windows.Forms.LinkLabel();
            this.lblRecurrence = new System.Windows.Forms.LinkLabel();
            this.lblDescription = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHeader = new Velreto.Client.Common.PanelNotification();
            this.imgSort = new System.Windows.Forms.PictureBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSort)).BeginInit();
            this.SuspendLayout();
            //
            // lblRecipients
            //
            this.lblRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecipients.AutoSize = true;
            this.lblRecipients.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipients.LinkColor = System.Drawing.Color.Black;
            this.lblRecipients.Location = new System.Drawing.Point(430, 7);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(83, 16);
            this.lblRecipients.TabIndex = 16;
            this.lblRecipients.TabStop = true;
            this.lblRecipients.Text = "Recipients";
            this.lblRecipients.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblRecipients.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRecipients_LinkClicked);
            //
            // lblCategory
            //
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.LinkColor = System.Drawing.Color.Black;
            this.lblCategory.Location = new System.Drawing.Point(320, 7);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(75, 16);
            this.lblCategory.TabIndex = 15;
            this.lblCategory.TabStop = true;
            this.lblCategory.Text = "Category";
            this.lblCategory.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblCategory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCategory_LinkClicked);
            //
            // lblRecurrence
            //
            this.lblRecurrence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecurrence.AutoSize = true;
            this.lblRecurrence.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecurrence.LinkColor = System.Drawing.Color.Black;
            this.lblRecurrence.Location = new System.Drawing.Point(125, 7);
            this.lblRecurrence.Name = "lblRecurrence";
            this.lblRecurrence.Size = new System.Drawing.Size(90, 16);
            this.lblRecurrence.TabIndex = 14;
            this.lblRecurrence.TabStop = true;
            this.lblRecurrence.Text = "Recurrence";
            this.lblRecurrence.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblRecurrence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRecurrence_LinkClicked);
            //
            // lblDescription
            //
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.LinkColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(30, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(90, 16);
            this.lblDescription.TabIndex = 13;
            this.lblDescription.TabStop = true;
            this.lblDescription.Text = "Description";
            this.lblDescription.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDescription_LinkClicked);
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 90);
            this.panel1.TabIndex = 12;
            //
            // pnlHeader
            //
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHeader.BorderColor = System.Drawing.Color.Black;
            this.pnlHeader.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlHeader.BorderWidth = 1;
            this.pnlHeader.Controls.Add(this.imgSort);
            this.pnlHeader.Controls.Add(this.chkAll);
            this.pnlHeader.Controls.Add(this.lblDescription);
            this.pnlHeader.Controls.Add(this.lblRecipients);
            this.pnlHeader.Controls.Add(this.lblRecurrence);
            this.pnlHeader.Controls.Add(this.lblCategory);
            this.pnlHeader.Location = new System.Drawing.Point(-1, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(587, 31);
            this.pnlHeader.TabIndex = 21;
            //
            // imgSort
            //
            this.imgSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgSort.Location = new System.Drawing.Point(574, 13);
            this.imgSort.Name = "imgSort";
            this.imgSort.Size = new System.Drawing.Size(9, 5);
            this.imgSort.TabIndex = 23;
            this.imgSort.TabStop = false;
            //
            // chkAll
            //
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(5, 9);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 22;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            //
            // CtrlTaskLibraryMultiSelectForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "CtrlTaskLibraryMultiSelectForm";
            this.Size = new System.Drawing.Size(585, 121);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel lblRecipients;
        private System.Windows.Forms.LinkLabel lblCategory;
        private System.Windows.Forms.LinkLabel lblRecurrence;
        private System.Windows.Forms.LinkLabel lblDescription;
        private System.Windows.Forms.Panel panel1;
        private Velreto.Client.Common.PanelNotification pnlHeader;
        public System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.PictureBox imgSort;
    }
}
