/*
 * Offers a drop-down of funds for the current org unit and carries the chosen fund as a report
 * parameter. Initialize reads the label, the required flag, an optional default and an optional
 * all flag from a definition node. It then fetches the fund list from the server using the cached
 * security context and binds it, showing DisplayName with FundID as the value. GetResult reports
 * the chosen FundID with its display name, and SetResult reselects a fund by FundID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Report
{
	public class CtrlFundType : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
	
		private int Required;
		private Velreto.Client.Common.CustomComboBox cmbChoice;
		private System.Data.DataView dvFund;
		private System.Data.DataSet dsFund;

		private System.ComponentModel.Container components = null;

		public CtrlFundType()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;

			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch {}

			string DefaultValue = "";

			try
				{ DefaultValue = Node.SelectSingleNode("@default").Value; }
				catch {}

			Velreto.Server.Report Proxy = new Velreto.Server.Report();

			dsFund = Proxy.GetFundList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			string AddAll = "";
			try
				{ AddAll = Node.SelectSingleNode("@all").Value; }
				catch {}

			string FundFilter = "";
			// Unless the all attribute is exactly "1", funds with a FundID of zero or below are
			// left out of the list.
			if (AddAll!="1")
			{ FundFilter = "FundID > 0"; }

			dvFund = new DataView(dsFund.Tables["Fund"], FundFilter, "", DataViewRowState.CurrentRows);

			cmbChoice.DataSource = dvFund;
			cmbChoice.DisplayMember = "DisplayName";
			cmbChoice.ValueMember = "FundID";
			// Reset after binding so the list starts with nothing selected; a default, if one is
			// given, then replaces this.
			cmbChoice.SelectedIndex = -1;

			if (DefaultValue.Length>0)
			{
				try
					{ cmbChoice.SelectedValue = Convert.ChangeType(DefaultValue, dvFund.Table.Columns["FundID"].DataType); }
					catch {}
			}
		}

		public string IsValid()
		{
			string Error = "";

			if (Required==1 && cmbChoice.SelectedIndex==-1)
			{ Error = groupBox1.Text + " required"; }
			
			return Error;
		}

		public string GetResult()
		{
			string Value = "";
			string TextValue = "";

			if (cmbChoice.SelectedIndex>-1)
			{
				try
					{ Value = cmbChoice.SelectedValue.ToString(); }
					catch { }
				try
				{ 
					// The display name is found again by ID in a new view over the whole Fund
					// table, so FundID 5 gives the filter "FundID=5"; if no row matches, textvalue
					// stays empty.
					string Filter = "FundID=" + Value.ToString();
					DataView dv = new DataView(dsFund.Tables["Fund"], Filter.ToString(), "", DataViewRowState.CurrentRows);
					if (dv.Count>0)
						{ TextValue = dv[0]["DisplayName"].ToString(); }
				}
				catch { }
			}

			return "<Parameter name=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(groupBox1.Text) + "\" value=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(Value) + "\" textvalue=\"" + Velreto.Client.Common.Format.XMLAddSpecialChar(TextValue) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");

				// Uses the same conversion as the default in Initialize; dvFund must already be
				// bound, otherwise the resulting error is swallowed and nothing is selected.
				cmbChoice.SelectedValue = Convert.ChangeType(XmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dvFund.Table.Columns["FundID"].DataType);
			}
			catch { }
		}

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
			this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.cmbChoice});
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmbChoice
			// 
			this.cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new System.Drawing.Point(8, 24);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			// 
			// CtrlFundType
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "CtrlDropDown";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
