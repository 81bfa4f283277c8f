/*
 * Offers one payor from the list returned by the server's GetPayorList, fetched with a key from
 * the cached SecurityContext. The @all and @showsubplan attributes together choose a row filter
 * for the list. Initialize builds the view and applies @default. GetResult looks the selected
 * InsuranceID up again to add its name, and SetResult selects by value.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Xml;
	using System.Data;
	using System.Drawing;
	using Velreto.Server;
	using System.Windows.Forms;
	using Velreto.Client.Common;
	using System.ComponentModel;

	using System.Security;


	/// <summary>
	/// Summary description for CtrlPayor.
	/// </summary>
	public class CtrlPayor : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private int Required;
		private CustomComboBox cmbChoice;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Kept after Initialize so GetResult and SetResult can use the unfiltered Payor table.
		/// </summary>
		private DataSet dsPayor;

		public CtrlPayor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize(System.Xml.XmlNode Node)
		{
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}

			string sDefault="";
			try
			{
				sDefault = Node.SelectSingleNode("@default").Value;
			}
			catch{}

			Velreto.Server.Report RC = new Velreto.Server.Report();
			dsPayor = RC.GetPayorList(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			string vAll = "";
			string vSubPlan= "";
			
			try
			{
	            vAll = Node.SelectSingleNode("@all").Value;
			}
			catch{}

			try
			{
				vSubPlan = Node.SelectSingleNode("@showsubplan").Value;
			}
			catch{}

			string query = "";
				
			// Cases: all=1 without showsubplan keeps xInsuranceID < 4; all=1 with showsubplan
			// applies no filter; showsubplan alone drops InsuranceID 0; neither applies both
			// conditions. Rows with InsuranceID 0 appear only when all is 1.
			if (vAll == "1")
			{
				if (vSubPlan != "1")
					query = "xInsuranceID < 4";
			}
			else
			{
				if (vSubPlan == "1")
					query = "InsuranceID <> 0";
				else
					query = "InsuranceID <> 0 AND xInsuranceID < 4";
			}
			
			DataView dv = new DataView(dsPayor.Tables["Payor"], query, "", DataViewRowState.CurrentRows);
			
			this.cmbChoice.DataSource = dv;
			this.cmbChoice.DisplayMember = "InsuranceName";
			this.cmbChoice.ValueMember = "InsuranceID";
			this.cmbChoice.SelectedIndex = -1;
			if (sDefault.Length > 0)
			{
				try
				{
					// The default arrives as a string, so it is converted to the column's own type
					// before matching the bound values. Without this conversion a string would not
					// equal a numeric value.
					cmbChoice.SelectedValue = Convert.ChangeType(sDefault, dv.Table.Columns["InsuranceID"].DataType);
				}
				catch{}
			}
		}

		public string IsValid()
		{
			string Result = "";
			if ( Required ==1 && cmbChoice.SelectedIndex == -1)
			{
				Result = groupBox1.Text + " required";
			}
			return Result;
		}

		public string GetResult()
		{
			string ReportParm = "";
			string TextValue = "";
			if (cmbChoice.SelectedIndex > -1)
			{
				try
				{
					ReportParm = cmbChoice.SelectedValue.ToString();
				}
				catch{}

				try
				{
					// Searches the whole Payor table rather than the filtered view. Any error is
					// swallowed and leaves textvalue empty.
					string qry ="InsuranceID=" + ReportParm.ToString();
					DataView dv = new DataView(dsPayor.Tables["Payor"], qry.ToString(), "", DataViewRowState.CurrentRows);
					if(dv.Count > 0)
					{
						TextValue = dv[0]["InsuranceName"].ToString();
					}
				}
				catch{}
			}
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + ReportParm + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Converts to the column type for the same reason as the default in Initialize.
				cmbChoice.SelectedValue = Convert.ChangeType(doc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dsPayor.Tables["Payor"].Columns["InsuranceID"].DataType);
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
				if (components != null) 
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
			this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbChoice);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmbChoice
			// 
			this.cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new System.Drawing.Point(8, 16);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			// 
			// CtrlPayor
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlPayor";
			this.Size = new System.Drawing.Size(778, 48);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
