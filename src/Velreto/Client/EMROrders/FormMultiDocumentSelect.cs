/*
 * Shows a pageable list of document-selection controls, one for each caller-supplied document row
 * that has a matching document-type row from the server. Initialize must run first. It stores the
 * document table and chart data, fetches the document-type rows with a key from the cached
 * SecurityContext, and then builds the panel. PopulatePanel rebuilds the whole panel from the
 * current Offset every time. The Scroll Up and Scroll Down buttons move Offset by one row and call
 * it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;
using Velreto.Client.EMR;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.EMROrders {
    public class FormMultiDocumentSelect : Form {
        /// <summary>
        /// Upper limit on how many controls one page places in the panel; it also decides whether
        /// the scroll buttons are enabled at all.
        /// </summary>
        private int NumFit = 10;
        /// <summary>
        /// Index of the first dtDocs row considered for display; it starts at 0 and only the scroll
        /// buttons change it.
        /// </summary>
        private int Offset;
        private DataSet ds;
        private DataTable dtDocs;
        private EMRChartData objChartData;

        private System.ComponentModel.IContainer components = null;
        private VelretoButton btnClose;
        private Panel panel1;
        private VelretoButton btnDown;
        private VelretoButton btnUp;
        
        public FormMultiDocumentSelect() {
            InitializeComponent();
        }

        /// <summary>
        /// PopulatePanel reads dtDocs and ds, so this must run before the form is used. Each dtDocs
        /// row needs int GroupFlag, DocumentTypeID and DocumentID values.
        /// </summary>
        public void Initialize(DataTable dtDocs, EMRChartData objChartData) {
            this.objChartData = objChartData;
            this.dtDocs = dtDocs;

            Velreto.ServerProxy.EMR objEMR = new Velreto.Server.EMR();
            ds = objEMR.EMRDocuments_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            PopulatePanel();
        }

        private void PopulatePanel() {
            // Removes children from the end so the remaining indices stay valid, disposing each
            // one and ignoring any error it throws.
            for (int i = panel1.Controls.Count; i > 0; i--) {
                try {
                    Control c = panel1.Controls[i - 1];
                    panel1.Controls.Remove(c);
                    c.Dispose();
                }
                catch { }
            }
            panel1.Controls.Clear();
            panel1.SuspendLayout();
            
            // For example, with NumFit 10 and 8 rows both buttons are disabled. With 25 rows, Up
            // is disabled at Offset 0 and Down stays enabled until Offset reaches 24.
            if (NumFit >= dtDocs.Rows.Count) {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else {
                if (Offset == 0) {
                    btnUp.Enabled = false;
                }
                else {
                    btnUp.Enabled = true;
                }

                if (Offset == dtDocs.Rows.Count - 1) {
                    btnDown.Enabled = false;
                }
                else {
                    btnDown.Enabled = true;
                }
            }

            int yOff = 0;
            int cntr = 0;
            // Rows with no matching document-type row are skipped and do not count toward cntr, so
            // a page can show fewer than NumFit controls.
            for (int i = Offset; i < dtDocs.Rows.Count; i++) {
                DataRow[] drs;

                // A GroupFlag of 1 matches on GroupIndicator, and any other value matches on
                // xEMRDocumentTypeID. Only the first matching row is handed to the control.
                if ((int)dtDocs.Rows[i]["GroupFlag"] == 1) {
                    drs = ds.Tables[0].Select("GroupIndicator = " + (int)dtDocs.Rows[i]["DocumentTypeID"]);
                }
                else {
                    drs = ds.Tables[0].Select("xEMRDocumentTypeID = " + (int)dtDocs.Rows[i]["DocumentTypeID"]);
                }

                if (drs.Length > 0) {
                    CtrlDocumentSelect c = new CtrlDocumentSelect();
                    c.Initialize((int)dtDocs.Rows[i]["DocumentID"], (int)dtDocs.Rows[i]["GroupFlag"], drs[0], objChartData);
                    panel1.Controls.Add(c);
                    c.Location = new System.Drawing.Point(0, yOff);
                    // Stacks the controls vertically: each one sits at the sum of the heights of
                    // the controls placed before it.
                    yOff = yOff + c.Height;
                    cntr++;

                    if (cntr == NumFit) {
                        break;
                    }
                }
            }
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
        }

        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void btnUp_Click(object sender, EventArgs e) {
            // Offset never drops below 0, and the panel is rebuilt even when Offset did not
            // change.
            if (Offset > 0) {
                Offset--;
            }
            PopulatePanel();
        }

        private void btnDown_Click(object sender, EventArgs e) {
            // Offset is only advanced while it is below the row count.
            if (Offset < dtDocs.Rows.Count) {
                Offset++;
            }
            PopulatePanel();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiDocumentSelect));
            this.panel1 = new Panel();
            this.btnUp = new VelretoButton();
            this.btnDown = new VelretoButton();
            this.btnClose = new VelretoButton();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(5, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(290, 310);
            this.panel1.TabIndex = 9;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up";
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUp.Location = new System.Drawing.Point(186, 9);
            this.btnUp.Name = "btnUp";
            this.btnUp.Padding = new Padding(0, 0, 18, 0);
            this.btnUp.ReadOnlyDisabled = false;
            this.btnUp.Size = new System.Drawing.Size(109, 26);
            this.btnUp.TabIndex = 12;
            this.btnUp.Text = "Scroll Up";
            this.btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDown.Location = new System.Drawing.Point(186, 357);
            this.btnDown.Name = "btnDown";
            this.btnDown.Padding = new Padding(0, 0, 1, 0);
            this.btnDown.ReadOnlyDisabled = false;
            this.btnDown.Size = new System.Drawing.Size(109, 26);
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "Scroll Down";
            this.btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(215, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormMultiDocumentSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 439);
            this.ControlBox = false;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMultiDocumentSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormMultiDocumentSelect";
            this.ResumeLayout(false);
        }

    }
}
