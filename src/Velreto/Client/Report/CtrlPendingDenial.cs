/*
 * Collects two codes for a report, each optionally prefilled from the @default1 and @default2
 * attributes. IsValid checks that both codes are present when the control is required. When both
 * are filled, it asks the server's CheckCode about each one. GetResult returns them as value1 and
 * value2 of one Parameter element.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Xml;
	using System.Drawing;
	using Velreto.Server;
	using System.Windows.Forms;
	using Velreto.Client.Common;
	using System.ComponentModel;

	using System.Security;

	/// <summary>
	/// Summary description for CtrlPendingDenial.
	/// </summary>
	public class CtrlPendingDenial : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtTextCode1;
		private System.Windows.Forms.TextBox txtTextCode2;
		private int Required;

		public CtrlPendingDenial()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize(System.Xml.XmlNode Node)
		{
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}

			string val1 ="";
			string val2 = "";
			try
			{
				val1 = Node.SelectSingleNode("@default1").Value;
				this.txtTextCode1.Text  = val1;
			}
			catch{}
			try
			{
				val2 = Node.SelectSingleNode("@default2").Value;
				this.txtTextCode2.Text  = val2;
			}
			catch{}
		}

		public string IsValid()
		{
			string Result = "";
			// If either box is empty, the server is not called, and an empty result is returned
			// unless the control is required.
			if((txtTextCode1.Text.Length == 0) || (txtTextCode2.Text.Length == 0))
			{
				if(Required ==1)
					Result += groupBox1.Text + " required";
			}
			else
			{
				Velreto.Server.Report RC = new Velreto.Server.Report();
				int index1 = RC.CheckCode(txtTextCode1.Text, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				int index2 = RC.CheckCode(txtTextCode2.Text, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// A CheckCode result of 0 marks a code invalid. Example: both invalid with the
				// group titled X gives "Invalid code 1 X Invalid code 2 X".
				if(index1 == 0)
					Result += "Invalid code 1 " + groupBox1.Text;
				if(index2 == 0)
					Result += " Invalid code 2 " + groupBox1.Text;
			}
			return Result;
		}

		public string GetResult()
		{
			string ReportParm1 = "";
			string ReportParm2 = "";
			ReportParm1 = txtTextCode1.Text;
			ReportParm2 = txtTextCode2.Text;

			// The group title is escaped, and the two codes are written as typed.
			return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" value1=\"" + ReportParm1 + "\" value2=\"" + ReportParm2 + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// If @value1 is missing, the exception skips the second assignment, so both boxes
				// keep their old text.
				txtTextCode1.Text = doc.SelectSingleNode("Parameters/Parameter/@value1").Value.ToString();
				txtTextCode2.Text = doc.SelectSingleNode("Parameters/Parameter/@value2").Value.ToString();
			}
			catch{}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtTextCode1 = new System.Windows.Forms.TextBox();
			this.txtTextCode2 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtTextCode2);
			this.groupBox1.Controls.Add(this.txtTextCode1);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtTextCode1
			// 
			this.txtTextCode1.Location = new System.Drawing.Point(8, 16);
			this.txtTextCode1.MaxLength = 5;
			this.txtTextCode1.Name = "txtTextCode1";
			this.txtTextCode1.Size = new System.Drawing.Size(72, 20);
			this.txtTextCode1.TabIndex = 1;
			this.txtTextCode1.Text = "";
			// 
			// txtTextCode2
			// 
			this.txtTextCode2.Location = new System.Drawing.Point(144, 16);
			this.txtTextCode2.Name = "txtTextCode2";
			this.txtTextCode2.Size = new System.Drawing.Size(72, 20);
			this.txtTextCode2.TabIndex = 2;
			this.txtTextCode2.Text = "";

			// 
			// CtrlPendingDenial
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlPendingDenial";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
