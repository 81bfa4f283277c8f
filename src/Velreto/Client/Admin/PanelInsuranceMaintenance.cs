/*
 * Maintains a tree of insurance records in a Windows Forms panel. It loads every insurance row
 * from the server into a DataSet and builds nested NodeInsurance nodes: roots, billing-type groups
 * under node 1, then payors, plans and subplans. Initialize checks access, fetches an ID seed,
 * keys the tables, fills the billing types, builds the tree and reopens the nodes that were
 * expanded. Each mouse down on the tree recomputes which menu items apply, and AfterSelect keeps
 * tnCurr pointing at the clicked node. The add, edit and delete handlers open dialogs or call the
 * server, then reload the data and rebuild the tree, while the expand set and the ID counter carry
 * over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;
namespace Velreto.Client.Admin
{
    public class PanelInsuranceMaintenance : CustomUserControl
    {
        /// <summary>
        /// Context menu for the tree itself; Initialize attaches it to treeInsurance only after the
        /// access check passes.
        /// </summary>
        private ContextMenu cmnuInsurance;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.MenuItem cmnuAdd;
        private System.Windows.Forms.MenuItem cmnuPayor;
        private System.Windows.Forms.MenuItem cmnuPlan;
        private System.Windows.Forms.MenuItem cmnuSubPlan;
        private System.Windows.Forms.MenuItem cmnuEdit;
        private TreeView treeInsurance;
        private MenuButton btnAdd;
        private MenuButton btnEdit;
        private ContextMenu cmnuButton;
        private MenuItem cmnuPayorButton;
        private MenuItem cmnuPlanButton;
        private MenuItem cmnuSubPlanButton;
        /// <summary>
        /// The full insurance DataSet from the server. It is passed by ref to the edit dialog and
        /// replaced on every reload, so the tables below must be taken from it again after each
        /// replacement.
        /// </summary>
        private DataSet dsInsurance;
        /// <summary>
        /// Next InsuranceID handed to an add dialog. It starts at zero, is taken from a server
        /// seed, and goes up by one on each add click.
        /// </summary>
        private int NextInsuranceID;
        /// <summary>
        /// Server maintenance object shared by loading, seeding and the revenue code reload.
        /// </summary>
        private Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
        /// <summary>
        /// The Insurance table, keyed by InsuranceID. Tree building reads ParentID, xID, Visible,
        /// Immutable and AllowChildren from it, along with the billing columns.
        /// </summary>
        private DataTable dtInsurance;
        /// <summary>
        /// Per-org-unit values keyed by the pair (InsuranceID, OrgUnitID); PopulateNodeValues looks
        /// up provider number, carrier code and service location here.
        /// </summary>
        private DataTable dtInsuranceOrgUnit;
        private MenuItem cmnuInsuranceInformation;
        private MenuItem cmnuCoinsuranceAmounts;
        private ContextMenu cmnuEditButton;
        private MenuItem cmnuInsuranceInformationButton;
        private MenuItem cmnuCoinsuranceAmountsButton;
        private VelretoButton btnDelete;
        private MenuItem cmnuDelete;
        private MenuItem cmnuRevenueCodesButton;
        private MenuItem cmnuRevenueCodes;
        /// <summary>
        /// Local table of distinct billing types among the children of node 1. It is rebuilt by
        /// FillBillingTypes and drives the group nodes in GetSubInsurances.
        /// </summary>
        private DataTable dtMedicaidBillingType;
        private MenuItem cmnuServiceCodes;
        private MenuItem cmnuServiceCodesButton;
        private MenuItem cmnuFlatRateButton;
        private MenuItem cmnuFlatRate;
        /// <summary>
        /// Node that add and edit dialogs act on, set by AfterSelect. Initialize clears it because
        /// the rebuild discards the nodes it pointed at.
        /// </summary>
        private TreeNode tnCurr = null;
        /// <summary>
        /// InsuranceIDs of expanded nodes. Initialize does not clear it, so it outlives every
        /// rebuild of the tree.
        /// </summary>
        private Hashtable htTreeState = new Hashtable();

        /// <summary>
        /// Every add and edit item routes to one handler that tells them apart by Text. Revenue
        /// codes get their own handler, and the designer wires service codes, delete and flat rate.
        /// </summary>
        public PanelInsuranceMaintenance()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            cmnuInsuranceInformation.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuCoinsuranceAmounts.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuPayor.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuPlan.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuSubPlan.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuPayorButton.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuPlanButton.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuSubPlanButton.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuInsuranceInformationButton.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuCoinsuranceAmountsButton.Click += new EventHandler(this.cmnuInsurance_OnClick);
            cmnuRevenueCodesButton.Click += new EventHandler(this.cmnuRevenueCodesButton_Click);
            cmnuRevenueCodes.Click += new EventHandler(this.cmnuRevenueCodesButton_Click);
        }

        /// <summary>
        /// Always reports that no edit is in progress.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Returns false and hides the panel when the access check fails. Otherwise it loads and
        /// builds the tree and returns true. A successful delete also calls it to reload
        /// everything.
        /// </summary>
        public bool Initialize()
        {
            dtInsurance = null;
            tnCurr = null;

            // Only an access level of exactly 2 shows the panel. Any other value hides it and
            // skips loading.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Insurance Administration", "", 0, true) != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            else
                this.Visible = true;

            // Values below 1000 mean no seed has been fetched yet, because an int field starts at
            // zero. Later calls to Initialize keep the counter already in use.
            if (NextInsuranceID < 1000)
                NextInsuranceID = m.GetSeedValue(2, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Attaching the menu after the access check means a hidden panel never gets a tree
            // menu.
            treeInsurance.ContextMenu = cmnuInsurance;

            // A new table is made on each call and keyed by billing type ID, so the Find in
            // FillBillingTypes can skip duplicates.
            dtMedicaidBillingType = new DataTable("xMedicaidBillingType");
            dtMedicaidBillingType.Columns.Add(new DataColumn("xMedicaidBillingTypeID", typeof(int)));
            dtMedicaidBillingType.Columns.Add(new DataColumn("Name", typeof(string)));
            dtMedicaidBillingType.PrimaryKey = new DataColumn[] { dtMedicaidBillingType.Columns["xMedicaidBillingTypeID"] }; 

            // Each server call in this class passes a fresh key from the cached SecurityContext.
            dsInsurance = m.GetInsurancesAll(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            treeInsurance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeInsurance_OnMouseDown);

            // Both table names must exist in the returned DataSet; a missing one leaves the field
            // null, and the key assignment below would then throw.
            dtInsurance = dsInsurance.Tables["Insurance"];
            dtInsuranceOrgUnit = dsInsurance.Tables["XREFInsuranceOrgUnit"];
            // Primary keys must be set before FillBillingTypes and the tree fill, because
            // Rows.Find throws on a table with no key.
            dtInsuranceOrgUnit.PrimaryKey = new DataColumn[] { dtInsuranceOrgUnit.Columns["InsuranceID"], dtInsuranceOrgUnit.Columns["OrgUnitID"] };
            dtInsurance.PrimaryKey = new DataColumn[] { dtInsurance.Columns["InsuranceID"] };
            FillBillingTypes();
            FillInsuranceTree(dtInsurance);
            // The expand state uses InsuranceIDs and survives a rebuild, so nodes open before the
            // reload are opened again.
            RestoreTreeState();
            this.Visible = true;
            return true;
        }

        /// <summary>
        /// Rows.Clear keeps the columns and key, so repeated reloads reuse the same schema. The
        /// name of each type comes from the first matching row. For example, children of node 1
        /// with types 4, 4 and 7 give two entries, 4 and 7. A DBNull ParentID or billing type on
        /// any row makes its cast throw.
        /// </summary>
        private void FillBillingTypes()
        {
            dtMedicaidBillingType.Rows.Clear();
            foreach (DataRow dr in dtInsurance.Rows)
            {
                // Only direct children of the node with InsuranceID 1 add billing types, and each
                // type is added once. The Find call depends on the primary key set in Initialize.
                if ((int)dr["ParentID"] == 1 && dtMedicaidBillingType.Rows.Find((int)dr["xMedicaidBillingTypeID"]) == null)
                {
                    DataRow drNew = dtMedicaidBillingType.NewRow();
                    drNew["xMedicaidBillingTypeID"] = dr["xMedicaidBillingTypeID"];
                    drNew["Name"] = dr["xMedicaidBillingType"].ToString();
                    dtMedicaidBillingType.Rows.Add(drNew);
                }
            }

        }

        #region Tree Population
        /// <summary>
        /// Only nodes whose ancestors are all in the saved set are expanded again; children of a
        /// collapsed node are not visited.
        /// </summary>
        private void RestoreTreeState()
        {
            foreach(TreeNode tn in treeInsurance.Nodes)
            {
                // The cast holds because FillInsuranceTree adds only NodeInsurance nodes.
                // Billing-type groups are matched by their negative IDs.
                if (htTreeState.Contains(((NodeInsurance)tn).InsuranceID))
                {
                    tn.Expand();
                    RestoreSubNodes(tn);
                }
            }
        }

        /// <summary>
        /// Recurses once per expanded level, so a saved path 1, -4, payor reopens three levels
        /// deep.
        /// </summary>
        private void RestoreSubNodes(TreeNode tn)
        {
            foreach(TreeNode tn2 in tn.Nodes)
            {
                if (htTreeState.Contains(((NodeInsurance)tn2).InsuranceID))
                {
                    tn2.Expand();
                    RestoreSubNodes(tn2);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from dt, so any node objects held from the previous fill, tnCurr
        /// included, are no longer in the tree. Roots are added whatever their Visible value; only
        /// GetSubInsurances filters on Visible.
        /// </summary>
        public void FillInsuranceTree(DataTable dt)
        {
            treeInsurance.Nodes.Clear();

            // Only rows with ParentID 0 become root nodes. A root's own xID, Immutable, Visible
            // and AllowChildren values come straight from its row, and PopulateNodeValues is not
            // called for roots.
            DataRow[] drTopLevels = dt.Select("ParentID = 0");
            foreach (DataRow dr in drTopLevels)
            {
                NodeInsurance niHool = new NodeInsurance(dr["Name"].ToString());
                niHool.ParentID = (int)dr["ParentID"];
                niHool.InsuranceID = (int)dr["InsuranceID"];
                // A DBNull or non-int xID leaves xInsuranceID unset instead of stopping the fill.
                try
                {
                    niHool.xInsuranceID = (int)dr["xID"];
                }
                catch { }
                // Unlike xID, these three casts are not guarded, so a DBNull in any of them stops
                // the fill.
                niHool.Immutable = (int)dr["Immutable"];
                niHool.Visible = (int)dr["Visible"];
                niHool.AllowChildren = (int)dr["AllowChildren"];
                treeInsurance.Nodes.Add(niHool);

                // The root is added before its children are built, so child nodes can reach it
                // through Parent while PopulateNodeValues runs.
                GetSubInsurances(dt, niHool);
            }
        }

        /// <summary>
        /// Fills a node from its row. Plans and subplans take most values from their parent or
        /// grandparent, whether from the rows or from nodes already filled. The node must already
        /// be in the tree and its ancestors filled first, so Parent casts succeed; GetSubInsurances
        /// adds the node before calling this method.
        /// </summary>
        public void PopulateNodeValues(DataRow dr, NodeInsurance n)
        {
            // These two rows are looked up only for plans and subplans; payors read everything
            // from their own row and org-unit rows.
            DataRow drParent = null;
            DataRow drGrandParent = null;

            // xID 2 is a payor. Each value is read separately, so a missing column, a DBNull or a
            // missing org-unit row leaves only that property at its default.
            if ((int)dr["xID"] == 2) //Payor
            {
                try
                {
                    // Org-unit values are looked up by the pair of insurance ID and the current
                    // user's OrgUnitID, which matches the composite key set in Initialize.
                    n.ProviderNumber = dtInsuranceOrgUnit.Rows.Find(new object[] { n.InsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["ProviderNumber"].ToString();
                }
                catch { }
                try
                {
                    // ToString on a DBNull gives an empty string, so string properties read from a
                    // row become "" instead of keeping their default. Only a missing column skips
                    // them.
                    n.BillingName = dr["BillingName"].ToString();
                }
                catch { }
                try
                {
                    // An unboxing int cast needs the column to hold an Int32. A DBNull or any
                    // other numeric type throws, is swallowed, and leaves the property unchanged.
                    n.xClaimFormID = (int)dr["xClaimFormID"];
                }
                catch { }
                try
                {
                    n.PartB = (int)dr["PartB"];
                }
                catch { }
                try
                {
                    n.xMedicareInsuranceID = (int)dr["xMedicareInsuranceCodeID"];
                }
                catch { }
                try
                {
                    n.xMedicareSourceID = (int)dr["xMedicareSourceCodeID"];
                }
                catch { }
                try
                {
                    n.InvoiceCode = dr["InvoiceCode"].ToString();
                }
                catch { }
                try
                {
                    // The payor's LevelType and HoldCoinsurance are copied down to its plans and
                    // subplans through the parent nodes, so they are set for the whole branch
                    // here.
                    n.LevelType = (int)dr["SubplanLeveltype"];
                }
                catch { }
                try
                {
                    n.HoldCoinsurance = (int)dr["HoldCoinsurance"];
                }
                catch { }
                try
                {
                    n.Administrative = (int)dr["Administrative"];
                }
                catch { }
                try
                {
                    // Each org-unit value repeats the Find. A missing row returns null, the
                    // indexer then throws NullReferenceException, and the catch leaves only that
                    // property unset.
                    n.CarrierCode = dtInsuranceOrgUnit.Rows.Find(new object[] { n.InsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["CarrierCode"].ToString();
                }
                catch { }
                try
                {
                    n.ServiceLocationCode = dtInsuranceOrgUnit.Rows.Find(new object[] { n.InsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["ServiceLocationCode"].ToString();
                }
                catch { }
                try
                {
                    n.BillDischargeDate = (int)dr["BillDischargeDate"];
                }
                catch { }
                try
                {
                    // Convert.ToDecimal accepts any numeric column type, unlike the int casts, but
                    // still throws on DBNull, which leaves the percent at its default.
                    n.SequestrationPercent = Convert.ToDecimal(dr["SequestrationPercent"]);
                }
                catch { }
                try
                {
                    n.SequestrationxGLChartAccountsID = (int)dr["SequestrationxGLChartAccountsID"];
                }
                catch { }
                try
                {
                    n.SequestrationAccountNumber = dr["SequestrationAccountNumber"].ToString();
                }
                catch { }
            }
            if ((int)dr["xID"] == 3) //Plan
            {
                // A plan reads provider number and service location under its parent payor's ID,
                // but the carrier code under its own ID.
                drParent = dtInsurance.Rows.Find(new object[] { dr["ParentID"] });
                try
                {
                    // When the parent row is missing, drParent is null, so the three reads from
                    // drParent below throw inside their try blocks and stay at their defaults.
                    n.ProviderNumber = dtInsuranceOrgUnit.Rows.Find(new object[] { n.ParentID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["ProviderNumber"].ToString();
                }
                catch { }
                try
                {
                    // PlanIDNumber and BillingName come from the plan's own row; the Medicare
                    // codes and the invoice code come from the payor row instead.
                    n.PlanIDNumber = dr["PlanIDNumber"].ToString();
                }
                catch { }
                try
                {
                    n.BillingName = dr["BillingName"].ToString();
                }
                catch { }
                try
                {
                    n.xClaimFormID = (int)dr["xClaimFormID"];
                }
                catch { }
                try
                {
                    n.xMedicareInsuranceID = (int)drParent["xMedicareInsuranceCodeID"];
                }
                catch { }
                try
                {
                    n.xMedicareSourceID = (int)drParent["xMedicareSourceCodeID"];
                }
                catch { }
                try
                {
                    n.InvoiceCode = drParent["InvoiceCode"].ToString();
                }
                catch { }
                // These two lines sit outside any try block, so a plan whose parent node is not a
                // NodeInsurance throws here.
                n.LevelType = ((NodeInsurance)n.Parent).LevelType;
                n.HoldCoinsurance = ((NodeInsurance)n.Parent).HoldCoinsurance;
                try
                {
                    n.CarrierCode = dtInsuranceOrgUnit.Rows.Find(new object[] { n.InsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["CarrierCode"].ToString();
                }
                catch { }
                try
                {
                    n.ServiceLocationCode = dtInsuranceOrgUnit.Rows.Find(new object[] { n.ParentID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID })["ServiceLocationCode"].ToString();
                }
                catch { }
                try
                {
                    // The parent payor node was filled before this plan was added, because
                    // GetSubInsurances fills a node before it recurses into its children.
                    n.BillDischargeDate = ((NodeInsurance)n.Parent).BillDischargeDate;
                }
                catch { }
                try
                {
                    n.SequestrationPercent = ((NodeInsurance)n.Parent).SequestrationPercent;
                }
                catch { }
                try
                {
                    n.SequestrationxGLChartAccountsID = ((NodeInsurance)n.Parent).SequestrationxGLChartAccountsID;
                }
                catch { }
                try
                {
                    n.SequestrationAccountNumber = ((NodeInsurance)n.Parent).SequestrationAccountNumber;
                }
                catch { }
            }
            if ((int)dr["xID"] == 4) //Subplan
            {
                // For a subplan, drParent is the plan row and drGrandParent the payor row; the
                // node chain n.Parent.Parent reaches the same payor.
                drParent = dtInsurance.Rows.Find(new object[] { dr["ParentID"] });
                // This throws when the subplan's parent row is missing, because drParent is null.
                // The exception is not caught here and stops the whole tree fill.
                drGrandParent = dtInsurance.Rows.Find(new object[] { drParent["ParentID"] });
                try
                {
                    // Provider number, carrier code and service location are copied from the payor
                    // node, which read them under its own ID from the org-unit table.
                    n.ProviderNumber = ((NodeInsurance)n.Parent.Parent).ProviderNumber;
                }
                catch { }
                try
                {
                    n.CarrierCode = ((NodeInsurance)n.Parent.Parent).CarrierCode;
                }
                catch { }
                try
                {
                    n.ServiceLocationCode = ((NodeInsurance)n.Parent.Parent).ServiceLocationCode;
                }
                catch { }
                try
                {
                    // A plan ID on the subplan row overrides the plan's value; a DBNull falls back
                    // to the plan node.
                    if (dr["PlanIDNumber"] == null || dr["PlanIDNumber"] == DBNull.Value)
                        n.PlanIDNumber = ((NodeInsurance)n.Parent).PlanIDNumber;
                    else
                        n.PlanIDNumber = dr["PlanIDNumber"].ToString();
                }
                catch { }
                try
                {
                    // BillingName always comes from the plan node; the subplan row's own
                    // BillingName is not read.
                    n.BillingName = ((NodeInsurance)n.Parent).BillingName;
                }
                catch { }
                try
                {
                    n.BillDischargeDate = ((NodeInsurance)n.Parent.Parent).BillDischargeDate;
                }
                catch { }
                try
                {
                    n.SequestrationPercent = ((NodeInsurance)n.Parent.Parent).SequestrationPercent;
                }
                catch { }
                try
                {
                    n.SequestrationxGLChartAccountsID = ((NodeInsurance)n.Parent.Parent).SequestrationxGLChartAccountsID;
                }
                catch { }
                try
                {
                    n.SequestrationAccountNumber = ((NodeInsurance)n.Parent.Parent).SequestrationAccountNumber;
                }
                catch { }
                // The claim form and Medicare codes come from the plan row and fall back to the
                // payor row when the plan value is DBNull, since the cast then throws.
                try
                {
                    n.xClaimFormID = (int)drParent["xClaimFormID"];
                }
                catch
                {
                    try
                    {
                        n.xClaimFormID = (int)drGrandParent["xClaimFormID"];
                    }
                    catch { }
                }
                try
                {
                    n.xMedicareInsuranceID = (int)drParent["xMedicareInsuranceCodeID"];
                }
                catch
                {
                    try
                    {
                        n.xMedicareInsuranceID = (int)drGrandParent["xMedicareInsuranceCodeID"];
                    }
                    catch { }
                }
                try
                {
                    n.xMedicareSourceID = (int)drParent["xMedicareSourceCodeID"];
                }
                catch
                {
                    try
                    {
                        n.xMedicareSourceID = (int)drGrandParent["xMedicareSourceCodeID"];
                    }
                    catch { }
                }
                
                // The invoice code falls back to the payor row only when the plan row's value is
                // DBNull. An empty string is kept as it is.
                if (drParent["InvoiceCode"] != DBNull.Value)
                {
                    try
                    {
                        n.InvoiceCode = drParent["InvoiceCode"].ToString();
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        n.InvoiceCode = drGrandParent["InvoiceCode"].ToString();
                    }
                    catch { }
                }

                try
                {
                    // Only payors and subplans read Administrative; a subplan with a DBNull or
                    // missing value is set to 0 explicitly.
                    n.Administrative = (int)dr["Administrative"];
                }
                catch
                {
                    n.Administrative = 0;
                }
                // These two reads are not guarded, like the matching lines for plans, so a subplan
                // under a non-NodeInsurance parent throws.
                n.LevelType = ((NodeInsurance)n.Parent).LevelType;
                n.HoldCoinsurance = ((NodeInsurance)n.Parent).HoldCoinsurance;
            }

            // Every row reaches these three unguarded casts, whatever its xID.
            n.Visible = (int)dr["Visible"];
            n.AllowChildren = (int)dr["AllowChildren"];
            n.Immutable = (int)dr["Immutable"];
        }

        /// <summary>
        /// Builds children depth first. Each child is added to the tree before PopulateNodeValues
        /// so that its Parent chain is in place, then this method recurses into it. The Select
        /// filters are built by joining integer IDs into the filter string.
        /// </summary>
        public void GetSubInsurances(DataTable dt, NodeInsurance ni)
        {
            // The node with InsuranceID 1 gets an extra level: its children are grouped under one
            // synthetic node per billing type, sorted by name. Every other node lists its children
            // directly.
            if (ni.InsuranceID == 1)
            {
                // An empty filter with a Name sort lists every billing type alphabetically, so the
                // group nodes appear in name order.
                DataView dvBillingTypes = new DataView(dtMedicaidBillingType, "", "Name", DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dvBillingTypes)
                {
                    NodeInsurance niHool = new NodeInsurance(drv["Name"].ToString());
                    niHool.ParentID = 1;
                    // Billing-type group nodes get the negated billing type ID, so they never
                    // clash with real positive insurance IDs; a type with ID 4 becomes node -4.
                    // Expand state and the flat rate check rely on this.
                    niHool.InsuranceID = (int)drv["xMedicaidBillingTypeID"] * -1;
                    try
                    {
                        // xInsuranceID -1 is how the mouse-down and Add button logic recognise a
                        // group node.
                        niHool.xInsuranceID = -1;
                    }
                    catch { }
                    // Group nodes are immutable but allow children, so Edit and Delete are
                    // disabled for them while Add Payor stays available.
                    niHool.Immutable = 1;
                    niHool.Visible = 1;
                    niHool.AllowChildren = 1;
                    ni.Nodes.Add(niHool);
                    // Children of node 1 whose billing type has no group are never shown.
                    // FillBillingTypes builds the groups from the same table, so each child should
                    // find its group.
                    foreach(DataRow dr in dt.Select("ParentID = " + ni.InsuranceID + " AND xMedicaidBillingTypeID=" + drv["xMedicaidBillingTypeID"].ToString()))
                    {
                        // Rows with Visible other than 1 are skipped together with their whole
                        // subtree.
                        if ((int)dr["Visible"] == 1)
                        {
                            NodeInsurance ni2 = new NodeInsurance(dr["Name"].ToString());
                            ni2.ParentID = (int)dr["ParentID"];
                            ni2.InsuranceID = (int)dr["InsuranceID"];
                            try
                            {
                                ni2.xInsuranceID = (int)dr["xID"];
                            }
                            catch { }
                            niHool.Nodes.Add(ni2);
                            PopulateNodeValues(dr, ni2);
                            GetSubInsurances(dt, ni2);
                        }
                    }
                }
            }
            else
            {
                // Children whose Visible is not 1 are left out, and so is their whole subtree,
                // which is never visited.
                foreach (DataRow dr in dt.Select("ParentID = " + ni.InsuranceID))
                {
                    if ((int)dr["Visible"] == 1)
                    {
                        NodeInsurance ni2 = new NodeInsurance(dr["Name"].ToString());
                        ni2.ParentID = (int)dr["ParentID"];
                        ni2.InsuranceID = (int)dr["InsuranceID"];
                        try
                        {
                            ni2.xInsuranceID = (int)dr["xID"];
                        }
                        catch { }
                        ni.Nodes.Add(ni2);
                        PopulateNodeValues(dr, ni2);
                        GetSubInsurances(dt, ni2);
                    }
                }
            }
        }

        /// <summary>
        /// Menu state is recomputed on every mouse down, not only on right clicks. A click on empty
        /// space leaves SelectedNode null, so the cast throws and the catch disables Add and Edit.
        /// </summary>
        private void treeInsurance_OnMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs me)
        {
            // Everything starts at its most permissive state; the switch and checks below only
            // narrow it for the clicked node.
            cmnuAdd.Enabled = true;
            cmnuEdit.Enabled = true;
            cmnuPayor.Enabled = true;
            cmnuPlan.Enabled = true;
            cmnuSubPlan.Enabled = true;
            // Service codes and flat rate stay hidden unless the clicked node is a payor.
            cmnuServiceCodes.Visible = false;
            cmnuServiceCodesButton.Visible = false;

            cmnuFlatRate.Visible = false;
            cmnuFlatRateButton.Visible = false;

            try
            {
                treeInsurance.SelectedNode = treeInsurance.GetNodeAt(me.X, me.Y);
                // Add options by xID: 1 and -1 allow only Payor, 2 only Plan, 3 only Subplan, and
                // 4 none. Any other value keeps all three.
                switch (((NodeInsurance)this.treeInsurance.SelectedNode).xInsuranceID)
                {
                    // -1 marks a billing-type group node, and 1 marks a root-level type. Neither
                    // can be edited or take a plan or subplan.
                    case -1:
                        cmnuEdit.Enabled = false;
                        cmnuPlan.Enabled = false;
                        cmnuSubPlan.Enabled = false;
                        break;
                    case 1:
                        cmnuEdit.Enabled = false;
                        cmnuPlan.Enabled = false;
                        cmnuSubPlan.Enabled = false;
                        break;
                    case 2:
                        cmnuPayor.Enabled = false;
                        cmnuSubPlan.Enabled = false;

                        cmnuServiceCodes.Visible = true;
                        cmnuServiceCodesButton.Visible = true;

                        // The parent of a payor is a billing-type group node, whose InsuranceID is
                        // the negated billing type ID, so -4 means the payor sits under billing
                        // type 4.
                        if (((NodeInsurance)treeInsurance.SelectedNode.Parent).InsuranceID == -4)
                        {
                            cmnuFlatRateButton.Visible = true;
                            cmnuFlatRate.Visible = true;
                        }

                        break;
                    case 3:
                        cmnuPayor.Enabled = false;
                        cmnuPlan.Enabled = false;
                        break;
                    case 4:
                        cmnuPayor.Enabled = false;
                        cmnuPlan.Enabled = false;
                        cmnuSubPlan.Enabled = false;
                        break;
                    default:
                        break;
                }

                // btnAdd is changed here as well as the menu, so the button keeps the state of the
                // last node clicked in the tree.
                if (((NodeInsurance)this.treeInsurance.SelectedNode).AllowChildren == 0)
                {
                    cmnuAdd.Enabled = false;
                    btnAdd.Enabled = false;
                }
                else
                {
                    cmnuAdd.Enabled = true;
                    btnAdd.Enabled = true;
                }

                if (((NodeInsurance)this.treeInsurance.SelectedNode).Immutable == 1)
                {
                    // The node with InsuranceID 9 is immutable but still editable except for its
                    // insurance information.
                    if (((NodeInsurance)this.treeInsurance.SelectedNode).InsuranceID == 9)
                    {
                        cmnuInsuranceInformation.Enabled = false;
                        cmnuInsuranceInformationButton.Enabled = false;
                    }
                    else
                    {
                        cmnuEdit.Enabled = false;
                        btnEdit.Enabled = false;
                    }
                    // Delete is disabled for every immutable node, node 9 included.
                    btnDelete.Enabled = false;
                    cmnuDelete.Enabled = false;
                    
                }
                else
                {
                    cmnuInsuranceInformation.Enabled = true;
                    cmnuInsuranceInformationButton.Enabled = true;
                    cmnuEdit.Enabled = true;
                    btnEdit.Enabled = true;
                    cmnuDelete.Enabled = true;
                    btnDelete.Enabled = true;
                }

                try
                {
                    // The parent is null for a root node, so a NullReferenceException is thrown
                    // and the catch disables coinsurance.
                    if ((((NodeInsurance)this.treeInsurance.SelectedNode).InsuranceID == 9) ||
                        (((NodeInsurance)this.treeInsurance.SelectedNode.Parent).InsuranceID == 3))
                    {
                        cmnuCoinsuranceAmountsButton.Enabled = true;
                        cmnuCoinsuranceAmounts.Enabled = true;
                    }
                    else
                    {
                        cmnuCoinsuranceAmountsButton.Enabled = false;
                        cmnuCoinsuranceAmounts.Enabled = false;
                    }
                }
                catch
                {
                    cmnuCoinsuranceAmountsButton.Enabled = false;
                    cmnuCoinsuranceAmounts.Enabled = false;
                }
                // Revenue codes apply only to plans (xID 3) whose LevelType, taken from the payor,
                // is 1.
                if (((NodeInsurance)this.treeInsurance.SelectedNode).LevelType == 1 && ((NodeInsurance)this.treeInsurance.SelectedNode).xInsuranceID == 3)
                {
                    cmnuRevenueCodesButton.Enabled = true;
                    cmnuRevenueCodes.Enabled = true;
                }
                else
                {
                   cmnuRevenueCodesButton.Enabled = false;
                   cmnuRevenueCodes.Enabled = false;
                }

            }
            catch
            {
                // The other items keep the states set above, but the parent Add and Edit menus are
                // off, so their submenus cannot be reached.
                cmnuAdd.Enabled = false;
                cmnuEdit.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Always reports success; every change is saved through the dialogs opened from this
        /// panel.
        /// </summary>
        public bool SaveChanges()
        {
            return true;
        }


        /// <summary>
        /// Always reports the panel as valid.
        /// </summary>
        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Handlers are told apart by menu text, so changing a menu item's Text in the designer
        /// breaks the matching case. NextInsuranceID++ takes a new ID even when the add dialog is
        /// cancelled.
        /// </summary>
        private void cmnuInsurance_OnClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        
            FormInsuranceEdit frmInsuranceEdit = null;

            // A right click runs MouseDown, which assigns SelectedNode and so fires AfterSelect.
            // The node under the cursor therefore becomes tnCurr before this menu's items are
            // clicked.
            switch (((MenuItem)sender).Text)
            {
                case "Payor":
                    // The number passed is the record type (2 payor, 3 plan, 4 subplan), and
                    // tnCurr is the parent the new record goes under. The post-increment gives
                    // this dialog the current ID and moves the counter on.
                    frmInsuranceEdit = new FormInsuranceEdit((NodeInsurance)tnCurr, 2, "Add", NextInsuranceID++, ref dsInsurance);
                    frmInsuranceEdit.Text = "Add Payor";
                    break;
                case "Plan":
                    frmInsuranceEdit = new FormInsuranceEdit((NodeInsurance)tnCurr, 3, "Add", NextInsuranceID++, ref dsInsurance);
                    frmInsuranceEdit.Text = "Add Plan For " + tnCurr.Text;
                    break;
                case "Subplan":
                    frmInsuranceEdit = new FormInsuranceEdit((NodeInsurance)tnCurr, 4, "Add", NextInsuranceID++, ref dsInsurance);
                    // This needs tnCurr to have a parent. The Subplan item is enabled only for
                    // plans.
                    frmInsuranceEdit.Text = "Add Subplan For " + tnCurr.Parent.Text + "-" + tnCurr.Text;
                    break;
                case "Insurance Information":
                    // Edit mode passes the node's own type and its existing InsuranceID instead of
                    // a new ID.
                    frmInsuranceEdit = new FormInsuranceEdit((NodeInsurance)tnCurr, ((NodeInsurance)tnCurr).xInsuranceID, "Edit", ((NodeInsurance)tnCurr).InsuranceID, ref dsInsurance);
                    switch (((NodeInsurance)tnCurr).xInsuranceID)
                    {
                        case 2:
                            frmInsuranceEdit.Text = "Edit " + tnCurr.Text;
                            break;
                        case 3:
                            frmInsuranceEdit.Text = "Edit " + tnCurr.Parent.Text + "-" + tnCurr.Text;
                            break;
                        case 4:
                            // A subplan title joins payor, plan and subplan names, for example
                            // "Edit Acme-Gold-North".
                            frmInsuranceEdit.Text = "Edit " + tnCurr.Parent.Parent.Text + "-" + tnCurr.Parent.Text + "-" + tnCurr.Text;
                            break;
                        default:
                            break;
                    }
                    break;
                case "Coinsurance Amounts":
                    // The coinsurance dialog is shown right away; frmInsuranceEdit stays null, so
                    // the block below is skipped, but the reload still runs.
                    FormCoinsurance frmCoin = new FormCoinsurance(((NodeInsurance)tnCurr).InsuranceID);
                    Cursor.Current = Cursors.Default;
                    frmCoin.StartPosition = FormStartPosition.CenterParent;
                    frmCoin.ShowDialog(ParentForm);
                    break;
            }

            if (frmInsuranceEdit != null)
            {
                Cursor.Current = Cursors.Default;
                frmInsuranceEdit.StartPosition = FormStartPosition.CenterParent;
                frmInsuranceEdit.ShowDialog(ParentForm);
            }

            // The tree is rebuilt after every dialog, even when it is cancelled, so that changes
            // made through the shared DataSet or on the server are shown.
            Cursor.Current = Cursors.WaitCursor;
            dsInsurance = m.GetInsurancesAll(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dtInsurance = dsInsurance.Tables["Insurance"];
            dtInsuranceOrgUnit = dsInsurance.Tables["XREFInsuranceOrgUnit"];
            // The new tables are keyed again before filling, for the same Find calls that
            // Initialize needs.
            dtInsuranceOrgUnit.PrimaryKey = new DataColumn[] { dtInsuranceOrgUnit.Columns["InsuranceID"], dtInsuranceOrgUnit.Columns["OrgUnitID"] };
            dtInsurance.PrimaryKey = new DataColumn[] { dtInsurance.Columns["InsuranceID"] };
            FillBillingTypes();
            FillInsuranceTree(dsInsurance.Tables["Insurance"]);
            RestoreTreeState();
         
            // The seed is fetched again when the counter reaches the last value of a block of
            // 1000; for example, a seed of 5000 is used for IDs 5000 to 5998, and a new seed is
            // fetched once the counter reaches 5999.
            if (NextInsuranceID % 1000 == 999)
                NextInsuranceID = m.GetSeedValue(2, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Chooses the dropdown for the Add button from the current node. With no node it removes
        /// the dropdown and asks for a selection.
        /// </summary>
        private void btnAdd_OnClick(object sender, EventArgs e)
        {
            if (tnCurr != null)
            {
                btnAdd.ContextMenu = cmnuButton;
                // Payors can be added under root-level types (xID 1) and billing-type groups (xID
                // -1), plans under payors, and subplans under plans.
                cmnuPayorButton.Enabled = ((NodeInsurance)tnCurr).xInsuranceID == 1 || ((NodeInsurance)tnCurr).xInsuranceID == -1;
                cmnuPlanButton.Enabled = ((NodeInsurance)tnCurr).xInsuranceID == 2;
                // Subplans allow no further add, so for xID 4 all three items are disabled.
                cmnuSubPlanButton.Enabled = ((NodeInsurance)tnCurr).xInsuranceID == 3;
            }
            else
            {
                btnAdd.ContextMenu = null;
                MessageBox.Show("Please select a location.");
            }
        }

        /// <summary>
        /// The hashtable serves as a set of expanded InsuranceIDs, keyed and valued by the same ID.
        /// </summary>
        private void treeInsurance_OnAfterExpand(object sender, TreeViewEventArgs e)
        {
            if (!htTreeState.Contains(((NodeInsurance)e.Node).InsuranceID))
                htTreeState.Add(((NodeInsurance)e.Node).InsuranceID, ((NodeInsurance)e.Node).InsuranceID);
        }

        /// <summary>
        /// Only the collapsed node's ID is removed. Its expanded descendants stay in the set and
        /// reopen when it is expanded after a reload.
        /// </summary>
        private void treeInsurance_OnAfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (htTreeState.Contains(((NodeInsurance)e.Node).InsuranceID))
                htTreeState.Remove(((NodeInsurance)e.Node).InsuranceID);
        }

        private void btnEdit_OnClick(object sender, EventArgs e)
        {
            // The Edit dropdown has no per-type filtering here; its items were enabled or disabled
            // by the last tree mouse down.
            if (tnCurr != null)
            {
                btnEdit.ContextMenu = cmnuEditButton;
            }
            else
            {
                btnEdit.ContextMenu = null;
                MessageBox.Show("Must select a payor/plan/insurance first.", "Make a selection.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void treeInsurance_OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // The cast holds because every node in the tree is created as a NodeInsurance.
            tnCurr = (NodeInsurance)e.Node;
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
            this.cmnuAdd = new System.Windows.Forms.MenuItem();
            this.cmnuPayor = new System.Windows.Forms.MenuItem();
            this.cmnuPlan = new System.Windows.Forms.MenuItem();
            this.cmnuSubPlan = new System.Windows.Forms.MenuItem();
            this.treeInsurance = new System.Windows.Forms.TreeView();
            this.cmnuEdit = new System.Windows.Forms.MenuItem();
            this.cmnuInsuranceInformation = new System.Windows.Forms.MenuItem();
            this.cmnuCoinsuranceAmounts = new System.Windows.Forms.MenuItem();
            this.cmnuRevenueCodes = new System.Windows.Forms.MenuItem();
            this.cmnuServiceCodes = new System.Windows.Forms.MenuItem();
            this.cmnuInsurance = new System.Windows.Forms.ContextMenu();
            this.cmnuDelete = new System.Windows.Forms.MenuItem();
            this.btnAdd = new Velreto.Client.Common.MenuButton();
            this.cmnuButton = new System.Windows.Forms.ContextMenu();
            this.cmnuPayorButton = new System.Windows.Forms.MenuItem();
            this.cmnuPlanButton = new System.Windows.Forms.MenuItem();
            this.cmnuSubPlanButton = new System.Windows.Forms.MenuItem();
            this.btnEdit = new Velreto.Client.Common.MenuButton();
            this.cmnuEditButton = new System.Windows.Forms.ContextMenu();
            this.cmnuInsuranceInformationButton = new System.Windows.Forms.MenuItem();
            this.cmnuCoinsuranceAmountsButton = new System.Windows.Forms.MenuItem();
            this.cmnuRevenueCodesButton = new System.Windows.Forms.MenuItem();
            this.cmnuServiceCodesButton = new System.Windows.Forms.MenuItem();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.cmnuFlatRateButton = new System.Windows.Forms.MenuItem();
            this.cmnuFlatRate = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // cmnuAdd
            // 
            this.cmnuAdd.Index = 0;
            this.cmnuAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuPayor,
            this.cmnuPlan,
            this.cmnuSubPlan});
            this.cmnuAdd.Text = "Add";
            // 
            // cmnuPayor
            // 
            this.cmnuPayor.Index = 0;
            this.cmnuPayor.Text = "Payor";
            // 
            // cmnuPlan
            // 
            this.cmnuPlan.Index = 1;
            this.cmnuPlan.Text = "Plan";
            // 
            // cmnuSubPlan
            // 
            this.cmnuSubPlan.Index = 2;
            this.cmnuSubPlan.Text = "Subplan";
            // 
            // treeInsurance
            // 
            this.treeInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeInsurance.HideSelection = false;
            this.treeInsurance.Location = new System.Drawing.Point(32, 40);
            this.treeInsurance.Name = "treeInsurance";
            this.treeInsurance.Size = new System.Drawing.Size(736, 544);
            this.treeInsurance.TabIndex = 0;
            this.treeInsurance.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeInsurance_OnAfterCollapse);
            this.treeInsurance.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeInsurance_OnAfterExpand);
            this.treeInsurance.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeInsurance_OnAfterSelect);
            // 
            // cmnuEdit
            // 
            this.cmnuEdit.Index = 1;
            this.cmnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuInsuranceInformation,
            this.cmnuCoinsuranceAmounts,
            this.cmnuRevenueCodes,
            this.cmnuServiceCodes,
            this.cmnuFlatRate});
            this.cmnuEdit.Text = "Edit";
            // 
            // cmnuInsuranceInformation
            // 
            this.cmnuInsuranceInformation.Index = 0;
            this.cmnuInsuranceInformation.Text = "Insurance Information";
            // 
            // cmnuCoinsuranceAmounts
            // 
            this.cmnuCoinsuranceAmounts.Index = 1;
            this.cmnuCoinsuranceAmounts.Text = "Coinsurance Amounts";
            // 
            // cmnuRevenueCodes
            // 
            this.cmnuRevenueCodes.Index = 2;
            this.cmnuRevenueCodes.Text = "Revenue Codes";
            // 
            // cmnuServiceCodes
            // 
            this.cmnuServiceCodes.Index = 3;
            this.cmnuServiceCodes.Text = "Service Codes";
            this.cmnuServiceCodes.Click += new System.EventHandler(this.cmnuServiceCodes_Click);
            // 
            // cmnuInsurance
            // 
            this.cmnuInsurance.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuAdd,
            this.cmnuEdit,
            this.cmnuDelete});
            // 
            // cmnuDelete
            // 
            this.cmnuDelete.Index = 2;
            this.cmnuDelete.Text = "Delete";
            this.cmnuDelete.Click += new System.EventHandler(this.cmnuDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(32, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_OnClick);
            // 
            // cmnuButton
            // 
            this.cmnuButton.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuPayorButton,
            this.cmnuPlanButton,
            this.cmnuSubPlanButton});
            // 
            // cmnuPayorButton
            // 
            this.cmnuPayorButton.Index = 0;
            this.cmnuPayorButton.Text = "Payor";
            // 
            // cmnuPlanButton
            // 
            this.cmnuPlanButton.Index = 1;
            this.cmnuPlanButton.Text = "Plan";
            // 
            // cmnuSubPlanButton
            // 
            this.cmnuSubPlanButton.Index = 2;
            this.cmnuSubPlanButton.Text = "Subplan";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(113, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_OnClick);
            // 
            // cmnuEditButton
            // 
            this.cmnuEditButton.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuInsuranceInformationButton,
            this.cmnuCoinsuranceAmountsButton,
            this.cmnuRevenueCodesButton,
            this.cmnuServiceCodesButton,
            this.cmnuFlatRateButton});
            // 
            // cmnuInsuranceInformationButton
            // 
            this.cmnuInsuranceInformationButton.Index = 0;
            this.cmnuInsuranceInformationButton.Text = "Insurance Information";
            // 
            // cmnuCoinsuranceAmountsButton
            // 
            this.cmnuCoinsuranceAmountsButton.Index = 1;
            this.cmnuCoinsuranceAmountsButton.Text = "Coinsurance Amounts";
            // 
            // cmnuRevenueCodesButton
            // 
            this.cmnuRevenueCodesButton.Index = 2;
            this.cmnuRevenueCodesButton.Text = "Revenue Codes";
            // 
            // cmnuServiceCodesButton
            // 
            this.cmnuServiceCodesButton.Index = 3;
            this.cmnuServiceCodesButton.Text = "Service Codes";
            this.cmnuServiceCodesButton.Click += new System.EventHandler(this.cmnuServiceCodes_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(194, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmnuFlatRateButton
            // 
            this.cmnuFlatRateButton.Index = 4;
            this.cmnuFlatRateButton.Text = "Flat Rate";
            this.cmnuFlatRateButton.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // cmnuFlatRate
            // 
            this.cmnuFlatRate.Index = 4;
            this.cmnuFlatRate.Text = "Flat Rate";
            this.cmnuFlatRate.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // PanelInsuranceMaintenance
            // 
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.treeInsurance);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelInsuranceMaintenance";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        /// <summary>
        /// Deletes the selected node's record on the server, passing its ID and type. A successful
        /// delete triggers a full reload through Initialize; on failure a message names the
        /// blocking dependency.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (treeInsurance.SelectedNode != null)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
                // This local instance shadows the field m inside this method.
                Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
                try
                {
                    int retVal = m.DeleteInsurance(((NodeInsurance)treeInsurance.SelectedNode).InsuranceID, ((NodeInsurance)treeInsurance.SelectedNode).xInsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // 0 means the delete succeeded. Negative values name the blocking dependency,
                    // and codes without a case show no message.
                    if (retVal == 0)
                    {
                        // This removes the deleted node from the expand set before the full
                        // reload. It uses tnCurr, which AfterSelect keeps equal to SelectedNode.
                        htTreeState.Remove(((NodeInsurance)tnCurr).InsuranceID);
                        Initialize();
                    }
                    else
                    {
                        switch (retVal)
                        {
                            case -1:
                                MessageBox.Show("Can't delete an insurance with associated charge accounts.", "Error: Insurance Delete");
                                break;
                            case -3:
                                MessageBox.Show("Can't delete an insurance with associated contact information.", "Error: Insurance Delete");
                                break;
                            case -4:
                                MessageBox.Show("Can't delete an insurance with associated pricing.", "Error: Insurance Delete");
                                break;
                            case -5:
                                MessageBox.Show("Can't delete selected insurance.", "Error: Insurance Delete");
                                break;
                            case -6:
                                MessageBox.Show("Can't delete an insurance with associated coinsurance.", "Error: Insurance Delete");
                                break;
                            case -8:
                                MessageBox.Show("Can't delete an insurance with associated charge record.", "Error: Insurance Delete"); 
                                break;
                            case -9:
                                MessageBox.Show("Can't delete an insurance with associated resident insurance record.", "Error: Insurance Delete"); 
                                break;
                            case -10:
                                MessageBox.Show("Can't delete an insurance with associated ar record.", "Error: Insurance Delete");
                                break;
                            case -11:
                                MessageBox.Show("Can't delete an insurance with associated fund limit.", "Error: Insurance Delete");
                                break;
                            case -12:
                                MessageBox.Show("Can't delete an insurance with child insurances.", "Error: Insurance Delete");
                                break;
                            case -13:
                                MessageBox.Show("Can't delete an insurance with an open billing batch.", "Error: Insurance Delete");
                                break;
                            case -14:
                                MessageBox.Show("Can't delete an insurance with an open manual AR batch.", "Error: Insurance Delete");
                                break;
                            case -15:
                                MessageBox.Show("Can't delete an insurance with an open payment batch.", "Error: Insurance Delete");
                                break;
                            case -16:
                                MessageBox.Show("Can't delete an insurance that is being used as the list price plan.", "Error: Insurance Delete");
                                break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from the server call or the reload is shown in the error
                    // dialog, and the tree is left as it was.
                    frmUnityError f = new frmUnityError();
                    f.Initialize(ex);
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Delegates so that the menu and the button go through the same confirmation and error
        /// handling.
        /// </summary>
        private void cmnuDelete_Click(object sender, EventArgs e)
        {
            btnDelete_Click(sender, e);
        }

        /// <summary>
        /// Acts on SelectedNode, not tnCurr. Both the button and the tree menu item reach it, and
        /// only plans with LevelType 1 have it enabled.
        /// </summary>
        private void cmnuRevenueCodesButton_Click(object sender, EventArgs e)
        {
            FormRUGSRevenueCodes frmRevCodes = new FormRUGSRevenueCodes();
            frmRevCodes.Initialize(((NodeInsurance)this.treeInsurance.SelectedNode).InsuranceID, dsInsurance);
            if (frmRevCodes.ShowDialog() == DialogResult.OK)
            {
                // Only the DataSet is reloaded. The tree and the tables taken from it are not
                // rebuilt here.
                dsInsurance.Clear();
                dsInsurance = m.GetInsurancesAll(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
        }

        /// <summary>
        /// Only payors open the service code dialog; the check guards the button copy of the item
        /// as well as the menu copy.
        /// </summary>
        private void cmnuServiceCodes_Click(object sender, EventArgs e)
        {
            if (((NodeInsurance)this.treeInsurance.SelectedNode).xInsuranceID == 2)
            {
                FormServiceCodeEdit f = new FormServiceCodeEdit(0, ((NodeInsurance)this.treeInsurance.SelectedNode).InsuranceID);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(ParentForm);
            }
        }

        /// <summary>
        /// Both Flat Rate items call this handler, and MouseDown shows them only for payors under
        /// billing-type group -4. The dialog's owner is this control, not ParentForm.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            frmFlatRate f = new frmFlatRate();
            f.StartPosition = FormStartPosition.CenterParent;
            // These ID lists are passed to the flat rate form as they stand.
            f.Initialize(((NodeInsurance)this.treeInsurance.SelectedNode).InsuranceID, "7,8,9", "44,45");
            f.ShowDialog(this);
        }
    }
}
