namespace Velreto.Client.EMR
{
    partial class PanelEMRGlobalRequirements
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabChartCatAssign = new System.Windows.Forms.TabPage();
            this.panelGlobalFieldSetup1 = new Velreto.Client.EMR.PanelGlobalFieldSetup();
            this.tabUploadDocuments = new System.Windows.Forms.TabPage();
            this.pnlUploadDocument = new Velreto.Client.EMR.PanelUploadDocument();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelDocumentGroup1 = new Velreto.Client.EMR.PanelDocumentGroup();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelReadOnlyFieldMapping1 = new PanelReadOnlyFieldMapping();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelLinkLabelMapping1 = new PanelLinkLabelMapping();
            this.tabMain.SuspendLayout();
            this.tabChartCatAssign.SuspendLayout();
            this.tabUploadDocuments.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.AccessibleName = "";
            this.tabMain.Controls.Add(this.tabChartCatAssign);
            this.tabMain.Controls.Add(this.tabUploadDocuments);
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(800, 600);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabChartCatAssign
            // 
            this.tabChartCatAssign.AccessibleName = "EMR Global Field Setup";
            this.tabChartCatAssign.Controls.Add(this.panelGlobalFieldSetup1);
            this.tabChartCatAssign.Location = new System.Drawing.Point(4, 22);
            this.tabChartCatAssign.Name = "tabChartCatAssign";
            this.tabChartCatAssign.Padding = new System.Windows.Forms.Padding(3);
            this.tabChartCatAssign.Size = new System.Drawing.Size(792, 574);
            this.tabChartCatAssign.TabIndex = 0;
            this.tabChartCatAssign.Text = "Global Field Setup";
            this.tabChartCatAssign.UseVisualStyleBackColor = true;
            // 
            // panelGlobalFieldSetup1
            // 
            this.panelGlobalFieldSetup1.AccessibleName = "EMR Global Field Setup";
            this.panelGlobalFieldSetup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGlobalFieldSetup1.Location = new System.Drawing.Point(3, 3);
            this.panelGlobalFieldSetup1.Name = "panelGlobalFieldSetup1";
            this.panelGlobalFieldSetup1.Size = new System.Drawing.Size(786, 568);
            this.panelGlobalFieldSetup1.TabIndex = 0;
            // 
            // tabUploadDocuments
            // 
            this.tabUploadDocuments.AccessibleName = "Upload Documents";
            this.tabUploadDocuments.Controls.Add(this.pnlUploadDocument);
            this.tabUploadDocuments.Location = new System.Drawing.Point(4, 22);
            this.tabUploadDocuments.Name = "tabUploadDocuments";
            this.tabUploadDocuments.Padding = new System.Windows.Forms.Padding(3);
            this.tabUploadDocuments.Size = new System.Drawing.Size(792, 574);
            this.tabUploadDocuments.TabIndex = 1;
            this.tabUploadDocuments.Text = "Upload Documents";
            this.tabUploadDocuments.UseVisualStyleBackColor = true;
            // 
            // pnlUploadDocument
            // 
            this.pnlUploadDocument.AccessibleName = "UploadDocuments";
            this.pnlUploadDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUploadDocument.Location = new System.Drawing.Point(3, 3);
            this.pnlUploadDocument.Name = "pnlUploadDocument";
            this.pnlUploadDocument.Size = new System.Drawing.Size(786, 568);
            this.pnlUploadDocument.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "EMR Document Groups";
            this.tabPage1.Controls.Add(this.panelDocumentGroup1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(792, 574);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Document Groups";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelDocumentGroup1
            // 
            this.panelDocumentGroup1.AccessibleName = "Chart Category Assignment";
            this.panelDocumentGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDocumentGroup1.Location = new System.Drawing.Point(3, 3);
            this.panelDocumentGroup1.Name = "panelDocumentGroup1";
            this.panelDocumentGroup1.Size = new System.Drawing.Size(786, 568);
            this.panelDocumentGroup1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleName = "EMR Read-Only Fields";
            this.tabPage2.Controls.Add(this.panelReadOnlyFieldMapping1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(792, 574);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Read-Only Field Mapping";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelReadOnlyFieldMapping1
            // 
            this.panelReadOnlyFieldMapping1.AccessibleName = "EMR Read-Only Fields";
            this.panelReadOnlyFieldMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReadOnlyFieldMapping1.Location = new System.Drawing.Point(0, 0);
            this.panelReadOnlyFieldMapping1.Name = "panelReadOnlyFieldMapping1";
            this.panelReadOnlyFieldMapping1.Size = new System.Drawing.Size(792, 574);
            this.panelReadOnlyFieldMapping1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleName = "EMR LinkLabel Mapping";
            this.tabPage3.Controls.Add(this.panelLinkLabelMapping1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(792, 574);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Link-Label Document Mapping";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panelLinkLabelMapping1
            // 
            this.panelLinkLabelMapping1.AccessibleName = "EMR LinkLabel Mapping";
            this.panelLinkLabelMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLinkLabelMapping1.Location = new System.Drawing.Point(0, 0);
            this.panelLinkLabelMapping1.Name = "panelLinkLabelMapping1";
            this.panelLinkLabelMapping1.Size = new System.Drawing.Size(792, 574);
            this.panelLinkLabelMapping1.TabIndex = 0;
            // 
            // PanelEMRGlobalRequirements
            // 
            this.AccessibleName = "EMR Facility Requirements";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "PanelEMRGlobalRequirements";
            this.Size = new System.Drawing.Size(800, 600);
            this.tabMain.ResumeLayout(false);
            this.tabChartCatAssign.ResumeLayout(false);
            this.tabUploadDocuments.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabChartCatAssign;
        private PanelGlobalFieldSetup panelGlobalFieldSetup1;
        private System.Windows.Forms.TabPage tabUploadDocuments;
        private PanelUploadDocument pnlUploadDocument;
        private System.Windows.Forms.TabPage tabPage1;
        private PanelDocumentGroup panelDocumentGroup1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private PanelReadOnlyFieldMapping panelReadOnlyFieldMapping1;
        private PanelLinkLabelMapping panelLinkLabelMapping1;
    }
}
