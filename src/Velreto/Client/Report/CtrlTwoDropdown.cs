/*
 * Groups two dropdown report parameters under one captioned box and forwards setup, validation,
 * result building and restoring to them by position. The result nests both child results in one
 * Parameter element. SetResult hands each saved child back to the dropdown at the same position.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	public class CtrlTwoDropdown : Common.CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CtrlDropDown ctrlDropDown1;
		private CtrlDropDown ctrlDropDown2;

		public CtrlTwoDropdown()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		public void Initialize(XmlNode Node)
		{
			// This read is outside the try, so a missing name attribute throws to the caller.
			groupBox1.Text = Node.Attributes["name"].Value;
			try
			{
				// The first two child nodes go to the dropdowns by position. If the first call
				// throws, the second dropdown is not set up.
				for(int i=0;i<=1; i++)
				{
					if (i == 0)
					{
						ctrlDropDown1.Initialize(Node.ChildNodes[i]);
					}
					else
					{
						ctrlDropDown2.Initialize(Node.ChildNodes[i]);
					}
				}
			}
			catch
			{}

		}

		public string IsValid()
		{
			string stResult = ctrlDropDown1.IsValid();
			// A CRLF goes between the two messages only when both are non-empty.
			if (stResult.Length > 0 &&
				ctrlDropDown2.IsValid().Length > 0)
			{
				stResult = stResult + "\r\n";
			}
			stResult += ctrlDropDown2.IsValid();
			return stResult;
		}


		public string GetResult()
		{
			string stResult = "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\">";
			stResult = stResult + ctrlDropDown1.GetResult();
			stResult = stResult + ctrlDropDown2.GetResult();
			stResult = stResult + "</Parameter>";

			return stResult;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlResult = new XmlDocument();
				xmlResult.LoadXml("<Parameters>" + Node + "</Parameters>");
				XmlNode node = xmlResult.SelectSingleNode(@"Parameters/Parameter");
				groupBox1.Text = node.Attributes["name"].Value;
				// Only indexes 0 and 1 act, and each child's OuterXml is passed on as a standalone
				// fragment. GetResult concatenated the outputs in this order, so child 0 belongs
				// to the first dropdown.
				for (int i=0; i<=node.ChildNodes.Count; i++)
				{
					if (i == 0)
					{
						ctrlDropDown1.SetResult(node.ChildNodes[0].OuterXml.ToString());
					}
					if (i == 1)
					{
						ctrlDropDown2.SetResult(node.ChildNodes[1].OuterXml.ToString());
					}
				}
			}
			catch
			{}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ctrlDropDown2 = new Velreto.Client.Report.CtrlDropDown();
			this.ctrlDropDown1 = new Velreto.Client.Report.CtrlDropDown();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ctrlDropDown2);
			this.groupBox1.Controls.Add(this.ctrlDropDown1);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 70);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// ctrlDropDown2
			// 
			this.ctrlDropDown2.Location = new System.Drawing.Point(258, 16);
			this.ctrlDropDown2.Name = "ctrlDropDown2";
			this.ctrlDropDown2.Size = new System.Drawing.Size(245, 48);
			this.ctrlDropDown2.TabIndex = 1;
			// 
			// ctrlDropDown1
			// 
			this.ctrlDropDown1.Location = new System.Drawing.Point(7, 16);
			this.ctrlDropDown1.Name = "ctrlDropDown1";
			this.ctrlDropDown1.Size = new System.Drawing.Size(245, 48);
			this.ctrlDropDown1.TabIndex = 0;
			// 
			// CtrlTwoDropdown
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlTwoDropdown";
			this.Size = new System.Drawing.Size(778, 77);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
