/*
 * Lets a report user pick any mix of six resident statuses and, when configured, a discharge date
 * range, and passes that choice on as one XML Parameter element. Initialize reads the control's
 * attributes from the report definition XML and sets visibility, enabled states and the default
 * checks. IsValid, GetResult and SetResult then read or write the checkboxes. GetResult writes
 * each box as 0 or 1, plus a comma-joined list of the checked boxes' AccessibleName values, and
 * SetResult reads those same attribute names back. The date pickers are enabled only while
 * Discharged is checked, through its CheckedChanged handler.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
    using System.Web.Services;
	
	using Velreto.Client.Common;
	
	public class CtrlResidentStatusMultiSelect : CustomUserControl, iReportParm
	{
		private GroupBox gpStatus;
		private CheckBox chkDischarged;
		private CheckBox chkLOA;
		private CheckBox chkHospital;
		private CheckBox chkInHouse;
		/// <summary>
		/// Configuration flags read in Initialize; each takes effect only when equal to 1, and any
		/// other value behaves as off.
		/// </summary>
		private int Required;
		private int showDates;
		private int hidePreAdmitRefer;
		private int hidePreAdmit;
		private int hideRefer;
		private DateTimePickerCustom dtpcBeginDate;
		private DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.CheckBox chkReferral;
		private System.Windows.Forms.CheckBox chkPreadmit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public CtrlResidentStatusMultiSelect()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			// @name has no guard: if it is missing, Value throws out of Initialize before any
			// other setting is applied.
			gpStatus.Text = Node.SelectSingleNode("@name").Value;

			try
			{
				// A missing or non-numeric @required is swallowed and leaves Required at its
				// previous value, 0 on a new control. The flags below are reset to 0 instead.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}

			try
			{
				showDates = Convert.ToInt32(Node.SelectSingleNode("@showdates").Value);
			}
			catch
			{
				showDates = 0;
			}
			
			try
			{
				hidePreAdmitRefer = Convert.ToInt32(Node.SelectSingleNode("@hidePreAdmitRefer").Value);
			}
			catch
			{
				hidePreAdmitRefer = 0;
			}
			
			try
			{
				hidePreAdmit = Convert.ToInt32(Node.SelectSingleNode("@hidePreAdmit").Value);
			}
			catch
			{
				hidePreAdmit = 0;
			}	
			
			try
			{
				hideRefer = Convert.ToInt32(Node.SelectSingleNode("@hideRefer").Value);
			}
			catch
			{
				hideRefer = 0;
			}
			
			// The dates are shown but start disabled; chkDischarged_CheckedChanged enables them
			// once Discharged is checked.
			if (showDates == 1)
			{
				dtpcBeginDate.Visible = true;
				dtpcEndDate.Visible = true;
				lblBeginDate.Visible = true;
				lblEndDate.Visible = true;
				dtpcBeginDate.Enabled = false;
				dtpcEndDate.Enabled = false;
			}
			else
			{
				dtpcBeginDate.Visible = false;
				dtpcEndDate.Visible = false;
				lblBeginDate.Visible = false;
				lblEndDate.Visible = false;

			}
			
			// These only disable the boxes. They stay visible and keep their check state, and
			// GetResult still reports a box that SetResult checked.
			if (hideRefer == 1)
			{
				chkReferral.Enabled = false;
			}

			if (hidePreAdmit == 1)
			{
				chkPreadmit.Enabled = false;
			}

			// Disables both boxes, the same as setting hideRefer and hidePreAdmit together.
			if (hidePreAdmitRefer == 1)
			{
				chkPreadmit.Enabled = false;
				chkReferral.Enabled = false;
			}
			// Default selection is In-House, Hospital and LOA. Discharged, Preadmit and Referral
			// keep their designer state, which is unchecked.
			chkInHouse.Checked = true;
			chkHospital.Checked = true;
			chkLOA.Checked = true;


		}
	
		public string IsValid()
		{
			string sErrors = ""; 
			
			if (Required == 1)
			{
				// bool.GetHashCode() is 1 for true and 0 for false, so the sum counts the checked
				// boxes; zero means none is checked.
				if ((chkInHouse.Checked.GetHashCode() + chkHospital.Checked.GetHashCode() + chkLOA.Checked.GetHashCode() + chkDischarged.Checked.GetHashCode() + chkPreadmit.Checked.GetHashCode() + chkReferral.Checked.GetHashCode())  == 0)
				{
					sErrors += gpStatus.Text.ToString() + ": At least one Status is required";
				}
			}

			// The dates are checked only when they are shown and Discharged is checked. If both
			// dates are empty or invalid, both errors are reported, joined by a newline; otherwise
			// only the bad date is reported.
			if (showDates == 1)
				if (chkDischarged.Checked.GetHashCode() == 1)
				{
					if (dtpcBeginDate.Text.Length == 0 || !dtpcBeginDate.CheckValidDate())
					{
						if (dtpcEndDate.Text.Length == 0 || !dtpcEndDate.CheckValidDate())
						{
							sErrors += gpStatus.Text.ToString() + ": Invalid Discharge Begin Date\n";
							sErrors += gpStatus.Text.ToString() + ": Invalid Discharge End Date";
						}
						else
						{
							sErrors += gpStatus.Text.ToString() + ": Invalid Discharge Begin Date";
						}


					}
					else if (dtpcEndDate.Text.Length == 0 || !dtpcEndDate.CheckValidDate())
					{
						sErrors += gpStatus.Text.ToString() + ": Invalid Discharge End Date";
					}
				}

			return sErrors;
		}

		

		public string GetResult()
		{
			string result = "";
			// Each flag is "1" or "0" through bool.GetHashCode(). Example: with only In-House and
			// LOA checked, InHouse="1" and LOA="1", the rest are "0", and textvalue is "In-House,
			// LOA".
			string sInHouse = chkInHouse.Checked.GetHashCode().ToString();
			string sHospital = chkHospital.Checked.GetHashCode().ToString();
			string sLOA = chkLOA.Checked.GetHashCode().ToString();
			string sReferral = chkReferral.Checked.GetHashCode().ToString();
			string sPreadmit = chkPreadmit.Checked.GetHashCode().ToString();
			string sDischarged = chkDischarged.Checked.GetHashCode().ToString(); 
			
			// Names are appended in a fixed order (In-House, Hospital, LOA, Discharged, Preadmit,
			// Referral), and each one after the first gets a ", " prefix.
			if (chkInHouse.Checked && result == "")
			{
				result = chkInHouse.AccessibleName.ToString();
			}

			if (chkHospital.Checked)
			{
				if (result == "")
				{
					result = chkHospital.AccessibleName.ToString();
				}
				else
				{
					result += ", " + chkHospital.AccessibleName.ToString();
				}
			}
			

			if (chkLOA.Checked)
			{
				if (result == "")
				{
					result = chkLOA.AccessibleName.ToString();
				}
				else
				{
					result += ", " + chkLOA.AccessibleName.ToString();
				}
			}

			if (chkDischarged.Checked)
			{
				if (result == "")
				{
					result = chkDischarged.AccessibleName.ToString();
				}
				else
				{
					result += ", " + chkDischarged.AccessibleName.ToString();
				}
			}

			if (chkPreadmit.Checked)
			{
				if (result == "")
				{
					result = chkPreadmit.AccessibleName.ToString();
				}
				else
				{
					result += ", " + chkPreadmit.AccessibleName.ToString();
				}
			}
			if (chkReferral.Checked)
			{
				if (result == "")
				{
					result = chkReferral.AccessibleName.ToString();
				}
				else
				{
					result += ", " + chkReferral.AccessibleName.ToString();
				}
			}

			// The date attributes appear only when showDates is 1, and SetResult reads them back
			// under the same condition.
			if(showDates == 1)
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(gpStatus.Text) + "\" InHouse=\"" + sInHouse + "\" Hospital=\"" + sHospital + "\" LOA=\"" + sLOA + "\" Referral=\"" + sReferral + "\" Preadmit=\"" + sPreadmit + "\" Discharged=\"" + sDischarged + "\" textvalue=\"" + result + "\" DischargeBeginDate =\"" +  dtpcBeginDate.Text.ToString() + "\" DischargeEndDate = \"" +  dtpcEndDate.Text.ToString()  + "\" />";
			else
				return "<Parameter name=\"" + System.Security.SecurityElement.Escape(gpStatus.Text) + "\" InHouse=\"" + sInHouse + "\" Hospital=\"" + sHospital + "\" LOA=\"" + sLOA + "\" Referral=\"" + sReferral + "\" Preadmit=\"" + sPreadmit + "\" Discharged=\"" + sDischarged + "\" textvalue=\"" + result + "\"/>";

		}
		
		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// Wrapping the string in a root element lets it parse as a document; the first
				// Parameter element is the one that is read.
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
			
				// A missing attribute throws, and the empty catch ends the restore at that point.
				// Boxes not yet reached keep their current state.
				string sInHouse = doc.SelectSingleNode("Parameters/Parameter/@InHouse").Value.ToString();
				if (sInHouse == "1")
				{
					chkInHouse.Checked = true;;
				}
				else
				{
					chkInHouse.Checked = false;
				}

				string sHospital = doc.SelectSingleNode("Parameters/Parameter/@Hospital").Value.ToString();
				if (sHospital == "1")
				{
					chkHospital.Checked = true;
				}
				else
				{
					chkHospital.Checked = false;
				}

				string sLOA = doc.SelectSingleNode("Parameters/Parameter/@LOA").Value.ToString();
				if (sLOA == "1")
				{
					chkLOA.Checked = true;
				}
				else
				{
					chkLOA.Checked = false;
				}

				string sReferral = doc.SelectSingleNode("Parameters/Parameter/@Referral").Value.ToString();
				if (sReferral == "1")
				{
					chkReferral.Checked = true;
				}
				else
				{
					chkReferral.Checked = false;
				}

				string sPreadmit = doc.SelectSingleNode("Parameters/Parameter/@Preadmit").Value.ToString();
				if (sPreadmit == "1")
				{
					chkPreadmit.Checked = true;
				}
				else
				{
					chkPreadmit.Checked = false;
				}

				string sDischarged = doc.SelectSingleNode("Parameters/Parameter/@Discharged").Value.ToString();
				if (sDischarged == "1")
				{
					chkDischarged.Checked = true;
				}

				else
				{
					chkDischarged.Checked = false;
				}

				// The dates are restored after Discharged, so the pickers' enabled state has
				// already followed that checkbox.
				if (showDates == 1)
				{
					dtpcBeginDate.Text = doc.SelectSingleNode("Parameters/Parameter/@DischargeBeginDate").Value.ToString();
					dtpcEndDate.Text = doc.SelectSingleNode("Parameters/Parameter/@DischargeEndDate").Value.ToString();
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
			this.gpStatus = new System.Windows.Forms.GroupBox();
			this.chkPreadmit = new System.Windows.Forms.CheckBox();
			this.chkReferral = new System.Windows.Forms.CheckBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.chkDischarged = new System.Windows.Forms.CheckBox();
			this.chkLOA = new System.Windows.Forms.CheckBox();
			this.chkHospital = new System.Windows.Forms.CheckBox();
			this.chkInHouse = new System.Windows.Forms.CheckBox();
			this.gpStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpStatus
			// 
			this.gpStatus.Controls.Add(this.chkPreadmit);
			this.gpStatus.Controls.Add(this.chkReferral);
			this.gpStatus.Controls.Add(this.lblEndDate);
			this.gpStatus.Controls.Add(this.lblBeginDate);
			this.gpStatus.Controls.Add(this.dtpcEndDate);
			this.gpStatus.Controls.Add(this.dtpcBeginDate);
			this.gpStatus.Controls.Add(this.chkDischarged);
			this.gpStatus.Controls.Add(this.chkLOA);
			this.gpStatus.Controls.Add(this.chkHospital);
			this.gpStatus.Controls.Add(this.chkInHouse);
			this.gpStatus.Location = new System.Drawing.Point(8, 0);
			this.gpStatus.Name = "gpStatus";
			this.gpStatus.Size = new System.Drawing.Size(768, 184);
			this.gpStatus.TabIndex = 0;
			this.gpStatus.TabStop = false;
			// 
			// chkPreadmit
			// 
			this.chkPreadmit.AccessibleName = "Preadmit";
			this.chkPreadmit.Location = new System.Drawing.Point(24, 120);
			this.chkPreadmit.Name = "chkPreadmit";
			this.chkPreadmit.Size = new System.Drawing.Size(104, 16);
			this.chkPreadmit.TabIndex = 4;
			this.chkPreadmit.Text = "Preadmit";
			// 
			// chkReferral
			// 
			this.chkReferral.AccessibleName = "Referral";
			this.chkReferral.Location = new System.Drawing.Point(24, 96);
			this.chkReferral.Name = "chkReferral";
			this.chkReferral.Size = new System.Drawing.Size(104, 16);
			this.chkReferral.TabIndex = 3;
			this.chkReferral.Text = "Referral";
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(360, 120);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(128, 16);
			this.lblEndDate.TabIndex = 9;
			this.lblEndDate.Text = "Discharge End Date";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(168, 120);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(128, 16);
			this.lblBeginDate.TabIndex = 8;
			this.lblBeginDate.Text = "Discharge Begin Date";
			// 
			// dtpcEndDate
			// 
			this.dtpcEndDate.Location = new System.Drawing.Point(363, 140);
			this.dtpcEndDate.LowCalendar = 0;
			this.dtpcEndDate.MonthOnly = false;
			this.dtpcEndDate.Name = "dtpcEndDate";
			this.dtpcEndDate.Size = new System.Drawing.Size(152, 24);
			this.dtpcEndDate.TabIndex = 7;
			// 
			// dtpcBeginDate
			// 
			this.dtpcBeginDate.Location = new System.Drawing.Point(171, 140);
			this.dtpcBeginDate.LowCalendar = 0;
			this.dtpcBeginDate.MonthOnly = false;
			this.dtpcBeginDate.Name = "dtpcBeginDate";
			this.dtpcBeginDate.Size = new System.Drawing.Size(152, 24);
			this.dtpcBeginDate.TabIndex = 6;
			// 
			// chkDischarged
			// 
			this.chkDischarged.AccessibleName = "Discharged";
			this.chkDischarged.Location = new System.Drawing.Point(24, 143);
			this.chkDischarged.Name = "chkDischarged";
			this.chkDischarged.Size = new System.Drawing.Size(104, 17);
			this.chkDischarged.TabIndex = 5;
			this.chkDischarged.Text = "Discharged";
			this.chkDischarged.CheckedChanged += new System.EventHandler(this.chkDischarged_CheckedChanged);
			// 
			// chkLOA
			// 
			this.chkLOA.AccessibleName = "LOA";
			this.chkLOA.Location = new System.Drawing.Point(24, 72);
			this.chkLOA.Name = "chkLOA";
			this.chkLOA.Size = new System.Drawing.Size(104, 16);
			this.chkLOA.TabIndex = 2;
			this.chkLOA.Text = "LOA";
			// 
			// chkHospital
			// 
			this.chkHospital.AccessibleName = "Hospital";
			this.chkHospital.Location = new System.Drawing.Point(24, 48);
			this.chkHospital.Name = "chkHospital";
			this.chkHospital.Size = new System.Drawing.Size(104, 16);
			this.chkHospital.TabIndex = 1;
			this.chkHospital.Text = "Hospital";
			// 
			// chkInHouse
			// 
			this.chkInHouse.AccessibleName = "In-House";
			this.chkInHouse.Location = new System.Drawing.Point(24, 24);
			this.chkInHouse.Name = "chkInHouse";
			this.chkInHouse.Size = new System.Drawing.Size(104, 16);
			this.chkInHouse.TabIndex = 0;
			this.chkInHouse.Text = "In-House";
			// 
			// CtrlResidentStatusMultiSelect
			// 
			this.Controls.Add(this.gpStatus);
			this.Name = "CtrlResidentStatusMultiSelect";
			this.Size = new System.Drawing.Size(778, 192);
			this.gpStatus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Keeps the date pickers enabled exactly while Discharged is checked, which is also the
        /// only case in which IsValid checks the dates.
        /// </summary>
        private void chkDischarged_CheckedChanged(object sender, System.EventArgs e)
        {
            if(chkDischarged.Checked)
            {
                dtpcBeginDate.Enabled = true;
                dtpcEndDate.Enabled = true;
            }
            else
            {
                dtpcBeginDate.Enabled = false;
                dtpcEndDate.Enabled = false;
            }
        }

	}
}
