/*
 * Shows a read-only text summary of one care-plan rule. Initialize fetches the rule with
 * RuleSingleSelect and writes the rule name into lblName. It then writes the document age and each
 * parameter into txtParm, and one line per criterion, in CriteriaOrder, into txtCriteria. The OK
 * button only closes the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public class frmRuleSummary : System.Windows.Forms.Form
    {
        private Velreto.Client.Common.VelretoButton button1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox txtParm;
        private System.Windows.Forms.TextBox txtCriteria;
        /// <summary>
        /// Holds the tables CPRule, xCPDocumentAge, CPRuleParm, CPRuleCriteria and xCPOperator
        /// returned by RuleSingleSelect.
        /// </summary>
        private DataSet dsData;

        public frmRuleSummary()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.CenterToScreen();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleSummary));
            this.button1 = new Velreto.Client.Common.VelretoButton();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtParm = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCriteria = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.button1.Icon = "go_24";
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(450, 336);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(0, 0, 22, 0);
            this.button1.ReadOnlyDisabled = false;
            this.button1.Size = new System.Drawing.Size(80, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(8, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(512, 16);
            this.lblName.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtParm);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(522, 104);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rule Type Criteria";
            // 
            // txtParm
            // 
            this.txtParm.BackColor = System.Drawing.SystemColors.Control;
            this.txtParm.Location = new System.Drawing.Point(8, 24);
            this.txtParm.Multiline = true;
            this.txtParm.Name = "txtParm";
            this.txtParm.ReadOnly = true;
            this.txtParm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParm.Size = new System.Drawing.Size(504, 72);
            this.txtParm.TabIndex = 0;
            this.txtParm.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCriteria);
            this.groupBox2.Location = new System.Drawing.Point(8, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(522, 168);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Field Criteria";
            // 
            // txtCriteria
            // 
            this.txtCriteria.BackColor = System.Drawing.SystemColors.Control;
            this.txtCriteria.Location = new System.Drawing.Point(8, 24);
            this.txtCriteria.Multiline = true;
            this.txtCriteria.Name = "txtCriteria";
            this.txtCriteria.ReadOnly = true;
            this.txtCriteria.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCriteria.Size = new System.Drawing.Size(504, 136);
            this.txtCriteria.TabIndex = 0;
            // 
            // frmRuleSummary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(542, 380);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuleSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rule Summary";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public void Initialize(int CPRuleID)
        {
            Server.Careplan serv = new Server.Careplan();
            this.dsData = serv.RuleSingleSelect(CPRuleID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Takes the first row without checking, so a result with no CPRule row throws here.
            DataRow dr = dsData.Tables["CPRule"].Rows[0];

            lblName.Text = dr["RuleName"].ToString();
            int DocAge = (int)dr["xCPDocumentAge"];
            // Finds the description for the rule's age ID. When no row matches, txtParm gets no
            // age line and starts with the parameters.
            DataRow[] docrow = dsData.Tables["xCPDocumentAge"].Select("xCPDocumentAgeID = " + DocAge.ToString(), "", DataViewRowState.CurrentRows);
            if (docrow.GetLength(0) > 0)
            {
                txtParm.Text = "Age = " + docrow[0]["Description"].ToString() + "\r\n";
            }

            foreach (DataRow parmrow in dsData.Tables["CPRuleParm"].Rows)
            {
                // Each parameter is appended as "name = description" followed by CRLF.
                txtParm.Text = txtParm.Text + parmrow["DocParmName"].ToString() + " = " + parmrow["Description"].ToString() + "\r\n";
            }

            txtCriteria.Text = "";

            // The DataView sorts by CriteriaOrder, so the lines follow that order and not the
            // order of the rows in the table.
            foreach (DataRowView cR in new DataView(this.dsData.Tables["CPRuleCriteria"], "", "CriteriaOrder", DataViewRowState.CurrentRows))
            {
               txtCriteria.Text = txtCriteria.Text + cR["FieldName"].ToString() + " ";

                // When no operator matches, the line shows only the field and the response.
                DataRow[] opRow = dsData.Tables["xCPOperator"].Select("xCPOperatorID = " + cR["xCPOperatorID"].ToString(), "", DataViewRowState.CurrentRows);

                if (opRow.GetLength(0) > 0)
                {
                    txtCriteria.Text = txtCriteria.Text + opRow[0]["Description"].ToString() + " ";
                }

                txtCriteria.Text = txtCriteria.Text + cR["ResponseName"].ToString() + " ";

                // A join ID of 1 writes OR and any other value writes AND. The join word follows
                // every criterion, the last one included, for example "Age > 65 AND".
                if ((int)cR["xCPJoinID"] == 1)
                {
                    txtCriteria.Text = txtCriteria.Text + "OR";
                }
                else
                {
                    txtCriteria.Text = txtCriteria.Text + "AND";
                }
                txtCriteria.Text = txtCriteria.Text + "\r\n";
            }
        }

		private void button1_Click(object sender, System.EventArgs e)
		{
            this.Close();		
		}
    }
}
