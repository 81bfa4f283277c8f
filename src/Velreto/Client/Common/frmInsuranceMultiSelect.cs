/*
 * Shows insurance records as a four-level checkbox tree built from a copy of the cached
 * InsuranceSupport Insurance table, and returns the user's choice as XML. The caller sets
 * FacilityID, the ID lists and the flags, then calls Initialize with an Insurances document.
 * RefreshData filters the table and sets Visible flags, BuildTree nests rows by ParentID, and
 * SelectPayors checks the nodes the document names. Select writes the checked entries into a new
 * document in the public xdInsurance field, and toggling the facility checkbox reruns the refresh
 * path.
 */
using System;
using Velreto.Server;
using Velreto.Client;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace Velreto.Client.Common
{
    public partial class frmInsuranceMultiSelect : Form
    {
        /// <summary>
        /// Holds Insurances/Insurance elements. SelectPayors reads it on every refresh, and Select
        /// replaces it, so the caller reads the result here after the dialog closes.
        /// </summary>
        public XmlDocument xdInsurance = null;
        /// <summary>
        /// int.MinValue means no facility, which turns off the facility filter in RefreshData even
        /// while the checkbox is checked.
        /// </summary>
        private int mintFacilityID = int.MinValue;
        /// <summary>
        /// Working copy of the cached table, so Visible edits made here never reach the cache.
        /// </summary>
        private DataTable mdtInsurances = null;
        private bool mblnAllowInsuranceSelection = false;
        private bool mblnAllowPayorSelection = true;
        private bool mblnAllowPlanSelection = true;
        private bool mblnAllowSubPlanSelection = true;
        /// <summary>
        /// Applied only in RefreshData, so both lists must be set before Initialize. Each ID must
        /// exist in the working table, or Select(...)[0] throws IndexOutOfRangeException; in
        /// facility mode this includes level-2 rows the facility does not list.
        /// </summary>
        private List<int> mlstRemovedInsuranceIDs = null;
        private List<int> mlstVisibleInsuranceIDs = null;
        private bool mblnForceSubplansVisible = false;

        #region Constructor
        public frmInsuranceMultiSelect()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        [Browsable(false),Category("Insurance Details")]
        public int FacilityID
        {
            get { return mintFacilityID; }
            set { mintFacilityID = value; }
        }

        [DefaultValue(false), Category("Insurance Details")]
        public bool AllowInsuranceSelection
        {
            get { return mblnAllowInsuranceSelection; }
            set { mblnAllowInsuranceSelection = value; }
        }

        [DefaultValue(true), Category("Insurance Details")]
        public bool AllowPayorSelection
        {
            get { return mblnAllowPayorSelection; }
            set { mblnAllowPayorSelection = value; }
        }

        [DefaultValue(true), Category("Insurance Details")]
        public bool AllowPlanSelection
        {
            get { return mblnAllowPlanSelection; }
            set { mblnAllowPlanSelection = value; }
        }

        [Browsable(false), Category("Insurance Details")]
        public List<int> RemovedInsuranceIDs
        {
            get
            {
                // Created on first read, so the getter never returns null and RefreshData can loop
                // over it without a check.
                if (mlstRemovedInsuranceIDs == null)
                {
                    mlstRemovedInsuranceIDs = new List<int>();
                }
                return mlstRemovedInsuranceIDs;
            }
            set { mlstRemovedInsuranceIDs = value; }
        }

        [Browsable(false), Category("Insurance Details")]
        public List<int> VisibleInsuranceIDs
        {
            get
            {
                if (mlstVisibleInsuranceIDs == null)
                {
                    mlstVisibleInsuranceIDs = new List<int>();
                }
                return mlstVisibleInsuranceIDs;
            }
            set { mlstVisibleInsuranceIDs = value; }
        }

        [DefaultValue(true), Category("Insurance Details")]
        public bool AllowSubPlanSelection
        {
            get { return mblnAllowSubPlanSelection; }
            set { mblnAllowSubPlanSelection = value; }
        }

        public bool ForceSubplansVisible
        {
            get { return mblnForceSubplansVisible; }
            set { mblnForceSubplansVisible = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Must run before the form is shown, because SelectPayors reads xdInsurance and would
        /// throw on null.
        /// </summary>
        public void Initialize(XmlDocument xdInsurance)
        {
            this.xdInsurance = xdInsurance;
            Cursor.Current = Cursors.WaitCursor;
            
            mdtInsurances = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Copy();
            RefreshData();

            Cursor.Current = Cursors.Default;
        }


        private void RefreshData()
        {
            // Each refresh starts again from the cache, so earlier filtering or Visible changes do
            // not build up.
            mdtInsurances = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Copy();

            if (chkFacilityOnly.Checked && FacilityID != int.MinValue)
            { 
                //Get the facility subset of the insurance list
                DataTable dtFacilityInsurance;
                // Facility tables are cached per facility as "PayorFacility" plus the ID, so the
                // server is asked only the first time a facility is shown.
                if (!((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Contains("PayorFacility" + FacilityID.ToString()))
                {
                    PopulateCache poc = new PopulateCache();
                    DataSet ds = poc.GetFacilityInsuranceSupport(FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    DataTable dt = ds.Tables["PayorFacility"];
                    dt.TableName = "PayorFacility" + FacilityID.ToString();
                    // A DataTable can belong to only one DataSet, so it must leave the returned
                    // set before it is added to the cache set.
                    ds.Tables.Remove(dt);

                    ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Add(dt);

                    dtFacilityInsurance = dt.Copy();
                }
                else
                {
                    dtFacilityInsurance = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["PayorFacility" + FacilityID.ToString()].Copy(); 
                }

                DataTable dtFullInsurance = 
                ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Copy();

                mdtInsurances.Clear();

                // The list is rebuilt from every row whose level is not 2, plus the full rows of
                // the level-2 entries the facility lists. Example: payor 1 has plans 10 and 11,
                // and the facility lists only 10. Plan 11 drops out, and its groups stay in the
                // table but get no tree node.
                foreach(DataRow dr in dtFullInsurance.Select("xInsuranceID <> 2"))
                {
                    mdtInsurances.ImportRow(dtFullInsurance.Select("InsuranceID = " + dr["InsuranceID"].ToString())[0]);
                }
                                    
                foreach(DataRow dr in dtFacilityInsurance.Rows)
                {
                    // A facility ID that is missing from the full table makes [0] throw.
                    mdtInsurances.ImportRow(dtFullInsurance.Select("InsuranceID = " + dr["InsuranceID"].ToString())[0]);
                }
            }

            foreach (int intInsuranceID in RemovedInsuranceIDs)
            {
                DataRow drInsurance = mdtInsurances.Select("InsuranceID = " + intInsuranceID.ToString())[0];
                drInsurance["Visible"] = 0;
                drInsurance.AcceptChanges();
            }

            // This runs after the removals, so an ID in both lists ends up visible.
            foreach (int intInsuranceID in VisibleInsuranceIDs)
            {
                DataRow drInsurance = mdtInsurances.Select("InsuranceID = " + intInsuranceID.ToString())[0];
                drInsurance["Visible"] = 1;
                drInsurance.AcceptChanges();
            }

            if (mblnForceSubplansVisible)
            {
                // Level 4 rows are the ones BuildTree places under groups.
                foreach (DataRow drInsurance in mdtInsurances.Select("xInsuranceID = 4"))
                {
                    drInsurance["Visible"] = 1;
                    drInsurance.AcceptChanges();
                }
            }
            mdtInsurances.AcceptChanges();

            // The tree must exist before SelectPayors looks nodes up.
            BuildTree();
            SelectPayors();
        }


        /// <summary>
        /// Nests visible rows as payor (1), plan (2), group (3) and subplan (4), each level sorted
        /// by Name and linked to its parent by ParentID. Tag holds the InsuranceID so
        /// FindTreeNodeCode can match nodes.
        /// </summary>
        private void BuildTree()
        {
            radTreeView1.SelectedNode = null;
            radTreeView1.Nodes.Clear();

            foreach (DataRowView drvPayor in new DataView(mdtInsurances, "xInsuranceID = 1 AND Visible = 1", "Name ASC", DataViewRowState.CurrentRows))
            {
                InsuranceNode inPayor = new InsuranceNode(drvPayor["Name"].ToString());

                inPayor.SetInformation(drvPayor);
                inPayor.Tag = inPayor.InsuranceID;

                // Each flag decides whether the next level down is added. With AllowPayorSelection
                // false the tree holds only payors, so a checked payor is the only thing Select
                // can save.
                if (AllowPayorSelection)
                {
                    // ParentID is compared as a quoted string, so the child filter depends on the
                    // ID's text form.
                    foreach (DataRowView drvPlan in new DataView(mdtInsurances,
                        "xInsuranceID = 2 AND ParentID = '" + drvPayor["InsuranceID"].ToString() + "' AND Visible = 1",
                        "Name ASC", DataViewRowState.CurrentRows))
                    {
                        InsuranceNode inPlan = new InsuranceNode(drvPlan["Name"].ToString());

                        inPlan.SetInformation(drvPlan);
                        inPlan.Tag = inPlan.InsuranceID;

                        if (AllowPlanSelection)
                        {
                            foreach (DataRowView drvGroup in new DataView(mdtInsurances,
                                "xInsuranceID = 3 AND ParentID = '" + drvPlan["InsuranceID"].ToString() + "'AND Visible = 1",
                                "Name ASC", DataViewRowState.CurrentRows))
                            {
                                InsuranceNode inGroup = new InsuranceNode(drvGroup["Name"].ToString());

                                inGroup.SetInformation(drvGroup);
                                inGroup.Tag = inGroup.InsuranceID;

                                if (AllowSubPlanSelection)
                                {
                                    string condition = "";
                                    // When forced, subplans are shown whatever their Visible flag
                                    // says.
                                    if (ForceSubplansVisible)
                                    {
                                        condition = "xInsuranceID = 4 AND ParentID = '" + drvGroup["InsuranceID"].ToString() + "'";
                                    }
                                    else
                                    {
                                        condition = "xInsuranceID = 4 AND ParentID = '" + drvGroup["InsuranceID"].ToString() + "' AND Visible = 1";
                                    }
                                    foreach (DataRowView drvSubPlan in new DataView(mdtInsurances,
                                        condition, "Name ASC", DataViewRowState.CurrentRows))
                                    {
                                        InsuranceNode inSubPlan = new InsuranceNode(drvSubPlan["Name"].ToString());

                                        inSubPlan.SetInformation(drvSubPlan);
                                        inSubPlan.Tag = inSubPlan.InsuranceID;

                                        inGroup.Nodes.Add(inSubPlan);
                                    }
                                }

                                inPlan.Nodes.Add(inGroup);
                            }
                        }

                        inPayor.Nodes.Add(inPlan);
                    }
                }


                radTreeView1.Nodes.Add(inPayor);
            }
        }

        /// <summary>
        /// Checks are restored from xdInsurance, not from the tree. After the facility checkbox is
        /// toggled, unsaved checks are replaced by the last saved set. IDs with no node, because
        /// they are filtered or hidden, are skipped, and an element without an InsuranceID
        /// attribute throws.
        /// </summary>
        private void SelectPayors()
        {
            radTreeView1.SelectedNodes.Clear();
            foreach (XmlNode xnInsurance in xdInsurance.SelectNodes("Insurances/Insurance"))
            {
                SelectPayorInTree(xnInsurance.Attributes["InsuranceID"].Value);
            }
        }

        private void SelectPayorInTree(string InsuranceID)
        {
            RadTreeNode rtnPayor = FindTreeNodeCode(radTreeView1.Nodes, InsuranceID);

            if (rtnPayor != null)
            {

                radTreeView1.SelectedNode = rtnPayor;
                rtnPayor.Checked = true;
                rtnPayor.Expand();
                rtnPayor.EnsureVisible();
            }
        }

        /// <summary>
        /// Searches depth-first, a node before its children, and returns the first node whose Tag
        /// text equals Code, or null. Example: "42" matches the int Tag 42, but "042" does not.
        /// </summary>
        private RadTreeNode FindTreeNodeCode(RadTreeNodeCollection Nodes, string Code)
        {
            RadTreeNode rtnPayor = null;

            foreach (RadTreeNode rtnChild in Nodes)
            {
                if (rtnChild.Tag != null && rtnChild.Tag.ToString() == Code)
                {
                    rtnPayor = rtnChild;
                    break;
                }

                rtnPayor = FindTreeNodeCode(rtnChild.Nodes, Code);
                if (rtnPayor != null)
                {
                    break;
                }
            }

            return rtnPayor;
        }
        #endregion

        #region Events
        /// <summary>
        /// Builds a fresh Insurances document from the checked nodes. A checked payor is always
        /// written. A lower level is written only when its parent is indeterminate, because in
        /// tri-state mode a parent with every child checked is itself checked and stands for them.
        /// Example: if plan A of payor P is checked but plan B is not, P is indeterminate and only
        /// A is written; if both are checked, only P is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            xdInsurance = new XmlDocument();

            xdInsurance.LoadXml("<Insurances />");

            foreach (RadTreeNode rtnInsurance in radTreeView1.CheckedNodes)
            {
                InsuranceNode inInsurance = (InsuranceNode)rtnInsurance;

                if (inInsurance.xInsuranceID == 1 && rtnInsurance.Checked)
                {
                    AddInsuranceNode(inInsurance.InsuranceID.ToString(), inInsurance.xInsuranceID.ToString(), rtnInsurance.Name);
                }

                if (inInsurance.xInsuranceID == 2 && rtnInsurance.Checked && rtnInsurance.Parent.CheckState == Telerik.WinControls.Enumerations.ToggleState.Indeterminate)
                {
                    AddInsuranceNode(inInsurance.InsuranceID.ToString(), inInsurance.xInsuranceID.ToString(), rtnInsurance.Name);
                }

                if (inInsurance.xInsuranceID == 3 && rtnInsurance.Checked && rtnInsurance.Parent.CheckState == Telerik.WinControls.Enumerations.ToggleState.Indeterminate)
                {
                    // Group names carry their plan name, as "Plan / Group". Subplans carry plan
                    // and group, as "Plan / Group / Subplan".
                    AddInsuranceNode(inInsurance.InsuranceID.ToString(), inInsurance.xInsuranceID.ToString(),
                        (rtnInsurance.Parent.Name + " / " + rtnInsurance.Name));
                }

                if (inInsurance.xInsuranceID == 4 && rtnInsurance.Checked && rtnInsurance.Parent.CheckState == Telerik.WinControls.Enumerations.ToggleState.Indeterminate)
                {
                    AddInsuranceNode(inInsurance.InsuranceID.ToString(), inInsurance.xInsuranceID.ToString(),
                        (rtnInsurance.Parent.Parent.Name + " / " + rtnInsurance.Parent.Name + " / " + rtnInsurance.Name));
                }
            }

            // The caller reads the new xdInsurance after this result.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Appends an Insurance element with InsuranceID, xInsuranceID and Name attributes under
        /// the Insurances root of the current xdInsurance.
        /// </summary>
        private void AddInsuranceNode(string InsuranceID, string xInsuranceID, string Name)
        {
            XmlNode xnInsurance = xdInsurance.SelectSingleNode("Insurances");

            xnInsurance.AppendChild(xdInsurance.CreateElement("Insurance"));

            // LastChild is the element appended just above.
            XmlNode xnPayor = xnInsurance.LastChild;
            XmlAttribute xaPayor = xdInsurance.CreateAttribute("InsuranceID");
            xaPayor.Value = InsuranceID;
            xnPayor.Attributes.Append(xaPayor);

            xaPayor = xdInsurance.CreateAttribute("xInsuranceID");
            xaPayor.Value = xInsuranceID;
            xnPayor.Attributes.Append(xaPayor);

            xaPayor = xdInsurance.CreateAttribute("Name");
            xaPayor.Value = Name;
            xnPayor.Attributes.Append(xaPayor);
        }


		/// <summary>
		/// xdInsurance keeps the document passed to Initialize.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
			Close();
		}

        /// <summary>
        /// Clears only the tree and leaves xdInsurance as it is. Select afterwards writes an empty
        /// Insurances element, while a refresh brings back the saved checks.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            radTreeView1.SelectedNodes.Clear();
            foreach (RadTreeNode rtnSelected in radTreeView1.CheckedNodes)
            {
                rtnSelected.Checked = false; 
            }
            radTreeView1.CollapseAll();
        }

        /// <summary>
        /// Rebuilds the table and tree with or without the facility filter, then re-checks from
        /// xdInsurance.
        /// </summary>
        private void chkFacilityOnly_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

		#endregion
    }
}
