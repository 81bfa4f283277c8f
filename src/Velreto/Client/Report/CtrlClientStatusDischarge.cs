/*
 * Holds a Discharged check box that turns on a pair of begin and end date pickers, and turns it
 * into a report Parameter element. Initialize must run first: it sets the caption and the Required
 * flag from the XML node and resets the check box and pickers. IsValid and GetResult both depend
 * on that flag. SetResult restores the check box and dates from an earlier GetResult string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;
using Velreto.Client.Report;

namespace Velreto.Client.Report
{
	/// <summary>
	/// User Control containing a CheckBox used to indicate discharge, with a begin and end date.
	/// </summary>
	public class CtrlClientStatusDischarge : Velreto.Client.Common.CustomUserControl, Velreto.Client.Report.iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkDischarged;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		/// <summary>
		/// Set to 1 only when the node's required attribute parses to 1. Any other value turns off
		/// both date validation and date output.
		/// </summary>
		private int Required = 0;


		public CtrlClientStatusDischarge()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		public void Initialize(System.Xml.XmlNode Node)
		{
            //
			// std initialization trier - place required flag in this location for processing during collection
            // Initialize standard columns and values for attributes in XmlNode
			//
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try{
				// A missing or non-numeric attribute throws here, and the empty catch leaves
				// Required unchanged.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}
			// clear controls - put into unselected state
			chkDischarged.Checked = false;

			// Unchecking an already unchecked box raises no CheckedChanged event, so the pickers
			// are disabled here directly.
			dtpBeginDate.Enabled = false;
			dtpEndDate.Enabled = false;
		}
		public string IsValid()
		{
            //
			// std required field code - only process if required
			//
            string message = "";

			// If the control is not required, the result is always an empty message, whatever the
			// dates hold.
			if( Required == 1 )
			{
				if (chkDischarged.Checked == true)
				{
					if (dtpBeginDate.Text.Length > 0)
					{
						try
						{
							// Only checks that the text parses as a date. The parsed value is
							// discarded.
							DateTime.Parse(dtpBeginDate.Text);
						}
						catch
						{
							// Messages are appended, each ending in a newline, so two bad dates
							// give two lines.
							message = message + "Invalid Discharge Begin Date\n";
						}
					}
					else
					{
						message = message + "Discharge Begin Date Required\n";
					}

					if (dtpEndDate.Text.Length > 0)
					{
						try
						{
							DateTime.Parse(dtpEndDate.Text);
						}
						catch
						{
							message = message + "Invalid Discharge End Date\n";
						}
					}
					else
					{
						message = message + "Discharge End Date Required\n";
					}
				}
			}
			return message;
		}
		public string GetResult()
		{
			string beginDate = "";
			string endDate = "";

            //
			// Required of iReportParam  - return a 
			// <Parameter ...> string containing what the user selected in this control will become a part of this string
			//
            //
            // Only return a parameter if the page is required by the report
            //
            if( Required == 1 )
			{
				beginDate = dtpBeginDate.Text;
				endDate = dtpEndDate.Text;
			}
		    // The value is the Boolean's hash code, 1 for checked and 0 for unchecked, which
		    // matches SetResult's "1" test. The date attributes stay empty unless Required is 1.
		    return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + chkDischarged.Checked.GetHashCode().ToString() + "\" textvalue=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) 
				 + "\" DischargeBeginDate=\"" + beginDate + "\" DischargeEndDate=\"" + endDate + "\" />";
		}
        public void SetResult(string Node)
        {
			try
            {
                XmlDocument xml = new XmlDocument();
                // Wrapping the fragment in a Parameters root makes it a loadable document for the
                // XPath queries below.
                xml.LoadXml("<Parameters>"+Node+"</Parameters>");
                // Only "1" changes the check box, so "0" leaves it as it was. Checking it raises
                // CheckedChanged, which enables the pickers before the dates are set. A missing
                // attribute throws, and the rest is skipped.
                if (xml.SelectSingleNode("Parameters/Parameter/@value").Value.ToString() == "1")
                {
                    chkDischarged.Checked = true;
                }
                dtpBeginDate.Text = xml.SelectSingleNode("Parameters/Parameter/@DischargeBeginDate").Value.ToString();
                dtpEndDate.Text = xml.SelectSingleNode("Parameters/Parameter/@DischargeEndDate").Value.ToString();
            }
            catch
            {
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkDischarged = new System.Windows.Forms.CheckBox();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.dtpEndDate);
			this.groupBox1.Controls.Add(this.dtpBeginDate);
			this.groupBox1.Controls.Add(this.chkDischarged);
			this.groupBox1.Location = new System.Drawing.Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// chkDischarged
			// 
			this.chkDischarged.Location = new System.Drawing.Point(8, 24);
			this.chkDischarged.Name = "chkDischarged";
			this.chkDischarged.Size = new System.Drawing.Size(152, 16);
			this.chkDischarged.TabIndex = 0;
			this.chkDischarged.Text = "Discharged";
			this.chkDischarged.CheckedChanged += new System.EventHandler(this.chkDischarged_CheckedChanged);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Location = new System.Drawing.Point(312, 24);
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(88, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(536, 24);
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(88, 24);
			this.dtpEndDate.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(192, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Discharge Begin Date";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(424, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Discharge End Date";
			// 
			// CtrlClientStatusDischarge
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlClientStatusDischarge";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void chkDischarged_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkDischarged.Checked == true)
			{
				dtpBeginDate.Enabled = true;
				dtpEndDate.Enabled = true;
			}
			else
			{
				dtpBeginDate.Enabled = false;
				dtpEndDate.Enabled = false;
				// Clearing the dates on uncheck means GetResult reports empty dates afterward.
				dtpBeginDate.Text = "";
				dtpEndDate.Text = "";
			}
		}
	}
}
