/*
 * A dialog that copies GL account mappings from one source (type, facility, nursing station,
 * insurance and service, or transaction code) to a destination. Initialize must run before the
 * form is used: it loads the cached service data, fills every list and sets InInit so the guarded
 * change handlers skip the setup noise. On Copy, btnSave_Click validates the form and asks the
 * server for the existing source and destination mappings. For each source row and destination
 * facility, it saves a new mapping only where none exists yet. It then writes a summary to
 * txtResults and clears the selections.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Velreto.Client.Common;



namespace Velreto.Client.Admin
	{
		public partial class frmGLCopyMapping : Form
		{
		/// <summary>
		/// Private copy of the cached "ServiceSupport" set, so the added " All" row never reaches
		/// the cache; GetServiceFilter and the service handlers also read it.
		/// </summary>
		DataSet dsService;
		SecurityContext sc;
		DataTable dtUnit;
		DataTable dtFundTransactionCodes;
		DataTable dtUserFacility;
		
		string strFacilityFilter = "";


		/// <summary>
		/// True while Initialize or the reset at the end of btnSave_Click sets selections; the
		/// facility and type handlers do nothing while it is set.
		/// </summary>
		bool InInit;
		DataTable dtFacDes;
		/// <summary>
		/// Set only by cmbServiceGroupSrc_SelectedIndexChanged; Initialize binds its own local view
		/// instead.
		/// </summary>
		DataView DvServiceSrc;
		public frmGLCopyMapping()
			{
			InitializeComponent();
			}

		public void Initialize(DataTable dtUnit, DataTable dtFundTransactionCodes, DataTable dtUserFacility)
			{
			// The security context supplies the user ID, the user's own facility (OrgUnitID) and
			// the key passed to each server call.
			sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			InInit = true;

			this.dtUnit = dtUnit;
			this.dtFundTransactionCodes = dtFundTransactionCodes;
			this.dtUserFacility = dtUserFacility;
			// Limits the user-facility rows to the current user; their OrgUnitIDs become the
			// facility filter built below.
			DataView dvUserFacility = new DataView(dtUserFacility, "UserID = " + sc.UserID, "", DataViewRowState.CurrentRows);


			cmbTypeSrc.Items.Clear();
			cmbTypeSrc.Items.Add("");
			cmbTypeSrc.Items.Add("Billing");
			// Index 1 is "Billing"; index 0 is the blank entry.
			cmbTypeSrc.SelectedIndex = 1;

			cmbTypeDes.Items.Clear();
			cmbTypeDes.Items.Add("");
			cmbTypeDes.Items.Add("Billing");
			cmbTypeDes.SelectedIndex = 1;


			// The " All" row uses ServiceID -1, and its ParentID of -2 keeps it from matching any
			// group's ParentID filter.
			dsService = ((System.Data.DataSet)Cache.GetCacheObject("ServiceSupport")).Copy();
			DataRow drNewItem = dsService.Tables["Service"].NewRow();
			drNewItem["ServiceID"] = -1;
			drNewItem["xServiceID"] = -1;
			drNewItem["ParentID"] = -2;
			drNewItem["ServiceIDName"] = " All";

			// The view is live, so the " All" row added on the next line still appears in it,
			// because the filter admits ServiceID -1 and 13.
			DataView dvNurisngUnit = new DataView(dsService.Tables["Service"], "(xServiceID = 0 AND ServiceID <> 1 AND ServiceID <> 3) OR ServiceID in (-1, 13)", "ServiceID", DataViewRowState.CurrentRows);
			dsService.Tables["Service"].Rows.Add(drNewItem);
			// Each combo gets its own BindingContext, so the source and destination lists can
			// share one view and still keep separate selections.
			cmbServiceGroupSrc.BindingContext = new BindingContext();
			cmbServiceGroupSrc.DataSource = dvNurisngUnit;
			cmbServiceGroupSrc.ValueMember = "ServiceID";
			cmbServiceGroupSrc.DisplayMember = "ServiceIDName";
			// Binding the data source fires cmbServiceGroupSrc_SelectedIndexChanged, which has no
			// InInit guard, so the service list is rebuilt here and again after this reset.
			cmbServiceGroupSrc.SelectedIndex = -1;

			cmbServiceGroupDes.BindingContext = new BindingContext();
			cmbServiceGroupDes.DataSource = dvNurisngUnit;
			cmbServiceGroupDes.ValueMember = "ServiceID";
			cmbServiceGroupDes.DisplayMember = "ServiceIDName";
			cmbServiceGroupDes.SelectedIndex = -1;

			string strFilter = "";
			int i = 0;
			try
				{
				// With nothing selected, SelectedValue is null and the cast throws; the catch then
				// uses "1 <> 1", which matches no row, so the service list starts out empty.
				i = (int)cmbServiceGroupSrc.SelectedValue;

				if (i == 13)
					{
					strFilter = "ServiceID = 13";
					}
				else
					{
					// The filter keeps non-group rows (xServiceID not 0) under the chosen group,
					// plus negative IDs. The " All" row (-1, with xServiceID -1) is therefore
					// offered in every group except 13. For example, group 5 lists " All" and each
					// service whose ParentID is 5.
					strFilter = "ServiceID <> 27 AND xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + i.ToString() + ")";
					}
				}
			catch
				{
				strFilter = "1 <> 1";
				}

			strFacilityFilter = "";
			foreach (DataRowView drvFacility in dvUserFacility)
				{
				strFacilityFilter = strFacilityFilter + drvFacility["OrgUnitID"].ToString() + ",";
				}
			// Drops the trailing comma. For example, facilities 4 and 9 give "4,9" for the IN list
			// below.
			strFacilityFilter = strFacilityFilter.Substring(0, strFacilityFilter.Length - 1);

			DataView dvServiceSrc = new DataView(dsService.Tables["Service"], strFilter, "ServiceID", DataViewRowState.CurrentRows);
			cmbServiceSrc.BindingContext = new BindingContext();
			cmbServiceSrc.DataSource = dvServiceSrc;
			cmbServiceSrc.ValueMember = "ServiceID";
			cmbServiceSrc.DisplayMember = "ServiceIDName";
			
			
			cmbServiceDes.BindingContext = new BindingContext();
			cmbServiceDes.DataSource = dvServiceSrc;
			cmbServiceDes.ValueMember = "ServiceID";
			cmbServiceDes.DisplayMember = "ServiceIDName";


			// Source facilities are the user's facilities whose ParentID is 2. The source facility
			// combo is disabled in the designer, so it stays on the user's current facility.
			DataView dvFacilitySrc = new DataView(dtUnit, "ParentID = 2 AND OrgUnitID in (" + strFacilityFilter + ")", "Name ASC", DataViewRowState.CurrentRows);
			cmbFacilitySrc.BindingContext = new BindingContext();
			cmbFacilitySrc.DataSource = dvFacilitySrc;
			cmbFacilitySrc.ValueMember = "OrgUnitID";
			cmbFacilitySrc.DisplayMember = "Name";
			cmbFacilitySrc.SelectedValue = sc.OrgUnitID;

			// The destination facility list is a separate table, so its " All" row (OrgUnitID 0)
			// does not enter dtUnit. btnSave_Click treats index 0 as that row, relying on the
			// leading space to sort it first by name.
			dtFacDes = dvFacilitySrc.ToTable();
			DataRow dr = dtFacDes.NewRow();
			dr["OrgUnitID"] = 0;
			dr["Name"] = " All";
			dtFacDes.Rows.Add(dr);


			DataView dvFacilityDes = new DataView(dtFacDes, "", "Name ASC", DataViewRowState.CurrentRows);
			cmbFacilityDes.BindingContext = new BindingContext();
			cmbFacilityDes.DataSource = dvFacilityDes;
			cmbFacilityDes.ValueMember = "OrgUnitID";
			cmbFacilityDes.DisplayMember = "Name";
			cmbFacilityDes.SelectedValue = -1;

			// Source nursing stations are the units directly under the user's own facility. The
			// list does not follow cmbFacilitySrc, which cannot change.
			DataView dvUnitSrc = new DataView(dtUnit, "ParentID = " + sc.OrgUnitID, "Name ASC", DataViewRowState.CurrentRows);
			cmbUnitSrc.DataSource = dvUnitSrc;
			cmbUnitSrc.ValueMember = "OrgUnitID";
			cmbUnitSrc.DisplayMember = "Name";
			cmbUnitSrc.SelectedValue = -1;

			// The " All" code (ID 0) goes into the caller's table itself, so the caller sees the
			// added row. GetFundFilter treats ID 0 as "every code".
			DataRow drTC = dtFundTransactionCodes.NewRow();
			drTC["FundTransactionID"] = 0;
			drTC["FullDesc"] = " All";
			dtFundTransactionCodes.Rows.Add(drTC);

			DataView dvFundTransactionCodes = new DataView(dtFundTransactionCodes, "", "FullDesc ASC", DataViewRowState.CurrentRows);
			cmbFundTransactionSrc.DataSource = dvFundTransactionCodes;
			cmbFundTransactionSrc.ValueMember = "FundTransactionID";
			cmbFundTransactionSrc.DisplayMember = "FullDesc";
			cmbFundTransactionDes.DataSource = dvFundTransactionCodes;
			cmbFundTransactionDes.ValueMember = "FundTransactionID";
			cmbFundTransactionDes.DisplayMember = "FullDesc";


			// Transaction-code combos start hidden because the form opens in Billing mode.
			cmbFundTransactionSrc.Visible = cmbFundTransactionDes.Visible = false;

			ctlNewPayorSrc.SetRecordVisible((int)InsuranceRecord.PayorPayorProgram, false);
			ctlNewPayorDes.SetRecordVisible((int)InsuranceRecord.PayorPayorProgram, false);



			

			InInit = false;
			}

		private void btnCancel_Click(object sender, EventArgs e)
			{
			this.Close();
			}

		/// <summary>
		/// Rebuilds the destination nursing-station list from the units under the chosen facility,
		/// and adds an " All" unit (OrgUnitID 0) unless one is already there.
		/// </summary>
		private void cmbFacilityDes_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (!InInit)
				{
				// The cast assumes a selection exists. InInit keeps this from running while
				// Initialize binds the list.
				DataView dvUnitDes = new DataView(dtUnit, "ParentID = " + (int)cmbFacilityDes.SelectedValue, "Name ASC", DataViewRowState.CurrentRows);
				DataTable dtUnitDes = dvUnitDes.ToTable();
				if (dtUnitDes.Select("OrgUnitID = 0").Length == 0)
					{
					DataRow dr = dtUnitDes.NewRow();
					dr["OrgUnitID"] = 0;
					dr["Name"] = " All";
					dtUnitDes.Rows.Add(dr);
					}
				DataView dvFinalUnitDes = new DataView(dtUnitDes, "", "Name ASC", DataViewRowState.CurrentRows);
	
				cmbUnitDes.DataSource = dvFinalUnitDes;
				cmbUnitDes.ValueMember = "OrgUnitID";
				cmbUnitDes.DisplayMember = "Name";
				cmbUnitDes.SelectedValue = -1;
				}
			}

		/// <summary>
		/// Rebuilds the source service list for the chosen group, using the same filter rules as
		/// Initialize but without the ServiceID 27 exclusion. It runs even while InInit is set.
		/// </summary>
		private void cmbServiceGroupSrc_SelectedIndexChanged(object sender, EventArgs e)
			{
			string strFilter = "";
			int i = 0;
			try
				{
			    i = (int)cmbServiceGroupSrc.SelectedValue;

			    if (i == 13)
			        {
			        strFilter = "ServiceID = 13";
			        }
			    else
			        {
			        strFilter = "xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + i.ToString() + ")";
			        }

				    
				}
			catch
				{
				strFilter = "1 <> 1";
				}
			DvServiceSrc = new DataView(dsService.Tables["Service"], strFilter, "ServiceID", DataViewRowState.CurrentRows);
			cmbServiceSrc.DataSource = DvServiceSrc;
			cmbServiceSrc.ValueMember = "ServiceID";
			cmbServiceSrc.DisplayMember = "ServiceIDName";
			}

		/// <summary>
		/// Mirror of the source handler for the destination service list. A null selection again
		/// falls back to the empty "1 &lt;&gt; 1" list.
		/// </summary>
		private void cmbServiceGroupDes_SelectedIndexChanged(object sender, EventArgs e)
			{
                string strFilter = "";
                int i = 0;
                try
                    {
                    i = (int)cmbServiceGroupDes.SelectedValue;

                    if (i == 13)
                        {
                        strFilter = "ServiceID = 13";
                        }
                    else
                        {
                        strFilter = "xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + i.ToString() + ")";
                        }

                    }
                catch
                    {
                    strFilter = "1 <> 1";
                    }
                DataView dvServiceDes = new DataView(dsService.Tables["Service"], strFilter, "ServiceID", DataViewRowState.CurrentRows);
			cmbServiceDes.DataSource = dvServiceDes;
			cmbServiceDes.ValueMember = "ServiceID";
			cmbServiceDes.DisplayMember = "ServiceIDName";
			}


		/// <summary>
		/// Switches the form between Billing mode and transaction-code mode by toggling the
		/// service, group and payor controls against the transaction-code combos. It then copies
		/// the index to the destination type combo.
		/// </summary>
		private void cmbTypeSrc_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (!InInit)
				{
				if (cmbTypeSrc.SelectedIndex == 2)
					{
					lblServiceDes.Visible = cmbServiceDes.Visible = lblServiceSrc.Visible = cmbServiceSrc.Visible = cmbServiceGroupDes.Visible = cmbServiceGroupSrc.Visible = 
					ctlNewPayorSrc.Visible = ctlNewPayorDes.Visible = lblServiceGroupSrc.Visible = lblServiceGroupDes.Visible = false;
					lblInsuranceSrc.Text = lblInsuranceDes.Text = "Transaction Code";
					cmbFundTransactionDes.Visible = cmbFundTransactionSrc.Visible = true;

					
					}
				else
					{
					lblServiceDes.Visible = cmbServiceDes.Visible = lblServiceSrc.Visible = cmbServiceSrc.Visible = cmbServiceGroupDes.Visible = cmbServiceGroupSrc.Visible =
					ctlNewPayorSrc.Visible = ctlNewPayorDes.Visible = lblServiceGroupSrc.Visible = lblServiceGroupDes.Visible = true;
					lblInsuranceSrc.Text = lblInsuranceDes.Text = "Insurance";
					cmbFundTransactionDes.Visible = cmbFundTransactionSrc.Visible = false;

					}
				// The inequality check ends the loop between the two type handlers: setting
				// cmbTypeDes fires its handler, which finds the indices already equal and stops.
				if (cmbTypeDes.SelectedIndex != cmbTypeSrc.SelectedIndex)
					cmbTypeDes.SelectedIndex = cmbTypeSrc.SelectedIndex;
				}
			}

		/// <summary>
		/// Keeps the source type in step when the destination type changes, which in turn runs the
		/// source handler's visibility switch.
		/// </summary>
		private void cmbTypeDes_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (!InInit)
				{
				if (cmbTypeSrc.SelectedIndex != cmbTypeDes.SelectedIndex)
					cmbTypeSrc.SelectedIndex = cmbTypeDes.SelectedIndex;
				}
			}
		
		/// <summary>
		/// Collects every missing field into one message and shows it once. Returns false if
		/// anything is missing, true otherwise.
		/// </summary>
		private bool isValid()
			{
			string strMsg = "";
			if (cmbFacilityDes.SelectedIndex == -1) strMsg += "Copy To \"Facility\" is required\r\n";
			// Insurance is required only when the payor control is shown, that is, in Billing
			// mode.
			if (ctlNewPayorSrc.Visible)
				{
				if (ctlNewPayorSrc.InsuranceID == System.Int32.MinValue) strMsg += "Copy From \"Insurance\" is required\r\n";
				if (ctlNewPayorDes.InsuranceID == System.Int32.MinValue) strMsg += "Copy To \"Insurance\" is required\r\n";
				}
			if (cmbUnitSrc.SelectedIndex == -1) strMsg += "Copy From \"Nursing Station\" is required\r\n";
			if (cmbUnitDes.SelectedIndex == -1) strMsg += "Copy to \"Nursing Station\" is required\r\n";

			if (cmbTypeSrc.SelectedIndex == -1) strMsg += "Copy From \"Type\" is required\r\n";
			if (cmbTypeDes.SelectedIndex== -1) strMsg += "Copy Des \"Type\" is required\r\n";
			


			// Group visibility decides the mode: services are checked in Billing mode, transaction
			// codes otherwise.
			if (cmbServiceGroupSrc.Visible)
				{
				if (cmbServiceSrc.SelectedIndex == -1) strMsg += "Copy From \"Service\" is required\r\n";
				if (cmbServiceDes.SelectedIndex == -1) strMsg += "Copy To \"Service\" is required\r\n";
				}
			else
				{
				if (cmbFundTransactionSrc.SelectedIndex == -1) strMsg += "Copy From \"Transaction Code\" is required\r\n";
				if (cmbFundTransactionDes.SelectedIndex == -1) strMsg += "Copy To \"Transaction Code\" is required\r\n";
				}




			if (strMsg.Length > 0)
				{
				MessageBox.Show(strMsg, "Please Correct the following errors");
				return false;
				}
			return true;
			}

		/// <summary>
		/// Builds a "ServiceID IN (...)" filter for the BillingFrom rows. Group -1 (" All") yields
		/// every positive ServiceID. A group with service -1 yields the group ID plus its positive
		/// child IDs; for example, group 5 with children 7 and 9 gives "ServiceID IN (5,7,9)". Any
		/// positive ServiceID replaces the list with that ID alone, for example "ServiceID IN
		/// (12)".
		/// </summary>
		private string GetServiceFilter(int ServiceGroupID, int ServiceID)
			{
			string strReturn = "";

				if (ServiceGroupID == -1)
					{
					foreach (DataRowView drv in new DataView(dsService.Tables["Service"], "", "ServiceID", DataViewRowState.CurrentRows))
						{
						if ((int)drv["ServiceID"] > 0)
							{
							strReturn = strReturn + drv["ServiceID"] + ",";
							}
						}
					strReturn = strReturn.Substring(0, strReturn.Length - 1);
					}
				else if (ServiceGroupID > 0 && ServiceID == -1)
					{
					strReturn = strReturn + ServiceGroupID.ToString() + ",";
					string strFilter = "";
					try
						{
					    int i = ServiceGroupID;
					    if (i == 13)
					        {
					        strFilter = "ServiceID = 13";
					        }
					    else
					        {
					        strFilter = "xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + i.ToString() + ")";
					        }


						}
					catch
						{
						strFilter = "1 <> 1";
						}
					foreach (DataRowView drv in new DataView(dsService.Tables["Service"], strFilter, "ServiceID", DataViewRowState.CurrentRows))
						{
						if ((int)drv["ServiceID"] > 0)
							{
							strReturn = strReturn + drv["ServiceID"] + ",";
							}
						}
					strReturn = strReturn.Substring(0, strReturn.Length - 1);

					}
				if (ServiceID > 0)
					{
					strReturn = ServiceID.ToString();
					}

			strReturn = "ServiceID IN (" + strReturn + ")";

			return strReturn;

			}

		/// <summary>
		/// A positive ID filters to that one code; 0 (" All") returns an empty filter, which a
		/// DataView reads as "all rows".
		/// </summary>
		private string GetFundFilter(int FundTransactionID)
			{
			string strReturn = "";

			if (FundTransactionID > 0)
				{
				strReturn = "FundTransactionID = " + FundTransactionID;
				}
			else
				{
				strReturn = "";
				}




				

			return strReturn;

			}

		/// <summary>
		/// Copies each selected source mapping to every destination facility where no matching
		/// mapping exists, and reports the outcome. The method then resets the form.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
			{
			if (isValid())
				{
				Velreto.Server.Maintenance srvMaintenance = new Velreto.Server.Maintenance();

				// Per its arguments, the call takes source and destination insurance, facility and
				// nursing-station IDs. The tables read below (BillingFrom/BillingTo or
				// FundFrom/FundTo) come from the returned DataSet.
				DataSet dsInfo = srvMaintenance.GLAdminCopyMapping_Select(ctlNewPayorSrc.InsuranceID, ctlNewPayorDes.InsuranceID,
							(int)cmbFacilitySrc.SelectedValue, (int)cmbFacilityDes.SelectedValue, (int) cmbUnitSrc.SelectedValue,
							(int) cmbUnitDes.SelectedValue, sc.GenerateKey());

				ArrayList alDupMsg = new ArrayList();
				bool blnFailed = false;


				DataView dvFacilityDes = new DataView(dtFacDes, "OrgUnitID = " + (int)cmbFacilityDes.SelectedValue, "", DataViewRowState.CurrentRows);
				// Index 0 is the " All" facility, so the copy targets every real facility
				// (OrgUnitID > 0) in the destination list.
				if (cmbFacilityDes.SelectedIndex == 0)
					{
					dvFacilityDes = new DataView(dtFacDes, "OrgUnitID > 0", "", DataViewRowState.CurrentRows);
					}
				




				if (cmbTypeSrc.SelectedIndex == 1)
					{
					foreach (DataRowView drvServiceSrc in new DataView(dsInfo.Tables["BillingFrom"], GetServiceFilter((int)cmbServiceGroupSrc.SelectedValue, (int)cmbServiceSrc.SelectedValue), "", DataViewRowState.CurrentRows))
						{
						foreach (DataRowView drvFacilityDest in dvFacilityDes)
							{
							// A Billing mapping counts as a duplicate when the same facility,
							// service and destination unit match. Duplicates are reported, not
							// overwritten.
							DataRow[] drExists = dsInfo.Tables["BillingTo"].Select("FacilityID = " + drvFacilityDest["OrgUnitID"] + " AND ServiceID = " + (int)drvServiceSrc["ServiceID"] + " AND OrgUnitID = " + (int)cmbUnitDes.SelectedValue);
							if (drExists.Length == 0)
								{
								// An exception from the update adds a line to the results. The loop
								// goes on.
								try
									{
									// The leading 0 is passed for every new mapping. The unit and
									// insurance come from the destination, and the account names
									// and IDs from the source row.
									srvMaintenance.GLAdminBillingUpdate(0, ctlNewPayorDes.InsuranceID,
										(int)cmbUnitDes.SelectedValue,
										(int)drvServiceSrc["ServiceID"],
										drvServiceSrc["RevenueAccount"].ToString(),
										drvServiceSrc["ARAccount"].ToString(),
										drvServiceSrc["AllowanceAccount"].ToString(),
										drvServiceSrc["CashAccount"].ToString(),
										drvServiceSrc["WriteoffAccount"].ToString(),
										drvServiceSrc["BadDebtAccount"].ToString(),
										drvServiceSrc["UnappliedCashAccount"].ToString(),
										drvServiceSrc["StatAccount"].ToString(),

										(int)drvServiceSrc["RevenueAccountID"],
										(int)drvServiceSrc["ARAccountID"],
										(int)drvServiceSrc["AllowanceAccountID"],
										(int)drvServiceSrc["CashAccountID"],
										(int)drvServiceSrc["WriteoffAccountID"],
										(int)drvServiceSrc["BadDebtAccountID"],
										(int)drvServiceSrc["UnappliedCashAccountID"],
										(int)drvServiceSrc["StatAccountID"],
										(int)drvFacilityDest["OrgUnitID"],
										sc.GenerateKey());
									}
								catch (Exception ex)
									{
									blnFailed = true;
									alDupMsg.Add("The mapping for Service ID " + drvServiceSrc["ServiceID"].ToString() + " at \"" + drvFacilityDest["Name"].ToString() + "\" could not be saved: " + ex.Message);

									}
								}
							else
								{
								foreach (DataRow dr in drExists)
									{
									string msg = "A mapping already exists for \"" + dr["ServiceName"].ToString() + "\" at \"" + dr["Facility"].ToString() + "\" for Unit \"" + dr["UnitName"].ToString() + "\".";
									alDupMsg.Add(msg);
							
									}

								}
							}
						}
					}
				else
					{
					// Transaction-code branch: source rows are filtered by GetFundFilter, and each
					// is paired with every destination facility.
					foreach (DataRowView drvServiceSrc in new DataView(dsInfo.Tables["FundFrom"], GetFundFilter((int)cmbFundTransactionSrc.SelectedValue), "", DataViewRowState.CurrentRows))
						{
						foreach (DataRowView drvFacilityDest in dvFacilityDes)
							{
							// Fund duplicates are matched on facility and transaction code only,
							// without the destination unit.
							DataRow[] drExists = dsInfo.Tables["FundTo"].Select("FacilityID = " + (int)drvFacilityDest["OrgUnitID"] + " AND FundTransactionID = " + (int)drvServiceSrc["FundTransactionID"]);
							if (drExists.Length == 0)
								{
								try
									{
									// Passes 0, the destination unit, the source code, the source
									// asset and liability accounts with their IDs, and the
									// destination facility.
									srvMaintenance.GLAdminResidentFundUpdate(0,
										(int)cmbUnitDes.SelectedValue,
										(int)drvServiceSrc["FundTransactionID"],
										drvServiceSrc["AssetAccount"].ToString(),
										drvServiceSrc["LiabilityAccount"].ToString(),
										(int)drvServiceSrc["AssetAccountID"],
										(int)drvServiceSrc["LiabilityAccountID"],
										(int)drvFacilityDest["OrgUnitID"],										
										sc.GenerateKey());
									}
								catch (Exception ex)
									{
									blnFailed = true;
									alDupMsg.Add("The mapping for Transaction Code ID " + drvServiceSrc["FundTransactionID"].ToString() + " at \"" + drvFacilityDest["Name"].ToString() + "\" could not be saved: " + ex.Message);

									}
								}
							else
								{
								foreach (DataRow dr in drExists)
									{
									string msg = "A mapping already exists for \"" + dr["FundName"].ToString() + "\" at \"" + dr["Facility"].ToString() + "\" for Unit \"" + dr["UnitName"].ToString() + "\".";
									alDupMsg.Add(msg);

									}

								}
							}
						}
					}


				txtResults.Clear();
				// The heading shows "with errors" only when a save threw. Existing-mapping notices
				// alone still count as complete.
				txtResults.AppendText((blnFailed ? "Mapping Complete with errors" : "Mapping Complete") + Environment.NewLine + Environment.NewLine);
				if (alDupMsg.Count > 0)
					{
					for (int i = 0; i < alDupMsg.Count; i++)
						{
						txtResults.AppendText(alDupMsg[i].ToString() + Environment.NewLine);
						}
					// Moves the caret to the start so the top of the results is shown.
					txtResults.SelectionStart = 0;
					txtResults.ScrollToCaret();

					}

				// Suppresses the guarded handlers during the reset. The service-group handlers
				// still run and leave empty service lists.
				InInit = true;

				cmbTypeSrc.SelectedIndex = 1;
				cmbTypeDes.SelectedIndex = 1;
				cmbFacilityDes.SelectedIndex = -1;
				cmbUnitDes.SelectedIndex = -1;
				cmbUnitSrc.SelectedIndex = -1;
				ctlNewPayorSrc.InsuranceID = System.Int32.MinValue;

				ctlNewPayorDes.InsuranceID = System.Int32.MinValue;
				cmbServiceGroupSrc.SelectedIndex = -1;
				cmbServiceGroupDes.SelectedIndex = -1;
				cmbServiceSrc.SelectedIndex = -1;
				cmbServiceDes.SelectedIndex = -1;
				cmbFundTransactionSrc.SelectedIndex = cmbFundTransactionDes.SelectedIndex = -1;

				InInit = false;
				}
			}


		}

	}
