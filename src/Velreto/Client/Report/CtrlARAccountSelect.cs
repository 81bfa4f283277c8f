/*
 * Provides a report parameter that selects one receivables account, and starts at an "All
 * Accounts" choice with ID 0. The select button fetches the accounts for the current org unit from
 * the server and puts that same choice first. It then opens a picker form that is loaded and
 * driven by reflection, and copies the chosen number and ID back on OK. GetResult writes the
 * current pair as a Parameter element named "Account", and SetResult reads that element back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;
using VelretoSecurity = Velreto.Client.SecurityContext;

namespace Velreto.Client.Report
{
	public class CtrlARAccountSelect : Common.CustomUserControl, iReportParm
	{
		private Velreto.Client.Common.VelretoButton btnSelect;
		/// <summary>
		/// Zero stands for the "All Accounts" choice, both in the defaults set by Initialize and in
		/// the row the select button inserts.
		/// </summary>
		private int xGLChartAccountID;
		private string AccountNumber;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtValue;
		private System.ComponentModel.Container components = null;

		public CtrlARAccountSelect()
		{
			InitializeComponent();
		}


		public void Initialize(XmlNode Node)
		{

			// The incoming node is not read. The caption doubles as a first-call flag, so a later
			// call keeps an account that was already chosen or restored.
			if (groupBox1.Text != "Account")
			{
				groupBox1.Text = "Account";
				txtValue.Text = "All Accounts";
				xGLChartAccountID = 0;
				AccountNumber = txtValue.Text;
			}
		}

		public string IsValid()
		{
			string stResult = "";
							
			return stResult;
		}


		public string GetResult()
		{
			// Example: with ID 42 and number 1200 this returns <Parameter name="Account"
			// AccountID="42" AccountNumber="1200"/>.
			string stResult = @"<Parameter name=""" + System.Security.SecurityElement.Escape(groupBox1.Text) +
				@""" AccountID=""" + xGLChartAccountID.ToString() +
				@""" AccountNumber=""" + AccountNumber + @"""/>";

			return stResult;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlResult = new XmlDocument();
				xmlResult.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Both lookups require name='Account'. If either one throws, the empty catch keeps
				// the earlier values, so a failure on the number after the ID has parsed leaves
				// the new ID with the old number.
				xGLChartAccountID = System.Convert.ToInt32(xmlResult.SelectSingleNode(@"/Parameters/Parameter[@name='Account']/@AccountID").Value.ToString());
				AccountNumber = xmlResult.SelectSingleNode(@"/Parameters/Parameter[@name='Account']/@AccountNumber").Value.ToString();
				txtValue.Text = AccountNumber;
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
			this.btnSelect = new Velreto.Client.Common.VelretoButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSelect
			// 
			this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelect.Icon = "";
			this.btnSelect.Location = new System.Drawing.Point(254, 14);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(31, 23);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "...";
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtValue);
			this.groupBox1.Controls.Add(this.btnSelect);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(8, 16);
			this.txtValue.Name = "txtValue";
			this.txtValue.ReadOnly = true;
			this.txtValue.Size = new System.Drawing.Size(240, 20);
			this.txtValue.TabIndex = 3;
			// 
			// CtrlARAccountSelect
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlARAccountSelect";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			VelretoSecurity security = (VelretoSecurity)Cache.GetCacheObject("SecurityContext");
			DataSet dsAccounts = new Velreto.Server.Maintenance().GLAdminSelect(security.OrgUnitID, security.GenerateKey());
			DataRow dr = dsAccounts.Tables["xGLChartAccounts"].NewRow();
			dr["AccountNumber"] = "All Accounts";
			dr["xGLChartAccountsID"] = 0;
			// Inserting at index 0 puts "All Accounts" first in the dataset handed to the picker.
			dsAccounts.Tables["xGLChartAccounts"].Rows.InsertAt(dr, 0);
			// The path is resolved against the current working directory. The type and member
			// names are matched only as strings, so renaming them in the library fails at run
			// time.
			object ctlTemp = System.Reflection.Assembly.LoadFrom("dlls/Velreto.Client.dll").CreateInstance("Velreto.Client.Billing.frmAccountSelect");

			// The picker's Initialize is called with the accounts and the current ID, so the
			// argument order and types must match its public signature.
			object[] arg = new object[] { dsAccounts, xGLChartAccountID};
			((Form)ctlTemp).GetType().InvokeMember("Initialize", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, ctlTemp, arg);

			((Form)ctlTemp).Visible = false;
			((Form)ctlTemp).StartPosition = FormStartPosition.CenterParent;
			((Form)ctlTemp).ShowDialog(this.ParentForm);

			// On any other result the current account is kept. On OK, the picker's public fields
			// AccountNumber and xGLChartAccountsID are read by name.
			if (((Form)ctlTemp).DialogResult == DialogResult.OK)
			{
				AccountNumber = ((Form)ctlTemp).GetType().GetField("AccountNumber").GetValue(ctlTemp).ToString();
				xGLChartAccountID = System.Convert.ToInt32(((Form)ctlTemp).GetType().GetField("xGLChartAccountsID").GetValue(ctlTemp).ToString());
				txtValue.Text = AccountNumber;
			}
		}
	}
}
