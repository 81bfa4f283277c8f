/*
 * A report parameter control holding a start and an end date picker under a group caption,
 * exchanged as an XML Parameter element with name, lbldate1, date1, lbldate2 and date2 attributes.
 * Initialize sets the caption, the Required flag, a named default range and labels from a
 * definition node. IsValid returns newline-joined error text or an empty string. GetResult
 * serializes the current values, and SetResult loads a string of that form back into the pickers
 * and labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Security;
using System.Windows.Forms ;
using System.Xml;

using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlTwoDates.
	/// </summary>
	public class CtrlTwoDates : Velreto.Client.Common.CustomUserControl,iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblDate2;
		private System.Windows.Forms.Label lblDate1;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate1;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate2;
		private int Required;
		public CtrlTwoDates()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			// Unlike the attributes below, a missing name attribute is not caught and its
			// exception reaches the caller.
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try 
			{
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			} 
			catch{}

			try 
			{
				// The default is lowercased before matching. A missing default attribute throws
				// here, skipping both the range and the label assignments below.
				string DefaultVal = Node.SelectSingleNode("@default").Value.ToLower();
                DateTime StartDate;
                DateTime EndDate;
                switch (DefaultVal) 
				{
                    case "month":
                        // The first of the current month is built from its year and month, so the
                        // current culture does not affect it.
                        StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        // Adding one month to the first of the month and stepping back one day
                        // gives the month's last day, so a February range ends on the 28th or
                        // 29th.
                        EndDate = StartDate.AddMonths(1).AddDays(-1);
                        dtpcDate1.Text = StartDate.ToString("MM/dd/yyyy");
                        dtpcDate2.Text = EndDate.ToString("MM/dd/yyyy");
                        break;
                    case "monthprevious":
                        // Taking year and month from Now.AddMonths(-1) rolls January back to
                        // December of the previous year, and the range covers that whole month.
                        StartDate = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                        EndDate = StartDate.AddMonths(1).AddDays(-1);
                        dtpcDate1.Text = StartDate.ToString("MM/dd/yyyy");
                        dtpcDate2.Text = EndDate.ToString("MM/dd/yyyy");
                        break;
                    case "monthprevioustocurrent":
                        // The range starts on the first of the previous month and ends today, so
                        // it spans more than one month.
                        StartDate = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                        dtpcDate1.Text = StartDate.ToString("MM/dd/yyyy");
                        dtpcDate2.Text = DateTime.Now.ToString("MM/dd/yyyy");
                        break;
					case "year":
						dtpcDate1.Text = "01/01/" + DateTime.Now.ToString("yyyy");
						dtpcDate2.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
                    // Both pickers are emptied, so with Required at 1 IsValid reports the group as
                    // required until the user enters dates.
                    case "blank":
                        dtpcDate2.Text = "";
                        dtpcDate1.Text = "";
                        break;
					default:
						// Any other value, including an empty one, sets both pickers to today; it
						// is not parsed as a date.
						dtpcDate2.Text = DateTime.Now.ToString("MM/dd/yyyy");
						dtpcDate1.Text = DateTime.Now.ToString("MM/dd/yyyy");
						break;
				}
				lblDate1.Text = Node.SelectSingleNode("@lbldate1").Value;
				lblDate2.Text = Node.SelectSingleNode("@lbldate2").Value;
			} 
			catch{}
		}

		public string IsValid()
		{
			// Required
			string sRet = "";
			// Emptiness uses raw length, and date validation is skipped when either picker is
			// empty. Required is 1 only when the @required attribute parses to 1.
			if (dtpcDate2.Text.Length<=0 || dtpcDate1.Text.Length<=0)
			{
				// If any one of the time is empty, then see if this parameter is required
				if (Required==1)
					sRet = groupBox1.Text + " required.";
			}			
			else
			{
				if (dtpcDate1.Text.Length > 0 && !dtpcDate1.CheckValidDate())
					sRet = "Invalid " + lblDate1.Text;

				if (dtpcDate2.Text.Length > 0 && !dtpcDate2.CheckValidDate())
				{
					if (sRet.Length>0)
						sRet += "\n";
					sRet += "Invalid " + lblDate2.Text;
				}
			}
			return sRet;
		}

		public string GetResult()
		{
			string sRet = string.Empty;
			// An element is produced when either date is non-blank, so one filled picker is enough
			// to return a result.
			if (dtpcDate2.Text.Trim().Length>0 || dtpcDate1.Text.Trim().Length>0)
            {
                string sDate1 = "";
                string sDate2 = "";
                try
                {
                    // A date DateTime.Parse rejects is caught and written as an empty attribute,
                    // so this method does not throw on bad text. SetResult later ignores that
                    // empty value and keeps the picker's current text.
                    sDate1 = DateTime.Parse(dtpcDate1.Text).ToString("MM/dd/yyyy");
                }
                catch
                {
                }

                try
                {
                    sDate2 = DateTime.Parse(dtpcDate2.Text).ToString("MM/dd/yyyy");
                }
                catch
                {
                }


                sRet = "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text.ToString()) + 
					"\" lbldate1=\"" + SecurityElement.Escape(lblDate1.Text.ToString()) + "\" date1=\"" + sDate1 +
					"\" lbldate2=\"" + SecurityElement.Escape(lblDate2.Text.ToString()) + "\" date2=\"" + sDate2 + 
					"\" />";
            }
			return sRet;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// The fragment is wrapped in a root element, and attributes are applied in the
				// order date1, lbldate1, date2, lbldate2. A missing one stops the rest through the
				// empty catch.
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				if (doc.SelectSingleNode("Parameters/Parameter/@date1").Value.ToString().Length>0)
					dtpcDate1.Text =doc.SelectSingleNode("Parameters/Parameter/@date1").Value.ToString();
				if (doc.SelectSingleNode("Parameters/Parameter/@lbldate1").Value.ToString().Length>0)
					lblDate1.Text = doc.SelectSingleNode("Parameters/Parameter/@lbldate1").Value.ToString();
				if (doc.SelectSingleNode("Parameters/Parameter/@date2").Value.ToString().Length>0)
					dtpcDate2.Text =doc.SelectSingleNode("Parameters/Parameter/@date2").Value.ToString();
				if (doc.SelectSingleNode("Parameters/Parameter/@lbldate2").Value.ToString().Length>0)
					lblDate2.Text =doc.SelectSingleNode("Parameters/Parameter/@lbldate2").Value.ToString();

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
            this.dtpcDate1 = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcDate2 = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpcDate1);
            this.groupBox1.Controls.Add(this.dtpcDate2);
            this.groupBox1.Controls.Add(this.lblDate2);
            this.groupBox1.Controls.Add(this.lblDate1);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtpcDate1
            // 
            this.dtpcDate1.Location = new System.Drawing.Point(14, 38);
            this.dtpcDate1.LowCalendar = 0;
            this.dtpcDate1.MonthOnly = false;
            this.dtpcDate1.Name = "dtpcDate1";
            this.dtpcDate1.Size = new System.Drawing.Size(152, 24);
            this.dtpcDate1.TabIndex = 1;
            // 
            // dtpcDate2
            // 
            this.dtpcDate2.Location = new System.Drawing.Point(203, 38);
            this.dtpcDate2.LowCalendar = 0;
            this.dtpcDate2.MonthOnly = false;
            this.dtpcDate2.Name = "dtpcDate2";
            this.dtpcDate2.Size = new System.Drawing.Size(152, 24);
            this.dtpcDate2.TabIndex = 2;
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
            // CtrlTwoDates
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlTwoDates";
            this.Size = new System.Drawing.Size(778, 77);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
