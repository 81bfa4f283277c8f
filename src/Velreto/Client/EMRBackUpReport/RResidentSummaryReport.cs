/*
 * Builds a Crystal resident summary report from an XML parameter string. It reads the facility and
 * unit, fetches the facility's residents through GetData, and narrows them to the chosen unit. The
 * resident table is kept in the dtResident field, and the private helpers walk it, calling GetData
 * once per resident EpisodeID to gather diagnoses, allergies, advance directives, contacts and
 * orders into one table each. Orders are split by OrderType into four tables, and every table is
 * collected in one DataSet and bound by name to the main report and its subreports. The helpers
 * read dtResident, so GetReport must fill it before calling them.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.ClientCaller;

namespace Velreto.Client.EMRBackUpReport
{
    /// <summary>
    /// One instance holds the resident table between GetReport and its helpers, so a single
    /// instance should build one report at a time.
    /// </summary>
    public class RResidentSummaryReport
    {
        /// <summary>
        /// Residents chosen for the report; set by GetReport and read by every Get helper, which
        /// loops over its rows and reads each row's EpisodeID as an int.
        /// </summary>
        DataTable dtResident = new DataTable();

        public RResidentSummaryReport()
        {
        }

        /// <summary>
        /// Params must be XML with a Report root carrying FacilityID and FacilityName attributes
        /// and a Parameter child named Unit Selection carrying OrgUnitID and OrgUnitName. A missing
        /// attribute makes SelectSingleNode return null, and the following .Value throws. Returns
        /// the report with its data sources and header formulas already set.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument XmlData = new XmlDocument();
            XmlData.LoadXml(Params);

            // Both IDs must parse as integers; Convert.ToInt32 throws on non-numeric text.
            int FacilityID = Convert.ToInt32(XmlData.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int OrgUnitID = Convert.ToInt32(XmlData.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The back-up directory comes from the cached SecurityContext and is printed in the
            // header as the back-up set.
            string sBackUpDir = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).BackUpDir.ToString();
            int iFacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

            RptResidentSummaryReport oReport = new RptResidentSummaryReport();

            GetData oGetData = new GetData();
            // Residents are fetched for the whole facility and filtered by unit below, so the unit
            // choice never reaches the service call.
            DataSet dsResident = oGetData.GetResidents(FacilityID);

            DataView oDataView = new DataView();
            // An OrgUnitID of 0 means all units; so does the facility itself (the unit selection's first
            // entry), as no resident's UnitID is the facility's.
            if (OrgUnitID == 0 || OrgUnitID == FacilityID)
            {
                //If OrgUnitID is 0 Get All Residents
                dtResident = dsResident.Tables["ResidentInfo"].Copy();
            }
            else
            {
                // Builds a filter such as "UnitID = 7" for OrgUnitID 7. ToTable keeps the source
                // table's name, ResidentInfo, which the data-source binding below looks up.
                oDataView = new DataView(dsResident.Tables["ResidentInfo"], "UnitID = " + OrgUnitID, "", DataViewRowState.CurrentRows);
                dtResident = oDataView.ToTable();
            }

            // Every table added here is new and belongs to no other DataSet (Copy, ToTable and
            // Clone all give detached tables). Adding a table already owned by another DataSet
            // would throw.
            DataSet dsReport = new DataSet();

            dsReport.Tables.Add(dtResident);
            // These helpers run only after dtResident is set above; each returns a table named
            // after the GetData result it cloned, for example EpisodeDiagnosis.
            dsReport.Tables.Add(GetDiagnosis());
            dsReport.Tables.Add(GetAllergy());
            dsReport.Tables.Add(GetDirectives());
            dsReport.Tables.Add(GetContacts());

            // All orders for all chosen residents sit in one table here, then four filtered views
            // split them apart.
            DataTable dtOrders = GetOrders();

            // Only orders with no DiscontinueDate are kept, oldest BeginDate first. OrderType 1
            // goes to the table renamed Medication, 2 to Treatment, 3 to General and 4 to Nursing;
            // rows with any other OrderType appear in none of them.
            oDataView = new DataView(dtOrders, "OrderType = 1 AND DiscontinueDate is null", "BeginDate ASC", DataViewRowState.CurrentRows);
            DataTable dtMedication = oDataView.ToTable();
            // The rename matters because the bindings below find each table by name, and DataSet
            // table names must be unique.
            dtMedication.TableName = "Medication";

            oDataView = new DataView(dtOrders, "OrderType = 2 AND DiscontinueDate is null", "BeginDate ASC", DataViewRowState.CurrentRows);
            DataTable dtTreatment = oDataView.ToTable();
            dtTreatment.TableName = "Treatment";

            oDataView = new DataView(dtOrders, "OrderType = 3 AND DiscontinueDate is null", "BeginDate ASC", DataViewRowState.CurrentRows);
            DataTable dtGeneral = oDataView.ToTable();
            dtGeneral.TableName = "General";

            oDataView = new DataView(dtOrders, "OrderType = 4 AND DiscontinueDate is null", "BeginDate ASC", DataViewRowState.CurrentRows);
            DataTable dtNursing = oDataView.ToTable();
            dtNursing.TableName = "Nursing";

            dsReport.Tables.Add(dtMedication);
            dsReport.Tables.Add(dtTreatment);
            dsReport.Tables.Add(dtGeneral);
            dsReport.Tables.Add(dtNursing);

            // Marks every row in every table as unchanged before the tables are handed to the
            // report.
            dsReport.AcceptChanges();

            // Each report and subreport table is bound by its own name to a DataSet table. The
            // names need not match: the Medication subreport's table is called EMROrders, and it
            // receives the Medication table.
            oReport.Database.Tables["ResidentInfo"].SetDataSource(dsReport.Tables["ResidentInfo"]);
            oReport.Subreports["Diagnosis"].Database.Tables["EpisodeDiagnosis"].SetDataSource(dsReport.Tables["EpisodeDiagnosis"]);
            oReport.Subreports["Allergy"].Database.Tables["Allergy"].SetDataSource(dsReport.Tables["Allergy"]);
            oReport.Subreports["AdvanceDirective"].Database.Tables["AdvanceDirective"].SetDataSource(dsReport.Tables["AdvanceDirective"]);
            oReport.Subreports["Contact"].Database.Tables["Contact"].SetDataSource(dsReport.Tables["Contact"]);
            oReport.Subreports["Medication"].Database.Tables["EMROrders"].SetDataSource(dsReport.Tables["Medication"]);
            oReport.Subreports["Nursing"].Database.Tables["Nursing"].SetDataSource(dsReport.Tables["Nursing"]);
            oReport.Subreports["General"].Database.Tables["General"].SetDataSource(dsReport.Tables["General"]);
            oReport.Subreports["Treatment"].Database.Tables["Treatment"].SetDataSource(dsReport.Tables["Treatment"]);

            // Each header field is a formula. The value is wrapped in single quotes so that
            // Crystal treats it as a string literal. A quote inside the facility or unit name
            // is doubled so it does not end that literal early.
            FieldDefinition oFieldDef = ((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)oFieldDef).Text = "'" + XmlData.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // The title and report number are fixed literals, already quoted as Crystal strings.
            oFieldDef = ((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)oFieldDef).Text = "'Resident Summary Report'";

            oFieldDef = ((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)oFieldDef).Text = "'EMRBU101'";

            oFieldDef = ((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)oFieldDef).Text = "'Unit Selected: " + XmlData.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            oFieldDef = ((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)oFieldDef).Text = "'Back-Up Set: " + sBackUpDir.Replace("'", "''") + "'";

            return oReport;
        }

        /// <summary>
        /// Collects diagnoses for every resident into one table. The schema is cloned from the
        /// first resident's result, and each row's columns are copied into a new row of that table,
        /// because a row that belongs to one table cannot be added to another. With no residents
        /// the loop never runs, and the result is an empty table with no columns and no name.
        /// </summary>
        private DataTable GetDiagnosis()
        {
            GetData oSvc = new GetData();
            int iCount = 0;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            foreach (DataRow dr in dtResident.Rows)
            {
                // One GetData call per resident; the diagnosis rows already carry EpisodeID, which
                // links them to the resident.
                ds = oSvc.GetDiagnosis((int)dr["EpisodeID"]);

                // iCount works only as a first-pass flag. The clone is taken once, so later
                // results must share the first one's columns, or the copies below throw on an
                // unknown column.
                if (iCount == 0)
                {
                    dt = ds.Tables["EpisodeDiagnosis"].Clone();
                    iCount++;
                }

                foreach (DataRow row in ds.Tables["EpisodeDiagnosis"].Rows)
                {
                    DataRow drDiagnosis = dt.NewRow();
                    drDiagnosis["Description"] = row["Description"];
                    drDiagnosis["Code"] = row["Code"];
                    drDiagnosis["xDiagnosisID"] = row["xDiagnosisID"];
                    drDiagnosis["EpisodeDiagnosisID"] = row["EpisodeDiagnosisID"];
                    drDiagnosis["EpisodeID"] = row["EpisodeID"];
                    drDiagnosis["Rank"] = row["Rank"];
                    drDiagnosis["xEpisodeDiagnosisID"] = row["xEpisodeDiagnosisID"];
                    drDiagnosis["OnsetDate"] = row["OnsetDate"];
                    drDiagnosis["ExacerbationDate"] = row["ExacerbationDate"];
                    drDiagnosis["Status"] = row["Status"];
                    drDiagnosis["StatusID"] = row["StatusID"];
                    drDiagnosis["ClinicianName"] = row["ClinicianName"];
                    drDiagnosis["ClinicianID"] = row["ClinicianID"];
                    drDiagnosis["Notes"] = row["Notes"];
                    drDiagnosis["DiagnosisDescription"] = row["DiagnosisDescription"];
                    drDiagnosis["HasNotes"] = row["HasNotes"];

                    dt.Rows.Add(drDiagnosis);
                }
            }
            return dt;
        }

        /// <summary>
        /// Collects allergies for every resident into one table. It works like GetDiagnosis but
        /// stamps each row with the resident's EpisodeID, taken from the resident row rather than
        /// the allergy result.
        /// </summary>
        private DataTable GetAllergy()
        {
            GetData oSvc = new GetData();
            int iCount = 0;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();


            foreach (DataRow dr in dtResident.Rows)
            {
                ds = oSvc.GetAllergy((int)dr["EpisodeID"]);

                if (iCount == 0)
                {
                    dt = ds.Tables["Allergy"].Clone();
                    // Adding EpisodeID assumes the Allergy result has no column of that name;
                    // DataColumnCollection.Add throws on a duplicate name.
                    dt.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
                    iCount++;
                }

                foreach (DataRow row in ds.Tables["Allergy"].Rows)
                {
                    DataRow dtAllergy = dt.NewRow();
                    // The EpisodeID comes from the outer resident row dr, so every allergy
                    // returned for that episode is tied to that resident.
                    dtAllergy["EpisodeID"]=(int)dr["EpisodeID"];
                    dtAllergy["ClientAllergyID"] = row["ClientAllergyID"];
                    dtAllergy["Description"] = row["Description"];
                    dtAllergy["Notes"] = row["Notes"];
                    dtAllergy["AllergenGroupID"] = row["AllergenGroupID"];
                    dtAllergy["AllergenGroupDesc"] = row["AllergenGroupDesc"];
                    dtAllergy["AllergyType"] = row["AllergyType"];
                    dtAllergy["TypeText"] = row["TypeText"];
                    dtAllergy["HasNotes"] = row["HasNotes"];

                    dt.Rows.Add(dtAllergy);
                }
            }
            return dt;
        }

        /// <summary>
        /// Collects advance directives for every resident into one table, cloning the schema from
        /// the first result and copying rows column by column, as GetDiagnosis does. No EpisodeID
        /// is added; the rows carry ClientID from the service result.
        /// </summary>
        private DataTable GetDirectives()
        {
            GetData oSvc = new GetData();
            int iCount = 0;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();


            foreach (DataRow dr in dtResident.Rows)
            {
                ds = oSvc.GetAdvanceDirectives((int)dr["EpisodeID"]);

                if (iCount == 0)
                {
                    dt = ds.Tables["AdvanceDirective"].Clone();
                    iCount++;
                }
                foreach (DataRow row in ds.Tables["AdvanceDirective"].Rows)
                {
                    DataRow dtAdvDirective = dt.NewRow();
                    dtAdvDirective["AdvanceDirectiveID"] = row["AdvanceDirectiveID"];
                    dtAdvDirective["EffectiveDate"] = row["EffectiveDate"];
                    dtAdvDirective["Notes"] = row["Notes"];
                    dtAdvDirective["ClientID"] = row["ClientID"];
                    dtAdvDirective["xAdvanceDirectiveID"] = row["xAdvanceDirectiveID"];
                    dtAdvDirective["xDescription"] = row["xDescription"];
                    dtAdvDirective["ContactID"] = row["ContactID"];
                    dtAdvDirective["Rank"] = row["Rank"];
                    dtAdvDirective["ContactName"] = row["ContactName"];
                    dtAdvDirective["HasNotes"] = row["HasNotes"];

                    dt.Rows.Add(dtAdvDirective);
                }
            }
            return dt;
        }

        /// <summary>
        /// Flattens each resident's contacts into one row per contact phone. Each row carries the
        /// contact's fields, the contact's first address with xAddressID 1, and one phone's
        /// description and number. A contact with no phone still gets one row, so no contact drops
        /// out of the report.
        /// </summary>
        private DataTable GetContacts()
        {
            GetData oSvc = new GetData();
            int iCount = 0;
            DataSet ds = new DataSet();
            DataSet dsContact = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtAddress = new DataTable();
            DataTable dtPhone = new DataTable();

            foreach (DataRow dr in dtResident.Rows)
            {
                ds = oSvc.GetContact((int)dr["EpisodeID"]);

                if (iCount == 0)
                {
                    // The six added columns hold the address and phone text built below; the
                    // Contact result must not already have columns of those names, or Add throws.
                    dt = ds.Tables["Contact"].Clone();
                    dt.Columns.Add(new DataColumn("AddressType", typeof(String)));
                    dt.Columns.Add(new DataColumn("Address1", typeof(String)));
                    dt.Columns.Add(new DataColumn("Address2", typeof(String)));
                    dt.Columns.Add(new DataColumn("CityStateZip", typeof(String)));
                    dt.Columns.Add(new DataColumn("PhoneType", typeof(String)));
                    dt.Columns.Add(new DataColumn("Number", typeof(String)));
                    iCount++;
                }
                foreach (DataRow row in ds.Tables["Contact"].Rows)
                {
                    // The address and phone tables are rebuilt from the whole result for each
                    // contact, so the Select calls below always search every address and phone
                    // returned for this episode.
                    dtAddress = ds.Tables["Address"].Clone();
                    dtPhone = ds.Tables["PhoneNumber"].Clone();

                    foreach (DataRow drAddress in ds.Tables["Address"].Rows)
                    {
                        DataRow row1 = dtAddress.NewRow();
                        row1["AddressID"] = drAddress["AddressID"];
                        row1["xAddressID"] = drAddress["xAddressID"];
                        row1["Address1"] = drAddress["Address1"];
                        row1["Address2"] = drAddress["Address2"];
                        row1["xStateID"] = drAddress["xStateID"];
                        row1["City"] = drAddress["City"];
                        row1["ZIP"] = drAddress["ZIP"];
                        row1["EntityID"] = drAddress["EntityID"];
                        row1["State"] = drAddress["State"];
                        dtAddress.Rows.Add(row1);
                    }
                    
                    foreach (DataRow drPhone in ds.Tables["PhoneNumber"].Rows)
                    {
                        DataRow row1 = dtPhone.NewRow();
                        row1["PhoneNumberID"] = drPhone["PhoneNumberID"];
                        row1["Number"] = drPhone["Number"];
                        row1["xPhoneNumberID"] = drPhone["xPhoneNumberID"];
                        row1["EntityID"] = drPhone["EntityID"];
                        row1["Description"] = drPhone["Description"];
                        dtPhone.Rows.Add(row1);
                    }
                    //Get All Addresses for Demographic Addresses

                    string Address1 = "";
                    string Address2 = "";
                    string CityStateZip = "";

                    // Only addresses with xAddressID 1 for this contact's EntityID count, and only
                    // the first match is used. For City A, State B and Zip 123, CityStateZip
                    // becomes "A, B   123", with a comma after the city and three spaces before
                    // the zip.
                    DataRow[] drAddresses = dtAddress.Select("xAddressID = 1 AND EntityID = " + row["EntityID"]);

                    if (drAddresses.Length > 0)
                    {
                        Address1 = drAddresses[0]["Address1"].ToString();
                        Address2 = drAddresses[0]["Address2"].ToString();
                        CityStateZip = drAddresses[0]["City"].ToString() + ", " + drAddresses[0]["State"].ToString() + "   " + drAddresses[0]["Zip"].ToString();
                    }
                    else
                    {
                        // With no matching address, Address1 holds a placeholder and Address2 and
                        // CityStateZip stay empty strings.
                        Address1 = "No Address on file";
                    }

                    // The filter text is built from the contact's EntityID, so it must hold a
                    // value the Select expression can parse.
                    DataRow[] drPhones = dtPhone.Select("EntityID = " + row["EntityID"]);

                    // No phone for this contact: one row with the placeholder phone type and an
                    // empty number.
                    if (drPhones.Length == 0)
                    {
                        DataRow dtContact = dt.NewRow();

                        dtContact["EntityID"] = row["EntityID"];
                        dtContact["EntityName"] = row["EntityName"];
                        dtContact["Parent"] = row["Parent"];
                        dtContact["FirstName"] = row["FirstName"];
                        dtContact["MiddleName"] = row["MiddleName"];
                        dtContact["FullName"] = row["FullName"];
                        dtContact["EffectiveDate"] = row["EffectiveDate"];
                        dtContact["Rank"] = row["Rank"];
                        dtContact["xSalutationID"] = row["xSalutationID"];
                        dtContact["Type"] = row["Type"];
                        dtContact["xRelationshipID"] = row["xRelationshipID"];
                        dtContact["xRelationshipID"] = row["xRelationshipID"];
                        dtContact["Relationship"] = row["Relationship"];
                        dtContact["PrivateBillAddress"] = row["PrivateBillAddress"];
                        dtContact["PrivateBillNAMIContact"] = row["PrivateBillNAMIContact"];
                        dtContact["ResidentFundAddress"] = row["ResidentFundAddress"];
                        dtContact["RFContact"] = row["RFContact"];
                        dtContact["KnowsHistory"] = row["KnowsHistory"];
                        dtContact["CPContact"] = row["CPContact"];
                        dtContact["CPAddress"] = row["CPAddress"];
                        dtContact["HasNotes"] = row["HasNotes"];
                        dtContact["Address1"] = Address1;
                        dtContact["Address2"] = Address2;
                        dtContact["CityStateZip"] = CityStateZip;
                        dtContact["PhoneType"] = "No Phone on File";
                        dtContact["Number"] = "";


                        dt.Rows.Add(dtContact);
                    }
                    else
                    {
                        // One output row per phone. For example, a contact with two phones gives
                        // two rows that repeat the same name and address fields but differ in
                        // PhoneType and Number.
                        foreach (DataRow drPhone in dtPhone.Select("EntityID = " + row["EntityID"]))
                        {
                            DataRow dtContact = dt.NewRow();

                            dtContact["EntityID"] = row["EntityID"];
                            dtContact["EntityName"] = row["EntityName"];
                            dtContact["Parent"] = row["Parent"];
                            dtContact["FirstName"] = row["FirstName"];
                            dtContact["MiddleName"] = row["MiddleName"];
                            dtContact["FullName"] = row["FullName"];
                            dtContact["EffectiveDate"] = row["EffectiveDate"];
                            dtContact["Rank"] = row["Rank"];
                            dtContact["xSalutationID"] = row["xSalutationID"];
                            dtContact["Type"] = row["Type"];
                            dtContact["xRelationshipID"] = row["xRelationshipID"];
                            dtContact["xRelationshipID"] = row["xRelationshipID"];
                            dtContact["Relationship"] = row["Relationship"];
                            dtContact["PrivateBillAddress"] = row["PrivateBillAddress"];
                            dtContact["PrivateBillNAMIContact"] = row["PrivateBillNAMIContact"];
                            dtContact["ResidentFundAddress"] = row["ResidentFundAddress"];
                            dtContact["RFContact"] = row["RFContact"];
                            dtContact["KnowsHistory"] = row["KnowsHistory"];
                            dtContact["CPContact"] = row["CPContact"];
                            dtContact["CPAddress"] = row["CPAddress"];
                            dtContact["HasNotes"] = row["HasNotes"];

                            dtContact["Address1"] = Address1;
                            dtContact["Address2"] = Address2;
                            dtContact["CityStateZip"] = CityStateZip;
                            dtContact["PhoneType"] = drPhone["Description"];
                            dtContact["Number"] = drPhone["Number"];

                            dt.Rows.Add(dtContact);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Collects every resident's orders into one table, stamping each row with the resident's
        /// EpisodeID and a Scheduled flag. On the first resident the three-column placeholder table
        /// is replaced by a clone of the EMROrders schema plus the two added columns.
        /// </summary>
        private DataTable GetOrders()
        {
            GetData oSvc = new GetData();
            int iCount = 0;
            DataSet ds = new DataSet();
            DataSet dsSchedule = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtSchedule = new DataTable();
            // With no residents no result gives the schema, so the empty table still holds the
            // columns GetReport filters and sorts on.
            dt.Columns.Add("OrderType", typeof(Int32));
            dt.Columns.Add("DiscontinueDate", typeof(DateTime));
            dt.Columns.Add("BeginDate", typeof(DateTime));

            foreach (DataRow dr in dtResident.Rows)
            {
                ds = oSvc.GetOrders((int)dr["EpisodeID"]);

                if (iCount == 0)
                {
                    dt = ds.Tables["EMROrders"].Clone();
                    dt.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
                    // Scheduled holds 1 or 0 rather than a boolean.
                    dt.Columns.Add(new DataColumn("Scheduled", typeof(Int32)));
                    iCount++;
                }
                foreach (DataRow row in ds.Tables["EMROrders"].Rows)
                {
                    DataRow dtEMROrders = dt.NewRow();

                    // An order counts as scheduled when the same result's Schedules table has any
                    // row with its EMROrderID. The cast needs EMROrderID to be a non-null int.
                    DataRow[] drSchedules = ds.Tables["Schedules"].Select("EMROrderID = " + (int)row["EMROrderID"]);

                    if (drSchedules.Length > 0)
                    {
                        dtEMROrders["Scheduled"] = 1;
                    }
                    else
                    {
                        dtEMROrders["Scheduled"] = 0;
                    }
                    // EpisodeID comes from the resident row, as in GetAllergy, so the EMROrders
                    // result must not already hold a column of that name.
                    dtEMROrders["EpisodeID"] = dr["EpisodeID"];
                    dtEMROrders["EMROrderID"] = row["EMROrderID"];
                    dtEMROrders["OrderDescription"] = row["OrderDescription"];
                    dtEMROrders["OrderType"] = row["OrderType"];
                    dtEMROrders["OrderStatus"] = row["OrderStatus"];
                    dtEMROrders["StatusText"] = row["StatusText"];
                    dtEMROrders["BeginDate"] = row["BeginDate"];
                    dtEMROrders["EndDate"] = row["EndDate"];
                    dtEMROrders["Signature"] = row["Signature"];
                    dtEMROrders["SigClinicianID"] = row["SigClinicianID"];
                    dtEMROrders["DiscontinueDate"] = row["DiscontinueDate"];
                    dtEMROrders["PRN_ID"] = row["PRN_ID"];
                    dtEMROrders["TypeText"] = row["TypeText"];

                    dt.Rows.Add(dtEMROrders);
                }
            }
            // With residents, the returned table is named EMROrders after its clone; GetReport
            // only filters it into the four renamed tables and never adds it to the DataSet
            // itself.
            return dt;
        }
    }
}
