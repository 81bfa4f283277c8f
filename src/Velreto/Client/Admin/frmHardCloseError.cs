/*
 * A dialog that shows an error message in a read-only, scrollable text box. Its control box is
 * turned off, so the Close button is the only visible way to dismiss it. Call Initialize with the
 * message after construction and before showing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class frmHardCloseError : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtError;
		private VelretoButton btnClose;

		public frmHardCloseError()
		{
			InitializeComponent();
		}

		public void Initialize(string strError)
		{
			txtError.Text = strError;			
			// Putting the caret at the start with no selection keeps the message from showing
			// highlighted and leaves the view at its first line.
			txtError.Select(0,0);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtError = new System.Windows.Forms.TextBox();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// txtError
			// 
			this.txtError.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtError.Location = new System.Drawing.Point(12, 12);
			this.txtError.Multiline = true;
			this.txtError.Name = "txtError";
			this.txtError.ReadOnly = true;
			this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtError.Size = new System.Drawing.Size(509, 330);
			this.txtError.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(441, 355);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmHardCloseError
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(533, 399);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtError);
			this.Name = "frmHardCloseError";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Invalid Close Date";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
