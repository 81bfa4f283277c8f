/*
 * Shows one validation message as an icon, title, detail text, optional link to a question and a
 * section tag at the bottom right. Initialize fills all parts and grows the control by one detail
 * line when the detail text would overflow. The link raises OnLinkClicked with the stored question
 * id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    public class ctlValidationItem : UserControl
    {
        #region Control Objects -----------------------------------------------
        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private PictureBox icoAlert;
		private ImageList imgAlerts;
        private Label lblItemTitle;
        private Label lblItemDetail;
        private PictureBox imgArrow;
        private LinkLabel lnkToItem;
        private Label lblSectionData;
        #endregion

		#region Public Event Members ------------------------------------------
		public event StringValueEventHandler OnLinkClicked;
        #endregion

        #region Creation methods ----------------------------------------------
        public ctlValidationItem()
        {
            InitializeComponent();
        }
		#endregion

		#region Private data members ------------------------------------------
		/// <summary>
		/// Stays empty when no usable id is given, which hides the link and its arrow.
		/// </summary>
		private string mstrQuestionID = string.Empty;
		#endregion

		#region Public interface ----------------------------------------------
		public void Initialize(string pQuestionID, int pIconIdx, string pTitle, string pDetail, string pSectionData)
        {
			// pQuestionID must not be null; "missing" in any letter case counts as no id.
			if (pQuestionID.ToLower() != "missing")
			{
				this.mstrQuestionID = pQuestionID;
			}
			// pIconIdx indexes imgAlerts, which holds keys 0 and 1.
			this.icoAlert.Image = this.imgAlerts.Images[pIconIdx];
            this.lblItemTitle.Text = pTitle;
            this.lblItemDetail.Text = pDetail;
            // Only text longer than 80 characters is measured. If it is wider than the label, the
            // height grows by one label height plus 2, e.g. 14+2 turns 100 into 116. The detail
            // label is anchored top and bottom, so it stretches into that space, but only one
            // extra line is ever added.
            if (this.lblItemDetail.Text.Length > 80)
            {
				if(this.CreateGraphics().MeasureString(this.lblItemDetail.Text, this.lblItemDetail.Font).Width > this.lblItemDetail.Width)
				{
					this.Height += this.lblItemDetail.Height + 2;
				}
            }
			if (this.mstrQuestionID.Length > 0)
            {
				this.lnkToItem.Text = "View item " + this.mstrQuestionID;
            }
            else
            {
                this.lnkToItem.Text = string.Empty;
            }
            this.imgArrow.Visible = this.lnkToItem.Text.Length > 0;
            this.lblSectionData.Text = pSectionData;
            // AutoSize has already sized the label to the new text, so this puts its right edge
            // Margin.Right inside the control's right edge.
            this.lblSectionData.Left = this.Width - this.lblSectionData.Width - this.lblSectionData.Margin.Right;
		}
		#endregion

		#region Event handlers ------------------------------------------------
		private void lnkToItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            if (this.OnLinkClicked != null)
                this.OnLinkClicked(this, new StringValueEventArgs(this.mstrQuestionID));
        }
		#endregion

		#region .NET Generated code -------------------------------------------
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlValidationItem));
			this.ctlLine1 = new Velreto.Client.Common.ctlLine();
			this.imgAlerts = new System.Windows.Forms.ImageList(this.components);
			this.lblItemTitle = new System.Windows.Forms.Label();
			this.lblItemDetail = new System.Windows.Forms.Label();
			this.imgArrow = new System.Windows.Forms.PictureBox();
			this.icoAlert = new System.Windows.Forms.PictureBox();
			this.lnkToItem = new System.Windows.Forms.LinkLabel();
			this.lblSectionData = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.imgArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icoAlert)).BeginInit();
			this.SuspendLayout();
			// 
			// ctlLine1
			// 
			this.ctlLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.ctlLine1.LineWidth = 1;
			this.ctlLine1.Location = new System.Drawing.Point(0, 99);
			this.ctlLine1.Name = "ctlLine1";
			this.ctlLine1.Size = new System.Drawing.Size(466, 1);
			this.ctlLine1.TabIndex = 0;
			this.ctlLine1.TabStop = false;
			this.ctlLine1.Text = "ctlLine1";
			// 
			// imgAlerts
			// 
			this.imgAlerts.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgAlerts.ImageStream")));
			this.imgAlerts.TransparentColor = System.Drawing.Color.Transparent;
			this.imgAlerts.Images.SetKeyName(0, "alert_r_33.gif");
			this.imgAlerts.Images.SetKeyName(1, "caution_33.gif");
			// 
			// lblItemTitle
			// 
			this.lblItemTitle.AutoSize = true;
			this.lblItemTitle.Font = new System.Drawing.Font("Verdana", 11.25F);
			this.lblItemTitle.Location = new System.Drawing.Point(42, 16);
			this.lblItemTitle.Name = "lblItemTitle";
			this.lblItemTitle.Size = new System.Drawing.Size(47, 18);
			this.lblItemTitle.TabIndex = 2;
			this.lblItemTitle.Text = "value";
			// 
			// lblItemDetail
			// 
			this.lblItemDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemDetail.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblItemDetail.Location = new System.Drawing.Point(53, 38);
			this.lblItemDetail.Name = "lblItemDetail";
			this.lblItemDetail.Size = new System.Drawing.Size(410, 14);
			this.lblItemDetail.TabIndex = 3;
			this.lblItemDetail.Text = "value";
			// 
			// imgArrow
			// 
			this.imgArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.imgArrow.Image = global::Velreto.Client.MDS3.Properties.Resources.link_arrow_rt;
			this.imgArrow.Location = new System.Drawing.Point(45, 67);
			this.imgArrow.Name = "imgArrow";
			this.imgArrow.Size = new System.Drawing.Size(15, 11);
			this.imgArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgArrow.TabIndex = 4;
			this.imgArrow.TabStop = false;
			// 
			// icoAlert
			// 
			this.icoAlert.Location = new System.Drawing.Point(3, 10);
			this.icoAlert.Name = "icoAlert";
			this.icoAlert.Size = new System.Drawing.Size(33, 33);
			this.icoAlert.TabIndex = 1;
			this.icoAlert.TabStop = false;
			// 
			// lnkToItem
			// 
			this.lnkToItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkToItem.AutoSize = true;
			this.lnkToItem.Font = new System.Drawing.Font("Verdana", 9F);
			this.lnkToItem.Location = new System.Drawing.Point(66, 64);
			this.lnkToItem.Name = "lnkToItem";
			this.lnkToItem.Size = new System.Drawing.Size(41, 14);
			this.lnkToItem.TabIndex = 5;
			this.lnkToItem.TabStop = true;
			this.lnkToItem.Text = "value";
			this.lnkToItem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToItem_LinkClicked);
			// 
			// lblSectionData
			// 
			this.lblSectionData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSectionData.AutoSize = true;
			this.lblSectionData.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.lblSectionData.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.lblSectionData.Location = new System.Drawing.Point(382, 60);
			this.lblSectionData.Name = "lblSectionData";
			this.lblSectionData.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.lblSectionData.Size = new System.Drawing.Size(84, 19);
			this.lblSectionData.TabIndex = 6;
			this.lblSectionData.Text = "Section A";
			this.lblSectionData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlValidationItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblSectionData);
			this.Controls.Add(this.lnkToItem);
			this.Controls.Add(this.imgArrow);
			this.Controls.Add(this.lblItemDetail);
			this.Controls.Add(this.lblItemTitle);
			this.Controls.Add(this.icoAlert);
			this.Controls.Add(this.ctlLine1);
			this.DoubleBuffered = true;
			this.Name = "ctlValidationItem";
			this.Size = new System.Drawing.Size(466, 100);
			((System.ComponentModel.ISupportInitialize)(this.imgArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icoAlert)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
