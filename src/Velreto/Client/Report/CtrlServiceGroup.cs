/*
 * Offers a report parameter for choosing a service group, and optionally a service within it, from
 * the table returned by BillingUtil.GetServiceList. Initialize reads attributes from the report
 * definition XML and may add an All row and a blank row to that table. It then binds cmbChoice to
 * a filtered view of the table, sorted by name. When @showservice is 1, a second combo lists the
 * services whose ParentID is the chosen group; cmbChoice_SelectedIndexChanged rebuilds that list
 * after initialization. GetResult writes the selection as an XML Parameter element with value and
 * display text, and SetResult restores it from that form.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
    using System.Web.Services;
    using System.Data;
    using Velreto.Client.Common;
	
	public class CtrlServiceGroup : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.CustomComboBox cmbChoice;
		private System.ComponentModel.Container components = null;
		private int Required;
		private System.Windows.Forms.Label lblService;
		private CustomComboBox cmbService;
		/// <summary>
		/// Shared service table: Initialize adds rows to it, the views behind both combos filter
		/// it, and GetResult looks up display names in it.
		/// </summary>
		private DataTable dtServices;
	
		private int ShowService;
		private int SelectByGroup;
		private int AddBlankRow;
		private int facilityID;
		/// <summary>
		/// 1 when the All row was added. all, AddBlankRow and SelectByGroup are spliced into filter
		/// strings as digits, so each one takes effect only when exactly 1.
		/// </summary>
		private int all;
		private int ServiceTypeID;
        /// <summary>
        /// False while Initialize runs, so that binding and selecting cmbChoice there does not make
        /// the handler rebuild cmbService; Initialize builds that list itself.
        /// </summary>
        private bool bIsInitialized;

		public CtrlServiceGroup()
		{
			InitializeComponent();
		}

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
		public void Initialize(XmlNode Node)
		{
            bIsInitialized = false;
            groupBox1.Text = Node.SelectSingleNode("@name").Value;
			facilityID = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			try
			{
				// A missing or non-numeric attribute is swallowed and leaves the field at its
				// previous value, 0 on a new control; the same holds for the four settings below.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
				
			}
			catch
			{
				
			}


			dtServices = BillingUtil.GetServiceList();

			try
			{
				ShowService = Convert.ToInt32(Node.SelectSingleNode("@showservice").Value);
			}
			catch
			{
			}

			try
			{
				SelectByGroup = Convert.ToInt32(Node.SelectSingleNode("@selectbygroup").Value);
			}
			catch
			{
			}

			try
			{
				AddBlankRow= Convert.ToInt32(Node.SelectSingleNode("@addblankrow").Value);
			}
			catch
			{
			}
			
			try
			{
				ServiceTypeID= Convert.ToInt32(Node.SelectSingleNode("@servicetype").Value);
			}
			catch
			{
			}

			try
			{

				// The All row gets ParentID -1 and ServiceID "0", so filters select it by ParentID
				// = -1 and a saved value of 0 selects it again. If @all is missing, the lookup
				// throws before all is set, and all stays 0.
				if (Node.SelectSingleNode("@all").Value == "1")
				{
					DataRow NewRow = dtServices.NewRow();
					NewRow["ServiceIDName"]=" All" ;
					NewRow["ServiceID"]= "0";
					NewRow["ParentID"]= -1;
					NewRow["xServiceID"]= -1;
					NewRow["ListPriceCount"]= 0;

					dtServices.Rows.Add(NewRow);
					all = 1;
				}
				else
				{
					all =0;
				}
			}
			catch
			{
			}

			try
			{

				// The blank row carries -10 in the key columns, so filters can pick it out with
				// ParentID = -10.
				if (AddBlankRow == 1)
				{
					DataRow NewRow = dtServices.NewRow();
					NewRow["ServiceIDName"]="";
					NewRow["ServiceID"]= "-10";
					NewRow["ParentID"]= -10;
					NewRow["xServiceID"]= -10;
					NewRow["ListPriceCount"]= 0;

					dtServices.Rows.Add(NewRow);
				}
			}
			catch
			{
			}

			string sFilter = "";
			try
			{
				// Filters take in the extra rows through constant tests. With all = 1 the text
				// contains (1= 1 AND ParentID = -1), which is true for the All row; all = 0 gives
				// (0= 1 ...), which is never true. ServiceTypeID 1 keeps only the ParentID > 1
				// rows, 2 keeps only the ServiceID 2 row and no extra rows, and 0 or any other
				// value keeps both kinds.
				if (ServiceTypeID == 0)
					sFilter = "(((ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR (ServiceID = 2 AND ListPriceCount > 0 AND xServiceID = 0)) OR (" + all.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
				else if (ServiceTypeID == 1)
					sFilter = "((ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR (" + all.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
				else if (ServiceTypeID== 2)
					sFilter = "(ServiceID = 2 AND ListPriceCount > 0 AND xServiceID = 0)";
				else 
					sFilter = "(((ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR (ServiceID = 2 AND ListPriceCount > 0 AND xServiceID = 0)) OR (" + all.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";

			}
			catch
			{
				sFilter = "(((ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR (ServiceID = 2 AND ListPriceCount > 0 AND xServiceID = 0)) OR (" + all.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";

			}


			DataView dvService = new DataView(dtServices,
				sFilter,
				"ServiceIDName",
				DataViewRowState.CurrentRows);
			
			cmbChoice.DataSource = dvService;
			cmbChoice.ValueMember = "ServiceID";
			cmbChoice.DisplayMember = "ServiceIDName";

			
			try
			{
				if (ShowService == 1)
				{
					lblService.Visible = true;
					cmbService.Visible =true;
				}
				else
				{
					lblService.Visible = false;
					cmbService.Visible = false;
				}

			}
			catch
			{
				lblService.Visible = false;
				cmbService.Visible = false;

			}

			// In service mode, a missing or bad @default falls back to value 0, which is the All
			// row when it exists. Otherwise the exception is swallowed and cmbChoice keeps the
			// selection that binding gave it.
			try
			{
				if (ShowService == 1)
				{
					try
					{
						cmbChoice.SelectedValue =int.Parse(Node.SelectSingleNode("@default").Value.ToString());
					}
					catch
					{
						cmbChoice.SelectedValue = 0;
					}
				}
				else
				{
					cmbChoice.SelectedValue = int.Parse(Node.SelectSingleNode("@default").Value.ToString());
				}
			}
			catch
			{
			}


			// Builds the first service list here because bIsInitialized is still false. Unlike the
			// handler, with all = 1 it shows only the All and blank rows for every group other
			// than ServiceID 2.
			try
			{
				if (ShowService == 1)
				{
	
					string sServiceFilter ="";
					int sValue=0;
					try
					{
						// The unboxing cast needs SelectedValue to be a boxed int; otherwise
						// sValue stays 0.
						sValue =(int)cmbChoice.SelectedValue;
					}
					catch
					{
					}
					if ((sValue != 2 ) && (all == 0))
					 sServiceFilter = "((ParentID = " + sValue.ToString() + " AND ListPriceCount > 0) OR (" + SelectByGroup.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
						
					else if ((sValue != 2 ) && (all == 1))				
					{
						sServiceFilter = "(ParentID = -1 OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
					}
					else if (sValue == 2)
						sServiceFilter = "((ParentID = 2 AND ServiceID <> 14) OR ServiceID = 24 OR ServiceID = 27 OR (" + all.ToString() + "= 1 AND ParentID = -1))";
					else
						sServiceFilter = "((ParentID = " + sValue.ToString() + ") OR (" + SelectByGroup.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";



					DataView dvServiceList = new DataView(dtServices,
						sServiceFilter,
						"ServiceIDName",
						DataViewRowState.CurrentRows);
			
					cmbService.DataSource = dvServiceList;
					cmbService.ValueMember = "ServiceID";
					cmbService.DisplayMember = "ServiceIDName";


				}
				
			}
			catch
			{

			}
            bIsInitialized = true;
        }
	
		public string IsValid()
		{

			string sErrors = "";
			
			// Only the visible combo is checked. An empty Text also counts as missing, so when
			// Required is 1, choosing the blank row fails.
			if (ShowService == 1)
			{
				if (Required==1 && (cmbService.SelectedIndex ==-1 || cmbService.Text==""))
				{
					sErrors = groupBox1.Text + " required";
				}
			}
			else
			{
				if (Required==1 && (cmbChoice.SelectedIndex ==-1 || cmbChoice.Text==""))
				{
					sErrors = groupBox1.Text + " required";
				}
			}

			return sErrors;
		}

		public string GetResult()
		{
			string sValue="";
			string sParentValue="";
			string sTextValue = "";
			string sTextParentValue = "";

			try
			{
				// Returns from inside the try on success. Any failure, or no selection, falls
				// through to the last return, which has no parent attributes.
				if (ShowService == 1)
				{
					if (cmbService.SelectedIndex > -1)
					{
						try
						{
							sValue = cmbService.SelectedValue.ToString();
						}
						catch
						{
						}
						try
						{
							sParentValue = cmbChoice.SelectedValue.ToString();
						}
						catch
						{
						}
						try
						{
							// A service value of 0 under a real group is the All row, so the
							// group's name becomes the parent text and "All" the service text.
							// Example: group 5 with service 0 gives parenttextvalue = the name of
							// ServiceID 5 and textvalue "All".
							if ((int)cmbService.SelectedValue == 0 && (int)cmbChoice.SelectedValue > 0)
							{
								DataView dvService = new DataView(dtServices,
									"ServiceID=" + sParentValue,
									"",
									DataViewRowState.CurrentRows);
								sTextParentValue = dvService[0]["ServiceIDName"].ToString();
								sTextValue = "All";
							}
							else
							{
								string sFilter="ServiceID=" + sValue.ToString();
						
								DataView dvService = new DataView(dtServices,
									sFilter.ToString(),
									"",
									DataViewRowState.CurrentRows);
								if (dvService.Count > 0)
								{
									sTextValue = dvService[0]["ServiceIDname"].ToString();
									try
									{
										// The parent name is looked up by the service row's
										// ParentID. When no row matches, as for the All row's
										// ParentID of -1, indexing row 0 throws and the parent
										// text becomes "All".
										DataView dvParentService = new DataView(dtServices,
											"ServiceID=" + dvService[0]["ParentID"].ToString(),
											"",
											DataViewRowState.CurrentRows);
										sTextParentValue = dvParentService[0]["ServiceIDname"].ToString();
									}
									catch
									{
										sTextParentValue = "All";
									}
								}
							}

							return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + System.Security.SecurityElement.Escape(sValue.ToString()) + "\" textvalue=\"" + System.Security.SecurityElement.Escape(sTextValue.ToString()) + "\" parentvalue =\"" + System.Security.SecurityElement.Escape(sParentValue.ToString()) + "\" parenttextvalue =\"" + System.Security.SecurityElement.Escape(sTextParentValue.ToString()) + "\"/>";

						}
						catch{}
					}
				}
				else
				{
					if (cmbChoice.SelectedIndex > -1)
					{
						try
						{
							sValue = cmbChoice.SelectedValue.ToString();

						}			
						catch
						{
						}
						try
						{
							string sFilter="ServiceID=" + sValue.ToString();
						
							DataView dvService = new DataView(dtServices,
								sFilter.ToString(),
								"",
								DataViewRowState.CurrentRows);
							// A value that matches no row falls through to the final return with
							// an empty textvalue.
							if (dvService.Count > 0)
							{
								sTextValue = dvService[0]["ServiceIDName"].ToString();

								return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + sValue.ToString() + "\" textvalue=\"" + System.Security.SecurityElement.Escape(sTextValue.ToString()) + "\"/>";
							}

						}
						catch{}
					}
				}
			}
			catch{}
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + sValue.ToString() + "\" textvalue=\"" + System.Security.SecurityElement.Escape(sTextValue.ToString()) + "\"/>";
		}
		
		/// <summary>
		/// Restore in service mode must set the group first. Its change handler rebuilds
		/// cmbService, so setting the service before it would be lost. The string values are
		/// given the ServiceID column's type before they are assigned to SelectedValue.
		/// </summary>
		public void SetResult(string Node)
		{
			
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				if (ShowService == 1)
				{
					cmbChoice.SelectedValue = Convert.ChangeType(doc.SelectSingleNode("Parameters/Parameter/@parentvalue").Value.ToString(), dtServices.Columns["ServiceID"].DataType);
					cmbService.SelectedValue = Convert.ChangeType(doc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dtServices.Columns["ServiceID"].DataType);
				}
				else
				{
					cmbChoice.SelectedValue = Convert.ChangeType(doc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(), dtServices.Columns["ServiceID"].DataType);
				}
			}
			catch
			{}
			
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			this.lblService = new System.Windows.Forms.Label();
			this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbService);
			this.groupBox1.Controls.Add(this.lblService);
			this.groupBox1.Controls.Add(this.cmbChoice);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// cmbService
			// 
			this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.Location = new System.Drawing.Point(343, 16);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(216, 21);
			this.cmbService.TabIndex = 2;
			// 
			// lblService
			// 
			this.lblService.Location = new System.Drawing.Point(289, 19);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(48, 16);
			this.lblService.TabIndex = 1;
			this.lblService.Text = "Service";
			// 
			// cmbChoice
			// 
			this.cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new System.Drawing.Point(8, 16);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			this.cmbChoice.SelectedIndexChanged += new System.EventHandler(this.cmbChoice_SelectedIndexChanged);
			// 
			// CtrlServiceGroup
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlServiceGroup";
			this.Size = new System.Drawing.Size(778, 48);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbChoice_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// Skips the rebuild before Initialize finishes, in group-only mode, and when nothing
			// is selected.
			if (cmbChoice.SelectedIndex >= 0  && ShowService == 1 && bIsInitialized )
			{
				string sFilter ="";

				int sValue=0;
				try
				{
					sValue =(int)cmbChoice.SelectedValue;
				}
				catch
				{
				}

				// With all = 0, any group other than 2 lists its priced children. With all = 1,
				// the All group (value "0") lists only the All and blank rows, and other groups
				// list their priced children. ServiceID 2 uses its fixed list.
				if ((sValue != 2 ) && (all == 0) )
					sFilter = "((ParentID = " + sValue.ToString() + " AND ListPriceCount > 0) OR (" + SelectByGroup.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
						
				else if ((sValue != 2 ) && (all == 1) && (cmbChoice.SelectedValue.ToString() == "0"))
				{
					sFilter = "(ParentID = -1 OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
				}
				else if ((sValue != 2 ) && (all == 1) && (cmbChoice.SelectedValue.ToString() != "0"))
				{
					sFilter = "((ParentID = " + sValue.ToString() + " AND ListPriceCount > 0) OR (" + SelectByGroup.ToString() + "= 1 AND ParentID = -1) OR (" + AddBlankRow.ToString() + "= 1 AND ParentID = -10))";
				}
				else 
					sFilter = "((ParentID = 2 AND ServiceID <> 14) OR ServiceID = 24 OR ServiceID = 27 OR (" + all.ToString() + "= 1 AND ParentID = -1))";

		
				DataView dvService = new DataView(dtServices,
					sFilter,
					"ServiceIDName",
					DataViewRowState.CurrentRows);
			
				// Rebinding resets cmbService to the new view, so a service chosen before this
				// point is not kept.
				cmbService.DataSource = dvService;
				cmbService.ValueMember = "ServiceID";
				cmbService.DisplayMember = "ServiceIDName";

			}
		}
		
	}
}
