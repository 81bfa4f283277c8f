/*
 * Lets the user pick an entry from a four-level insurance hierarchy (xInsuranceID 1 to 4, linked
 * by ParentID) held in the cached "InsuranceSupport" data set. Initialize copies the "Insurance"
 * table into mdtInsurances, can narrow its payors to one facility, applies the visibility
 * overrides and builds only the top list. Choosing an item builds the next level's list from that
 * item's children, may slide the next panel into view, and enables Select according to the
 * per-level flags. The breadcrumb links step back up the levels, and Select raises InsuranceSelect
 * with the last collected ID. SelectID does nothing until Initialize has run, while the static
 * SelectedName reads the cache directly and needs no instance.
 */
using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using System.Data;
 using System.Drawing;
 using System.Linq;
 using System.Threading;
 using System.Windows.Forms;
 
 namespace Velreto.Client.Common
 {
   public partial class ctlInsuranceSelection : UserControl
   {
     /// <summary>
     /// Working copy of the cached Insurance table. Rows carry InsuranceID, xInsuranceID (level 1
     /// to 4), ParentID, Name and Visible, and only rows with Visible = 1 are listed.
     /// </summary>
     private DataTable mdtInsurances;
     /// <summary>
     /// Set by a non-empty search and cleared again only by Initialize. While it is true,
     /// BuildBreadCrumb leaves the breadcrumb blank.
     /// </summary>
     private bool mblnIsSearchResult = false;
     /// <summary>
     /// int.MinValue means no facility, and Initialize then skips the facility payor filter.
     /// </summary>
     private int mintFacilityID = int.MinValue;
     private bool mblnAllowMultiSelect;
     private List<string> mlstSelectedNames;
     /// <summary>
     /// Filled as items are picked and rebuilt by GetSelectedIDs. Select raises its last element.
     /// </summary>
     private List<int> mintSelectedInsuranceIDs;
     /// <summary>
     /// Checked only at the insurance level, where it enables Select even when
     /// AllowInsuranceSelection is false.
     /// </summary>
     private List<int> mlstAllowedInsuranceIDSelections;
     /// <summary>
     /// IDs in this list keep Select disabled at every level, whatever the Allow flags say.
     /// </summary>
     private List<int> mlstRestrictedInsuranceIDSelections;
     /// <summary>
     /// Initialize applies RemovedInsuranceIDs before this list, so an ID that is in both lists
     /// ends up visible.
     /// </summary>
     private List<int> mlstVisibleInsuranceIDs;
     private List<int> mlstRemovedInsuranceIDs;
     private bool mblnAllowInsuranceSelection;
     private bool mblnAllowPayorSelection = true;
     private bool mblnAllowPlanSelection = true;
     private bool mblnAllowSubPlanSelection = true;
     private bool mblnForceSubplansVisible;
 
     public ctlInsuranceSelection()
     {
       InitializeComponent();
       DoubleBuffered = true;
     }
 
     #region Event Declarations
     /// <summary>
     /// Raised by the Select button with the last ID in SelectedInsuranceIDs once GetSelectedIDs
     /// has rebuilt the list.
     /// </summary>
     public event IntegerValueEventHandler InsuranceSelect;
     public event EventHandler CancelClick;
     #endregion
 
     #region Properties
     public bool AllowMultiSelect
     {
       get { return mblnAllowMultiSelect; }
       set { mblnAllowMultiSelect = value; }
     }
 
     /// <summary>
     /// BuildBreadCrumb keeps this at exactly one entry, "payor / plan", and a subplan pick
     /// replaces that entry with "payor / plan / subplan".
     /// </summary>
     [Browsable(false)]
     public List<string> SelectedNames
     {
       get
       {
         if (mlstSelectedNames == null)
           mlstSelectedNames = new List<string>(0);
         return mlstSelectedNames;
       }
     }
 
     [Browsable(false)]
     public List<int> SelectedInsuranceIDs 
     { 
       get
       {
         if (mintSelectedInsuranceIDs == null)
           mintSelectedInsuranceIDs = new List<int>(0);
         return mintSelectedInsuranceIDs;
       }
       // Assigning a list with exactly one ID also highlights that entry through SelectID. A list
       // with any other count is only stored.
       set
       {
         mintSelectedInsuranceIDs = value;
         if (mintSelectedInsuranceIDs.Count == 1)
           SelectID(mintSelectedInsuranceIDs[0]);
       }
     }
     #endregion
 
     #region Public Methods
     [Browsable(false)]
     [Category("Insurance Details")]
     public int FacilityID
     {
       get { return mintFacilityID; }
       set { mintFacilityID = value; }
     }
 
     [Browsable(false)]
     [Category("Insurance Details")]
     public List<int> AllowedInsuranceIDSelections
     {
       get
       {
         if (mlstAllowedInsuranceIDSelections == null)
           mlstAllowedInsuranceIDSelections = new List<int>();
         return mlstAllowedInsuranceIDSelections;
       }
       set { mlstAllowedInsuranceIDSelections = value; }
     }
 
     [Browsable(false)]
     [Category("Insurance Details")]
     public List<int> RestrictedInsuranceIDSelections
     {
       get
       {
         if (mlstRestrictedInsuranceIDSelections == null)
           mlstRestrictedInsuranceIDSelections = new List<int>();
         return mlstRestrictedInsuranceIDSelections;
       }
       set { mlstRestrictedInsuranceIDSelections = value; }
     }
 
     [Browsable(false)]
     [Category("Insurance Details")]
     public List<int> VisibleInsuranceIDs
     {
       get
       {
         if (mlstVisibleInsuranceIDs == null)
           mlstVisibleInsuranceIDs = new List<int>();
         return mlstVisibleInsuranceIDs;
       }
       set { mlstVisibleInsuranceIDs = value; }
     }
 
     [Browsable(false)]
     [Category("Insurance Details")]
     public List<int> RemovedInsuranceIDs
     {
       get
       {
         if (mlstRemovedInsuranceIDs == null)
           mlstRemovedInsuranceIDs = new List<int>();
         return mlstRemovedInsuranceIDs;
       }
       set { mlstRemovedInsuranceIDs = value; }
     }
 
     /// <summary>
     /// These four flags are read when an item is picked. They decide whether Select is enabled for
     /// that level and whether the next list slides in, so a change takes effect on the next click.
     /// </summary>
     [Category("Insurance Details")]
     [System.ComponentModel.DefaultValue(false)]
     public bool AllowInsuranceSelection
     {
       get { return mblnAllowInsuranceSelection; }
       set
       {
         mblnAllowInsuranceSelection = value;
       }
     }
 
     [Category("Insurance Details")]
     [System.ComponentModel.DefaultValue(true)]
     public bool AllowPayorSelection
     {
       get { return mblnAllowPayorSelection; }
       set
       {
         mblnAllowPayorSelection = value;
       }
     }
 
     [Category("Insurance Details")]
     [System.ComponentModel.DefaultValue(true)]
     public bool AllowPlanSelection
     {
       get { return mblnAllowPlanSelection; }
       set
       {
         mblnAllowPlanSelection = value;
       }
     }
 
     [Category("Insurance Details")]
     [System.ComponentModel.DefaultValue(true)]
     public bool AllowSubPlanSelection
     {
       get { return mblnAllowSubPlanSelection; }
       set
       {
         mblnAllowSubPlanSelection = value;
       }
     }
 
     /// <summary>
     /// When true, Initialize marks every level-4 row visible after the Removed and Visible lists,
     /// which overrides RemovedInsuranceIDs for subplans.
     /// </summary>
     public bool ForceSubplansVisible
     {
       get 
       { return mblnForceSubplansVisible; }
       set 
       { mblnForceSubplansVisible = value; }
     }
     #endregion
 
     #region Initialization
     public void Initialize()
     {
       Cursor.Current = Cursors.WaitCursor;
 
       // The table is copied so that the visibility edits and the facility filter leave the cached
       // table unchanged.
       mdtInsurances = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Copy();
       if (chkFacilityOnly.Checked && FacilityID != int.MinValue)
       {
         DataTable dtPayors;
 
         // Each facility's payor table is fetched from the server once and stored in the cache as
         // "PayorFacility" plus the ID. Later calls copy that stored table.
         if (!((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Contains("PayorFacility" + FacilityID))
         {
           Velreto.Server.PopulateCache pc = new Velreto.Server.PopulateCache();
           DataSet dsFacility = pc.GetFacilityInsuranceSupport(FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
           DataTable dtFacility = dsFacility.Tables["PayorFacility"];
           dtFacility.TableName = "PayorFacility" + FacilityID;
           // A DataTable can belong to only one DataSet, so it is removed from the fetched set
           // before it is added to the cache.
           dsFacility.Tables.Remove(dtFacility);
           ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Add(dtFacility);
           dtPayors = dtFacility.Copy();
         }
         else
         {
           dtPayors = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["PayorFacility" + FacilityID].Copy();
         }
         DataTable dtInsurances = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Copy();
         // The table is rebuilt from every row that is not a payor, plus the payor rows the
         // facility table lists. Other payors, and the plans under them, can no longer be reached.
         mdtInsurances.Clear();
         foreach (DataRow row in dtInsurances.Select("xInsuranceID <> 2"))
           mdtInsurances.ImportRow(dtInsurances.Select("InsuranceID = " + row["InsuranceID"].ToString())[0]);
         foreach (DataRow row in dtPayors.Rows)
           mdtInsurances.ImportRow(dtInsurances.Select("InsuranceID = " + row["InsuranceID"].ToString())[0]);
       }
       ctlSearchBox1.Initialize();
 
       // Indexing [0] requires each listed ID to be present in mdtInsurances.
       foreach (int ID in RemovedInsuranceIDs)
       {
         DataRow dr = mdtInsurances.Select("InsuranceID = " + ID.ToString())[0];
         dr["Visible"] = 0;
         dr.AcceptChanges();
       }
       foreach (int ID in VisibleInsuranceIDs)
       {
         DataRow dr = mdtInsurances.Select("InsuranceID = " + ID.ToString())[0];
         dr["Visible"] = 1;
         dr.AcceptChanges();
       }
       if (ForceSubplansVisible)
       {
         foreach (DataRow dr in mdtInsurances.Select("xInsuranceID = 4"))
         {
           dr["Visible"] = 1;
           dr.AcceptChanges();
         }
       }
       mdtInsurances.AcceptChanges();
       // Only the top level is built here. The lower lists fill as items are picked.
       BuildList("xInsuranceID = 1", pnlInsurance);
       
       // All four border panels get half the width minus 7. At the default width of 630 that is
       // 308, so the three stacked panels sit at Left 308 + 7 = 315, beside the insurance panel.
       pnlInsuranceBorder.Width = 
         pnlPayorBorder.Width = 
         pnlPlanBorder.Width = 
         pnlSubPlanBorder.Width = (this.Width / 2) - 7;
       pnlPayorBorder.Left = pnlInsuranceBorder.Right + 7;
       pnlSubPlanBorder.Left = 
         pnlPlanBorder.Left = pnlInsuranceBorder.Right + 7;
       // The payor panel is brought to front last, so it covers the plan and subplan panels at the
       // shared position.
       pnlPlanBorder.BringToFront();
       pnlPayorBorder.BringToFront();
       // A list panel's Tag of 1 marks a list whose border can still slide left. The insurance
       // list gets 0, so it never slides.
       pnlInsurance.Tag = 0;
       pnlSubPlan.Tag = pnlPayor.Tag = pnlPlan.Tag = 1;
       ResetAllLists();
       BuildBreadCrumb();
       btnSelect.Enabled = false;
       mblnIsSearchResult = false;
       Cursor.Current = Cursors.Default;
     }
 
     /// <summary>
     /// rBuildIDPath fills one slot per level. For a subplan 40 under plan 30, payor 20 and
     /// insurance 10 the path is {10,20,30,40}, and for a payor the last two slots stay
     /// int.MinValue and are skipped. The levels are selected top-down because each list is built
     /// only after the level above it has been picked.
     /// </summary>
     public void SelectID(int pID)
     {
       if (mdtInsurances == null) return;
       Cursor.Current = Cursors.WaitCursor;
       ResetAllLists();
       int[] intIDPath = { int.MinValue, int.MinValue, int.MinValue, int.MinValue };
       rBuildIDPath(pID, ref intIDPath);
       
       if (intIDPath[0] != int.MinValue) SelectListItemByID(intIDPath[0], pnlInsurance);
       if (intIDPath[1] != int.MinValue) SelectListItemByID(intIDPath[1], pnlPayor);
       if (intIDPath[2] != int.MinValue) SelectListItemByID(intIDPath[2], pnlPlan);
       if (intIDPath[3] != int.MinValue) SelectListItemByID(intIDPath[3], pnlSubPlan);
       Cursor.Current = Cursors.Default;
     }
 
     /// <summary>
     /// Walks up through ParentID, writing each row's Name at index level minus 1, and stops at
     /// level 1 or at an ID it cannot find. It reads the cached table, so visibility and facility
     /// filters do not affect it.
     /// </summary>
     public static void rBuildNamePath(int pID, ref string[] pPathNames)
     {
       string strReturn = string.Empty;
       DataRow[] drA = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"].Select("InsuranceID = " + pID);
       if (drA.Length > 0)
       {
         int intInsuranceID = Convert.ToInt32(drA[0]["xInsuranceID"]);
         pPathNames[intInsuranceID - 1] = drA[0]["Name"].ToString();
         if (intInsuranceID > 1)
           rBuildNamePath(Convert.ToInt32(drA[0]["ParentID"]), ref pPathNames);
       }
     }
 
     /// <summary>
     /// Example: for the path {"Ins","Pay","Plan",""}, slot 0 is blanked, two names remain and the
     /// result is "Pay / Plan". For a level-1 ID the insurance name moves into slot 1, so the
     /// result is that name alone.
     /// </summary>
     public static string SelectedName(int pID)
     {
       if (pID == int.MinValue) return String.Empty; 
       Cursor.Current = Cursors.WaitCursor;
       string strFullName = String.Empty;
       string[] strPathNames = { string.Empty, string.Empty, string.Empty, string.Empty };
       rBuildNamePath(pID, ref strPathNames);
       if (strPathNames[1].Length == 0) strPathNames[1] = strPathNames[0];
       strPathNames[0] = string.Empty;
       int intCount = 0;
       foreach (string str in strPathNames)
       {
         if (str.Length > 0) intCount++;
       }
       if (intCount > 0)
       {
         strFullName = String.Join(" / ", strPathNames, 1, intCount);
       }
       Cursor.Current = Cursors.Default;
       return strFullName;
     }
     #endregion
 
     #region Interface Actions
     private void ResetAllLists()
     {
       ClearList(pnlPayor);
       ClearList(pnlPlan);
       ClearList(pnlSubPlan);
       SlideList(pnlPlanBorder, false);
       SlideList(pnlPayorBorder, false);
     }
 
     /// <summary>
     /// Removing index 0 on every pass, counted from the starting count, stays valid while the
     /// collection shrinks. Each removed item is disposed.
     /// </summary>
     private void ClearList(Control pContainer)
     {
       pContainer.SuspendLayout();
       for (int i = pContainer.Controls.Count; i > 0; i--)
       {
         Control c = pContainer.Controls[0];
         try
         {
           pContainer.Controls.Remove(c);
           c.Dispose();
         }
         catch {   }
       }
       pContainer.Controls.Clear();
       pContainer.ResumeLayout(false);
       pContainer.PerformLayout();
     }
     
     /// <summary>
     /// The query is combined with Visible = 1 and the rows are sorted by Name. Items are stacked
     /// from y = 2, so with height h they sit at 2, 2+h, 2+2h. The Tag holds the InsuranceID as an
     /// int, and other methods cast it back.
     /// </summary>
     private void BuildList(string pQuery, Control pContainer)
     {
       Cursor.Current = Cursors.WaitCursor;
       ClearList(pContainer);
       pContainer.SuspendLayout();
       int intY = 2;
       foreach(DataRow dr in mdtInsurances.Select("Visible = 1 AND (" + pQuery + ")", "Name")) 
       {
         ctlTouchScreenListItem item = new ctlTouchScreenListItem();
         item.Location = new Point(2, intY);
         item.Text = dr["Name"].ToString();
         item.Width = pContainer.Width - 4;
         item.ItemSelected += new EventHandler(ListItem_ItemSelected);
         item.Click += new EventHandler(ListItem_Click);
         item.Tag = (int)dr["InsuranceID"];
         pContainer.Controls.Add(item);
         intY += item.Height;
       }
       pContainer.ResumeLayout(false);
       pContainer.PerformLayout();
       pContainer.Invalidate();
       Cursor.Current = Cursors.Default;
     }
 
     /// <summary>
     /// Handles a pick at any level. It builds the child list for the next level, slides only when
     /// that list has items and some deeper level is selectable, and enables Select from that
     /// level's flag and RestrictedInsuranceIDSelections. The insurance level also checks
     /// AllowedInsuranceIDSelections.
     /// </summary>
     private void ListItem_ItemSelected(object sender, EventArgs e)
     {
       ctlTouchScreenListItem item = (ctlTouchScreenListItem)sender;
       bool blnSlide = false;
       if (item.Parent == pnlInsurance)
       {
         BuildList("xInsuranceID = 2 AND ParentID = " + item.Tag.ToString(), pnlPayor);
         blnSlide = pnlPayor.Controls.Count > 0;
         blnSlide &= AllowPayorSelection || AllowPlanSelection || AllowSubPlanSelection;
         btnSelect.Enabled =
           (AllowInsuranceSelection && !RestrictedInsuranceIDSelections.Contains((int)item.Tag)) ||
           AllowedInsuranceIDSelections.Contains((int)item.Tag);
       }
       else if (item.Parent == pnlPayor)
       {
         BuildList("xInsuranceID = 3 AND ParentID = " + item.Tag.ToString(), pnlPlan);
         blnSlide = pnlPlan.Controls.Count > 0;
         blnSlide &= AllowPlanSelection || AllowSubPlanSelection;
         btnSelect.Enabled = AllowPayorSelection && !RestrictedInsuranceIDSelections.Contains((int)item.Tag);
       }
       else if (item.Parent == pnlPlan)
       {
         BuildList("xInsuranceID = 4 AND ParentID = " + item.Tag.ToString(), pnlSubPlan);
         blnSlide = pnlSubPlan.Controls.Count > 0;
         blnSlide &= AllowSubPlanSelection;
         btnSelect.Enabled = AllowPlanSelection && !RestrictedInsuranceIDSelections.Contains((int)item.Tag);
       }
       else
       {
         // At the subplan level the name is built from the breadcrumb link texts, because the
         // breadcrumb is not rebuilt for subplan picks.
         SelectedNames[0] = lnkPayor.Text + " / " + lnkPlan.Text + " / " + item.Text;
         btnSelect.Enabled = !RestrictedInsuranceIDSelections.Contains((int)item.Tag);
       }
       // In single-select mode the list is reset to hold only this ID. In multi-select mode the ID
       // is added unless it is already present.
       if (btnSelect.Enabled)
       {
         if (!AllowMultiSelect)
           SelectedInsuranceIDs.Clear();
         if (!SelectedInsuranceIDs.Contains((int)item.Tag))
           SelectedInsuranceIDs.Add((int)item.Tag);
       }
       // Picking a subplan leaves the breadcrumb as it is, and in multi-select mode it also keeps
       // the other selected subplans, so several can be chosen.
       if (item.Parent != pnlSubPlan)
       {
         ListItemSelected(item);
         BuildBreadCrumb();
       }
       else if (!AllowMultiSelect)
         ListItemSelected(item);
       // Parent.Parent is the border panel. It slides left over the insurance list to show the
       // panel beneath it, and only while its list's Tag is still 1.
       if (blnSlide && (int)item.Parent.Tag == 1)
         SlideList(item.Parent.Parent, true);
     }
 
     /// <summary>
     /// When the clicked item is selected, any selection in the level below is cleared and the
     /// selection logic runs again, which rebuilds the next list.
     /// </summary>
     private void ListItem_Click(object sender, EventArgs e)
     {
       ctlTouchScreenListItem item = (ctlTouchScreenListItem)sender;
       if (item.IsSelected)
       {
         if (item.Parent == pnlInsurance)
           ClearListSelection(pnlPayor);
         else if (item.Parent == pnlPayor)
           ClearListSelection(pnlPlan);
         else if (item.Parent == pnlPlan)
           ClearListSelection(pnlSubPlan);
         ListItem_ItemSelected(item, new EventArgs());
       }
     }
 
     /// <summary>
     /// Deselects the other items so that each list has one highlighted item.
     /// </summary>
     private void ListItemSelected(ctlTouchScreenListItem pItem)
     {
       pItem.Parent.SuspendLayout();
       foreach (Control item in pItem.Parent.Controls)
        if (item != pItem)
            ((ctlTouchScreenListItem)item).IsSelected = false;
       pItem.Parent.ResumeLayout(false);
       pItem.Parent.PerformLayout();
     }
 
     /// <summary>
     /// Select is also disabled, because the level's selection is gone.
     /// </summary>
     private void ClearListSelection(Control pContainer)
     {
       pContainer.SuspendLayout();
       foreach (Control c in pContainer.Controls)
         ((ctlTouchScreenListItem)c).IsSelected = false;
       pContainer.ResumeLayout(false);
       pContainer.PerformLayout();
       btnSelect.Enabled = false;
     }
 
     /// <summary>
     /// Looks up IDs in mdtInsurances, so an ancestor removed by the facility filter ends the path
     /// there.
     /// </summary>
     private void rBuildIDPath(int pID, ref int[] pPathIDs)
     {
       DataRow[] drA = mdtInsurances.Select("InsuranceID = " + pID);
       if (drA.Length > 0)
       {
         int intInsuranceID = Convert.ToInt32(drA[0]["xInsuranceID"]);
         pPathIDs[intInsuranceID - 1] = pID;
         if (intInsuranceID > 1)
           rBuildIDPath(Convert.ToInt32(drA[0]["ParentID"]), ref pPathIDs);
       }
     }
 
     /// <summary>
     /// Returns the text of the matching item, or an empty string when the ID is not in the list,
     /// for example a hidden row.
     /// </summary>
     private string SelectListItemByID(int pID, Control pContainer)
     {
       foreach (Control c in pContainer.Controls)
         if ((int)c.Tag == pID)
         {
           ((Panel)pContainer).ScrollControlIntoView(c);
           ((ctlTouchScreenListItem)c).RaiseOnClick();  
           return c.Text;
         }
       return string.Empty; 
     }
 
     private void RaiseCurrentListItemSelected(Panel pPanel)
     {
       foreach (Control c in pPanel.Controls)
         if (((ctlTouchScreenListItem)c).IsSelected)
           ListItem_ItemSelected(c, new EventArgs());
     }
 
     /// <summary>
     /// Fills the links from the highlighted item in each of the top three lists. The insurance
     /// name is not part of SelectedNames. The links are then placed end to end through Right,
     /// because AutoSize widths change with the text.
     /// </summary>
     private void BuildBreadCrumb()
     {
       lnkInsurance.Text = lnkPayor.Text = lnkPlan.Text = string.Empty;
       lblVPayor.Visible = lblVPlan.Visible = false;
       if (mblnIsSearchResult) return;
       if (SelectedNames.Count != 1)
       {
         SelectedNames.Clear();
         SelectedNames.Add(string.Empty);
       }
       SelectedNames[0] = string.Empty;
       foreach (Control ctl in pnlInsurance.Controls)
       {
         if (((ctlTouchScreenListItem)ctl).IsSelected)
         {
           lnkInsurance.Text = ctl.Text;
           lnkInsurance.Tag = ctl.Tag;
           break;
         }
       }
       foreach (Control ctl in pnlPayor.Controls)
       {
         if (((ctlTouchScreenListItem)ctl).IsSelected)
         {
           lblVPayor.Visible = true;
           lnkPayor.Text = ctl.Text;
           lnkPayor.Tag = ctl.Tag;
           SelectedNames[0] = lnkPayor.Text;
           break;
         }
       }
       foreach (Control ctl in pnlPlan.Controls)
       {
         if (((ctlTouchScreenListItem)ctl).IsSelected)
         {
           lblVPlan.Visible = true;
           lnkPlan.Text = ctl.Text;
           lnkPlan.Tag = ctl.Tag;
           SelectedNames[0] += " / " + lnkPlan.Text;
           break;
         }
       }
       lblVPayor.Left = lnkInsurance.Right;
       lnkPayor.Left = lblVPayor.Right;
       lblVPlan.Left = lnkPayor.Right;
       lnkPlan.Left = lblVPlan.Right;
     }
 
     /// <summary>
     /// Lets BeginInvoke queue SlideListAsync onto the UI thread's message loop.
     /// </summary>
     delegate void ListControlSlide(Control pPanelToSlide);
     private void SlideList(Control pContainer, bool pToLeft)
     {
       // SlideListAsync picks its direction from the current position, so these guards keep it
       // consistent with pToLeft. A request for the slot already targeted does nothing.
       if (pToLeft && 0.Equals(pContainer.Controls[0].Tag)) return;
       if (!pToLeft && 1.Equals(pContainer.Controls[0].Tag)) return;
       this.BeginInvoke(new ListControlSlide(SlideListAsync), new object[] { pContainer });
       // The Tag is set right away, so repeated requests made before the queued animation runs are
       // ignored. The same Tag is the one ListItem_ItemSelected checks, so once a list has slid
       // left its picks no longer slide it.
       pContainer.Controls[0].Tag = pToLeft ? 0 : 1;
     }
     
     /// <summary>
     /// Runs on the UI thread through BeginInvoke. The target is the insurance panel's Left unless
     /// the panel is already there, in which case it is the subplan slot. Example from 315 to 0,
     /// with the step starting at 80 and shrinking by 8: 235, 163, 99, 43, then -5, which stops the
     /// loop before the panel snaps to 0.
     /// </summary>
     private void SlideListAsync(object stateInfo)
     {
       Control pContainer = (Control)stateInfo;
       pContainer.BringToFront();
       this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));
       int intIncrease = 80;
       int intTo = pContainer.Left != pnlInsuranceBorder.Left ? pnlInsuranceBorder.Left : pnlSubPlanBorder.Left;
       while (pContainer.Left != intTo)
       {
         if (pContainer.Left < intTo)
         {
           pContainer.Left = pContainer.Left + intIncrease;
           if (pContainer.Left >= intTo)
             break;
         }
         else
         {
           pContainer.Left = pContainer.Left - intIncrease;
           if (pContainer.Left <= intTo)
             break;
         }
         intIncrease = Math.Max(intIncrease - 8, 10);
         // The sleep runs on the UI thread, so the control handles no other input until the slide
         // ends.
         Thread.Sleep(20);
         this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));
       }
       pContainer.Left = intTo;
       this.Invalidate(new Rectangle(0, pnlInsuranceBorder.Top, this.Width, pnlInsuranceBorder.Height));
     }
 
     /// <summary>
     /// Collects from the deepest level upward. In single-select mode the first selected item found
     /// is the only one. In multi-select mode all selected subplans are added, then one item each
     /// from the plan, payor and insurance lists, so the last entry is the highest selected level.
     /// </summary>
     private void GetSelectedIDs()
     {
       SelectedInsuranceIDs.Clear();
 
       foreach (Control c in pnlSubPlan.Controls)
         if (((ctlTouchScreenListItem)c).IsSelected) 
         {
           SelectedInsuranceIDs.Add((int)c.Tag);
           if (!AllowMultiSelect) break;
         }
       if (SelectedInsuranceIDs.Count > 0 && !AllowMultiSelect)
         return;
 
       foreach (Control c in pnlPlan.Controls)
         if (((ctlTouchScreenListItem)c).IsSelected) 
         {
           SelectedInsuranceIDs.Add((int)c.Tag);
           break;
         }
       if (SelectedInsuranceIDs.Count > 0 && !AllowMultiSelect)
         return;
 
       foreach (Control c in pnlPayor.Controls)
         if (((ctlTouchScreenListItem)c).IsSelected) 
         {
           SelectedInsuranceIDs.Add((int)c.Tag);
           break;
         }
       if (SelectedInsuranceIDs.Count > 0 && !AllowMultiSelect)
         return;
 
       foreach (Control c in pnlInsurance.Controls)
         if (((ctlTouchScreenListItem)c).IsSelected) 
         {
           SelectedInsuranceIDs.Add((int)c.Tag);
           break;
         }
     }
     #endregion
 
     #region UI Events
     /// <summary>
     /// On OK the typed text is passed to the search box as if the user had searched for it.
     /// </summary>
     private void btnKbd_Click(object sender, EventArgs e)
     {
       FormKeyboard formKeyboard = new FormKeyboard();
       formKeyboard.StartPosition = FormStartPosition.CenterParent;
       if (formKeyboard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
         ctlSearchBox1.RaiseOnSearch(formKeyboard.result);
     }
 
     /// <summary>
     /// Empty text is ignored. Any other text enters search mode, clears the lower lists and blanks
     /// the breadcrumb until the next Initialize.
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
 
     /// <summary>
     /// Rebuilds every list from the cache and leaves search mode.
     /// </summary>
     private void btnReset_Click(object sender, EventArgs e)
     {
       Initialize();
     }
 
     /// <summary>
     /// Recomputes the IDs from the highlighted items before raising the last one.
     /// </summary>
     private void btnSelect_Click(object sender, EventArgs e)
     {
       GetSelectedIDs();
       if (InsuranceSelect != null)
         InsuranceSelect(this, new IntegerValueEventArgs(SelectedInsuranceIDs[SelectedInsuranceIDs.Count - 1]));
     }
 
     private void btnCancel_Click(object sender, EventArgs e)
     {
       if (CancelClick != null)
         CancelClick(this, new EventArgs());
     }
 
     /// <summary>
     /// Goes back to the payor level. The plan and subplan lists are emptied, their panels slide
     /// back, the payor pick is cleared and the insurance pick runs again to rebuild the payor
     /// list.
     /// </summary>
     private void lnkInsurance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
     {
       ClearList(pnlPlan);
       ClearList(pnlSubPlan);
       SlideList(pnlPlanBorder, false);
       SlideList(pnlPayorBorder, false);
       ClearListSelection(pnlPayor);
       RaiseCurrentListItemSelected(pnlInsurance);
     }
 
     /// <summary>
     /// Goes back to the plan level in the same way. The selected payor runs again to rebuild the
     /// plan list.
     /// </summary>
     private void lnkPayor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
     {
       ClearList(pnlSubPlan);
       SlideList(pnlPlanBorder, false);
       ClearListSelection(pnlPlan);
       RaiseCurrentListItemSelected(pnlPayor);
     }
 
     /// <summary>
     /// Clears the subplan picks and runs the selected plan again.
     /// </summary>
     private void lnkPlan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
     {
       ClearListSelection(pnlSubPlan);
       RaiseCurrentListItemSelected(pnlPlan);
     }
 
     /// <summary>
     /// Toggling the filter needs mdtInsurances rebuilt, so everything is initialized again.
     /// </summary>
     private void chkFacilityOnly_CheckedChanged(object sender, EventArgs e)
     {
       Initialize();
     }
 
     /// <summary>
     /// Every item in the scrolled list is repainted so the items draw correctly at their new
     /// positions.
     /// </summary>
     private void pnlListItems_Scroll(object sender, ScrollEventArgs e)
     {
       foreach (Control ctl in ((Panel)sender).Controls)
         ctl.Invalidate();
     }
     #endregion
   }
 }
