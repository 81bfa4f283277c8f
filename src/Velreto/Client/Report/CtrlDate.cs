/*
 * Holds one date as a report parameter. Initialize must run first: it sets the caption, the
 * Required flag and an optional starting date from the parameter's XML node. IsValid then checks
 * the picker text. GetResult writes the date as a Parameter element in MM/dd/yyyy form, and
 * SetResult puts a saved value from such an element back into the picker.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common ; 
namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlDate : UserControl, iReportParm.
	/// </summary>
	public class CtrlDate : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private DateTimePickerCustom dtpcDate ; 
		private System.ComponentModel.Container components = null;

		private int Required = 0;
		public CtrlDate()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region iReport Methods
		public void Initialize(XmlNode Node) {
			// This line is outside any try, so a node with no @name attribute throws out of
			// Initialize.
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value ; 														 
			// SelectSingleNode returns null when the attribute is absent, so .Value throws; the
			// empty catch then leaves Required at 0.
			try {this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value) ; }
			catch {} 
			try {
					string Default = Node.SelectSingleNode("@default").Value ; 
					// Keywords match in any case, so "BackOneWeek" and "backoneweek" act the same.
					switch(Default.ToLower()) {
						case "now" :
						case "today" :
							this.dtpcDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
							break; 
						case "firstofmonth" :
							// Built from the year and month, so the current culture does not affect it.
							DateTime d = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
							this.dtpcDate.Text = d.ToString("MM/dd/yyyy");
							break; 
						case "backoneweek" :
							this.dtpcDate.Text = DateTime.Now.AddDays(-7).ToString("MM/dd/yyyy");
							break; 
						case "backonemonth" :
							// AddMonths clamps to the end of the shorter month: on the 31st, going
							// back to a 30-day month gives the 30th.
							this.dtpcDate.Text = DateTime.Now.AddMonths(-1).ToString("MM/dd/yyyy");
							break; 
						// An empty default leaves the picker blank.
						case "" :
							break; 
						default :
							// Any other text goes through DateTime.Parse with the current culture.
							// Text that cannot be parsed throws FormatException, which the outer
							// catch swallows, so the picker keeps its text.
							this.dtpcDate.Text = DateTime.Parse(Default).ToString("MM/dd/yyyy");
							break ; 
                    }
			}
			catch {}
		}		

		public string IsValid() {
			string Valid = ""; 
			// Empty text skips the date check, so an empty date fails only when Required is 1.
			if (this.dtpcDate.Text.Length > 0) { 
				if (!this.dtpcDate.CheckValidDate()) { 
					Valid = "Invalid " + this.groupBox1.Text ; 
				}
			}
			else {
				if (this.Required == 1) Valid = this.groupBox1.Text + " required"; 
			}
			return Valid ; 
		}

		public string GetResult() {
			string Value = string.Empty ; 
			if (this.dtpcDate.Text.Trim().Length > 0) { 
				// DateTime.Parse throws FormatException to the caller if the text is not a date,
				// so IsValid is expected to pass before this call.
				Value = DateTime.Parse(this.dtpcDate.Text).ToString("MM/dd/yyyy") ; 
			}

			// The group caption doubles as the parameter name and is XML-escaped.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) + "\" value=\"" + Value + "\"/>" ; 
		}

		public void SetResult(string Node) {
			try {
				// Parse Value String
				XmlDocument xDoc = new XmlDocument();
				// The fragment is wrapped in a Parameters root so that a lone Parameter element
				// loads as a document. Malformed XML or a missing value attribute is swallowed,
				// and the picker stays as it was.
				xDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				this.dtpcDate.Text = xDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
			}
			catch {}

		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		/// 
		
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
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpcDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpcDate);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtpcDate
            // 
            this.dtpcDate.Location = new System.Drawing.Point(8, 16);
            this.dtpcDate.LowCalendar = 0;
            this.dtpcDate.MonthOnly = false;
            this.dtpcDate.Name = "dtpcDate";
            this.dtpcDate.Size = new System.Drawing.Size(98, 24);
            this.dtpcDate.TabIndex = 0;
            // 
            // CtrlDate
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlDate";
            this.Size = new System.Drawing.Size(778, 56);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
