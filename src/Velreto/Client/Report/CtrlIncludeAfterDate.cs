/*
 * Lets the user choose whether to include an "after" date in a report and pick that date.
 * Initialize reads the parameter's XML attributes and works out a default date string. Checking
 * the box enables the picker and fills it with that default; unchecking clears and disables it.
 * IsValid returns an empty string when the input is acceptable and a message otherwise. GetResult
 * writes the choice as a Parameter element, and SetResult reads such an element back into the
 * controls.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Xml;
	using System.Drawing;
	using System.Windows.Forms;


	public class CtrlIncludeAfterDate :Velreto.Client.Common.CustomUserControl, Velreto.Client.Report.iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private int Required=0;
		private System.Windows.Forms.CheckBox chkInclude;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate1;
		/// <summary>
		/// When set to 1, Initialize checks the box.
		/// </summary>
		private int IncludeAfterDate=0;
		private System.Windows.Forms.Label lblControl;
		private System.ComponentModel.Container components=null;

		private string ControlLabel="";
		private string ControlDate="";
		/// <summary>
		/// Default date text that checking the box copies into the picker.
		/// </summary>
		private string ControlDateValue="";

		public CtrlIncludeAfterDate()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text=Node.SelectSingleNode("@name").Value ;
			
			// If the attribute is missing or not numeric, the exception is swallowed and the field
			// stays 0.
			try
			{
				Required=System.Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{}

			try
			{
				IncludeAfterDate=System.Convert.ToInt32(Node.SelectSingleNode("@includeafterdate").Value);
			}
			catch
			{} 

			try
			{
				ControlLabel=Node.SelectSingleNode("@controllabel").Value;
			}
			catch
			{}
 
			lblControl.Text= ControlLabel;
			// Places the picker 15 pixels after the label's right edge so it follows the label's
			// width. For example, a label at X 37 with width 69 puts the picker at X 121.
			dtpcDate1.Location = new Point(lblControl.Location.X+lblControl.Size.Width+15, dtpcDate1.Location.Y);
			
			try
			{
				// If this attribute is missing, the whole switch is skipped and ControlDateValue
				// stays empty.
				ControlDate=Node.SelectSingleNode("@defaultdate").Value;

				System.DateTime ReturnDate=System.DateTime.Now;

				// "month" goes back one month, "year" goes back twelve months, and any other value
				// goes back six months.
				switch(ControlDate.ToLower())
				{
					case "month":

						ReturnDate=System.DateTime.Now;
						ReturnDate=ReturnDate.AddMonths(-1);
						// Formatting to a date-only string and parsing it again drops the time of
						// day.
						ReturnDate=System.DateTime.Parse(ReturnDate.ToString("MM/dd/yyyy"));

						ControlDateValue=ReturnDate.ToString("MM/dd/yyyy");

						break;
					case "year":

						ReturnDate=System.DateTime.Now;
						ReturnDate=ReturnDate.AddMonths(-12);
						ReturnDate=System.DateTime.Parse(ReturnDate.ToString("MM/dd/yyyy"));

						ControlDateValue=ReturnDate.ToString("MM/dd/yyyy");
						break;

					default:

						ReturnDate=System.DateTime.Now;
						ReturnDate=ReturnDate.AddMonths(-6);
						ReturnDate=System.DateTime.Parse(ReturnDate.ToString("MM/dd/yyyy"));

						ControlDateValue=ReturnDate.ToString("MM/dd/yyyy");
						break;

				}

			}
			catch
			{
			}

			if(IncludeAfterDate==1)
			{
				// Setting Checked raises chkInclude_CheckedChanged, which loads the
				// ControlDateValue computed above.
				this.chkInclude.Checked=true;
			}

		}

		public string IsValid()
		{
			string Result="";

			// A required parameter always needs a valid date; otherwise the date is checked only
			// while the box is ticked.
			if(Required==1)
			{
				if(dtpcDate1.Text.Length <=0 )
				{
					Result=this.lblControl.Text + " Date required.";
				}
				else if(dtpcDate1.Text.Length > 0 && !dtpcDate1.CheckValidDate())
				{
					Result=this.lblControl.Text + " Invalid Date";
				}

			}
			else if(this.chkInclude.Checked)
			{
				if(dtpcDate1.Text.Length <=0 )
				{
					Result=this.lblControl.Text +" Date required";
				}
				else if(dtpcDate1.Text.Length >0 && !dtpcDate1.CheckValidDate())
				{
					Result=this.lblControl.Text +" Invalid Date";
				}
			}

			return Result;
		}

		public string GetResult()
		{
			string includeAfterDate="0";
			DateTime controlDate = DateTime.MinValue;

			// When unchecked, the output carries includeafterdate 0 and DateTime.MinValue.
			if (this.chkInclude.Checked)
			{
				includeAfterDate="1";
				controlDate=DateTime.Parse(this.dtpcDate1.Text);
			}
		
			// controlDate is turned into text with the current culture's default format, and
			// SetResult parses it back with DateTime.Parse.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) +"\" includeafterdate=\"" + includeAfterDate + "\" controllabel=\"" + System.Security.SecurityElement.Escape(this.ControlLabel)+ "\" controldate=\"" + controlDate +   "\"/>";

		}  
		
		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
				// Wraps the fragment in a root element so the Parameters/Parameter XPath matches;
				// any failure is swallowed.
				doc.LoadXml("<Parameters>"+ Node +"</Parameters>");
				if(doc.SelectSingleNode("Parameters/Parameter/@includeafterdate").Value.ToString()=="1")
				{
					// Checking first makes the handler load the default date, which the next lines
					// then replace with the stored date.
					this.chkInclude.Checked=true;
					string controlDate=doc.SelectSingleNode("Parameters/Parameter/@controldate").Value.ToString();
					this.dtpcDate1.Text = DateTime.Parse(controlDate).ToString("MM/dd/yyy");
				}
				else
				{
					this.chkInclude.Checked=false;
					this.dtpcDate1.Text="";
				}
			}
			catch
			{
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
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
			this.lblControl = new System.Windows.Forms.Label();
			this.dtpcDate1 = new Velreto.Client.Common.DateTimePickerCustom();
			this.chkInclude = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblControl);
			this.groupBox1.Controls.Add(this.dtpcDate1);
			this.groupBox1.Controls.Add(this.chkInclude);
			this.groupBox1.Location = new System.Drawing.Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// lblControl
			// 
			this.lblControl.AutoSize = true;
			this.lblControl.Location = new System.Drawing.Point(37, 27);
			this.lblControl.Name = "lblControl";
			this.lblControl.Size = new System.Drawing.Size(69, 13);
			this.lblControl.TabIndex = 3;
			this.lblControl.Text = "Control Label";
			// 
			// dtpcDate1
			// 
			this.dtpcDate1.Enabled = false;
			this.dtpcDate1.Location = new System.Drawing.Point(120, 23);
			this.dtpcDate1.LowCalendar = 0;
			this.dtpcDate1.MonthOnly = false;
			this.dtpcDate1.Name = "dtpcDate1";
			this.dtpcDate1.Size = new System.Drawing.Size(110, 24);
			this.dtpcDate1.TabIndex = 2;
			// 
			// chkInclude
			// 
			this.chkInclude.AutoSize = true;
			this.chkInclude.Location = new System.Drawing.Point(17, 26);
			this.chkInclude.Name = "chkInclude";
			this.chkInclude.Size = new System.Drawing.Size(15, 14);
			this.chkInclude.TabIndex = 1;
			this.chkInclude.UseVisualStyleBackColor = true;
			this.chkInclude.CheckedChanged += new System.EventHandler(this.chkInclude_CheckedChanged);
			// 
			// CtrlIncludeAfterDate
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlIncludeAfterDate";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void chkInclude_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkInclude.Checked)
			{
				dtpcDate1.Enabled=true;
				dtpcDate1.Text=this.ControlDateValue;
			}
			else
			{
				dtpcDate1.Enabled=false;
				dtpcDate1.Text="";
			}
		}



	}
}
