/*
 * Fills a drop-down report parameter from an XML parameter node and returns the choice as a
 * Parameter XML fragment. Initialize reads the node's attributes, with fallbacks for most of them.
 * It builds dtChoice from inline Choice elements, from a cached DataSet table, or from a method
 * called by reflection on a loaded assembly. It then binds a sorted, optionally filtered DataView
 * to cmbChoice and applies any default. IsValid, GetResult, SetResult and SetResultByText all work
 * on the table and binding that Initialize sets up, and the two setters read the fragment shape
 * that GetResult writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlDropDown : Velreto.Client.Common.CustomUserControl, iReportParm 
	{
		protected System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// When this is 1, IsValid demands a selection; a missing or unparseable attribute leaves
		/// it 0, so the parameter is optional.
		/// </summary>
		private int Required;
		private int Mode;
		/// <summary>
		/// When this is 0, the view hides rows whose value is not above 0; a missing attribute
		/// gives -1, which shows every row.
		/// </summary>
		private int All;
		/// <summary>
		/// Index of the table taken from the DataSet returned in mode 2; no other mode reads it.
		/// </summary>
		private int	TableNum	=	0;
		protected Velreto.Client.Common.CustomComboBox cmbChoice;
		
		/// <summary>
		/// The table behind the combo; every mode gives it a SortName column that orders the view.
		/// </summary>
		protected System.Data.DataTable			dtChoice;
		protected string ValueMember = "";
		protected string DisplayMember = "";
		private int SizeW;
		private int SizeH;
		private System.ComponentModel.Container components = null;

		public CtrlDropDown()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each optional attribute is read in its own try block, so an absent one falls back to a
		/// default instead of aborting. The name attribute, and the source attributes of modes 1
		/// and 2, have no fallback and throw when missing.
		/// </summary>
		public virtual void Initialize(XmlNode Node)
		{
			// This text becomes the parameter name in GetResult and in the IsValid message.
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			
			try
			{
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{
			}

			string SelectedDefault = "";
			try
			{
				SelectedDefault = Node.SelectSingleNode("@default").Value;
			}
			catch
			{
			}

			try
			{
				Mode = Convert.ToInt32(Node.SelectSingleNode("@mode").Value);
			}
			catch 
			{
				Mode = 0;
			}			

			try
			{
				All = Convert.ToInt32(Node.SelectSingleNode("@all").Value);
			}
			catch
			{
				All = -1;
			}

			try
			{
				DisplayMember = Node.SelectSingleNode("@displaymember").Value;
			}
			catch
			{
				DisplayMember = "Name";
			}
	
			try
			{
				ValueMember = Node.SelectSingleNode("@valuemember").Value;
			}
			catch
			{
				ValueMember = "Value";
			}

			try
			{
				TableNum = int.Parse(Node.SelectSingleNode("@tablenumber").Value.ToString());
			}
			catch
			{ 
				TableNum = 0;
			}
			try
			{
				SizeW = Convert.ToInt32(Node.SelectSingleNode("@sizew").Value);
			}
			catch
			{
				SizeW = 768;
			}

			try
			{
				SizeH = Convert.ToInt32(Node.SelectSingleNode("@sizeh").Value);
			}
			catch
			{
				SizeH = 48;
			}

			// With no size attributes this is 768 by 48, the same size the designer sets.
			groupBox1.Size = new Size(SizeW, SizeH);
            
            
			int RowCount = 0;

			switch (Mode)
			{
				// SortName is the zero-padded row index, so the third Choice gets "0000002" and a
				// string sort keeps the XML order.
				case 0:	// From the passed xml options
					dtChoice = new DataTable("Choice");
					dtChoice.Columns.Add("Name",typeof(string));
					dtChoice.Columns.Add("Value",typeof(string));
					dtChoice.Columns.Add("SortName",typeof(string));

					RowCount = 0;

					foreach (XmlNode ChoiceNode in Node.SelectNodes("Choice"))
					{
						DataRow choicerow = dtChoice.NewRow();
						choicerow["Name"] = ChoiceNode.SelectSingleNode("@name").Value;
						choicerow["Value"] = ChoiceNode.SelectSingleNode("@value").Value;
						choicerow["SortName"] = RowCount.ToString("0000000");
						dtChoice.Rows.Add(choicerow);
						RowCount++;
					}
					break;

				case 1: // Load from cache
					string CacheName = Node.SelectSingleNode("@cachename").Value;
					string TableName = Node.SelectSingleNode("@tablename").Value;

					dtChoice = new DataTable();
					// Copy lets the edits below change rows without touching the cached DataSet.
					dtChoice = ((DataSet)Cache.GetCacheObject(CacheName)).Tables[TableName].Copy();

					try
					{
						// Add throws if the table already has a SortName column, and the empty
						// catch keeps that column.
						dtChoice.Columns.Add("SortName",typeof(string));
					}
					catch{}

					// A row whose value is 0 is relabelled "All"; without one, an "All" row with
					// value 0 is appended. The int cast needs the value column to hold Int32.
					if (dtChoice.Select(ValueMember + "=0").Length > 0)
					{
						foreach (DataRow datarow in dtChoice.Rows)
						{
							if ((int)datarow[ValueMember] == 0)
							{
								datarow[DisplayMember] = "All";
								datarow["SortName"] = "      All";
							}
							else
							{
								datarow["SortName"] = datarow[DisplayMember].ToString();
							}
						}
					}
					else
					{
						DataRow newrow = dtChoice.NewRow();
						newrow[DisplayMember] = "All";
						newrow[ValueMember] = 0;
						newrow["SortName"] = "      All";
						dtChoice.Rows.Add(newrow);
					}

					break;

				case 2: // Via assembly
					string ModuleName = Node.SelectSingleNode("@modulename").Value;
					string ClassName = Node.SelectSingleNode("@classname").Value;
					string ClassMethod = Node.SelectSingleNode("@classmethod").Value;
					int ParamCount = 0;

					try
					{
						ParamCount = Convert.ToInt32(Node.SelectSingleNode("@paramcount").Value);
					}
					catch{}

					System.Reflection.Assembly AsmModule;
					object ReportObject;
					object[] Params;
					int ActualParamCount;
				
					// The path comes from modulename, and classname must be the full type name
					// that CreateInstance looks up.
					AsmModule = System.Reflection.Assembly.LoadFrom(ModuleName);
					ReportObject = AsmModule.CreateInstance(ClassName);
		
					try
					{
						ActualParamCount = ParamCount;
					}
					catch
					{
						ActualParamCount = 0;
					}

					Params = new object[ActualParamCount];

					// Each slot from param0 up to paramcount-1 is filled by keyword. "facilityID"
					// takes the cached SecurityContext's OrgUnitID and "~KeyGen~" a generated key;
					// any other text leaves null. For example, paramcount 2 with
					// param0="facilityID" and param1="x" gives {OrgUnitID, null}.
					if(ActualParamCount > 0)
					{
						for(int intCount = 0; intCount < ActualParamCount; intCount++)
						{
							if (Node.SelectSingleNode("@param" + intCount.ToString()).Value.ToString() == "facilityID")
							{
								Params[intCount] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
							}
							else if (Node.SelectSingleNode("@param" + intCount.ToString()).Value.ToString() == "~KeyGen~")
							{
								Params[intCount] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
							}
						}
					}

					// The public instance method named by classmethod is called with Params, and
					// its result must be a DataSet.
					DataSet ds = (DataSet)ReportObject.GetType().InvokeMember(ClassMethod,BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, ReportObject, Params);
				
					dtChoice = new DataTable();
					dtChoice = ds.Tables[TableNum].Copy();

					try
					{
						dtChoice.Columns.Add("SortName",typeof(string));
					}
					catch{}

					// Setting SortName here gives every existing row a sort key whichever branch
					// follows.
					foreach (DataRow datarow in dtChoice.Rows)
					{
						datarow["SortName"] =  datarow[DisplayMember].ToString();
					}
					
					if (dtChoice.Select(ValueMember + "=0").Length > 0)
					{
						foreach (DataRow datarow in dtChoice.Rows)
						{
							if ((int)datarow[ValueMember] == 0)
							{
								datarow[DisplayMember] = "All";
								datarow["SortName"] = "000      All";
							}
							else
							{
								datarow["SortName"] = datarow[DisplayMember].ToString();
							}
						}
					}
					else
					{
						DataRow newrow = dtChoice.NewRow();
						newrow[DisplayMember] = "All";
						newrow[ValueMember] = 0;
						newrow["SortName"] = "000      All";
						dtChoice.Rows.Add(newrow);
					}
					break;
				// Any mode other than 1 or 2 builds the list from the inline Choice elements.
				default:
					goto case 0;			
			}

			string rowfilter = "";
			if (All == 0 ) 
			{
				// This filter also hides the value-0 "All" row.
				rowfilter = ValueMember + " > 0";
			}

			DataView dv = new DataView(dtChoice,rowfilter,"SortName",DataViewRowState.CurrentRows);
			cmbChoice.DataSource = dv;
			cmbChoice.DisplayMember = DisplayMember;
			cmbChoice.ValueMember = ValueMember;
			// Binding would otherwise select the first row, so this clears the selection until a
			// default or the user picks one.
			cmbChoice.SelectedIndex = -1;

			if (SelectedDefault.Length > 0)
			{
				int DatePart;
				// These three keywords become the current date part, with the month padded to two
				// digits, so March gives "03"; any other default is used as written.
				switch (SelectedDefault.ToLower())
				{
					case "datetime.now.year":
						DatePart = DateTime.Now.Year;
						SelectedDefault = DatePart.ToString();
						break;
					case "datetime.now.day":
						DatePart = DateTime.Now.Day;
						SelectedDefault = DatePart.ToString();
						break;
					case "datetime.now.month":
						DatePart = DateTime.Now.Month;
						SelectedDefault = DatePart.ToString().PadLeft(2,'0');
						break;
				}
			
				try
				{
					// ChangeType turns the text into the column's type, such as "3" into Int32. A
					// failed conversion is swallowed and leaves nothing selected.
					cmbChoice.SelectedValue = Convert.ChangeType(SelectedDefault, dtChoice.Columns[ValueMember].DataType);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Returns an empty string when valid, otherwise "&lt;name&gt; required".
		/// </summary>
		public string IsValid()
		{
			string ErrorMessage = "";
			if (((Required == 1) && (cmbChoice.SelectedIndex == -1)))
			{
				ErrorMessage = groupBox1.Text + " required";
			}

			return ErrorMessage;
		}

		/// <summary>
		/// The display text is found by matching the value as quoted text in dtChoice rather than
		/// the filtered view. Value 3 shown as "North" in a group named "Region" gives
		/// &lt;Parameter name="Region" value="3" textvalue="North"/&gt;.
		/// </summary>
		public virtual string GetResult()
		{
			string ReturnValue = "";
			string TextValue = "";
			if (cmbChoice.SelectedIndex > -1)
			{
				try
				{
					ReturnValue = cmbChoice.SelectedValue.ToString();
				}
				catch
				{
				}

				try
				{
					DataRow [] choicerow = dtChoice.Select(ValueMember + "='" + ReturnValue.Replace("'", "''") + "'");
					if (choicerow.GetLength(0) > 0)
					{
						TextValue = choicerow[0][DisplayMember].ToString();
					}
				}
				catch
				{
				}
			}
		
			// Nothing selected gives empty value and textvalue; the name and texts are
			// XML-escaped.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + 
					"\" value=\"" + System.Security.SecurityElement.Escape(ReturnValue) + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>";
		}

		/// <summary>
		/// Node is a fragment like GetResult's, wrapped in a root element so it parses; the first
		/// Parameter's value is selected. Any failure is swallowed and the selection stays as it
		/// was.
		/// </summary>
		public virtual void SetResult(string Node)
		{
            try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				cmbChoice.SelectedValue = Convert.ChangeType(xmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dtChoice.Columns[ValueMember].DataType);
			}
			catch
			{
			}
		}

		/// <summary>A rerun's criteria where a choice's Value is not the value its result gives (the MDS question
		/// lists): the choice named by the result's textvalue.</summary>
		protected void SetResultByText(string Node)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Parameters>" + Node + "</Parameters>");
			XmlNode text = doc.SelectSingleNode("Parameters/Parameter/@textvalue");
			// This matches on the fixed Name column and selects through the fixed Value column.
			// Unlike SetResult, parse errors are not caught here.
			DataRow[] rows = text == null ? new DataRow[0] : dtChoice.Select("Name = '" + text.Value.Replace("'", "''") + "'");
			if (rows.Length > 0)
				cmbChoice.SelectedValue = rows[0]["Value"].ToString();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Places a drop-down-only, owner-drawn combo inside the group box, whose size Initialize
		/// later replaces.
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
			this.cmbChoice.Location = new System.Drawing.Point(8, 18);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			// 
			// CtrlDropDown
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlDropDown";
			this.Size = new System.Drawing.Size(778, 48);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
