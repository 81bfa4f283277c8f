/*
 * Lets the user choose how often a schedule recurs. Picking an interval in the combo box puts one
 * matching detail control (ucDay, ucWeek, ucBiWeek or ucMonth) into the panel, at Controls[0].
 * SetUI builds the combo list from OptionSupport and reads each node's type attribute to pick an
 * interval. The selection-change handler then creates the child, and SetUI hands the node to it.
 * ReadUI returns the child's GetValue output and copies its FrequencyDescription, so OptionSupport
 * must be set before SetUI.
 */
#region Namespace

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Xml;
using Velreto.Client.Common;
using System.Collections.Generic;

#endregion Namespace

namespace Velreto.Client.Billing
{
	// ############################################################################
	// ucFrequency  																#
	// ############################################################################
	public class ucFrequency : CustomUserControl
	{
		#region Free-Form Code
		/// <summary>
		/// Filled by ReadUI from the active child; unchanged when ReadUI finds no interval
		/// selected.
		/// </summary>
		private string frequencydescription;
		/// <summary>
		/// Read by SetUI for PopulateInterval: 3 adds Bimonthly and Monthly, 2 only Bimonthly, any
		/// other value neither.
		/// </summary>
		private int optionsupport;
		#endregion Free-Form Code

		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private Velreto.Client.Common.CustomComboBox cmbInterval;
		private System.Windows.Forms.Label label1;
		#endregion Controls

		#region Constructor and Destructor

		public ucFrequency()
		{
			InitializeComponent();
		}

		public string FrequencyDescription
		{
			set
			{
				this.frequencydescription = value;
			}
			get
			{
				return this.frequencydescription;
			}
		}

		public int OptionSupport
		{
			set
			{
				this.optionsupport = value;
			}
			get
			{
				return this.optionsupport;
			}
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbInterval = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(120, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 52);
			this.panel1.TabIndex = 10;
			// 
			// cmbInterval
			// 
			this.cmbInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInterval.FormattingEnabled = true;
			this.cmbInterval.Location = new System.Drawing.Point(14, 26);
			this.cmbInterval.Name = "cmbInterval";
			this.cmbInterval.Size = new System.Drawing.Size(97, 21);
			this.cmbInterval.TabIndex = 47;
			this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 48;
			this.label1.Text = "Run:";
			// 
			// ucFrequency
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbInterval);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Name = "ucFrequency";
			this.Size = new System.Drawing.Size(723, 58);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code

		#region Event Handler

		/// <summary>
		/// Every change throws away the old child and builds a new one, so its entries are lost.
		/// Index 0 (blank) or -1 leaves the panel empty.
		/// </summary>
		private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearPanel();
			int idx = cmbInterval.SelectedIndex;
			switch (idx)
			{
				case 1:ucDay day = new ucDay();
					this.panel1.Controls.Add(day); break;
				case 2:ucWeek week = new ucWeek();
					this.panel1.Controls.Add(week);break;
				case 3:ucBiWeek biweek = new ucBiWeek();
					this.panel1.Controls.Add(biweek);break;
				case 4:ucMonth month = new ucMonth();
					this.panel1.Controls.Add(month);	break;
 			}
		}
		
		#endregion Event Handler

		#region OtherMethods
		private void ClearPanel()
		{
			if (panel1.Controls.Count > 0)
			{
				panel1.Controls.Clear();
			}

		}
		
		public void SetUI(XmlDocument xd)
		{
			PopulateInterval(this.OptionSupport);

			// Only each node's first attribute is checked. If it is not named type, the selection
			// is left as it is; otherwise its value sets the combo index.
			foreach (XmlNode xn in xd)
			{
				foreach (XmlAttribute xa in xn.Attributes)
				{
					if (xa.Name != "type")
						break;

					// For example, 5 maps to Weekly (2), 11 to index 3, 6 through 10 to index 4,
					// and any other number to Daily (1). Setting SelectedIndex raises the handler
					// that builds the child cast below.
					switch (System.Convert.ToInt32(xa.Value))
					{
						case 6:
						case 7:
						case 8:
						case 9:
						case 10:
							this.cmbInterval.SelectedIndex = 4;break;
						case 11:
							this.cmbInterval.SelectedIndex = 3;break;
						case 5:
							this.cmbInterval.SelectedIndex = 2;break;
						default:
							this.cmbInterval.SelectedIndex = 1;
							ucDay ucd = (ucDay)this.panel1.Controls[0];
							break;
					}
					break;
				}
				if (cmbInterval.SelectedIndex ==1)
					(( ucDay)this.panel1.Controls[0]).SetUI(xn);
				
				if (cmbInterval.SelectedIndex ==2)
					(( ucWeek)this.panel1.Controls[0]).SetUI(xn);

				if (cmbInterval.SelectedIndex ==3)
					(( ucBiWeek)this.panel1.Controls[0]).SetUI(xn);
				
				if (cmbInterval.SelectedIndex ==4)
					(( ucMonth)this.panel1.Controls[0]).SetUI(xn);


			}
		}

		// Populate Item List
		public void PopulateInterval(int OptionSupport)
		{
			// The positions added here are the indexes the handler and ReadUI switch on: 0 blank,
			// 1 Daily, 2 Weekly, then 3 and 4 when allowed.
			this.cmbInterval.Items.Clear();

			this.cmbInterval.Items.Add("");
			this.cmbInterval.Items.Add("Daily");
			this.cmbInterval.Items.Add("Weekly");
			if (OptionSupport == 3)
			{
				this.cmbInterval.Items.Add("Bimonthly");
				this.cmbInterval.Items.Add("Monthly");
				return;
			}
			else if (OptionSupport == 2)
			{
				this.cmbInterval.Items.Add("Bimonthly");
				return;
			}
			else
			{
				try
				{
					this.cmbInterval.Items.Remove("Bimonthly");
					this.cmbInterval.Items.Remove("Monthly");
				}
				catch(Exception)
				{
					return;
				}
				return;
			}
		
		}

		public void ClearUI()
		{
			this.cmbInterval.SelectedIndex = -1;
			this.panel1.Controls.Clear();
		}

		/// <summary>
		/// Index 0 or -1 gives a fixed error text. Otherwise the result is the active child's
		/// GetValue output.
		/// </summary>
		public string ReadUI()
		{
			string errmsg = "";

			if (this.cmbInterval.SelectedIndex < 1)
			{
				errmsg = "Error(s):\r\n   " +
					     "Select a time frame for the recurrence of this Schedule.\r\n";
			}
			else if (this.cmbInterval.SelectedIndex == 1)
			{
				ucDay ucd = (ucDay)this.panel1.Controls[0];
				errmsg =  ucd.GetValue() ;
				this.frequencydescription = ucd.FrequencyDescription ;
			}
			else if (this.cmbInterval.SelectedIndex == 2)
			{
				ucWeek ucd = (ucWeek)this.panel1.Controls[0];
				errmsg =  ucd.GetValue() ;
				this.frequencydescription = ucd.FrequencyDescription ;
			}
			else if (this.cmbInterval.SelectedIndex == 3)
			{
				ucBiWeek ucd = (ucBiWeek)this.panel1.Controls[0];
				errmsg =  ucd.GetValue() ;
				this.frequencydescription = ucd.FrequencyDescription ;
			}
			else if (this.cmbInterval.SelectedIndex == 4)
			{
				ucMonth ucd = (ucMonth)this.panel1.Controls[0];
				errmsg =  ucd.GetValue() ;
				this.frequencydescription = ucd.FrequencyDescription ;
			}
			return errmsg;
		}

		#endregion OtherMethods
	}
}
