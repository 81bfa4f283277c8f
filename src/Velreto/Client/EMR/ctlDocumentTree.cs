/*
 * A Windows Forms user control that shows one patient chart's EMR documents as a tree. Top-level
 * nodes are document types or group types, dated document nodes sit under them, and child-type
 * nodes can appear under each document. BuildTree reads type and document rows from the chart
 * data's dataset and, when online, drops types the functional security check rates above 2. It
 * also remembers which type and document node match the requested selection, so it can expand and
 * select them afterward. A right-click menu, trimmed by AvailableActions and enabled per node by
 * SetMenu, opens dialogs or calls the server proxy. After a change, SetDocUpdate refreshes that
 * type's data and rebuilds the tree, and the host hears about it through per-action events or can
 * start the same actions through the Invoke methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using Velreto.Client.ClientCaller;
using Velreto.Client.EMR.Forms;
using Velreto.Client.FileInterface;
using Velreto.ServerProxy;


namespace Velreto.Client.EMR
{
	/// <summary>
	/// Every node placed in tvDocs is a NodeChart, and SelectedNode, SelectDocument and the menu
	/// handlers cast to it, so any other node type added here would break those casts.
	/// </summary>
	public class ctlDocumentTree : System.Windows.Forms.UserControl, IEMRDocumentTree
	{
		/// <summary>
		/// With byChartCategory, the first filter value is a chart category ID whose
		/// cross-reference rows supply the type list. With byDocumentType, the filter values are
		/// the document type IDs themselves, all treated as non-group types.
		/// </summary>
		public enum TreeFilter
		{
			byChartCategory,
			byDocumentType
		}
		private System.Windows.Forms.TreeView tvDocs;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// These declarations hide the inherited Control members of the same names, so handlers
		/// attached through this type receive the tree view's events, which the tvDocs handlers
		/// below re-raise.
		/// </summary>
		public event TreeViewEventHandler AfterSelect;
		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseDoubleClick;

		/// <summary>
		/// Each of these is raised only after its menu action has finished and the tree has been
		/// rebuilt. The event data carries the affected document ID, the type ID and the group
		/// flag.
		/// </summary>
		public event DocUpdateEventHandler addMenuItem_Click;
		public event DocUpdateEventHandler editMenuItem_Click;
		public event DocUpdateEventHandler deleteMenuItem_Click;
		public event DocUpdateEventHandler undeleteMenuItem_Click;
		public event DocUpdateEventHandler viewMenuItem_Click;
		public event DocUpdateEventHandler unlockMenuItem_Click;
		public event EventHandler printMenuItem_Click;
		public event EventHandler neverMenuItem_CheckedChanged;
		public event EventHandler useDocRulesMenuItem_CheckedChanged;
		public event EventHandler alwaysMenuItem_CheckedChanged;
		public event DocUpdateEventHandler changeFilterMenuItem_Click;
		public event DocUpdateEventHandler showSummaryMenuItem_Click;
		
		/// <summary>
		/// Set during BuildTree by the node property helpers when a node matches the requested
		/// selection, and reset to null at the start of each rebuild. If several nodes match, the
		/// last one created wins.
		/// </summary>
		private TreeNode mtnSelectedType;
		private TreeNode mtnSelectedDoc;
		
		/// <summary>
		/// mblnActionsAvailable turns true only once the AvailableActions setter runs, and until
		/// then a right-click shows no menu.
		/// </summary>
		private EMRDocumentTreeActions mAvailableActions;
		private bool mblnActionsAvailable;
		/// <summary>
		/// Reloaded from the cache at the start of every BuildTree. SetMenu and the server calls
		/// read it, so a tree must be built before they run.
		/// </summary>
		protected SecurityContext sContext;
		
		/// <summary>
		/// These hold what the last full BuildTree used, so the three-argument overload can rebuild
		/// the same view with a different selection.
		/// </summary>
		private EMRChartData mChartData;
		private TreeFilter mCurrentTreeType;
		private List<int> mlstCurrentFilterValues;

		public EMRChartData ChartData
		{
			get { return mChartData; }
		}

		public TreeFilter CurrentTreeType
		{
			get { return mCurrentTreeType; }
		}

		public List<int> CurrentFilterValues
		{
			get { return mlstCurrentFilterValues; }
		}

		/// <summary>
		/// Selection targets for the next rebuild; int.MinValue means no type or document was
		/// requested.
		/// </summary>
		private int mintSelectedDocType = int.MinValue;
		private int mintSelectedDocumentID = int.MinValue;
		private int mintSelectedGroupFlag = int.MinValue;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds each distinct classification of the types shown in the tree, keyed on
		/// classification ID, and is refilled on every rebuild.
		/// </summary>
		private DataTable dtClass;

		public DataTable dtAvailableClasses
		{
			get { return dtClass; }
		}
		private System.Windows.Forms.ContextMenuStrip cmnuAction;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unlockToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem permanentRecordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem neverToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem useDocumentRulesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undeleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeFilterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showSummaryToolStripMenuItem;

		/// <summary>
		/// Returns null when nothing is selected; callers that read its properties must have a node
		/// selected.
		/// </summary>
		public NodeChart SelectedNode
		{
			get { return (NodeChart)this.tvDocs.SelectedNode;}
		}

		public ContextMenuStrip ActionMenu
		{
			get { return this.cmnuAction; }
		}
		
		/// <summary>
		/// Sets up the classification table and hides most menu items until the host assigns
		/// AvailableActions. The undelete item is left at its designer visibility.
		/// </summary>
		public ctlDocumentTree()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The primary key is what lets UpdateClassTable use Rows.Find to skip classifications
			// already added.
			dtClass = new DataTable("ClassTab");
			dtClass.Columns.Add(new DataColumn("xEMRDocumentClassificationID",typeof(int)));
			dtClass.PrimaryKey = new DataColumn[]{dtClass.Columns["xEMRDocumentClassificationID"]}; 
			dtClass.Columns.Add(new DataColumn("Description", typeof(string)));					
		
			this.addToolStripMenuItem.Visible = false;
			this.editToolStripMenuItem.Visible = false;
			this.deleteToolStripMenuItem.Visible = false;
			this.viewToolStripMenuItem.Visible = false;
			this.unlockToolStripMenuItem.Visible = false;
			this.printToolStripMenuItem.Visible = false;
			this.showSummaryToolStripMenuItem.Visible = false;
			this.changeFilterToolStripMenuItem.Visible = false;
			this.permanentRecordToolStripMenuItem.Visible = false;
		}

		/// <summary>
		/// First makes every item visible, then removes from the menu each item whose flag is
		/// missing. Removal takes items out of the collection, so a later call with more flags does
		/// not bring them back. SetMenu and double-click test Items.Contains to learn which actions
		/// exist. For example, VIEW combined with PRINT leaves only View and Print: every other
		/// item fails its flag test, and Permanent Record goes because none of the three PERM flags
		/// is set.
		/// </summary>
		public EMRDocumentTreeActions AvailableActions
		{
			set 
			{
				mAvailableActions = value;

				this.addToolStripMenuItem.Visible = true;
				this.editToolStripMenuItem.Visible = true;
				this.deleteToolStripMenuItem.Visible = true;
				this.viewToolStripMenuItem.Visible = true;
				this.unlockToolStripMenuItem.Visible = true;
				this.printToolStripMenuItem.Visible = true;
				this.permanentRecordToolStripMenuItem.Visible = true;
				this.undeleteToolStripMenuItem.Visible = true;
				this.changeFilterToolStripMenuItem.Visible = true;
				this.showSummaryToolStripMenuItem.Visible = true;

				if ((value & EMRDocumentTreeActions.ADD) != EMRDocumentTreeActions.ADD)
				{cmnuAction.Items.Remove(this.addToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.EDIT) != EMRDocumentTreeActions.EDIT)
				{cmnuAction.Items.Remove(this.editToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.DELETE) != EMRDocumentTreeActions.DELETE)
				{cmnuAction.Items.Remove(this.deleteToolStripMenuItem);}
				// The Restore item is governed by the DELETE flag, so it appears exactly when
				// Delete does.
				if ((value & EMRDocumentTreeActions.DELETE) != EMRDocumentTreeActions.DELETE)
				{cmnuAction.Items.Remove(this.undeleteToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.VIEW) != EMRDocumentTreeActions.VIEW)
				{cmnuAction.Items.Remove(this.viewToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.UNLOCK) != EMRDocumentTreeActions.UNLOCK)
				{cmnuAction.Items.Remove(this.unlockToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.PRINT) != EMRDocumentTreeActions.PRINT)
				{cmnuAction.Items.Remove(this.printToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.FILTER) != EMRDocumentTreeActions.FILTER)
				{cmnuAction.Items.Remove(this.changeFilterToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.SHOWSUMMARY) != EMRDocumentTreeActions.SHOWSUMMARY)
				{cmnuAction.Items.Remove(this.showSummaryToolStripMenuItem);}

				// The Permanent Record parent stays if any one of the three PERM flags is present;
				// the sub-items below are then pruned one by one.
				if ((value & EMRDocumentTreeActions.PERM_ALWAYS) != EMRDocumentTreeActions.PERM_ALWAYS
					&& (value & EMRDocumentTreeActions.PERM_DOC_RULES) != EMRDocumentTreeActions.PERM_DOC_RULES 
					&& (value & EMRDocumentTreeActions.PERM_NEVER)!= EMRDocumentTreeActions.PERM_NEVER )
				{cmnuAction.Items.Remove(this.permanentRecordToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.PERM_ALWAYS) != EMRDocumentTreeActions.PERM_ALWAYS)
				{permanentRecordToolStripMenuItem.DropDownItems.Remove(this.alwaysToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.PERM_DOC_RULES) != EMRDocumentTreeActions.PERM_DOC_RULES)
				{permanentRecordToolStripMenuItem.DropDownItems.Remove(this.useDocumentRulesToolStripMenuItem);}
				if ((value & EMRDocumentTreeActions.PERM_NEVER)!= EMRDocumentTreeActions.PERM_NEVER )
				{permanentRecordToolStripMenuItem.DropDownItems.Remove(this.neverToolStripMenuItem);}

				mblnActionsAvailable =true;
			}
		}
			
		/// <summary>
		/// Builds with no document selected. The type and document targets are int.MinValue and the
		/// group flag is 0, so normally nothing ends up selected.
		/// </summary>
		public void BuildTree(EMRChartData pChartData, TreeFilter pTreeType, List<int> pFilterValues)
		{
			BuildTree(pChartData, pTreeType, pFilterValues, int.MinValue, int.MinValue, 0);
		}

		/// <summary>
		/// Rebuilds from the stored chart data, tree type and filter values, then selects the given
		/// type and document.
		/// </summary>
		public void BuildTree(int pintSelectedDocType, int pintSelectedDocID, int pintSelectedGroupFlag)
		{
			BuildTree(mChartData, mCurrentTreeType, mlstCurrentFilterValues, pintSelectedDocType, pintSelectedDocID, pintSelectedGroupFlag);	
		}

		/// <summary>
		/// Flow: reset state, collect parallel lists of type IDs and group flags, blank out types
		/// the user may not see, then add one node per type that has a row. Each type node gets its
		/// documents newest first and, optionally, child-type nodes under each document. The
		/// remembered selection is applied last.
		/// </summary>
		public void BuildTree(EMRChartData pChartData, TreeFilter pTreeType, List<int> pFilterValues, int pintSelectedDocType, int pintSelectedDocID, int pintSelectedGroupFlag)
		{		
			sContext = (SecurityContext) Cache.GetCacheObject("SecurityContext");

		// Clearing the nodes and the selection references first keeps references to nodes from the
		// previous build from being expanded or selected.
		this.tvDocs.Nodes.Clear();
		this.mtnSelectedType = null;
		this.mtnSelectedDoc = null;
		dtClass.Clear();
		mChartData = pChartData;
		mCurrentTreeType = pTreeType;
		mlstCurrentFilterValues = pFilterValues;
		mintSelectedDocType = pintSelectedDocType;
		mintSelectedDocumentID = pintSelectedDocID;
		mintSelectedGroupFlag = pintSelectedGroupFlag;
		
		// types and groups are parallel: index i pairs a type ID with its group flag, where 1
		// means a document group type.
		List<int> types = new List<int>();
		List<int> groups = new List<int>();
		// Reads the first row of the cached EMRChartOptions table; its ShowEmpty and ShowChild
		// columns act as switches where 1 means on.
		DataRow candv = ((DataSet) Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];
		
		// ShowEmpty is read only in chart-category mode. In document-type mode it stays false, so
		// types and child types with no documents are left out.
		bool ShowEmpty = false;

		
		if (pTreeType == TreeFilter.byChartCategory)
		{
			ShowEmpty = (Convert.ToInt32(candv["ShowEmpty"])==1);
			
			// Only pFilterValues[0] is read, so the list must hold at least one value in this
			// mode. SortOrder sets the display order of the type nodes.
			foreach (DataRowView vwRow in new DataView(pChartData.dsData.Tables["XREFEMRDocumentChartCategory"],
					"xEMRChartCategoryID=" + pFilterValues[0], "SortOrder", DataViewRowState.CurrentRows))
			{
				types.Add(Convert.ToInt32(vwRow["xEMRDocumentTypeID"]));
				groups.Add(Convert.ToInt32(vwRow["GroupFlag"]));
			}
		}
		else
		{
			// types refers to the same list object as pFilterValues, so the security pass below
			// writes into the caller's list and into mlstCurrentFilterValues.
			types = pFilterValues;
			foreach(int i in types)
			{
				groups.Add(0);
			}				
		}

		// A denied type is overwritten with int.MinValue rather than removed, which keeps the
		// indexes of types and groups aligned.
		if (sContext.AppOnline == 1)
		{
			for (int i = 0; i < types.Count; i++)
			{
				// Levels above 2 hide the type entirely. CheckSecurity later enables actions only
				// at level 1, so a type at level 2 is shown but its actions stay disabled.
				if (((EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types",
					groups[i] ==1?"Document Group":"Document Type", types[i].ToString(), "", "") > 2)
				{
						types[i]=int.MinValue;
				}
			}
		}
		int TypeID;
		int GroupFlag;
		DataRow[] rTypes;
		for (int i = 0; i < types.Count; i++)
		{
			TypeID = types[i];
			GroupFlag = groups[i];
			// Group types and plain types live in different tables with different key columns.
			if (GroupFlag == 1)
			{
				rTypes = pChartData.dsData.Tables["xEMRDocumentGroupType"].Select("xEMRDocumentGroupTypeID=" + TypeID);
			}
			else
			{
				rTypes = pChartData.dsData.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + TypeID);
			}
			

			// A type with no matching row produces no node at all.
			if (rTypes.Length > 0)
			{
				// Records the type's classification before the node is made, whether or not the
				// node is later kept.
				this.UpdateClassTable(Convert.ToInt32(rTypes[0]["xEMRDocumentClassificationID"]), rTypes[0]["Classification"].ToString());

				NodeChart tnT = new NodeChart(rTypes[0]["Description"].ToString());
				tnT.DocumentTypeID = TypeID;
				tnT.GroupFlag = GroupFlag;
				// May mark this node as the type to expand after the build.
				this.SetTypeNodeProperties(ref tnT);
					
				DataView objDocs;
				if (GroupFlag == 1)
				{
					// Documents are ordered newest first by ModifyDate, so the first child under
					// each type is the latest document.
					objDocs = new DataView(pChartData.dsData.Tables["EMRDocumentGroup"], "DocumentGroupTypeID=" + TypeID, "ModifyDate DESC", DataViewRowState.CurrentRows);
				}
				else
				{
					objDocs = new DataView(pChartData.dsData.Tables["EMRDocument"], "DocumentTypeID=" + TypeID, "ModifyDate DESC", DataViewRowState.CurrentRows);
				}
				
				bool childAvail = false;
			foreach (DataRowView Doc in objDocs)
			{
				// The node text is the modify date as two-digit month, day and four-digit year,
				// then a 12-hour time with AM or PM attached.
				NodeChart tnD = new NodeChart(DateTime.Parse(Doc["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mmtt"));
				tnD.DocumentTypeID = TypeID;
				tnD.GroupFlag = GroupFlag;
			
				// Fills DocumentID before the child lookup below, which filters on tnD.DocumentID.
				this.SetDocNodeProperties(ref tnD, Doc);
				
				// Child types are added only when ShowChild is 1, and never under group documents.
				if (Convert.ToInt32(candv["ShowChild"]) == 1 && GroupFlag == 0)
				{
					
					// Finds types whose ParentType is this document's type, sorted by description.
					// A child-type node is built under each document node, so the same child type
					// can appear many times in one tree.
					foreach (DataRowView vwType in new DataView(pChartData.dsData.Tables["xEMRDocumentType"],
						"ParentType=" + tnD.DocumentTypeID, "Description", DataViewRowState.CurrentRows))
					{
						// Offline, every child type passes; online, the same threshold of 2 as the
						// top-level pass applies.
						if (sContext.AppOnline != 1 || ((EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types",
							"Document Type", vwType["xEMRDocumentTypeID"].ToString(), "", "") <= 2)
						{
							{
								this.UpdateClassTable(Convert.ToInt32(vwType["xEMRDocumentClassificationID"]), vwType["Classification"].ToString());

								NodeChart tnTC = new NodeChart(vwType["Description"].ToString());
								tnTC.DocumentTypeID = Convert.ToInt32(vwType["xEMRDocumentTypeID"]); ;
								tnTC.GroupFlag = 0;
								this.SetTypeNodeProperties(ref tnTC);
								
								DataView objChildDocs;
								// Filters on both the child type and ParentDocumentID, so each
								// child-type node holds only the children of this one document.
								objChildDocs = new DataView(pChartData.dsData.Tables["EMRDocument"], 
									"DocumentTypeID=" + tnTC.DocumentTypeID + " AND ParentDocumentID=" + tnD.DocumentID, "ModifyDate DESC", DataViewRowState.CurrentRows);
								
								
								bool childDocAvail = false;
								foreach (DataRowView chDoc in objChildDocs)
								{
									NodeChart tnChildD = new NodeChart(DateTime.Parse(chDoc["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mmtt"));
									tnChildD.DocumentTypeID = tnTC.DocumentTypeID;
									tnChildD.GroupFlag = 0;
			
									this.SetDocNodeProperties(ref tnChildD, chDoc);
									
									tnTC.Nodes.Add(tnChildD);								
									childDocAvail = true;
								}

								// A child-type node with no documents is kept only when ShowEmpty
								// is on.
								if (ShowEmpty || childDocAvail)
								{
									tnD.Nodes.Add(tnTC);
								}
							}
						}
					}
				}

				tnT.Nodes.Add(tnD);
				childAvail = true;
			}
			// Same rule as for child types: a type with no documents appears only when ShowEmpty
			// is on.
			if (ShowEmpty || childAvail)
			{
				this.tvDocs.Nodes.Add(tnT);
			}
			}
		}

		// Runs after every node is in place. Setting SelectedNode raises AfterSelect, which runs
		// SetMenu and the host's AfterSelect handler. If no document matched, the type node itself
		// is selected.
		if (this.mtnSelectedType != null)
		{
			this.mtnSelectedType.Expand();

			if (this.mtnSelectedDoc != null)
			{
				this.tvDocs.SelectedNode = mtnSelectedDoc;
			}
			else
			{
				this.tvDocs.SelectedNode = this.mtnSelectedType;
			}
		}			
		}

		/// <summary>
		/// Searches only two levels, top-level type nodes and their direct documents, so documents
		/// under child-type nodes are not found. It matches on DocumentID alone, ignoring the group
		/// flag, and returns false when nothing matches.
		/// </summary>
		public bool SelectDocument(int DocumentID)
		{
			foreach (NodeChart tnType  in this.tvDocs.Nodes)
			{
				foreach (NodeChart tnDoc in tnType.Nodes)
				{
					if (tnDoc.DocumentID == DocumentID)
					{
						tnType.Expand();
						this.tvDocs.SelectedNode = tnDoc;

						return true; 
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Type nodes carry DocumentID 0, which is how SetMenu and Show Summary tell them from
		/// document nodes, whose IDs are above 0. A node becomes the selection target only when
		/// both its type ID and group flag match.
		/// </summary>
		private void SetTypeNodeProperties(ref NodeChart pNode)
		{
			pNode.DocumentID=0;
			pNode.xEMRDocumentStatusID=0;
			pNode.ImageIndex=0;
			pNode.SelectedImageIndex=0;
			pNode.ParentDocumentID = 0;
			pNode.EMRDocumentGroupID = 0;
			pNode.PermRecordFlag = mChartData.GetPermRecordDescription(pNode.DocumentTypeID, pNode.GroupFlag);
			
			if (pNode.DocumentTypeID == this.mintSelectedDocType  && pNode.GroupFlag == this.mintSelectedGroupFlag)
				this.mtnSelectedType = pNode;

		}

		private void SetDocNodeProperties(ref NodeChart pNode, DataRowView pRow)
		{
			// Plain documents read their own ID, group and parent columns. Group rows supply
			// DocumentGroupID as the node's DocumentID and have no parent or group.
			if (pNode.GroupFlag == 0)
			{
				pNode.DocumentID = Convert.ToInt32(pRow["DocumentID"]);
				pNode.EMRDocumentGroupID = Convert.ToInt32(pRow["EMRDocumentGroupID"]);
				pNode.ParentDocumentID = Convert.ToInt32(pRow["ParentDocumentID"]);

			}
			else
			{
				pNode.DocumentID = Convert.ToInt32(pRow["DocumentGroupID"]);
				pNode.EMRDocumentGroupID = 0;
				pNode.ParentDocumentID = 0;					
			}
			pNode.xEMRDocumentStatusID = Convert.ToInt32(pRow["xEMRDocumentStatusID"]);
			
			pNode.CreateUser = pRow["CreateUser"].ToString();
			pNode.ModifyUser = pRow["ModifyUser"].ToString();

			pNode.CreateDate = DateTime.Parse(pRow["CreateDate"].ToString());
			pNode.ModifyDate = DateTime.Parse(pRow["ModifyDate"].ToString());
			pNode.PermRecord = Convert.ToInt32(pRow["PermRecord"]);
			// Any exception while reading DeleteReason, such as the column not existing in this
			// row's table, leaves the reason empty.
			try
			{
				pNode.DeleteReason = pRow["DeleteReason"].ToString();
			}
			catch
			{
				pNode.DeleteReason = "";
			}

			// Status picks the icon: negative gives image 5, 0 to 19 gives 2, 20 to 29 gives 3,
			// and 30 or more gives 4. For example, status 25 gives image 3. SetMenu uses the same
			// cut-offs of 0 and 20 for Restore and Unlock.
			if (pNode.xEMRDocumentStatusID < 0)
			{
				pNode.ImageIndex=5;
				pNode.SelectedImageIndex=5;
			}
			else if (pNode.xEMRDocumentStatusID < 20)
			{
				pNode.ImageIndex=2;
				pNode.SelectedImageIndex=2;
			}
			else if (pNode.xEMRDocumentStatusID < 30)
			{
				pNode.ImageIndex=3;
				pNode.SelectedImageIndex=3;
			}
			else
			{
				pNode.ImageIndex=4;
				pNode.SelectedImageIndex=4;
			}

			pNode.EpisodeID = Convert.ToInt32(pRow["EpisodeID"]);

			// Documents from an episode other than the current ClientContext episode are drawn
			// gray. The edit handler makes the same comparison to decide the episode flag it
			// passes to the form.
			if (pNode.EpisodeID != ((ClientContext) Cache.GetCacheObject("ClientContext")).EpisodeID)
			{
				pNode.ForeColor = Color.Gray;
			}
			else
			{
				pNode.ForeColor = Color.Black;
			}

			// Comparing the group flag too keeps a document and a document group with the same ID
			// apart.
			if (pNode.DocumentID == this.mintSelectedDocumentID && pNode.GroupFlag == this.mintSelectedGroupFlag)
				this.mtnSelectedDoc = pNode;
		}

				/// <summary>
				/// IDs of 0 or less are ignored and duplicates are skipped through Find, so the
				/// first description seen for a classification is the one kept.
				/// </summary>
				private void UpdateClassTable(int pintClassID, string pstrDesc)
			{
				if (pintClassID > 0 && dtClass.Rows.Find(pintClassID) == null)
				{
					DataRow drNew = dtClass.NewRow();
					drNew["xEMRDocumentClassificationID"] = pintClassID;
					drNew["Description"] = pstrDesc;
					dtClass.Rows.Add(drNew);
				}
			}


		#region treeview events

		private void tvDocs_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The menu state is refreshed before the host handler runs, so the host sees items
			// enabled for the new node.
			SetMenu();
			if (AfterSelect != null)
			{AfterSelect(sender, e);}
		}

		private void tvDocs_DoubleClick(object sender, EventArgs e)
		{
			if (DoubleClick != null)
			{DoubleClick(sender, e);}
		}

		/// <summary>
		/// The host's MouseDown runs first. A right-click on a node then selects it and opens the
		/// menu at the click point, while a right-click on empty space or before AvailableActions
		/// is set shows nothing.
		/// </summary>
		private void tvDocs_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseDown != null)
			{MouseDown(sender, e);}

 			if (mblnActionsAvailable
				&& tvDocs_MouseClickEvent(e, MouseButtons.Right)!=null)
			{
				this.cmnuAction.Show(this.tvDocs,new Point(e.X,e.Y));
			}
		}

		private void tvDocs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (MouseDoubleClick != null)
			{MouseDoubleClick(sender, e);}

			// A left double-click on a node prefers Edit, falls back to View, and does nothing if
			// neither is present and enabled.
			if (tvDocs_MouseClickEvent(e, MouseButtons.Left)!=null)
			{
				if (this.cmnuAction.Items.Contains(this.editToolStripMenuItem) && this.editToolStripMenuItem.Enabled)
				{
					this.editToolStripMenuItem_Click(this, new EventArgs());
					return;
				}
				else if (this.cmnuAction.Items.Contains(this.viewToolStripMenuItem) 
					&& this.viewToolStripMenuItem.Enabled)
				{
					this.viewToolStripMenuItem_Click(this, new EventArgs());
					return;
				}
			}
		}

		/// <summary>
		/// SetMenu runs first for the node selected before the click. Selecting a different node
		/// raises AfterSelect, which runs SetMenu again for the new node, while clicking the
		/// already selected node leaves the first refresh in force. Returns the node under the
		/// pointer, or null for another button or empty space.
		/// </summary>
		private TreeNode tvDocs_MouseClickEvent(MouseEventArgs e, MouseButtons buttonToTest)
		{
			SetMenu();
			if (e.Button == buttonToTest)
			{
				TreeNode tnC = this.tvDocs.GetNodeAt(e.X, e.Y);
				if (tnC!=null)
				{
					this.tvDocs.SelectedNode= tnC;
					return tnC;
				}
			}
			return null;
		}

		#endregion
		
		#region menuitems
		/// <summary>
		/// The parent document is the nearest ancestor whose type differs from the selected node's.
		/// On a child-type node, that is the document above it. On a child document, its own type
		/// node shares the type, so the grandparent document is used. A top-level type or document
		/// gives 0.
		/// </summary>
		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int typeID = this.SelectedNode.DocumentTypeID;
			int groupFlag = this.SelectedNode.GroupFlag;
			int parentID = 0;

			if (this.SelectedNode.Parent != null)
			{
				if (typeID != ((NodeChart) this.SelectedNode.Parent).DocumentTypeID)
				{
					parentID = ((NodeChart) this.SelectedNode.Parent).DocumentID;
				}
				else
				{
					if (this.SelectedNode.Parent.Parent != null)
					{
						if (typeID != ((NodeChart) this.SelectedNode.Parent.Parent).DocumentTypeID)
						{
							parentID = ((NodeChart) this.SelectedNode.Parent.Parent).DocumentID;
						}
					}
				}
			}
			
			frmDocView objFrm = new frmDocView();
			// Passing document ID 0 opens the form for a new document.
			objFrm.Initialize(typeID, 0, groupFlag, 0, false, parentID, mChartData, 0);
			objFrm.StartPosition = FormStartPosition.CenterParent;
			// The tree refreshes only when the dialog returns OK with a positive document ID. The
			// rebuild then selects the new document before the host event is raised.
			if (objFrm.ShowDialog(this.ParentForm) == DialogResult.OK && objFrm.DocumentID > 0)
			{
				DocUpdateEventArgs preue = new DocUpdateEventArgs(objFrm.DocumentID, typeID, groupFlag);
				this.SetDocUpdate(preue);

				if (this.addMenuItem_Click != null)
				{this.addMenuItem_Click(sender, preue);}
			}
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int typeID = this.SelectedNode.DocumentTypeID;
			int docID = this.SelectedNode.DocumentID;
			int groupFlag = this.SelectedNode.GroupFlag;
			int parentID = this.SelectedNode.ParentDocumentID;
			int docgroupID = this.SelectedNode.EMRDocumentGroupID;
			
			frmDocView objFrm = new frmDocView();
			// True when the document belongs to an episode other than the current one.
			bool fromNewEpisode = (((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID != this.SelectedNode.EpisodeID);

			objFrm.Initialize(typeID, docID, groupFlag, 0, fromNewEpisode, parentID, mChartData, docgroupID);
			
			objFrm.StartPosition = FormStartPosition.CenterParent;
			if (objFrm.ShowDialog(this.ParentForm) == DialogResult.OK  && objFrm.DocumentID > 0)
			{
				DocUpdateEventArgs preue = new DocUpdateEventArgs(objFrm.DocumentID, typeID, groupFlag);
				this.SetDocUpdate(preue);
				if (this.editMenuItem_Click != null)
				{this.editMenuItem_Click(sender, preue);}
			}
		}

		/// <summary>
		/// Nothing happens unless the reason dialog returns OK. The server delete is followed by a
		/// DocumentDelete queue entry built from the document, type and group values.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataView vwDeleteReason = new DataView(mChartData.dsData.Tables["xEMRDocumentDeleteReason"],
				"",
				"",
				DataViewRowState.CurrentRows);
			FormDeleteDocument objFrmDeleteDoc = new FormDeleteDocument();
			objFrmDeleteDoc.Initialize(vwDeleteReason);
			objFrmDeleteDoc.ShowDialog(this);
			if (objFrmDeleteDoc.DialogResult == DialogResult.OK)
			{
				int typeID = this.SelectedNode.DocumentTypeID;
				int docID = this.SelectedNode.DocumentID;
				int groupFlag = this.SelectedNode.GroupFlag;
				int reasonID = objFrmDeleteDoc.xEMRDocumentDeleteReasonID;

				Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
				wsEMR.DeleteDocument(docID, groupFlag, sContext.UserName, reasonID, sContext.GenerateKey());

				string jsonEventData = Common.BuildEventData("DocumentID=" + docID + ",DocumentTypeID=" + typeID + ",GroupFlag=" + groupFlag);
				Common.InsertQueue((int) Common.QueueTypes.DocumentDelete, jsonEventData);
				
				// Passing document ID 0 means the rebuild selects no document, so selection falls
				// back to the type node.
				DocUpdateEventArgs preue = new DocUpdateEventArgs(0, typeID, groupFlag);
				this.SetDocUpdate(preue);
				if (this.deleteMenuItem_Click != null)
				{this.deleteMenuItem_Click(sender, preue);}
			}
		}

		private void undeleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool goAhead = false;
			// Restores only after the user answers Yes; the rebuild then selects the type node, as
			// after a delete.
			if (MessageBox.Show("Are you sure you want to restore this document?",
				"Restore Document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				goAhead = true;
			}

			if (goAhead) 
			{
				int typeID = this.SelectedNode.DocumentTypeID;
				int docID = this.SelectedNode.DocumentID;
				int groupFlag = this.SelectedNode.GroupFlag;
				
				Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
				wsEMR.RestoreDocument(docID, groupFlag, sContext.UserName,  sContext.GenerateKey());

				DocUpdateEventArgs preue = new DocUpdateEventArgs(0, typeID, groupFlag);
				this.SetDocUpdate(preue);
				if (this.undeleteMenuItem_Click != null)
				{this.undeleteMenuItem_Click(sender, preue);}
			}
		}

		private void viewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int typeID = this.SelectedNode.DocumentTypeID;
			int docID = this.SelectedNode.DocumentID;
			int groupFlag = this.SelectedNode.GroupFlag;
			int parentID = this.SelectedNode.ParentDocumentID;
			int docgroupID = this.SelectedNode.EMRDocumentGroupID;
			
			frmDocView objFrm = new frmDocView();
			// Identical to edit, except this passes true where edit passes its episode comparison.
			objFrm.Initialize(typeID, docID, groupFlag, 0, true, parentID, mChartData, docgroupID);
			objFrm.StartPosition = FormStartPosition.CenterParent;
			if (objFrm.ShowDialog(this.ParentForm) == DialogResult.OK  && objFrm.DocumentID > 0)
			{
				DocUpdateEventArgs preue = new DocUpdateEventArgs(objFrm.DocumentID, typeID, groupFlag);
				this.SetDocUpdate(preue);
				if (this.viewMenuItem_Click != null)
				{this.viewMenuItem_Click(sender, preue);}
			}
		}

		/// <summary>
		/// Unlocks with no confirmation, queues a DocumentUnlock entry, and keeps the document ID
		/// so the same document is reselected after the rebuild.
		/// </summary>
		private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int typeID = this.SelectedNode.DocumentTypeID;
			int docID = this.SelectedNode.DocumentID;
			int groupFlag = this.SelectedNode.GroupFlag;

			Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
			wsEMR.UnlockDocument(docID, groupFlag, sContext.UserName, sContext.GenerateKey());

			string jsonEventData = Common.BuildEventData("DocumentID=" + docID + ",DocumentTypeID=" + typeID + ",GroupFlag=" + groupFlag);
			Common.InsertQueue((int) Common.QueueTypes.DocumentUnlock, jsonEventData);
			
			DocUpdateEventArgs preue = new DocUpdateEventArgs(docID, typeID, groupFlag);
			this.SetDocUpdate(preue);
			if (this.unlockMenuItem_Click != null)
			{this.unlockMenuItem_Click(sender, preue);}
		}

		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int[] docArray = {SelectedNode.DocumentID};
			int[] groupArray = {SelectedNode.GroupFlag};

			Cursor.Current = Cursors.WaitCursor;
            string[] availFiles;

			// Online, the server returns the list of printable files. Offline, WebSim returns a
			// single file, wrapped here in a one-element array so both paths feed the download
			// form alike.
			if (sContext.AppOnline == 1)
			{
				Velreto.ServerProxy.EMR objEMR = new Velreto.Server.EMR();
                availFiles = objEMR.PrintDoc(docArray, groupArray, sContext.OrgUnitID, ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, 1, sContext.GenerateKey()); 
			}
			else
			{
				WebSim objWebSim = new WebSim();
				availFiles = new string[] { objWebSim.PrintDoc(docArray, groupArray, sContext.OrgUnitID, ((ClientContext)Cache.GetCacheObject ("ClientContext")).ID, 1) };
				
			}

			Cursor.Current = Cursors.Default;

			FormFileDownload objFrmDownload;
			objFrmDownload = new FormFileDownload(availFiles, false);
			// Online, the download runs on a separate thread while the modal dialog shows;
			// offline, it finishes before the dialog opens.
			if (sContext.AppOnline == 1) 
			{
				System.Threading.Thread DownloadFile = new System.Threading.Thread(new System.Threading.ThreadStart(objFrmDownload.DownloadFile));
				DownloadFile.Start();
				objFrmDownload.ShowDialog(this);
				DownloadFile.Abort();
			}
			else
			{
				objFrmDownload.DownloadFile();
				objFrmDownload.ShowDialog(this);
			}

			if (this.printMenuItem_Click != null)
			{this.printMenuItem_Click(sender, e);}
		}

		/// <summary>
		/// CheckOnClick flips Checked before Click fires, so the work happens only when this click
		/// turned the item on. PermRecord uses -1 for Never, 0 for document rules and 1 for Always.
		/// The server is called only if the value changes. Called through InvokeCheckNever, Checked
		/// is not flipped, so it acts only if the item was already checked.
		/// </summary>
		private void neverToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			
			if (tvDocs.SelectedNode != null && neverToolStripMenuItem.Checked)
			{
				this.useDocumentRulesToolStripMenuItem.Checked = false;
				this.alwaysToolStripMenuItem.Checked = false;

				if (SelectedNode.PermRecord != -1)
				{
					UpdatePermRecord(-1);
					// The three arguments are read from SelectedNode before BuildTree clears the
					// nodes, so the same document is reselected.
					this.BuildTree(this.SelectedNode.DocumentTypeID, this.SelectedNode.DocumentID, this.SelectedNode.GroupFlag);

					if (neverMenuItem_CheckedChanged != null)
					{neverMenuItem_CheckedChanged(sender, e);}
				}
			}

		}

		private void useDocumentRulesToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			if (tvDocs.SelectedNode != null && useDocumentRulesToolStripMenuItem.Checked)
			{
				this.neverToolStripMenuItem.Checked = false;
				this.alwaysToolStripMenuItem.Checked = false;

				// Writes 0 only when the current value is -1 or 1; any other value leaves the
				// record unchanged.
				if (SelectedNode.PermRecord == -1 || SelectedNode.PermRecord==1)
				{
					UpdatePermRecord(0);
					this.BuildTree(this.SelectedNode.DocumentTypeID, this.SelectedNode.DocumentID, this.SelectedNode.GroupFlag);

					if (useDocRulesMenuItem_CheckedChanged != null)
					{useDocRulesMenuItem_CheckedChanged(sender, e);}
				}
			}

		}

		private void alwaysToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			if (tvDocs.SelectedNode != null && alwaysToolStripMenuItem.Checked)
			{
				this.neverToolStripMenuItem.Checked = false;
				this.useDocumentRulesToolStripMenuItem.Checked = false;

				// Any value other than 1 is replaced with 1.
				if (SelectedNode.PermRecord != 1)
				{
					UpdatePermRecord(1);
					this.BuildTree(this.SelectedNode.DocumentTypeID, this.SelectedNode.DocumentID, this.SelectedNode.GroupFlag);

					if (alwaysMenuItem_CheckedChanged != null)
					{alwaysMenuItem_CheckedChanged(sender, e);}

				}

			}

		}

		private void showSummaryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int typeID = this.SelectedNode.DocumentTypeID;
			int docID = this.SelectedNode.DocumentID;
			int groupFlag = this.SelectedNode.GroupFlag;
			List<int> docList = new List<int>();
				
			// On a document node, the summary covers every document among its siblings. On a type
			// node, it covers that node's document children. Type nodes are excluded by the
			// DocumentID > 0 test.
			if (docID > 0)
			{
				foreach (NodeChart tn in this.SelectedNode.Parent.Nodes)
				{
					if (tn.DocumentID > 0)
					{
						docList.Add(tn.DocumentID);
					}
				}
			}
			else
			{
				foreach (NodeChart tn in this.SelectedNode.Nodes)
				{
					if (tn.DocumentID > 0)
					{
						docList.Add(tn.DocumentID);
					}
				}
			}

			// With nothing to summarize, the method returns before raising the host event.
			if (docList.Count == 0)
			{
				MessageBox.Show("There are no documents to process for summary information.");
				return;
			}
			else
			{
				frmLoadSummaryData objFrmLoad = new frmLoadSummaryData();
				objFrmLoad.StartPosition = FormStartPosition.CenterParent;
				objFrmLoad.Initialize(typeID, docList, mChartData);
				if (objFrmLoad.ShowDialog(this.ParentForm) == DialogResult.OK)
				{
					DataSet dsSummary = objFrmLoad.dsReturn;
					frmDisplaySummary objFrm = new frmDisplaySummary();
					objFrm.StartPosition = FormStartPosition.CenterParent;
					objFrm.Initialize(dsSummary, typeID, 0, mChartData);
					objFrm.ShowDialog(this.ParentForm);
				}
				else
				{MessageBox.Show("CANCEL");}
			}

			DocUpdateEventArgs preue = new DocUpdateEventArgs(docID, typeID, groupFlag);
			if (this.showSummaryMenuItem_Click != null)
			{this.showSummaryMenuItem_Click(sender, preue);}
		}

		private void changeFilterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.SelectedNode != null)
			{
				int typeID = this.SelectedNode.DocumentTypeID;
				int groupFlag = this.SelectedNode.GroupFlag;
				int docID = this.SelectedNode.DocumentID;

				// The stored filter values seed the dialog. Saved writes the new values back,
				// Cleared removes them, and either one refreshes that type's data and rebuilds the
				// tree. If neither is set, nothing changes and no event fires.
				DataRow filterRow = mChartData.GetFilterRow(typeID, groupFlag);	
			
				frmChangeFilter objFrm = new frmChangeFilter();
				objFrm.Initialize( 
					(int) filterRow["FilterType"],
					(int) filterRow["FilterCount"],
					(int) filterRow["FilterUnit"], 
					(int) filterRow["ShowInprogress"], 
					(int) filterRow["ShowComplete"], 
					(int) filterRow["ShowApproved"], 
					(int) filterRow["ShowDeleted"],
					(DateTime) filterRow["BeginDate"],
					(DateTime) filterRow["EndDate"]
					);
					
				objFrm.StartPosition = FormStartPosition.CenterParent;
				objFrm.ShowDialog(this.ParentForm);
                
				DocUpdateEventArgs preue = new DocUpdateEventArgs(docID, typeID, groupFlag);
				if (objFrm.Saved)
				{
					int filterType = objFrm.FilterType; 
					int filterCount = objFrm.FilterCount; 
					int filterUnit = objFrm.FilterUnit; 
					int showInprogress = objFrm.ShowInprogress;
					int showComplete = objFrm.ShowComplete;
					int showApproved = objFrm.ShowApproved;
					int showDeleted = objFrm.ShowDeleted;
					DateTime beginDate = objFrm.BeginDate;
					DateTime endDate = objFrm.EndDate;

					mChartData.SetFilterRow(typeID, groupFlag,showInprogress,showComplete,showApproved,filterType,filterCount,filterUnit,showDeleted,beginDate,endDate);
					Cursor.Current = Cursors.WaitCursor;
					mChartData.RefreshData(typeID, groupFlag);
					this.BuildTree(typeID, docID, groupFlag);

					if (this.changeFilterMenuItem_Click != null)
					{this.changeFilterMenuItem_Click(sender, preue);}
					
					Cursor.Current = Cursors.Default;
				}
				else if (objFrm.Cleared)
				{
					Cursor.Current = Cursors.WaitCursor;
					mChartData.ClearFilterRow(typeID, groupFlag);
					mChartData.RefreshData(typeID, groupFlag);
					this.BuildTree(typeID, docID, groupFlag);

					if (this.changeFilterMenuItem_Click != null)
					{this.changeFilterMenuItem_Click(sender, preue);}

					Cursor.Current = Cursors.Default;
				}
				
			}
		}
		#endregion

		/// <summary>
		/// Refreshes only the chart data for the affected type and group flag, then rebuilds the
		/// tree with that type expanded and the given document selected.
		/// </summary>
		protected void SetDocUpdate(DocUpdateEventArgs e)
		{
			mChartData.RefreshData(e.TypeID, e.GroupFlag);
			this.BuildTree(e.TypeID, e.DocID, e.GroupFlag);

		}

		/// <summary>
		/// Writes the new value on the server and refreshes the type's data but does not rebuild;
		/// each caller rebuilds afterward.
		/// </summary>
		protected void UpdatePermRecord(int pintPermRecord)
		{
			Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
			wsEMR.EMRPermRecordUpdate(SelectedNode.DocumentID, SelectedNode.GroupFlag, pintPermRecord, sContext.UserName, sContext.GenerateKey());
			mChartData.RefreshData(SelectedNode.DocumentTypeID, SelectedNode.GroupFlag);
		}

		#region external method invokation
		/// <summary>
		/// These call the handlers directly with this control as sender. They skip the menu's
		/// enabled state and the security checks, and all but change-filter read SelectedNode
		/// without a null test.
		/// </summary>
		public void InvokeAdd()
		{
			this.addToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeEdit()
		{
			this.editToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeDelete()
		{
			this.deleteToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeUnDelete()
		{
			this.undeleteToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeView()
		{
			this.viewToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeUnlock()
		{
			this.unlockToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokePrint()
		{
			this.printToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeCheckNever()
		{
			this.neverToolStripMenuItem_CheckedChanged(this, new EventArgs());
		}

		public void InvokeCheckUseDocRules()
		{
			this.useDocumentRulesToolStripMenuItem_CheckedChanged(this, new EventArgs());
		}

		public void InvokeChangeFilter()
		{
			this.changeFilterToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeShowSummary()
		{
			this.showSummaryToolStripMenuItem_Click(this, new EventArgs());
		}

		public void InvokeCheckAlways()
		{
			this.alwaysToolStripMenuItem_CheckedChanged(this, new EventArgs());
		}

		public void ExpandTree()
		{
			this.tvDocs.ExpandAll();
		}

		public void CollapseTree()
		{
			this.tvDocs.CollapseAll();
		}
		#endregion

		#region security
		/// <summary>
		/// True only when the functional security level is exactly 1.
		/// </summary>
		private bool CheckSecurity(string Type)
		{
			return 1 == ((EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types",
						this.SelectedNode.GroupFlag == 1 ? "Document Group" : "Document Type",
						this.SelectedNode.DocumentTypeID.ToString(),
						Type, "");
		}
		
		/// <summary>
		/// Visible items come from AvailableActions, and this method sets only enabled state per
		/// selected node, apart from the offline branch. Every online item must still be in the
		/// menu and pass CheckSecurity for its action name.
		/// </summary>
		private void SetMenu()
		{
			if (tvDocs.SelectedNode != null)
			{
				// Summary applies only to non-group nodes.
				if (SelectedNode.GroupFlag == 0)
				{
					this.showSummaryToolStripMenuItem.Enabled = true;
				}
				else
				{				
					this.showSummaryToolStripMenuItem.Enabled = false;
				}

				if (sContext.AppOnline == 1)
				{
					addToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.addToolStripMenuItem) && CheckSecurity("Add Document");

					// Document nodes have IDs above 0, and type nodes carry 0, so document actions
					// are disabled on type nodes.
					if (SelectedNode.DocumentID >0)
					{
						editToolStripMenuItem.Enabled =  this.cmnuAction.Items.Contains(this.editToolStripMenuItem) && CheckSecurity("Edit Document");
						deleteToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.deleteToolStripMenuItem) && CheckSecurity("Delete Document");
						viewToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.viewToolStripMenuItem) && CheckSecurity("View Document");
						
						// Unlock applies only from status 20 upward, the same cut-off that picks
						// the non-in-progress icons.
						if (SelectedNode.xEMRDocumentStatusID < 20)
						{unlockToolStripMenuItem.Enabled = false;}
						else
						{unlockToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.unlockToolStripMenuItem) 
								 && CheckSecurity("Unlock Document");}

						// A negative status marks a deleted document, which can be restored but
						// not deleted again.
						if (SelectedNode.xEMRDocumentStatusID < 0)
						{
							undeleteToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.undeleteToolStripMenuItem) 
								&& CheckSecurity("Restore Document");
							deleteToolStripMenuItem.Enabled = false;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.deleteToolStripMenuItem) 
								&& CheckSecurity("Delete Document");
							undeleteToolStripMenuItem.Enabled = false;
						}
						
						
						printToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.printToolStripMenuItem) && CheckSecurity("Print Document");
						permanentRecordToolStripMenuItem.Enabled = this.cmnuAction.Items.Contains(this.permanentRecordToolStripMenuItem) && CheckSecurity("Set Permanent Record");
						// The check marks mirror PermRecord -1, 0 or 1, and any other value leaves
						// all three unchecked. The handlers are wired to Click, so setting Checked
						// here starts no update.
						if (cmnuAction.Items.Contains(permanentRecordToolStripMenuItem))
						{
							int intPermRecord = SelectedNode.PermRecord;
							neverToolStripMenuItem.Checked = (intPermRecord == -1);
							useDocumentRulesToolStripMenuItem.Checked = (intPermRecord == 0);
							alwaysToolStripMenuItem.Checked = (intPermRecord == 1);
						}
					}
					else
					{
						editToolStripMenuItem.Enabled = false;
						deleteToolStripMenuItem.Enabled = false;
						viewToolStripMenuItem.Enabled = false;
						unlockToolStripMenuItem.Enabled = false;
						printToolStripMenuItem.Enabled = false;
						permanentRecordToolStripMenuItem.Enabled = false;
						undeleteToolStripMenuItem.Enabled = false;
					}
				}
				else
				{				
					// Offline, the add, edit, delete, unlock and permanent-record items are hidden.
					// Edit is also disabled so a double-click does not open it. Only the
					// AvailableActions setter makes them visible again.
					addToolStripMenuItem.Visible = false;
					editToolStripMenuItem.Visible = false;
					editToolStripMenuItem.Enabled = false;
					deleteToolStripMenuItem.Visible = false;
					unlockToolStripMenuItem.Visible = false;
					permanentRecordToolStripMenuItem.Visible = false;
					undeleteToolStripMenuItem.Enabled = false;

					// Offline, View and Print follow the AvailableActions flags rather than
					// CheckSecurity and are enabled for every document node.
					if (SelectedNode.DocumentID >0)
					{
						viewToolStripMenuItem.Visible = ((this.mAvailableActions & EMRDocumentTreeActions.VIEW)== EMRDocumentTreeActions.VIEW);
						viewToolStripMenuItem.Enabled = true;

						printToolStripMenuItem.Visible = ((this.mAvailableActions & EMRDocumentTreeActions.PRINT)== EMRDocumentTreeActions.PRINT);
						printToolStripMenuItem.Enabled = true;
					}
					else
					{
						viewToolStripMenuItem.Visible = false;
                        printToolStripMenuItem.Visible = false;
						showSummaryToolStripMenuItem.Visible = false;
                    }
				}
			}
			else
			{
				// With no node selected, every action is disabled.
				addToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
				deleteToolStripMenuItem.Enabled = false;
				undeleteToolStripMenuItem.Enabled = false;
				viewToolStripMenuItem.Enabled = false;
				unlockToolStripMenuItem.Enabled = false;
				printToolStripMenuItem.Enabled = false;
				permanentRecordToolStripMenuItem.Enabled = false;
				this.showSummaryToolStripMenuItem.Enabled = false;
            }
		}
		#endregion

		#region dispose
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
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDocumentTree));
			this.tvDocs = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.cmnuAction = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.permanentRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.neverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.useDocumentRulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmnuAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvDocs
			// 
			this.tvDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvDocs.HideSelection = false;
			this.tvDocs.ImageIndex = 0;
			this.tvDocs.ImageList = this.imageList1;
			this.tvDocs.Location = new System.Drawing.Point(0, 0);
			this.tvDocs.Name = "tvDocs";
			this.tvDocs.SelectedImageIndex = 0;
			this.tvDocs.Size = new System.Drawing.Size(239, 418);
			this.tvDocs.TabIndex = 1;
			this.tvDocs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDocs_AfterSelect);
			this.tvDocs.DoubleClick += new System.EventHandler(this.tvDocs_DoubleClick);
			this.tvDocs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvDocs_MouseDoubleClick);
			this.tvDocs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDocs_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folderopen.ico");
			this.imageList1.Images.SetKeyName(1, "document.ico");
			this.imageList1.Images.SetKeyName(2, "InProgress-16.gif");
			this.imageList1.Images.SetKeyName(3, "complete-16.GIF");
			this.imageList1.Images.SetKeyName(4, "approved-16.gif");
			this.imageList1.Images.SetKeyName(5, "document_deleted_16.gif");
			// 
			// cmnuAction
			// 
			this.cmnuAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.undeleteToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.unlockToolStripMenuItem,
            this.printToolStripMenuItem,
            this.permanentRecordToolStripMenuItem,
            this.changeFilterToolStripMenuItem,
            this.showSummaryToolStripMenuItem});
			this.cmnuAction.Name = "cmnuAction";
			this.cmnuAction.Size = new System.Drawing.Size(173, 224);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// undeleteToolStripMenuItem
			// 
			this.undeleteToolStripMenuItem.Name = "undeleteToolStripMenuItem";
			this.undeleteToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.undeleteToolStripMenuItem.Text = "Restore";
			this.undeleteToolStripMenuItem.Click += new System.EventHandler(this.undeleteToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
			// 
			// unlockToolStripMenuItem
			// 
			this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
			this.unlockToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.unlockToolStripMenuItem.Text = "Unlock";
			this.unlockToolStripMenuItem.Click += new System.EventHandler(this.unlockToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.printToolStripMenuItem.Text = "Print";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// permanentRecordToolStripMenuItem
			// 
			this.permanentRecordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neverToolStripMenuItem,
            this.useDocumentRulesToolStripMenuItem,
            this.alwaysToolStripMenuItem});
			this.permanentRecordToolStripMenuItem.Name = "permanentRecordToolStripMenuItem";
			this.permanentRecordToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.permanentRecordToolStripMenuItem.Text = "Permanent Record";
			// 
			// neverToolStripMenuItem
			// 
			this.neverToolStripMenuItem.CheckOnClick = true;
			this.neverToolStripMenuItem.Name = "neverToolStripMenuItem";
			this.neverToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.neverToolStripMenuItem.Text = "Never";
			this.neverToolStripMenuItem.Click += new System.EventHandler(this.neverToolStripMenuItem_CheckedChanged);
			// 
			// useDocumentRulesToolStripMenuItem
			// 
			this.useDocumentRulesToolStripMenuItem.CheckOnClick = true;
			this.useDocumentRulesToolStripMenuItem.Name = "useDocumentRulesToolStripMenuItem";
			this.useDocumentRulesToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.useDocumentRulesToolStripMenuItem.Text = "Use Document Rules";
			this.useDocumentRulesToolStripMenuItem.Click += new System.EventHandler(this.useDocumentRulesToolStripMenuItem_CheckedChanged);
			// 
			// alwaysToolStripMenuItem
			// 
			this.alwaysToolStripMenuItem.CheckOnClick = true;
			this.alwaysToolStripMenuItem.Name = "alwaysToolStripMenuItem";
			this.alwaysToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.alwaysToolStripMenuItem.Text = "Always";
			this.alwaysToolStripMenuItem.Click += new System.EventHandler(this.alwaysToolStripMenuItem_CheckedChanged);
			// 
			// changeFilterToolStripMenuItem
			// 
			this.changeFilterToolStripMenuItem.Name = "changeFilterToolStripMenuItem";
			this.changeFilterToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.changeFilterToolStripMenuItem.Text = "Change Filter";
			this.changeFilterToolStripMenuItem.Click += new System.EventHandler(this.changeFilterToolStripMenuItem_Click);
			// 
			// showSummaryToolStripMenuItem
			// 
			this.showSummaryToolStripMenuItem.Name = "showSummaryToolStripMenuItem";
			this.showSummaryToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.showSummaryToolStripMenuItem.Text = "Show Summary";
			this.showSummaryToolStripMenuItem.Click += new System.EventHandler(this.showSummaryToolStripMenuItem_Click);
			// 
			// ctlDocumentTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tvDocs);
			this.DoubleBuffered = true;
			this.Name = "ctlDocumentTree";
			this.Size = new System.Drawing.Size(239, 418);
			this.cmnuAction.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
