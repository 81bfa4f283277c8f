/*
 * Drives a drill-down picker over a hierarchy of insurance rows from the cached "InsuranceSupport"
 * DataSet, where the xInsuranceID column gives a row's level from 1 (insurance) to 4 (sub-plan)
 * and ParentID links it to the level above. Initialize copies the Insurance table into
 * mdtInsurances, optionally narrows it to one facility, marks a few rows visible and fills the
 * left-hand insurance list. Picking an item in a column fills the next column with its children,
 * and the column the item sits in slides left over the one before it, using an animation queued
 * with BeginInvoke. The breadcrumb links and SelectedNames follow the current path. Select gathers
 * the chosen IDs and raises InsuranceSelect; Cancel raises CancelClick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Report
{
    public partial class CtrlInsurancePayorSelection : UserControl
    {

        #region Public Delegates

        /// <summary>
        /// Signature of InsuranceSelect; the args carry the master ID and name, the payor ID and
        /// the first entry of SelectedNames as built at Select time.
        /// </summary>
        public delegate void InsuranceDetailEventHandler(object CtrlInsurancePayorSelection, InsuranceDetailArgs DetailArgs);
        public event InsuranceDetailEventHandler InsuranceSelect;

        #endregion

        #region Private Members

        /// <summary>
        /// Used with BeginInvoke to run SlideListAsync later on the UI thread; SlideListAsync takes
        /// object, which a Control argument converts to.
        /// </summary>
        private delegate void ListControlSlide(Control pPanelToSlide);

        /// <summary>
        /// Working copy of the cached Insurance table; its Visible flags and facility filtering are
        /// changed here without touching the cache.
        /// </summary>
        private DataTable mdtInsurances;
        /// <summary>
        /// Set by a non-empty search and cleared only by Initialize; while set, BuildBreadCrumb
        /// blanks the breadcrumb and returns early.
        /// </summary>
        private bool mblnIsSearchResult;
        private bool mblnAllowMultiSelect;
        private List<string> mlstSelectedNames;
        /// <summary>
        /// Filled as items are picked and rebuilt by GetSelectedIDs when Select is pressed.
        /// </summary>
        private List<int> mintSelectedInsuranceIDs;
        /// <summary>
        /// int.MinValue means no facility is set, so Initialize skips the facility-only filter even
        /// when the checkbox is ticked.
        /// </summary>
        private int mintFacilityID = int.MinValue;
        private List<int> mlstAllowedInsuranceIDSelections;
        private bool mblnAllowPayorSelection = true;
        private bool mblnAllowPlanSelection = true;
        private bool mblnAllowSubPlanSelection = true;
        private bool mblnAllowInsuranceSelection;
        private string mstrMasterName = "";
        private int mintMasterID;
        private int mintPayorID;
        /// <summary>
        /// Raw flag; the property also returns false whenever payor selection is disallowed, while
        /// ListItem_Click and lnkInsurance_LinkClicked read this field directly.
        /// </summary>
        private bool requirePayorSelection;
        private bool mShowListPrice;

        #endregion

        #region Public Members

        public bool AllowMultiSelect
        {
            get
            {
                return mblnAllowMultiSelect;
            }
            set
            {
                mblnAllowMultiSelect = value;
            }
        }

        /// <summary>
        /// Created empty on first read; BuildBreadCrumb later keeps it at exactly one entry, which
        /// ListItem_ItemSelected and btnSelect_Click index at 0.
        /// </summary>
        [Browsable(false)]
        public List<string> SelectedNames
        {
            get
            {
                if (mlstSelectedNames == null)
                {
                    mlstSelectedNames = new List<string>(0);
                }
                return mlstSelectedNames;
            }
        }

        /// <summary>
        /// Read and written while items are picked; the getter creates an empty list on first use,
        /// so callers never see null from it.
        /// </summary>
        [Browsable(false)]
        public List<int> SelectedInsuranceIDs
        {
            get
            {
                if (mintSelectedInsuranceIDs == null)
                {
                    mintSelectedInsuranceIDs = new List<int>(0);
                }
                return mintSelectedInsuranceIDs;
            }
            set
            {
                // Exactly one ID also moves the lists to that item; SelectID does nothing until
                // Initialize has loaded mdtInsurances.
                mintSelectedInsuranceIDs = value;
                if (mintSelectedInsuranceIDs.Count == 1)
                {
                    // Make sure the value is passed to the picker list.
                    SelectID(mintSelectedInsuranceIDs[0]);
                }
            }
        }

        /// <summary>
        /// Defaults to int.MinValue, which turns off the facility filter in Initialize.
        /// </summary>
        [Browsable(false), Category("Insurance Details")]
        public int FacilityID
        {
            get
            {
                return mintFacilityID;
            }
            set
            {
                mintFacilityID = value;
            }
        }

        /// <summary>
        /// IDs at the insurance level that enable Select even when AllowInsuranceSelection is
        /// false.
        /// </summary>
        [Browsable(false), Category("Insurance Details")]
        public List<int> AllowedInsuranceIDSelections
        {
            get
            {
                if (mlstAllowedInsuranceIDSelections == null)
                {
                    mlstAllowedInsuranceIDSelections = new List<int>();
                }
                return mlstAllowedInsuranceIDSelections;
            }
            set
            {
                mlstAllowedInsuranceIDSelections = value;
            }
        }

        [Category("Insurance Details"), DefaultValue(true)]
        public bool AllowInsuranceSelection
        {
            get
            {
                return mblnAllowInsuranceSelection;
            }
            set
            {
                mblnAllowInsuranceSelection = value;
            }
        }

        [Category("Insurance Details"), DefaultValue(true)]
        public bool AllowPayorSelection
        {
            get
            {
                return mblnAllowPayorSelection;
            }
            set
            {
                mblnAllowPayorSelection = value;
            }
        }

        [Category("Insurance Details"), DefaultValue(true)]
        public bool AllowPlanSelection
        {
            get
            {
                return mblnAllowPlanSelection;
            }
            set
            {
                mblnAllowPlanSelection = value;
            }
        }

        [Category("Insurance Details"), DefaultValue(true)]
        public bool AllowSubPlanSelection
        {
            get
            {
                return mblnAllowSubPlanSelection;
            }
            set
            {
                mblnAllowSubPlanSelection = value;
            }
        }

        public int MasterID
        {
            get
            {
                return mintMasterID;
            }
            set
            {
                mintMasterID = value;
            }
        }

        public string MasterName
        {
            get
            {
                return mstrMasterName;
            }
            set
            {
                mstrMasterName = value;
            }
        }

        public int PayorID
        {
            get
            {
                return mintPayorID;
            }
            set
            {
                mintPayorID = value;
            }
        }

        public bool RequirePayorSelection
        {
            get
            {
                // Requiring a payor only makes sense when a payor can be picked, so disallowing
                // payor selection always reports false here.
                return AllowPayorSelection ? requirePayorSelection : false;
            }
            set
            {
                requirePayorSelection = value;
            }
        }

        public bool ShowListPrice
        {
            get
            {
                return mShowListPrice;
            }
            set
            {
                mShowListPrice = value;
            }
        }

        #endregion

        #region Construction

        public CtrlInsurancePayorSelection()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }

        #endregion

        #region Event delegates

        /// <summary>
        /// Raised by the Cancel button with empty EventArgs.
        /// </summary>
        public event EventHandler CancelClick;

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds everything from the cache; it is run again by Reset and whenever the facility
        /// checkbox changes, so any current selection and search state is dropped.
        /// </summary>
        public void Initialize()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Get a copy of the insurance lookup table.

            mdtInsurances = ((DataSet)(Cache.GetCacheObject("InsuranceSupport"))).Tables["Insurance"].Copy();
            DataTable dtTemp;

            // Facility mode rebuilds mdtInsurances: every row whose level is not 2 is kept, then
            // the Insurance row for each InsuranceID listed in the facility table is added.
            if (chkFacilityOnly.Checked && FacilityID != int.MinValue)
            {
                // Facility insurance only.
                if (!((DataSet)(Cache.GetCacheObject("InsuranceSupport"))).Tables.Contains("PayorFacility" + FacilityID))
                {
                    // Retrieve and add facility to external cache.
                    Velreto.ServerProxy.PopulateCache server = new Velreto.Server.PopulateCache();

                    // Fetched from the server only once per facility; the result is stored in the
                    // shared DataSet under "PayorFacility" plus the ID, so later calls find it
                    // cached.
                    DataSet ds = server.GetFacilityInsuranceSupport(FacilityID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    dtTemp = ds.Tables["PayorFacility"];
                    dtTemp.TableName = "PayorFacility" + FacilityID;
                    // A DataTable can belong to only one DataSet, so it must leave the server
                    // result before being added to the cached set.
                    ds.Tables.Remove(dtTemp);
                    ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Add(dtTemp);

                }

                // A copy, so the loop below reads a table that nothing else changes.
                DataTable dtTempIDList = ((DataSet)(Cache.GetCacheObject("InsuranceSupport"))).Tables["PayorFacility" + FacilityID].Copy();


                DataTable dtInsuranceSupport = ((DataSet)(Cache.GetCacheObject("InsuranceSupport"))).Tables["Insurance"].Copy();

                // Clear the insurances before adding only the insurances that are relavant to the facility.
                mdtInsurances.Clear();

                // Flesh out the cascading structures of the relevant items.

                DataRow[] drRelations = dtInsuranceSupport.Select("xInsuranceID <> 2");
                // Imports each row not at level 2, found again by its InsuranceID.
                for (int i = 0; i <= drRelations.Length - 1; i++)
                {
                    DataRow drCurrent = drRelations[i];
                    mdtInsurances.ImportRow(dtInsuranceSupport.Select("InsuranceID = " + drCurrent["InsuranceID"].ToString())[0]);
                }

                // Only these rows supply level 2, so payors outside the facility's list never
                // reach the payor column.
                foreach (DataRow drCurrent in dtTempIDList.Rows)
                {
                    mdtInsurances.ImportRow(dtInsuranceSupport.Select("InsuranceID = " + drCurrent["InsuranceID"].ToString())[0]);
                }
            }
            // Default rows to add.
            DataRow[] drVisibleRows = mdtInsurances.Select("InsuranceID in (6,11,12)");
            // BuildList shows only rows with Visible = 1, so these three fixed IDs are always made
            // visible on top of whatever flags the cache holds.
            for (int i = 0; i < drVisibleRows.Length; i++)
            {
                drVisibleRows[i]["Visible"] = 1;
            }
            //Display the list price option
            if (mShowListPrice)
            {
                // The row for ID 7 is made visible only when ShowListPrice is set before
                // Initialize runs.
                drVisibleRows = mdtInsurances.Select("InsuranceID in (7)");
                for (int i = 0; i < drVisibleRows.Length; i++)
                {
                    drVisibleRows[i]["Visible"] = 1;
                }
            }
            // Apply any changes we've made to the live table.

            mdtInsurances.AcceptChanges();

            // Initialize the search control.

            ctlSearchBox1.Initialize();

            // Build the insurance list.

            BuildList("xInsuranceID = 1", pnlInsurance);

            // Set the lengths of the list containers.

            pnlSubPlanBorder.Width = pnlPlanBorder.Width = pnlPayorBorder.Width = pnlInsuranceBorder.Width = (this.Width / 2) - 7;

            // Set the left pos of the list containers.

            pnlPayorBorder.Left = pnlInsuranceBorder.Right + 7;
            pnlSubPlanBorder.Left = pnlPlanBorder.Left = pnlPayorBorder.Left;
            pnlPlanBorder.BringToFront();
            pnlPayorBorder.BringToFront();

            // The current parent of the list for reference of where things should be.

            pnlInsurance.Tag = 0;
            // Tag 0 marks the left column and 1 the right; setting them before ResetAllLists means
            // its slide-back calls see the right column and queue no animation.
            pnlPayor.Tag = pnlPlan.Tag = pnlSubPlan.Tag = 1;

            // Ensure no elements are remain.

            ResetAllLists();

            // Build the breadcrumb names.

            BuildBreadCrumb();

            // Don't allow for a selection to be made unless a payor is confirmed

            btnSelect.Enabled = false;

            // Not a result of a search.

            mblnIsSearchResult = false;

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Rebuilds the on-screen path to pID, picking each level from the top down; each search
        /// finds an item only if the level above has already put it in its panel.
        /// </summary>
        public void SelectID(int pID)
        {
            if (mdtInsurances == null) { return; }

            Cursor.Current = Cursors.WaitCursor;

            ResetAllLists();

            int[] pathIDs = {int.MinValue, int.MinValue, int.MinValue, int.MinValue};
            // Example: sub-plan 40 with parent plan 12, payor 9 and insurance 5 gives {5, 9, 12,
            // 40}; a plan ID gives {5, 9, 12, int.MinValue}.
            rBuildIDPath(pID, ref pathIDs);

            // Levels not on the path stay at int.MinValue and are skipped.
            if (pathIDs[0] != int.MinValue)
            {
                SelectListItemByID(pathIDs[0], pnlInsurance);
            }
            if (pathIDs[1] != int.MinValue)
            {
                SelectListItemByID(pathIDs[1], pnlPayor);
            }
            if (pathIDs[2] != int.MinValue)
            {
                SelectListItemByID(pathIDs[2], pnlPlan);
            }
            if (pathIDs[3] != int.MinValue)
            {
                SelectListItemByID(pathIDs[3], pnlSubPlan);
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Empties the three right-hand lists and queues a slide back to the right column for the
        /// plan and payor panels that were moved left.
        /// </summary>
        private void ResetAllLists()
        {
            ClearList(pnlPayor);
            ClearList(pnlPlan);
            ClearList(pnlSubPlan);

            SlideList(pnlPlanBorder, false);
            SlideList(pnlPayorBorder, false);
        }

        /// <summary>
        /// Removes and disposes every child of pContainer; errors from a single child are swallowed
        /// so the rest are still removed.
        /// </summary>
        private void ClearList(Control pContainer)
        {

            pContainer.SuspendLayout();
            // Always takes index 0, since each removal shifts the rest down; the loop runs once
            // per child counted at the start.
            for (int i = pContainer.Controls.Count; i > 0; i--)
            {
                Control ChildControl = pContainer.Controls[0];
                try
                {
                    pContainer.Controls.Remove(ChildControl);
                    ChildControl.Dispose();
                }
                catch
                { }

            }

            // Picks up anything left if a removal above failed.
            pContainer.Controls.Clear();
            pContainer.ResumeLayout(false);
            pContainer.PerformLayout();
        }

        /// <summary>
        /// Refills pContainer with one list item per visible row matching pQuery, sorted by Name.
        /// </summary>
        private void BuildList(string pQuery, Control pContainer)
        {
            Cursor.Current = Cursors.WaitCursor;

            ClearList(pContainer);

            pContainer.SuspendLayout();

            // Build each item.

            int intTop = 2;
            // pQuery is wrapped in parentheses so an OR inside it cannot get round the Visible = 1
            // test.
            foreach (DataRow drItem in mdtInsurances.Select("Visible = 1 AND (" + pQuery + ")", "Name"))
            {
                ctlTouchScreenListItem newItem = new ctlTouchScreenListItem();

                newItem.Location = new Point(2, intTop);
                newItem.Text = drItem["Name"].ToString();
                newItem.Width = pContainer.Width - 4;
                newItem.ItemSelected += new EventHandler(ListItem_ItemSelected);
                newItem.Click += new EventHandler(ListItem_Click);

                // The item's Tag holds its InsuranceID; the selection, path and breadcrumb code
                // all read IDs back from here.
                newItem.Tag = (int)drItem["InsuranceID"];

                pContainer.Controls.Add(newItem);
                // Items stack downward: with items 30 pixels high, tops run 2, 32, 62 and so on.
                intTop += newItem.Height;

            }

            pContainer.ResumeLayout(false);
            pContainer.PerformLayout();

            pContainer.Invalidate();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles a pick in any column: builds the child list in the next column, sets whether
        /// Select is enabled, records the ID, keeps the column single-select, and slides the column
        /// left when it has children to show.
        /// </summary>
        private void ListItem_ItemSelected(object sender, EventArgs e)
        {
            ctlTouchScreenListItem thisItem = (ctlTouchScreenListItem)sender;
            bool blnPopulateNext = false;

            if (thisItem.Parent == pnlInsurance)
            {
                BuildList("xInsuranceID = 2 AND ParentID = " + thisItem.Tag.ToString(), pnlPayor);
                blnPopulateNext = (pnlPayor.Controls.Count > 0);
                // The next column is worth revealing only if it has items and some deeper level
                // may still be chosen.
                blnPopulateNext &= (AllowPayorSelection || AllowPlanSelection || AllowSubPlanSelection);

                // At the insurance level Select needs no required payor and either open insurance
                // selection or this ID in AllowedInsuranceIDSelections.
                btnSelect.Enabled = !RequirePayorSelection 
                    && (AllowInsuranceSelection || AllowedInsuranceIDSelections.Contains((int)thisItem.Tag));
            }
            else if (thisItem.Parent == pnlPayor)
            {
                BuildList("xInsuranceID = 3 AND ParentID = " + thisItem.Tag.ToString(), pnlPlan);
                blnPopulateNext = (pnlPlan.Controls.Count > 0);
                blnPopulateNext &= (AllowPlanSelection || AllowSubPlanSelection);

                // At the payor and plan levels Select depends only on whether that level may be
                // chosen.
                btnSelect.Enabled = AllowPayorSelection;
            }
            else if (thisItem.Parent == pnlPlan)
            {
                BuildList("xInsuranceID = 4 AND ParentID = " + thisItem.Tag.ToString(), pnlSubPlan);
                blnPopulateNext = (pnlSubPlan.Controls.Count > 0);
                blnPopulateNext &= (AllowSubPlanSelection);

                btnSelect.Enabled = (AllowPlanSelection);
            }
            else
            {
                // A sub-plan pick names its payor, plan and sub-plan.
                if (!AllowMultiSelect)
                {
                    // A sub-plan pick leaves Select as set by the plan pick.
                    SelectedNames[0] = lnkPayor.Text + " / " + lnkPlan.Text + " / " + thisItem.Text;
                }
                else
                {
                    SelectedNames[0] = lnkPayor.Text + " / " + lnkPlan.Text + " / " + thisItem.Text;
                }
            }

            // Records the ID only when this pick could be submitted; without multi-select the list
            // holds just the latest pick.
            if (btnSelect.Enabled)
            {
                if (!AllowMultiSelect)
                {
                    // Clear out the previous selection.

                    SelectedInsuranceIDs.Clear();
                }

                // Add the ID.
                SelectedInsuranceIDs.Add((int)thisItem.Tag);
            }

            // It can only have one unless we are in a subplan container.
            // In which the similar plans may be selected.

            if (thisItem.Parent != pnlSubPlan)
            {
                ListItemSelected(thisItem);
                BuildBreadCrumb();
            }
            else
            {
                if (!AllowMultiSelect)
                {
                    ListItemSelected(thisItem);
                }
            }

            // Slide the list once building the next one.

            if ((blnPopulateNext) && ((int)thisItem.Parent.Tag == 1))
            {
                // Only an item in the right column moves its border panel left; insurance items
                // are already on the left, so their payor list simply appears on the right.
                SlideList(thisItem.Parent.Parent, true);
            }

        }

        /// <summary>
        /// Click reaches this handler with the item's selection state before the change, so an item
        /// that still reads as selected here is being turned off.
        /// </summary>
        private void ListItem_Click(object sender, EventArgs e)
        {
            // This is a workaround to detect when an item is deselected.

            ctlTouchScreenListItem thisItem = (ctlTouchScreenListItem)sender;

            // Deselecting an item clears the selection in the next column down, but its list stays
            // built.
            if (thisItem.IsSelected)
            {
                // When an insurance is deselected.
                if (thisItem.Parent == pnlInsurance)
                {
                    // Reads the raw field, so a required payor disables Select here even when
                    // payor selection is disallowed.
                    if (requirePayorSelection)
                    {
                        btnSelect.Enabled = false;
                    }
                    ClearListSelection(pnlPayor);
                }
                else if (thisItem.Parent == pnlPayor)
                {
                    ClearListSelection(pnlPlan);
                }
                else if (thisItem.Parent == pnlPlan)
                {
                    ClearListSelection(pnlSubPlan);
                }
            }
        }

        /// <summary>
        /// Deselects every item in pItem's column except pItem; each child is assumed to be a
        /// ctlTouchScreenListItem, as BuildList makes them.
        /// </summary>
        private void ListItemSelected(ctlTouchScreenListItem pItem)
        {
            // Does a shallow clear of the selection on the parent container.

            pItem.Parent.SuspendLayout();
            foreach (Control ChildControl in pItem.Parent.Controls)
            {
                if (ChildControl != pItem)
                {
                    ((ctlTouchScreenListItem)ChildControl).IsSelected = false;
                }
            }
            pItem.Parent.ResumeLayout(false);
            pItem.Parent.PerformLayout();
        }

        /// <summary>
        /// Deselects every item in pContainer without removing any.
        /// </summary>
        private void ClearListSelection(Control pContainer)
        {
            pContainer.SuspendLayout();
            foreach (Control ChildControl in pContainer.Controls)
            {
                ((ctlTouchScreenListItem)ChildControl).IsSelected = false;
            }
            pContainer.ResumeLayout(false);
            pContainer.PerformLayout();

        }

        /// <summary>
        /// Walks from pID up through ParentID, storing each ID at index level minus 1; it stops at
        /// level 1 or at an ID missing from mdtInsurances.
        /// </summary>
        private void rBuildIDPath(int pID, ref int[] pPathIDs)
        {
            DataRow[] drSelection = mdtInsurances.Select("InsuranceID = " + pID);
            if (drSelection.Length > 0)
            {
                int itemLevel = System.Convert.ToInt32(drSelection[0]["xInsuranceID"]);
                // The level must be between 1 and 4 to fit the four-slot path.
                pPathIDs[itemLevel - 1] = pID;
                if (itemLevel > 1)
                {
                    rBuildIDPath(System.Convert.ToInt32(drSelection[0]["ParentID"]), ref pPathIDs);
                }
            }
        }

        /// <summary>
        /// Scrolls the item with ID pID into view and raises its Click, which drives the same
        /// handlers as a user tap; returns its text, or an empty string if not found.
        /// </summary>
        private string SelectListItemByID(int pID, Control pContainer)
        {

            foreach (Control scanConttrol in pContainer.Controls)
            {
                if ((int)scanConttrol.Tag == pID)
                {
                    ((Panel)pContainer).ScrollControlIntoView(scanConttrol);
                    ((ctlTouchScreenListItem)scanConttrol).RaiseOnClick();
                    return scanConttrol.Text;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the breadcrumb links, MasterID, MasterName and SelectedNames[0] from what is
        /// selected in the first three columns.
        /// </summary>
        private void BuildBreadCrumb()
        {
            lnkInsurance.Text = lnkPayor.Text = lnkPlan.Text = String.Empty;
            lblVPayor.Visible = lblVPlan.Visible = false;

            // The labels are blanked first, so a search result leaves an empty breadcrumb.
            if (mblnIsSearchResult)
            {
                // Don't build this when we've searched.
                return;
            }

            // Ensure the no selected names list is present

            if (SelectedNames.Count != 1)
            {
                // Keeps SelectedNames at exactly one entry, which other methods write and read at
                // index 0.
                SelectedNames.Clear();
                SelectedNames.Add(string.Empty);
            }
            SelectedNames[0] = string.Empty;

            foreach (Control ChildControl in pnlInsurance.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    lnkInsurance.Text = ChildControl.Text;
                    lnkInsurance.Tag = ChildControl.Tag;
                    // If nothing is selected in the insurance list, MasterID and MasterName keep
                    // their earlier values.
                    mintMasterID = Convert.ToInt32(ChildControl.Tag);
                    mstrMasterName = ChildControl.Text;
                    break;
                }
            }

            foreach (Control ChildControl in pnlPayor.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    lblVPayor.Visible = true;

                    lnkPayor.Text = ChildControl.Text;
                    lnkPayor.Tag = ChildControl.Tag;

                    // Ensure there's someone selected for the name.
                    SelectedNames[0] = lnkPayor.Text;

                    break;
                }
            }


            foreach (Control ChildControl in pnlPlan.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    lblVPlan.Visible = true;

                    lnkPlan.Text = ChildControl.Text;
                    lnkPlan.Tag = ChildControl.Tag;

                    // Ensure there's someone selected for the name.
                    SelectedNames[0] += " / " + lnkPlan.Text;

                    break;
                }
            }

            // Chains the labels left to right by their current widths, so empty ones take no room.
            lblVPayor.Left = lnkInsurance.Right;
            lnkPayor.Left = lblVPayor.Right;
            lblVPlan.Left = lnkPayor.Right;
            lnkPlan.Left = lblVPlan.Right;
        }

        /// <summary>
        /// Queues an animated move of pContainer's border panel; pToLeft slides it to the left
        /// column.
        /// </summary>
        private void SlideList(Control pContainer, bool pToLeft)
        {
            // Leave the panel where it is.

            if ((pToLeft) && (0.Equals(pContainer.Controls[0].Tag))) { return; }
            // With the check above, a slide is queued only when it changes columns. A panel moves
            // left only from the right column and back only from the left one; the Tag below
            // holds the column already targeted, as Left keeps its old value until a queued slide runs.
            if ((!pToLeft) && (1.Equals(pContainer.Controls[0].Tag))) { return; }

            // BeginInvoke runs the animation after the current handler returns, so a list built
            // just before is already in place when it slides.
            this.BeginInvoke(new ListControlSlide(SlideListAsync), pContainer);

            // Save the location.

            pContainer.Controls[0].Tag = pToLeft ? 0 : 1;
        }

        /// <summary>
        /// Runs on the UI thread and blocks it for the whole animation, sleeping 20 ms between
        /// steps.
        /// </summary>
        private void SlideListAsync(object stateInfo)
        {
            Control thisControl = (Control)stateInfo;

            thisControl.BringToFront();

            this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));

            int intVelocity = 80;
            // A panel not in the left column heads for pnlInsuranceBorder.Left; one already there
            // heads back to pnlSubPlanBorder.Left.
            bool opRight = thisControl.Left < ((thisControl.Left != pnlInsuranceBorder.Left) ? pnlInsuranceBorder.Left : pnlSubPlanBorder.Left);
            int intEndPos = (thisControl.Left != pnlInsuranceBorder.Left) ? pnlInsuranceBorder.Left : pnlSubPlanBorder.Left;

            while (thisControl.Left != intEndPos)
            {
                if (opRight)
                {
                    thisControl.Left += intVelocity;
                    if (thisControl.Left >= intEndPos)
                    {
                        break;
                    }
                }
                else
                {

                    thisControl.Left -= intVelocity;
                    if (thisControl.Left <= intEndPos)
                    {
                        break;
                    }
                }

                // Steps shrink by 8 down to a floor of 10. From 315 to 0: 235, 163, 99, 43, then
                // -5 ends the loop.
                intVelocity = Math.Max(intVelocity - 8, 10);

                Thread.Sleep(20);
                this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));
            }
            // Steps overshoot the end point, so the final position is set exactly here. SlideListAsync
            // tells the columns apart by exact equality with pnlInsuranceBorder.Left.
            thisControl.Left = intEndPos;

            this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));
        }

        /// <summary>
        /// Rebuilds SelectedInsuranceIDs from the first selected item in each column, in order from
        /// insurance to sub-plan; with multi-select, every selected sub-plan is added.
        /// </summary>
        private void GetSelectedIDs()
        {
            SelectedInsuranceIDs.Clear();

            foreach (Control ChildControl in pnlInsurance.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    SelectedInsuranceIDs.Add((int)ChildControl.Tag);
                    break;
                }
            }
            foreach (Control ChildControl in pnlPayor.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    SelectedInsuranceIDs.Add((int)ChildControl.Tag);
                    break;
                }
            }
            foreach (Control ChildControl in pnlPlan.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    SelectedInsuranceIDs.Add((int)ChildControl.Tag);
                    break;
                }
            }
            foreach (Control ChildControl in pnlSubPlan.Controls)
            {
                if (((ctlTouchScreenListItem)ChildControl).IsSelected)
                {
                    SelectedInsuranceIDs.Add((int)ChildControl.Tag);
                    // Can stack up multiple only if we aren't multi select. Therefore, if we are try and find one, else bail.
                    if (!AllowMultiSelect)
                    {
                        break;
                    }
                }
            }
            // The last selected ID becomes the bill payor.
            int i;
            // Leaves the last ID in mintPayorID; e.g. {5, 9, 12} gives 12. An empty list leaves
            // PayorID unchanged.
            for (i = 0; i < SelectedInsuranceIDs.Count; i++)
            {
                mintPayorID = SelectedInsuranceIDs[i];
            }
        }

        #endregion

        /// <summary>
        /// Passes text typed on the on-screen keyboard to the search box as if it had been searched
        /// there.
        /// </summary>
        private void btnKbd_Click(object sender, EventArgs e)
        {
            FormKeyboard fk = new FormKeyboard();
            fk.StartPosition = FormStartPosition.CenterParent;
            if (fk.ShowDialog(this) == DialogResult.OK)
            {
                ctlSearchBox1.RaiseOnSearch(fk.result);
            }
        }

        /// <summary>
        /// An empty search is ignored; otherwise the right-hand lists are cleared and the
        /// breadcrumb blanked.
        /// </summary>
        private void ctlSearchBox1_OnSearch(object sender, StringValueEventArgs e)
        {
            if (e.Value.Length > 0)
            {
                mblnIsSearchResult = true;
                ResetAllLists();
                BuildBreadCrumb();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// IDs are gathered again here, so the event uses the screen selection rather than the
        /// running list from the item handlers.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetSelectedIDs();
            if (InsuranceSelect != null)
            {
                InsuranceSelect(this, new InsuranceDetailArgs(mintMasterID, mstrMasterName, mintPayorID, SelectedNames[0]));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClick != null)
            {
                CancelClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Goes back to the insurance level: the plan and sub-plan lists are emptied, both panels
        /// slide back, and only the payor selection is cleared, so the payor list stays built.
        /// </summary>
        private void lnkInsurance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clear the other lists
            ClearList(pnlPlan);
            ClearList(pnlSubPlan);

            // Ensure the lists are raised back to the insurance level.
            SlideList(pnlPlanBorder, false);
            SlideList(pnlPayorBorder, false);

            // Handle selection effects.
            ClearListSelection(pnlPayor);

            if (requirePayorSelection)
            {
                btnSelect.Enabled = false;
            }

            // Correct the views.
            BuildBreadCrumb();
        }

        /// <summary>
        /// Goes back to the payor level: the payor panel stays in the left column while the plan
        /// panel slides back to the right.
        /// </summary>
        private void lnkPayor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clear the other lists
            ClearList(pnlSubPlan);

            // Ensure the lists are raised back to the payor level.
            SlideList(pnlPlanBorder, false);

            // Handle selection effects.
            ClearListSelection(pnlPlan);

            // Correct the views.
            BuildBreadCrumb();
        }

        /// <summary>
        /// Only the sub-plan selection is cleared; no panels move.
        /// </summary>
        private void lnkPlan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handle selection effects.
            ClearListSelection(pnlSubPlan);

            // Correct the views.
            BuildBreadCrumb();
        }

        /// <summary>
        /// The designer hooks this handler after setting Checked, so it fires only on user changes,
        /// never during InitializeComponent.
        /// </summary>
        private void chkFacilityOnly_CheckedChanged(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Invalidates each item in the scrolled panel so it redraws.
        /// </summary>
        private void pnlListItems_Scroll(object sender, ScrollEventArgs e)
        {
            // Forece a redraw so we don't have artifacting.
            foreach (Control c in ((Panel)sender).Controls)
            {
                c.Invalidate();
            }
        }
    }
}
