/*
 * Dialog that shows the failure reason text for an order-fill queue entry and can offer to remove
 * that entry's match. Initialize shows the reason and keeps the order ID and status for later. The
 * Remove Link button appears only when the user holds the matching option and the entry is marked
 * matched. Removing the link calls the server and closes with DialogResult.OK; Close only closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.EMROrders {
    public class frmEMROrderFillQueueFailedReason : Form {
        private int EMROrderID;
        /// <summary>
        /// Holds -1 until Initialize sets it; the value is passed unchanged to the server call.
        /// </summary>
        private int Status = -1;

        private EMRSecurity.EMRSecurityContext emrSecurityContext;

        private System.ComponentModel.IContainer components = null;
        private VelretoButton btnClose;
        private Panel panel1;
        private Label lblFailedReason;
        private VelretoButton btnUnlink;

        public frmEMROrderFillQueueFailedReason() {
            InitializeComponent();
        }

        public void Initialize(string FailedReason, int EMROrderID, int Status, int Matched) {
            emrSecurityContext = (EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            lblFailedReason.Text = FailedReason;
            this.EMROrderID = EMROrderID;
            this.Status = Status;

            btnUnlink.Visible = false;
            // The button is hidden unless CheckOption returns exactly 1 and Matched is 1.
            if (emrSecurityContext.CheckOption("Orders", "Order Queue", "Match Queued Orders") == 1 && Matched == 1) {
                btnUnlink.Visible = true;
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void btnUnlink_Click(object sender, EventArgs e) {
            Velreto.ServerProxy.EMROrder orders = new Velreto.Server.EMROrder();
            // A new key is generated from the cached SecurityContext for this call.
            orders.EMROrderFillQueueIncompleteSetUnmatched(EMROrderID, Status, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // This is the only path that sets OK, so a caller can use it to tell that the link was
            // removed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnClose = new VelretoButton();
            this.panel1 = new Panel();
            this.lblFailedReason = new Label();
            this.btnUnlink = new VelretoButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.BackColor = SystemColors.ButtonFace;
            this.btnClose.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "cancel_24";
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(192, 229);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new Size(80, 32);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblFailedReason);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(260, 200);
            this.panel1.TabIndex = 26;
            // 
            // lblFailedReason
            // 
            this.lblFailedReason.Location = new Point(3, 5);
            this.lblFailedReason.Name = "lblFailedReason";
            this.lblFailedReason.Size = new Size(242, 186);
            this.lblFailedReason.TabIndex = 26;
            // 
            // btnUnlink
            // 
            this.btnUnlink.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnUnlink.BackColor = SystemColors.ButtonFace;
            this.btnUnlink.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUnlink.Icon = "change_24";
            this.btnUnlink.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUnlink.Location = new Point(72, 229);
            this.btnUnlink.Name = "btnUnlink";
            this.btnUnlink.ReadOnlyDisabled = false;
            this.btnUnlink.Size = new Size(114, 32);
            this.btnUnlink.TabIndex = 27;
            this.btnUnlink.Text = "Remove Link";
            this.btnUnlink.TextAlign = ContentAlignment.MiddleRight;
            this.btnUnlink.UseVisualStyleBackColor = true;
            this.btnUnlink.Visible = false;
            this.btnUnlink.Click += new System.EventHandler(this.btnUnlink_Click);
            // 
            // frmEMROrderFillQueueFailedReason
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 264);
            this.ControlBox = false;
            this.Controls.Add(this.btnUnlink);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmEMROrderFillQueueFailedReason";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Failed Reason";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
