/*
 * Offers one choice among the payment transaction types in the cached BillingSupport data set,
 * optionally preceded by an "All" entry with value "0". Initialize builds the dtChoice table and
 * binds it to the combo box. GetResult turns the selection into a Parameter element with both the
 * value and its display name, and SetResult selects an entry by value.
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
	/// Summary description for CtrlPaymentTransaction.
	/// </summary>
	public class CtrlPaymentTransaction : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private CustomComboBox cmbChoice;
		private System.ComponentModel.Container components = null;
		private int Required;
		/// <summary>
		/// Display/value table bound to cmbChoice; GetResult looks display names up in it again.
		/// </summary>
		private DataTable dtChoice;

		public CtrlPaymentTransaction()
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

			dtChoice = new DataTable("Choice");
			// Values are kept as strings so that the string assigned by the default and by
			// SetResult compares equal to the bound values.
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Columns.Add("Name", typeof(string));

			try
			{
				// Added before the cached rows, so "All" is always first in the list when present.
				if ( Node.SelectSingleNode("@all").Value == "1" )
				{
					DataRow dr1 = dtChoice.NewRow();
					dr1["Name"] = "All";
					dr1["Value"] = "0";
					dtChoice.Rows.Add(dr1);	
				}
			}
			catch{}
			
			

			// Rows whose xPaymentTransactionID is 0 or negative never reach the list.
			foreach(DataRow dr2 in ((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xPaymentTransaction"].Copy().Rows)
			{
				if ((int)dr2["xPaymentTransactionID"] > 0 )
				{
					DataRow dr1 = dtChoice.NewRow();
					dr1["Name"] = dr2["Description"].ToString();
					dr1["Value"] = dr2["xPaymentTransactionID"].ToString();
					dtChoice.Rows.Add(dr1);	
				}
			}
			this.cmbChoice.DataSource = dtChoice;
			this.cmbChoice.DisplayMember = "Name";
			this.cmbChoice.ValueMember = "Value";
			// Starts with no selection, so IsValid fails for a required control unless a default
			// or SetResult picks an entry.
			this.cmbChoice.SelectedIndex = -1;
			if (sDefault.Length > 0)
			{
				try
				{
					cmbChoice.SelectedValue = sDefault;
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
			// With nothing selected this returns value="" and textvalue="". Choosing "All" gives
			// value="0" textvalue="All".
			if (cmbChoice.SelectedIndex > -1)
			{
				try
				{
					ReportParm = cmbChoice.SelectedValue.ToString();
				}
				catch{}

				try
				{
					// Looks up the display text for the selected value. The escaped name goes into
					// textvalue.
					DataRow[] drs = dtChoice.Select("Value='" + ReportParm + "'");
					if (drs.GetLength(0)>0)
					{
						TextValue = SecurityElement.Escape(drs[0]["Name"].ToString());
					}
				}
				catch{}
			}
			return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + ReportParm + "\" textvalue=\"" + TextValue + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Only the value attribute of the first Parameter is read. Any failure leaves the
				// current selection unchanged.
				cmbChoice.SelectedValue = doc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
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
			this.cmbChoice.TabIndex = 1;
			// 
			// CtrlPaymentTransaction
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlPaymentTransaction";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
