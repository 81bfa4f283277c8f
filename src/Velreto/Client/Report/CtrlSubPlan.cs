/*
 * A Windows Forms report-parameter control that lets the user pick a level of care and an
 * insurance level, each with a checkbox. Initialize reads the parameter's name and required flag
 * from an XML node, fetches both lookup tables from the server and binds them to the two combo
 * boxes. GetResult turns the checkbox states, selected IDs and their descriptions into one
 * Parameter XML element, and SetResult loads such an element back into the controls. Initialize
 * must run before either of them, since both read the tables it fills.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;
namespace Velreto.Client.Report
{
	public class CtrlSubplan : Velreto.Client.Common.CustomUserControl,iReportParm
	{

		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.CustomComboBox cmbLevelOfCare;
		/// <summary>
		/// 1 means a level of care must be selected; any other value, including the default 0,
		/// means it is optional.
		/// </summary>
		private int Required;
		private System.Data.DataSet dsLevels;
		private System.Data.DataTable dtxLevelOfCare;
		private System.Data.DataTable dtxInsuranceLevel;
		private System.Windows.Forms.CheckBox chkInsuranceLevel;
		private Velreto.Client.Common.CustomComboBox cmbInsuranceLevel;
		private System.Windows.Forms.CheckBox chkLOC;

		private System.ComponentModel.Container components = null;

		public CtrlSubplan()
		{
			InitializeComponent();
		}

		#region Dispose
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
		#endregion

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkInsuranceLevel = new System.Windows.Forms.CheckBox();
			this.cmbInsuranceLevel = new Velreto.Client.Common.CustomComboBox();
			this.chkLOC = new System.Windows.Forms.CheckBox();
			this.cmbLevelOfCare = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkInsuranceLevel);
			this.groupBox1.Controls.Add(this.cmbInsuranceLevel);
			this.groupBox1.Controls.Add(this.chkLOC);
			this.groupBox1.Controls.Add(this.cmbLevelOfCare);
			this.groupBox1.Location = new System.Drawing.Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 87);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// chkInsuranceLevel
			// 
			this.chkInsuranceLevel.AutoSize = true;
			this.chkInsuranceLevel.Location = new System.Drawing.Point(17, 53);
			this.chkInsuranceLevel.Name = "chkInsuranceLevel";
			this.chkInsuranceLevel.Size = new System.Drawing.Size(102, 17);
			this.chkInsuranceLevel.TabIndex = 3;
			this.chkInsuranceLevel.Text = "Insurance Level";
			this.chkInsuranceLevel.UseVisualStyleBackColor = true;
			this.chkInsuranceLevel.CheckedChanged += new System.EventHandler(this.chkInsuranceLevel_CheckedChanged);
			// 
			// cmbInsuranceLevel
			// 
			this.cmbInsuranceLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbInsuranceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInsuranceLevel.Enabled = false;
			this.cmbInsuranceLevel.Location = new System.Drawing.Point(130, 51);
			this.cmbInsuranceLevel.Name = "cmbInsuranceLevel";
			this.cmbInsuranceLevel.Size = new System.Drawing.Size(216, 21);
			this.cmbInsuranceLevel.TabIndex = 2;
			// 
			// chkLOC
			// 
			this.chkLOC.AutoSize = true;
			this.chkLOC.Checked = true;
			this.chkLOC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLOC.Location = new System.Drawing.Point(17, 26);
			this.chkLOC.Name = "chkLOC";
			this.chkLOC.Size = new System.Drawing.Size(89, 17);
			this.chkLOC.TabIndex = 1;
			this.chkLOC.Text = "Level of Care";
			this.chkLOC.UseVisualStyleBackColor = true;
			this.chkLOC.CheckedChanged += new System.EventHandler(this.chkLOC_CheckedChanged);
			// 
			// cmbLevelOfCare
			// 
			this.cmbLevelOfCare.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLevelOfCare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevelOfCare.Location = new System.Drawing.Point(130, 24);
			this.cmbLevelOfCare.Name = "cmbLevelOfCare";
			this.cmbLevelOfCare.Size = new System.Drawing.Size(216, 21);
			this.cmbLevelOfCare.TabIndex = 0;
			// 
			// CtrlSubplan
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlSubplan";
			this.Size = new System.Drawing.Size(778, 96);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		public void Initialize(XmlNode Node)
		{
			this.groupBox1.Text=Node.SelectSingleNode("@name").Value;
			try
			{
				// A missing attribute makes SelectSingleNode return null, so .Value throws; the
				// empty catch then leaves Required unchanged.
				Required=Convert.ToInt32( Node.SelectSingleNode("@required").Value );
			}
			catch
			{
			}
			Velreto.Server.Report report = new Velreto.Server.Report();
			dsLevels = report.ReportGetLevels(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dtxLevelOfCare=dsLevels.Tables["xLevelOfCare"].Copy();
			dtxInsuranceLevel=dsLevels.Tables["xInsuranceLevel"].Copy();

			cmbLevelOfCare.DataSource = dtxLevelOfCare;
			cmbLevelOfCare.DisplayMember = "Description";
			cmbLevelOfCare.ValueMember = "ID";
			try 
			{
				// Tries to preselect the row whose ID is 0; any exception is swallowed, leaving
				// whatever selection the binding made.
				cmbLevelOfCare.SelectedValue=0;
			}
			catch
			{
			}
			cmbInsuranceLevel.DataSource = dtxInsuranceLevel;
			cmbInsuranceLevel.DisplayMember = "Description";
			cmbInsuranceLevel.ValueMember = "ID";
			try 
			{
				cmbInsuranceLevel.SelectedValue=0;
			}
			catch
			{
			}
		}

		public string IsValid()
		{
			string msg="";
			// Only the level-of-care combo is checked. For a group titled "Plan" with nothing
			// selected, this returns "Plan required"; an empty string means valid.
			if(Required==1)
			{
				if(cmbLevelOfCare.SelectedIndex==-1)
					msg=groupBox1.Text + " required";
			}
			return msg;
		}

		public string GetResult()
		{
			string uselevelofcare="0";
			string lovalue="";
			string lotextvalue="";
			string useinsurancelevel="0";
			string iavalue="";
			string iatextvalue="";
			if(this.chkLOC.Checked)
			{
				uselevelofcare="1";
			}
			// The value and description are captured whenever an item is selected, even if the
			// checkbox is unchecked; the use flags tell the reader whether to apply them.
			if(this.cmbLevelOfCare.SelectedIndex>-1)
			{
				try
				{
					lovalue=this.cmbLevelOfCare.SelectedValue.ToString();
				}
				catch
				{
				}
				try
				{
					// The description comes from filtering the bound table on the selected ID,
					// e.g. "ID=3"; a filter that fails to parse throws, and the description stays
					// empty.
					string s="ID="+lovalue.ToString();
					DataView dv=new DataView(this.dtxLevelOfCare,s.ToString(),"",DataViewRowState.CurrentRows);
					if(dv.Count>0)
					{
						lotextvalue=dv[0]["Description"].ToString();
					}
				}
				catch{}
			}
			if(this.chkInsuranceLevel.Checked)
			{
				useinsurancelevel="1";
			}
			if(this.cmbInsuranceLevel.SelectedIndex>-1)
			{
				try
				{
					iavalue=this.cmbInsuranceLevel.SelectedValue.ToString();
				}
				catch
				{
				}
				try
				{
					string s="ID="+iavalue.ToString();
					DataView dv=new DataView(this.dtxInsuranceLevel,s.ToString(),"",DataViewRowState.CurrentRows);
					if(dv.Count>0)
					{
						iatextvalue=dv[0]["Description"].ToString();
					}
				}
				catch{}
			}

			// Values are XML-escaped before concatenation, so a name or description containing a
			// quote or ampersand still yields a string SetResult can load.
			return "<Parameter name=\""+System.Security.SecurityElement.Escape(this.groupBox1.Text)+"\" "
				+"uselevelofcare=\""+uselevelofcare+"\" "
				+"levelofcarevalue=\""+System.Security.SecurityElement.Escape(lovalue)+"\" "
				+"levelofcaretextvalue=\""+System.Security.SecurityElement.Escape(lotextvalue)+"\" "
				+"useinsurancelevel=\""+useinsurancelevel+"\" "
				+"insurancelevelvalue=\""+System.Security.SecurityElement.Escape(iavalue)+"\" "
				+"insuranceleveltextvalue=\""+System.Security.SecurityElement.Escape(iatextvalue)+"\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument xdoc=new XmlDocument();
				// Wrapping in a Parameters root lets the XPaths below address the single Parameter
				// element. A missing attribute or bad XML throws, and the empty catch stops there,
				// so controls already set keep their new values.
				xdoc.LoadXml("<Parameters>"+Node+"</Parameters>");
				if(xdoc.SelectSingleNode("Parameters/Parameter/@uselevelofcare").Value.ToString()=="1")
				{
					// A change to Checked raises CheckedChanged, which enables or disables the
					// matching combo.
					this.chkLOC.Checked=true;
				}
				else
				{
					this.chkLOC.Checked=false;
				}
				// The value is given the ID column's type, so the combo's binding matches it against
				// that column.
				this.cmbLevelOfCare.SelectedValue=Convert.ChangeType(xdoc.SelectSingleNode("Parameters/Parameter/@levelofcarevalue").Value.ToString(),dtxLevelOfCare.Columns["ID"].DataType);
				if(xdoc.SelectSingleNode("Parameters/Parameter/@useinsurancelevel").Value.ToString()=="1")
				{
					this.chkInsuranceLevel.Checked=true;
				}
				else
				{
					this.chkInsuranceLevel.Checked=false;
				}
				this.cmbInsuranceLevel.SelectedValue=Convert.ChangeType(xdoc.SelectSingleNode("Parameters/Parameter/@insurancelevelvalue").Value.ToString(),dtxInsuranceLevel.Columns["ID"].DataType);
			}
			catch{}
		}

		private void chkInsuranceLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the insurance combo usable only while its checkbox is ticked; the combo starts
			// disabled because the box starts unchecked.
			if(this.chkInsuranceLevel.Checked)
			{
				this.cmbInsuranceLevel.Enabled=true;
			}
			else
			{
				this.cmbInsuranceLevel.Enabled=false;
			}
		}

		private void chkLOC_CheckedChanged(object sender, System.EventArgs e)
		{
			// The level-of-care combo starts enabled because chkLOC starts checked.
			if(this.chkLOC.Checked)
			{
				this.cmbLevelOfCare.Enabled=true;
			}
			else
			{
				this.cmbLevelOfCare.Enabled=false;
			}
		}
	}
}
