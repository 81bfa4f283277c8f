/*
 * Modal dialog for editing overrides for a secondary insurance payor, with one tab of payor fields
 * and one tab of CAS/AMT spans. Initialize hands the values to the two panels. The Close button
 * copies the panels' tables into the public fields and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	public class FormSecondaryOverrides : Form
	{
		/// <summary>
		/// Starts as an empty table and is replaced by the payor panel's table only if that panel
		/// reports edits.
		/// </summary>
		public System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Null until Close is clicked. It is then set to the CAS/AMT panel's table whether or not
        /// that table changed.
        /// </summary>
        public System.Data.DataTable dtCASAMT;
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tbPayorInformation;
        private TabPage tbCASAMT;
        private Common.VelretoButton btnClose;
        private pnlSecondaryPayorInformation pnlSecondaryPayorInformation1;
        private pnlCASAMT pnlCASAMT1;


		public FormSecondaryOverrides()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The dtCASAMT parameter hides the field of the same name. It goes only to the CAS/AMT
        /// panel, and the field is not set here.
        /// </summary>
        public void Initialize(String SecInsuranceName, String ProviderNum2, string ReleaseCertInd2, string BenefitCertInd2, string PriorPayment2, string OtherProvider2, String PayorID2, int xMedicareSourceCodeID2, String InsuredName2, String InsuredFirst2, String InsuredMI2, String Relation2, String SSN2, String GroupName2, String GroupNumber2, String TreatAuthCode2, String DocControl2, String EmployeeName2, int ParentInsuranceSpanID, int XREFInsuranceSpanID, System.Data.DataTable dtCASAMT)
		{
            pnlSecondaryPayorInformation1.Initialize(SecInsuranceName, ProviderNum2, ReleaseCertInd2, BenefitCertInd2, PriorPayment2, OtherProvider2, PayorID2, xMedicareSourceCodeID2, InsuredName2, InsuredFirst2, InsuredMI2, Relation2, SSN2, GroupName2, GroupNumber2, TreatAuthCode2, DocControl2, EmployeeName2);
            pnlCASAMT1.Initialize(ParentInsuranceSpanID, XREFInsuranceSpanID, dtCASAMT);
		}


        private void btnClose_Click(object sender, EventArgs e)
        {
            // With no edits, dt remains the empty table, so the caller gets no payor rows back.
            if (pnlSecondaryPayorInformation1.hasEdits)
                dt = pnlSecondaryPayorInformation1.dt;

            dtCASAMT = pnlCASAMT1.dtCASAMT;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPayorInformation = new System.Windows.Forms.TabPage();
            this.pnlSecondaryPayorInformation1 = new Velreto.Client.Census.pnlSecondaryPayorInformation();
            this.tbCASAMT = new System.Windows.Forms.TabPage();
            this.pnlCASAMT1 = new Velreto.Client.Census.pnlCASAMT();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.tabControl1.SuspendLayout();
            this.tbPayorInformation.SuspendLayout();
            this.tbCASAMT.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbPayorInformation);
            this.tabControl1.Controls.Add(this.tbCASAMT);
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(743, 359);
            this.tabControl1.TabIndex = 0;
            // 
            // tbPayorInformation
            // 
            this.tbPayorInformation.Controls.Add(this.pnlSecondaryPayorInformation1);
            this.tbPayorInformation.Location = new System.Drawing.Point(4, 22);
            this.tbPayorInformation.Name = "tbPayorInformation";
            this.tbPayorInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tbPayorInformation.Size = new System.Drawing.Size(735, 333);
            this.tbPayorInformation.TabIndex = 0;
            this.tbPayorInformation.Text = "Payor Information";
            this.tbPayorInformation.UseVisualStyleBackColor = true;
            // 
            // pnlSecondaryPayorInformation1
            // 
            this.pnlSecondaryPayorInformation1.Location = new System.Drawing.Point(0, 0);
            this.pnlSecondaryPayorInformation1.Name = "pnlSecondaryPayorInformation1";
            this.pnlSecondaryPayorInformation1.Size = new System.Drawing.Size(735, 333);
            this.pnlSecondaryPayorInformation1.TabIndex = 0;
            // 
            // tbCASAMT
            // 
            this.tbCASAMT.Controls.Add(this.pnlCASAMT1);
            this.tbCASAMT.Location = new System.Drawing.Point(4, 22);
            this.tbCASAMT.Name = "tbCASAMT";
            this.tbCASAMT.Padding = new System.Windows.Forms.Padding(3);
            this.tbCASAMT.Size = new System.Drawing.Size(735, 333);
            this.tbCASAMT.TabIndex = 1;
            this.tbCASAMT.Text = "CAS/AMT Spans";
            this.tbCASAMT.UseVisualStyleBackColor = true;
            // 
            // pnlCASAMT1
            // 
            this.pnlCASAMT1.Location = new System.Drawing.Point(0, 0);
            this.pnlCASAMT1.Name = "pnlCASAMT1";
            this.pnlCASAMT1.Size = new System.Drawing.Size(735, 333);
            this.pnlCASAMT1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(658, 365);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 130;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormSecondaryOverrides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(750, 402);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormSecondaryOverrides";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Secondary Insurance Overrides";
            this.tabControl1.ResumeLayout(false);
            this.tbPayorInformation.ResumeLayout(false);
            this.tbCASAMT.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
