/*
 * Shows one report parameter as a drop-down of MDS forms. Its rows come from the xMDSForm table of
 * the DataSet cached under MDSPRISupport, optionally preceded by an All entry with value 0.
 * Initialize must run first: it reads the name, required, default and all attributes, fills and
 * binds dtChoice, and applies the default. IsValid, GetResult and SetResult then work on that
 * list. GetResult writes the selected ID and its description into a Parameter element, and
 * SetResult reads one back to restore the selection.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Velreto.Client.Common;
	using System.Xml;

	/// <summary>
	/// Summary description for CtrlMDS3FormType.
	/// </summary>
	public class CtrlMDS3FormType : Velreto.Client.Common.CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.CustomComboBox cmbChoice;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Only 1 makes a choice mandatory. A missing or non-numeric attribute leaves it at 0.
		/// </summary>
		int Required = 0;

		/// <summary>
		/// The bound list. GetResult also searches it to recover the description for the selected
		/// ID.
		/// </summary>
		DataTable dtChoice;

		public CtrlMDS3FormType()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Only the name attribute must exist. A missing required, default or all attribute throws
		/// on a null node, and that exception is swallowed.
		/// </summary>
		public void Initialize(System.Xml.XmlNode Node)
		{
			//Assign Label
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;

			//Required
			try
			{
				this.Required = System.Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{			
			}

			//Default
			string DefaultCompare = "";
			try
			{
				DefaultCompare = Node.SelectSingleNode("@default").Value;
			}
			catch
			{			
			}
			//Create List
			this.dtChoice = new DataTable("Choice");
			this.dtChoice.Columns.Add("Value", typeof(string));
			this.dtChoice.Columns.Add("Name", typeof(string));
			//All?
			try
			{
				if (Node.SelectSingleNode("@all").Value=="1")
				{
					DataRow dvNR = this.dtChoice.NewRow();
					dvNR["Name"] = "All";
					dvNR["Value"] = "0";
					this.dtChoice.Rows.Add(dvNR);
				}
			}
			catch
			{	
			}

			// Iterates over a copy of the cached table, so nothing done here touches the cache. An
			// empty filter and sort keep the table's own row order, and CurrentRows skips deleted
			// rows. This step has no try block, so a missing cache entry, table or column makes
			// Initialize throw.
			foreach (DataRowView dvr in new DataView(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSForm"].Copy(), "", "", DataViewRowState.CurrentRows))
			{
				// Rows with an ID of 0 or less are skipped, which also keeps them from clashing
				// with the All value. The cast needs the column to hold an int. For example, a row
				// with ID 4 and description D becomes Value "4", Name D.
				if((int)dvr["xMDSFormID"]>0)
				{
					DataRow dvNR = this.dtChoice.NewRow();
					dvNR["Name"] = dvr["Description"].ToString();
					dvNR["Value"] = dvr["xMDSFormID"].ToString();
					this.dtChoice.Rows.Add(dvNR);
				}			
			}

			// Clears any earlier selection before the list is rebound.
			cmbChoice.SelectedIndex = -1; 
			cmbChoice.DataSource = this.dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			// Binding selects the first row, so the index is cleared again to leave the choice to
			// the user.
			cmbChoice.SelectedIndex = -1; 

			//Default?
			if(DefaultCompare.Length>0)
			{
				try
				{
					// Matched against the ID text, so default="4" selects the row built from
					// xMDSFormID 4. Failures are swallowed.
					cmbChoice.SelectedValue = DefaultCompare;
				}
				catch
				{
				}
			}
		}

		public string IsValid()
		{
			string RetValue = "";
			//Required Field
			if(this.Required == 1 && this.cmbChoice.SelectedIndex==-1)
			{
				RetValue = groupBox1.Text + " required";
			}
			return RetValue;
		}
		public string GetResult()
		{
			string RetValue = "";
			string TextValue = "";
			// With no selection, both value and textvalue are written empty.
			if(this.cmbChoice.SelectedIndex>-1)
			{
				try
				{
					RetValue = cmbChoice.SelectedValue.ToString();
				}
				catch
				{
				}
				try
				{
					// For example, value "4" finds its row and yields that row's description. If
					// nothing matches, textvalue stays empty.
					DataRow[] Rows = this.dtChoice.Select("Value='" + RetValue + "'");
					if(Rows.GetLength(0)>0)
					{
						TextValue = Rows[0]["Name"].ToString();
					}
				}
				catch
				{
				}
			}
			return("<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + RetValue + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>");
		}
		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xdWork = new XmlDocument();
				// The added root lets a lone Parameter element parse. Only the first value
				// attribute is used. Bad input leaves the selection as it was.
				xdWork.LoadXml("<Parameters>" + Node + "</Parameters>");
				this.cmbChoice.SelectedValue = xdWork.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
			}
			catch
			{
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child controls are released by the base class after this.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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
			this.groupBox1.Location = new System.Drawing.Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 1;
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
			// CtrlMDSFormType
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlMDSFormType";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
