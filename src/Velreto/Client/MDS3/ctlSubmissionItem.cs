/*
 * Shows one assessment as a single 690×26 row, and its checkboxes produce a status code for that
 * assessment. Initialize stores the id and text. It then shows either the failure controls (alert
 * icon, "failed validation" label and View button) or the select and exclude checkboxes. Checking
 * exclude clears and disables select, and xMDS3SubmissionStatus reads both boxes into one code.
 * View raises ViewValidation carrying the stored id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
	public class ctlSubmissionItem : UserControl
	{
		#region Control Objects -----------------------------------------------
		private System.ComponentModel.IContainer components;
		private Label lblAssessment;
		private PictureBox icoAlert;
		private VelretoButton btnView;
		private Velreto.Client.Common.ctlLine ctlLine1;
		private Label lblFailed;
		private CheckBox chkExclude;
		private CheckBox chkSelect;
		#endregion

		#region Public Event Members ------------------------------------------
		public event IntegerValueEventHandler ViewValidation;
		#endregion

		#region Public Interface ----------------------------------------------
		public int MDSAssessmentID { get { return this.mintMDSAssessmentID; } }

		/// <summary>
		/// Gives 1 when excluded, 2 when select is visible, enabled and checked, and -1 otherwise;
		/// an item made invalid by Initialize has select hidden, so it reads -1.
		/// </summary>
		public int xMDS3SubmissionStatus
		{
			get
			{
				// exclude overrules everything.
				if (this.chkExclude.Checked)
				{
					return 1;
				}
				else if (this.chkSelect.Visible && this.chkSelect.Enabled && this.chkSelect.Checked)
				{
					// selected is secondary, only if checkbox is relevant.
					return 2;
				}
				else
				{
					// not explicitly set.
					return -1;
				}
			}
		}
		#endregion

		#region Creation methods ----------------------------------------------
		public ctlSubmissionItem()
		{
			InitializeComponent();
		}
		#endregion

		#region Private data members ------------------------------------------
		/// <summary>
		/// Stays Int32.MinValue until Initialize runs, and ViewValidation would carry that value if
		/// raised earlier.
		/// </summary>
		private int mintMDSAssessmentID = Int32.MinValue;
		#endregion

		#region Public processes ----------------------------------------------
		/// <summary>
		/// Call once after construction: a valid item gets select shown and pre-checked plus
		/// exclude shown, while an invalid one gets only the failure controls.
		/// </summary>
		public void Initialize(int pMDSAssessmentID, string pAssessmentDetail, bool pIsValid)
		{
			this.mintMDSAssessmentID = pMDSAssessmentID;
			this.lblAssessment.Text = pAssessmentDetail;
			this.icoAlert.Visible = this.btnView.Visible = this.lblFailed.Visible = !pIsValid;
			this.chkSelect.Visible = this.chkSelect.Checked = this.chkExclude.Visible = pIsValid;
		}

		/// <summary>
		/// Has no effect while exclude is checked, because select is disabled then.
		/// </summary>
		public void CheckItem(bool pChecked)
		{
			if (this.chkSelect.Enabled)
			{
				this.chkSelect.Checked = pChecked;
			}
		}
		#endregion

		#region Event handlers ------------------------------------------------
		private void btnView_Click(object sender, System.EventArgs e)
		{
			if (this.ViewValidation != null)
				this.ViewValidation(this, new Velreto.Client.Common.IntegerValueEventArgs(this.mintMDSAssessmentID));
		}

		/// <summary>
		/// Select is cleared on both check and uncheck, so unchecking exclude re-enables select but
		/// leaves it unchecked.
		/// </summary>
		private void chkExclude_CheckedChanged(object sender, System.EventArgs e)
		{
			this.chkSelect.Checked = false;
			this.chkSelect.Enabled = !this.chkExclude.Checked;
		}

		/// <summary>
		/// Clicking the text toggles select like a checkbox caption, except while exclude has
		/// disabled it.
		/// </summary>
		private void lblAssessment_Click(object sender, EventArgs e)
		{
			if (this.chkSelect.Enabled)
			{
				this.chkSelect.Checked = !chkSelect.Checked;
			}
		}
		#endregion

		#region .NET Generated -------------------------------------------------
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
			this.lblAssessment = new System.Windows.Forms.Label();
			this.icoAlert = new System.Windows.Forms.PictureBox();
			this.lblFailed = new System.Windows.Forms.Label();
			this.chkExclude = new System.Windows.Forms.CheckBox();
			this.chkSelect = new System.Windows.Forms.CheckBox();
			this.ctlLine1 = new Velreto.Client.Common.ctlLine();
			this.btnView = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.icoAlert)).BeginInit();
			this.SuspendLayout();
			// 
			// lblAssessment
			// 
			this.lblAssessment.AutoSize = true;
			this.lblAssessment.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.lblAssessment.Location = new System.Drawing.Point(25, 4);
			this.lblAssessment.Name = "lblAssessment";
			this.lblAssessment.Size = new System.Drawing.Size(43, 16);
			this.lblAssessment.TabIndex = 3;
			this.lblAssessment.Text = "value";
			this.lblAssessment.Click += new System.EventHandler(this.lblAssessment_Click);
			// 
			// icoAlert
			// 
			this.icoAlert.Image = global::Velreto.Client.MDS3.Properties.Resources.cancel_16;
			this.icoAlert.Location = new System.Drawing.Point(4, 4);
			this.icoAlert.Name = "icoAlert";
			this.icoAlert.Size = new System.Drawing.Size(16, 16);
			this.icoAlert.TabIndex = 4;
			this.icoAlert.TabStop = false;
			// 
			// lblFailed
			// 
			this.lblFailed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFailed.AutoSize = true;
			this.lblFailed.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.lblFailed.ForeColor = System.Drawing.Color.Firebrick;
			this.lblFailed.Location = new System.Drawing.Point(509, 6);
			this.lblFailed.Name = "lblFailed";
			this.lblFailed.Size = new System.Drawing.Size(97, 13);
			this.lblFailed.TabIndex = 7;
			this.lblFailed.Text = "failed validation";
			// 
			// chkExclude
			// 
			this.chkExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkExclude.AutoSize = true;
			this.chkExclude.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.chkExclude.ForeColor = System.Drawing.Color.Firebrick;
			this.chkExclude.Location = new System.Drawing.Point(507, 4);
			this.chkExclude.Name = "chkExclude";
			this.chkExclude.Size = new System.Drawing.Size(180, 18);
			this.chkExclude.TabIndex = 8;
			this.chkExclude.Text = "exclude from all processing";
			this.chkExclude.UseVisualStyleBackColor = false;
			this.chkExclude.CheckedChanged += new System.EventHandler(this.chkExclude_CheckedChanged);
			// 
			// chkSelect
			// 
			this.chkSelect.AutoSize = true;
			this.chkSelect.Location = new System.Drawing.Point(5, 6);
			this.chkSelect.Name = "chkSelect";
			this.chkSelect.Size = new System.Drawing.Size(15, 14);
			this.chkSelect.TabIndex = 9;
			this.chkSelect.UseVisualStyleBackColor = true;
			// 
			// ctlLine1
			// 
			this.ctlLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
			this.ctlLine1.LineWidth = 1;
			this.ctlLine1.Location = new System.Drawing.Point(0, 25);
			this.ctlLine1.Name = "ctlLine1";
			this.ctlLine1.Size = new System.Drawing.Size(690, 1);
			this.ctlLine1.TabIndex = 6;
			this.ctlLine1.TabStop = false;
			this.ctlLine1.Text = "ctlLine1";
			// 
			// btnView
			// 
			this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnView.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnView.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnView.Icon = "arrow_r_14";
			this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnView.Location = new System.Drawing.Point(612, 1);
			this.btnView.Name = "btnView";
			this.btnView.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnView.ReadOnlyDisabled = false;
			this.btnView.Size = new System.Drawing.Size(75, 24);
			this.btnView.TabIndex = 5;
			this.btnView.Text = "View";
			this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnView.UseVisualStyleBackColor = false;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// ctlSubmissionItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkSelect);
			this.Controls.Add(this.chkExclude);
			this.Controls.Add(this.lblFailed);
			this.Controls.Add(this.ctlLine1);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.lblAssessment);
			this.Controls.Add(this.icoAlert);
			this.DoubleBuffered = true;
			this.Name = "ctlSubmissionItem";
			this.Size = new System.Drawing.Size(690, 26);
			((System.ComponentModel.ISupportInitialize)(this.icoAlert)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
