/*
 * A report parameter control that lets the user pick three dates under a group caption and hands
 * them to the report as one XML Parameter element. Initialize fills the caption, the Required
 * flag, default dates and label texts from a definition node. IsValid then returns newline-joined
 * error text, or an empty string when the input is acceptable. GetResult serializes the caption,
 * labels and dates, and SetResult restores them from a string in that same form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms ;
using System.Xml;

using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

using CrystalDecisions.CrystalReports.Engine;


namespace Velreto.Client.Report
{
	/// <summary>
	/// Class CtrlThreeDates.
	/// </summary>
	public class CtrlThreeDates : Velreto.Client.Common.CustomUserControl,iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblDate2;
		private System.Windows.Forms.Label lblDate1;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate1;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate2;
        private Velreto.Client.Common.DateTimePickerCustom dtpcDate3;
        private Label lblDate3;
		private int Required;

		/// <summary>
		/// Initializes a new instance of the <see cref="CtrlThreeDates" /> class.
		/// </summary>
		public CtrlThreeDates()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the specified node.
		/// </summary>
		/// <param name="Node">The node.</param>
		public void Initialize(XmlNode Node)
		{
			// This lookup sits outside any try block, so a definition without a name attribute
			// throws to the caller instead of being ignored.
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try 
			{
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			} 
			catch{}

			try 
			{
				// A missing default attribute throws here, which skips the switch and also the
				// three label assignments below, leaving the designer texts Date1, Date2 and
				// Date3.
				string DefaultVal = Node.SelectSingleNode("@default").Value;
				switch (DefaultVal.ToLower()) 
				{
					case "month":
						// The first picker gets the first of the current month and the other two
						// get today. For example, on the 17th of March they read 03/01, 03/17 and
						// 03/17 of the current year.
						dtpcDate1.Text = DateTime.Now.ToString("MM")  + "/01/" + DateTime.Now.ToString("yyyy");
						dtpcDate2.Text = DateTime.Now.ToString("MM/dd/yyyy");
                        dtpcDate3.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
					case "year":
						dtpcDate1.Text = "01/01/" + DateTime.Now.ToString("yyyy");
						dtpcDate2.Text = DateTime.Now.ToString("MM/dd/yyyy");
                        dtpcDate3.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
					case "":
						break;
					default:
						// Any other default is parsed as a date and given to the first two
						// pickers, while the third gets today. A value DateTime.Parse rejects
						// throws and skips the labels as well.
						dtpcDate1.Text = DateTime.Parse(DefaultVal).ToString("MM/dd/yyyy");
						dtpcDate2.Text = DateTime.Parse(DefaultVal).ToString("MM/dd/yyyy");
                        dtpcDate3.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
				}
				lblDate1.Text = Node.SelectSingleNode("@lbldate1").Value;
				lblDate2.Text = Node.SelectSingleNode("@lbldate2").Value;
                lblDate3.Text = Node.SelectSingleNode("@lbldate3").Value;

			} 
			catch{}
		}

		/// <summary>
		/// Determines whether valid.
		/// </summary>
		/// <returns>System.String.</returns>
		public string IsValid()
		{
			string sRet = "";
			// Emptiness is tested on raw text length. If any picker is empty, the date checks are
			// skipped and only Required decides, so an optional control with a blank date passes.
			if (dtpcDate1.Text.Length<=0 || dtpcDate2.Text.Length<=0 || dtpcDate3.Text.Length <= 0)
			{
				// If any one of the time is empty, then see if this parameter is required
				if (Required==1)
					sRet = groupBox1.Text + " required.";
			}			
			else
			{
				// Each picker failing CheckValidDate adds "Invalid " plus its label, and messages
				// are joined by newlines. For example, bad first and third dates give "Invalid
				// Date1\nInvalid Date3".
				if (!dtpcDate1.CheckValidDate())
					sRet = "Invalid " + lblDate1.Text;

				if (!dtpcDate2.CheckValidDate())
				{
					if (sRet.Length>0)
						sRet += "\n";
					sRet += "Invalid " + lblDate2.Text;
				}

                if (!dtpcDate3.CheckValidDate())
                {
                    if (sRet.Length > 0)
                        sRet += "\n";
                    sRet += "Invalid " + lblDate3.Text;
                }
			}
			return sRet;
		}

		/// <summary>
		/// Gets the result.
		/// </summary>
		/// <returns>System.String.</returns>
		public string GetResult()
		{
			string sRet = string.Empty;
			// The element is built only when all three pickers hold non-blank text; otherwise the
			// result is empty. The caption and labels are XML-escaped, and dates are re-parsed
			// into MM/dd/yyyy, matching the attributes SetResult reads.
			if (dtpcDate2.Text.Trim().Length>0 && dtpcDate1.Text.Trim().Length>0 && dtpcDate3.Text.Trim().Length>0)
				sRet = "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text.ToString()) + 
					"\" lbldate1=\"" + System.Security.SecurityElement.Escape(lblDate1.Text.ToString()) + "\" date1=\"" + DateTime.Parse(dtpcDate1.Text).ToString("MM/dd/yyyy") +
                    "\" lbldate2=\"" + System.Security.SecurityElement.Escape(lblDate2.Text.ToString()) + "\" date2=\"" + DateTime.Parse(dtpcDate2.Text).ToString("MM/dd/yyyy") +
                    "\" lbldate3=\"" + System.Security.SecurityElement.Escape(lblDate3.Text.ToString()) + "\" date3=\"" + DateTime.Parse(dtpcDate3.Text).ToString("MM/dd/yyyy") + "\"/>";
            return sRet;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// The fragment is wrapped in a Parameters root so LoadXml gets a single root
				// element and the XPath paths below resolve against GetResult's output.
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Attributes are applied in the order date1, lbldate1, date2, lbldate2, date3,
				// lbldate3. A missing one throws and the catch stops there, keeping earlier
				// assignments, while an empty value leaves its control unchanged.
				if (doc.SelectSingleNode("Parameters/Parameter/@date1").Value.ToString().Length>0)
					dtpcDate1.Text =doc.SelectSingleNode("Parameters/Parameter/@date1").Value.ToString();
                if (doc.SelectSingleNode("Parameters/Parameter/@lbldate1").Value.ToString().Length > 0)
                    lblDate1.Text = doc.SelectSingleNode("Parameters/Parameter/@lbldate1").Value.ToString();
				if (doc.SelectSingleNode("Parameters/Parameter/@date2").Value.ToString().Length>0)
					dtpcDate2.Text = doc.SelectSingleNode("Parameters/Parameter/@date2").Value.ToString();
				if (doc.SelectSingleNode("Parameters/Parameter/@lbldate2").Value.ToString().Length > 0)
					lblDate2.Text = doc.SelectSingleNode("Parameters/Parameter/@lbldate2").Value.ToString();
                if (doc.SelectSingleNode("Parameters/Parameter/@date3").Value.ToString().Length > 0)
                    dtpcDate3.Text = doc.SelectSingleNode("Parameters/Parameter/@date3").Value.ToString();
                if (doc.SelectSingleNode("Parameters/Parameter/@lbldate3").Value.ToString().Length > 0)
                    lblDate3.Text = doc.SelectSingleNode("Parameters/Parameter/@lbldate3").Value.ToString();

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
            this.dtpcDate3 = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcDate1 = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcDate2 = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lblDate3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpcDate3);
            this.groupBox1.Controls.Add(this.dtpcDate1);
            this.groupBox1.Controls.Add(this.dtpcDate2);
            this.groupBox1.Controls.Add(this.lblDate2);
            this.groupBox1.Controls.Add(this.lblDate1);
            this.groupBox1.Controls.Add(this.lblDate3);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtpcDate3
            // 
            this.dtpcDate3.Location = new System.Drawing.Point(394, 38);
            this.dtpcDate3.LowCalendar = 0;
            this.dtpcDate3.MonthOnly = false;
            this.dtpcDate3.Name = "dtpcDate3";
            this.dtpcDate3.Size = new System.Drawing.Size(152, 24);
            this.dtpcDate3.TabIndex = 2;
            // 
            // dtpcDate1
            // 
            this.dtpcDate1.Location = new System.Drawing.Point(14, 38);
            this.dtpcDate1.LowCalendar = 0;
            this.dtpcDate1.MonthOnly = false;
            this.dtpcDate1.Name = "dtpcDate1";
            this.dtpcDate1.Size = new System.Drawing.Size(152, 24);
            this.dtpcDate1.TabIndex = 0;
            // 
            // dtpcDate2
            // 
            this.dtpcDate2.Location = new System.Drawing.Point(203, 38);
            this.dtpcDate2.LowCalendar = 0;
            this.dtpcDate2.MonthOnly = false;
            this.dtpcDate2.Name = "dtpcDate2";
            this.dtpcDate2.Size = new System.Drawing.Size(152, 24);
            this.dtpcDate2.TabIndex = 1;
            // 
            // lblDate2
            // 
            this.lblDate2.AutoSize = true;
            this.lblDate2.Location = new System.Drawing.Point(200, 22);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(36, 13);
            this.lblDate2.TabIndex = 6;
            this.lblDate2.Text = "Date2";
            // 
            // lblDate1
            // 
            this.lblDate1.AutoSize = true;
            this.lblDate1.Location = new System.Drawing.Point(11, 22);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(36, 13);
            this.lblDate1.TabIndex = 5;
            this.lblDate1.Text = "Date1";
            // 
            // lblDate3
            // 
            this.lblDate3.AutoSize = true;
            this.lblDate3.Location = new System.Drawing.Point(391, 22);
            this.lblDate3.Name = "lblDate3";
            this.lblDate3.Size = new System.Drawing.Size(36, 13);
            this.lblDate3.TabIndex = 8;
            this.lblDate3.Text = "Date3";
            // 
            // CtrlThreeDates
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlThreeDates";
            this.Size = new System.Drawing.Size(778, 77);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
