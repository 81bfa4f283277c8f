/*
 * Gets a repeat interval in minutes from a fixed list. GetValue returns either an error text or a
 * single frequency XML element built from it.
 */
#region Namespace

using System.Windows.Forms;
using Velreto.Client.Common;
#endregion Namespace


namespace Velreto.Client.Billing
{
	// #############################################################################################
	// ucMinute  												             					#
	// #############################################################################################

	public class ucMinute : CustomUserControl
	{
		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbMinute;
		private System.Windows.Forms.Label label1;
		#endregion Controls

		#region Constructor and Destructor

		public ucMinute()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Constructor and Destructor

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.cmbMinute = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "Every";
			// 
			// cmbMinute
			// 
			this.cmbMinute.FormattingEnabled = true;
			this.cmbMinute.Items.AddRange(new object[] {
			"",
			"5",
			"10",
			"15",
			"20",
			"30",
			"60"});
			this.cmbMinute.Location = new System.Drawing.Point(55, 14);
			this.cmbMinute.Name = "cmbMinute";
			this.cmbMinute.Size = new System.Drawing.Size(53, 21);
			this.cmbMinute.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(114, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Minute(s)";
			// 
			// ucMinute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbMinute);
			this.Controls.Add(this.label1);
			this.Name = "ucMinute";
			this.Size = new System.Drawing.Size(600, 140);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code


		#region Event Handler

		/// <summary>
		/// Both the blank entry at index 0 and -1 (nothing chosen) count as a missing value and add
		/// one error line.
		/// </summary>
		private string isValid()
		{
			string isValid = "";

			if(this.cmbMinute.SelectedIndex < 1)
			{
				isValid += "   Enter a \"Every Minute(s)\" value.\r\n";
			}
			return isValid;
		}

		public string GetValue()
		{
			string strValid = isValid();
			string strRet = "";
			
			if (strValid.Length != 0)
			{
				strRet = "Error(s):\r\n" + strValid;
			}
			else
			{
				// Type 1 and unit min are fixed, and on, day and at are always empty. For example,
				// choosing 15 produces <frequency type="1" every="15" unit="min" on="" day=""
				// at="" />.
				strRet = "<frequency type=\"" + "1" + "\" " +
					"every=\"" +  cmbMinute.SelectedItem.ToString() + "\" " + 
					"unit=\"" + "min" + "\" " +  
					"on=\"" + "" + "\" " + 
					"day=\"" + ""+ "\" " + 
					"at=\"" + "" + "\" />";
			}
			return strRet;

		}
		#endregion Event Handler
	}
}
