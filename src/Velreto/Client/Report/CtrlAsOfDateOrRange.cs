/*
 * Provides a report parameter that takes either a single as-of date or a begin and end date,
 * switched by two radio buttons. Initialize sets the caption, the required flag and a default date
 * from the parameter's metadata node. IsValid, GetResult and SetResult then all branch on which
 * radio is checked. GetResult writes all three date attributes, leaving the unused ones empty, and
 * SetResult uses a non-empty AsOfDate to tell the two modes apart, so a result it produced can be
 * fed back in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlAsOfDateOrRange : Common.CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.DateTimePickerCustom dtpcAsOfDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private System.Windows.Forms.RadioButton rdoDateRange;
		private System.Windows.Forms.RadioButton rdoAsOfDate;
		private System.ComponentModel.Container components = null;
		private int Required;

		public CtrlAsOfDateOrRange()
		{
			InitializeComponent();
		}


		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				// A missing attribute throws here and is swallowed, which leaves Required at 0.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{}
			try
			{
				string stDefault = Node.SelectSingleNode("@default").Value;
				// "now" and "today" both mean the current date, and an empty default leaves the
				// pickers as they are. Anything else goes through DateTime.Parse and is copied
				// into all three pickers as MM/dd/yyyy.
				switch (stDefault.ToLower())
				{
					case "now":
					case"today":
						dtpcAsOfDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
						dtpcBeginDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
						dtpcEndDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
					case "":
						break;
					default:
						dtpcAsOfDate.Text = DateTime.Parse(stDefault).ToString("MM/dd/yyyy");
						dtpcBeginDate.Text = DateTime.Parse(stDefault).ToString("MM/dd/yyyy");
						dtpcEndDate.Text = DateTime.Parse(stDefault).ToString("MM/dd/yyyy");
						break;
				}
				// This line is only reached when no exception was thrown, so a missing or
				// unparsable default leaves both radios as they were. Checking this radio raises
				// CheckedChanged, which enables just the as-of picker.
				rdoAsOfDate.Checked = true;
			}
			catch
			{}

		}

		public string IsValid()
		{
			string stResult = "";
			if (rdoAsOfDate.Checked)
			{
				if (dtpcAsOfDate.Text.Length > 0)
				{
					if (! dtpcAsOfDate.CheckValidDate())
					{
						stResult = @"Invalid As of Date.";
					}
				}
				else if (Required == 1)
				{
					stResult = groupBox1.Text + " required.";
				}
			}
			else
			{
				// This branch also runs when neither radio is checked. Example: if both dates are
				// filled in but both are invalid, the result is "Invalid Begin Date.\nInvalid End
				// Date.".
				if (dtpcBeginDate.Text.Length == 0 || dtpcEndDate.Text.Length == 0)
				{
					if (Required == 1)
					{
						stResult = groupBox1.Text + " required.";
					}
				}
				else
				{
					if (! dtpcBeginDate.CheckValidDate())
					{
						stResult = @"Invalid Begin Date.";
					}
					if (! dtpcEndDate.CheckValidDate())
					{
						if (stResult.Length > 0)
						{
							stResult += "\n";
						}
						stResult += @"Invalid End Date.";
					}
				}
			}

			return stResult;
		}


		public string GetResult()
		{
			string stAsOfDate = string.Empty;
			string stResult = string.Empty;
			// DateTime.Parse follows the current culture, so the picker text must parse under it
			// before it is rewritten as MM/dd/yyyy.
			if (rdoAsOfDate.Checked)
			{
				if (dtpcAsOfDate.Text.Trim().Length > 0)
				{
					stAsOfDate = DateTime.Parse(dtpcAsOfDate.Text).ToString("MM/dd/yyyy");
				}
				stResult = @"<Parameter name=""" + System.Security.SecurityElement.Escape(groupBox1.Text) + 
					@""" AsOfDate=""" + stAsOfDate + @""" BeginDate="""" EndDate="""" />";
			}
			else
			{
				// If either range date is blank, the result stays an empty string rather than a
				// Parameter element.
				if (dtpcBeginDate.Text.Trim().Length > 0 &&
					dtpcEndDate.Text.Trim().Length > 0)
				{
					stResult = @"<Parameter name=""" + System.Security.SecurityElement.Escape(groupBox1.Text) + 
						@""" BeginDate=""" + DateTime.Parse(dtpcBeginDate.Text).ToString("MM/dd/yyyy") + 
						@""" EndDate=""" + DateTime.Parse(dtpcEndDate.Text).ToString("MM/dd/yyyy") + @""" AsOfDate="""" />";
				}

			}

			return stResult;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlResult = new XmlDocument();
				xmlResult.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Each attribute must be present, or the lookup throws and the empty catch skips
				// the rest. A blank begin or end date leaves that picker unchanged.
				if (xmlResult.SelectSingleNode(@"Parameters/Parameter/@AsOfDate").Value.ToString().Length > 0)
				{
					dtpcAsOfDate.Text = xmlResult.SelectSingleNode(@"Parameters/Parameter/@AsOfDate").Value.ToString();
					rdoAsOfDate.Checked = true;
				}
				else
				{
					if (xmlResult.SelectSingleNode(@"Parameters/Parameter/@BeginDate").Value.ToString().Length > 0)
					{
						dtpcBeginDate.Text = xmlResult.SelectSingleNode(@"Parameters/Parameter/@BeginDate").Value.ToString();
					}
					if (xmlResult.SelectSingleNode(@"Parameters/Parameter/@EndDate").Value.ToString().Length > 0)
					{
						dtpcEndDate.Text = xmlResult.SelectSingleNode(@"Parameters/Parameter/@EndDate").Value.ToString();
					}
					rdoDateRange.Checked = true;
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
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.rdoDateRange = new System.Windows.Forms.RadioButton();
			this.rdoAsOfDate = new System.Windows.Forms.RadioButton();
			this.dtpcAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblEndDate);
			this.groupBox1.Controls.Add(this.lblBeginDate);
			this.groupBox1.Controls.Add(this.dtpcEndDate);
			this.groupBox1.Controls.Add(this.dtpcBeginDate);
			this.groupBox1.Controls.Add(this.rdoDateRange);
			this.groupBox1.Controls.Add(this.rdoAsOfDate);
			this.groupBox1.Controls.Add(this.dtpcAsOfDate);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 95);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(286, 46);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(52, 13);
			this.lblEndDate.TabIndex = 6;
			this.lblEndDate.Text = "End Date";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.AutoSize = true;
			this.lblBeginDate.Location = new System.Drawing.Point(97, 46);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(60, 13);
			this.lblBeginDate.TabIndex = 5;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// dtpcEndDate
			// 
			this.dtpcEndDate.Location = new System.Drawing.Point(289, 63);
			this.dtpcEndDate.LowCalendar = 0;
			this.dtpcEndDate.MonthOnly = false;
			this.dtpcEndDate.Name = "dtpcEndDate";
			this.dtpcEndDate.Size = new System.Drawing.Size(152, 24);
			this.dtpcEndDate.TabIndex = 4;
			// 
			// dtpcBeginDate
			// 
			this.dtpcBeginDate.Location = new System.Drawing.Point(100, 63);
			this.dtpcBeginDate.LowCalendar = 0;
			this.dtpcBeginDate.MonthOnly = false;
			this.dtpcBeginDate.Name = "dtpcBeginDate";
			this.dtpcBeginDate.Size = new System.Drawing.Size(152, 24);
			this.dtpcBeginDate.TabIndex = 3;
			// 
			// rdoDateRange
			// 
			this.rdoDateRange.AutoSize = true;
			this.rdoDateRange.Location = new System.Drawing.Point(7, 61);
			this.rdoDateRange.Name = "rdoDateRange";
			this.rdoDateRange.Size = new System.Drawing.Size(83, 17);
			this.rdoDateRange.TabIndex = 2;
			this.rdoDateRange.TabStop = true;
			this.rdoDateRange.Text = "Date Range";
			this.rdoDateRange.UseVisualStyleBackColor = true;
			// 
			// rdoAsOfDate
			// 
			this.rdoAsOfDate.AutoSize = true;
			this.rdoAsOfDate.Location = new System.Drawing.Point(7, 19);
			this.rdoAsOfDate.Name = "rdoAsOfDate";
			this.rdoAsOfDate.Size = new System.Drawing.Size(75, 17);
			this.rdoAsOfDate.TabIndex = 1;
			this.rdoAsOfDate.TabStop = true;
			this.rdoAsOfDate.Text = "As of Date";
			this.rdoAsOfDate.UseVisualStyleBackColor = true;
			this.rdoAsOfDate.CheckedChanged += new System.EventHandler(this.rdoAsOfDate_CheckedChanged);
			// 
			// dtpcAsOfDate
			// 
			this.dtpcAsOfDate.Location = new System.Drawing.Point(100, 19);
			this.dtpcAsOfDate.LowCalendar = 0;
			this.dtpcAsOfDate.MonthOnly = false;
			this.dtpcAsOfDate.Name = "dtpcAsOfDate";
			this.dtpcAsOfDate.Size = new System.Drawing.Size(152, 24);
			this.dtpcAsOfDate.TabIndex = 0;
			// 
			// CtrlAsOfDateOrRange
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlAsOfDateOrRange";
			this.Size = new System.Drawing.Size(778, 104);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the as-of radio is wired to this handler. Both radios sit in the same group box, so
		/// checking the range radio unchecks this one and still raises this handler.
		/// </summary>
		private void rdoAsOfDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoAsOfDate.Checked)
			{
				this.dtpcAsOfDate.Enabled = true;
				this.dtpcBeginDate.Enabled = false;
				this.dtpcEndDate.Enabled = false;
			}
			else
			{
				this.dtpcAsOfDate.Enabled = false;
				this.dtpcBeginDate.Enabled = true;
				this.dtpcEndDate.Enabled = true;
			}
		}
	}
}
