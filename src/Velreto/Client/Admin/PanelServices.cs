/*
 * A WinForms control that shows service groups, services and codes as a tree built from a DataSet
 * fetched from the server maintenance object. Initialize checks access, loads the data, builds the
 * tree and disables every action until a node is clicked. Mouse-down on a node picks which add,
 * edit and delete entries apply to it. Menu clicks open modal dialogs on the shared DataSet, send
 * any pending changes back to the server and rebuild the tree. A hashtable of expanded ServiceIDs
 * lets each rebuild reopen the same branches.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class PanelServices : Velreto.Client.Common.CustomUserControl, iServiceAdmin
	{
		private System.Windows.Forms.TreeView treeServices;
		private System.Windows.Forms.ContextMenu cmnuServices;
		private System.Windows.Forms.MenuItem menuAdd;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Data.DataTable dtService;
		private System.Data.DataSet dsServices;
		/// <summary>
		/// Set by mouse-down and by the delete handler, and cleared by Initialize.
		/// </summary>
		private Velreto.Client.Common.NodeService currnode;
		private Velreto.Client.Common.MenuButton btnEdit;
		private Velreto.Client.Common.MenuButton btnAdd;
		/// <summary>
		/// Holds "Add" or "Edit" from the last toolbar button click, so items on the buttons' own
		/// menus can form keys such as "AddService". It is cleared after each handled menu click.
		/// </summary>
		private string Action = "";
		private System.Windows.Forms.ContextMenu cmnuBtnAdd;
		private System.ComponentModel.Container components = null;
		private bool editmode = false;
		/// <summary>
		/// Starts at 0, so the first Initialize fetches a seed from the server. Once the value is
		/// 1000 or more it is kept across reloads and only grows. For example, a seed of 5000 gives
		/// the first added item 5000 and the next 5001.
		/// </summary>
		private int NextServiceID; 
		private System.Windows.Forms.MenuItem mnuBtnAddCode;
		private System.Windows.Forms.MenuItem mnuEditGroup;
		private System.Windows.Forms.MenuItem mnuEditService;
		private System.Windows.Forms.MenuItem mnuEditCode;
		private System.Windows.Forms.ContextMenu cmnuBtnEdit;
		private System.Windows.Forms.MenuItem mnuBtnEditGroup;
		private System.Windows.Forms.MenuItem mnuBtnEditService;
		private System.Windows.Forms.MenuItem mnuBtnEditCode;
		private System.Windows.Forms.MenuItem mnuBtnAddGroup;
		private System.Windows.Forms.MenuItem mnuBtnAddService;
		private System.Windows.Forms.MenuItem mnuAddCode;
		private System.Windows.Forms.MenuItem mnuAddGroup;
		private System.Windows.Forms.MenuItem mnuAddService;

		/// <summary>
		/// Set of ServiceIDs of expanded nodes. Each ID is stored as both key and value.
		/// </summary>
		Hashtable htTreeState = new Hashtable();
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.MenuItem mnuDelete;

		public PanelServices()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// True only while a modal dialog opened by this panel is showing.
		/// </summary>
		public bool EditMode
		{
			get{ return editmode;}
		}
		/// <summary>
		/// Returns false and hides the control unless the user has read-write access to Services.
		/// Otherwise it reloads everything from the server. It is also called again after a
		/// successful delete.
		/// </summary>
		public bool Initialize()
		{
			//Security Check
			dtService = null;
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Services","",0,true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
				this.Visible = true;

			Velreto.Server.Maintenance svMaintenance = new Velreto.Server.Maintenance(); 
			Action = "";

			dsServices = svMaintenance.GetServices(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()); 
			currnode = null;

			// A seed is fetched only while the counter is below 1000.
			if(NextServiceID < 1000)
				NextServiceID = svMaintenance.GetSeedValue(3, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			dtService = dsServices.Tables["Service"];
			dtService.PrimaryKey = new DataColumn[]{dsServices.Tables["Service"].Columns["ServiceID"]};
			FillServiceTree(dtService);
			RestoreTreeState();

			treeServices.ContextMenu = cmnuServices;
			// These stay disabled until a mouse-down on a node re-enables the relevant ones.
			cmnuServices.MenuItems[0].Enabled = false; //add
			cmnuServices.MenuItems[0].MenuItems[0].Enabled = false; //group
			cmnuServices.MenuItems[0].MenuItems[1].Enabled = false; //service
			cmnuServices.MenuItems[1].Enabled = false; //edit
			cmnuBtnAdd.MenuItems[0].Enabled = false; //group
			cmnuBtnAdd.MenuItems[1].Enabled = false; //service
			btnAdd.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			editmode = false;
			return true;
		}
		/// <summary>
		/// Always reports success, because changes are already sent to the server after each dialog
		/// closes.
		/// </summary>
		public bool SaveChanges()
		{
			return true;
		}
		/// <summary>
		/// Expands a root only if its ID is stored, and descends only into expanded nodes. A stored
		/// child under a collapsed parent is not expanded. Each Expand fires AfterExpand, but that
		/// ID is already stored.
		/// </summary>
		void RestoreTreeState()
		{
			
			foreach(TreeNode tn in treeServices.Nodes)
			{
				if(htTreeState.Contains(((NodeService)tn).ServiceID))
				{
					tn.Expand();
					RestoreSubNodes(tn);
				}
			}
		}
		void RestoreSubNodes(TreeNode tn)
		{
			foreach(TreeNode tn1 in tn.Nodes)
			{
				if(htTreeState.Contains(((NodeService)tn1).ServiceID))
				{
					tn1.Expand();  
					RestoreSubNodes(tn1);
				}
			}
		}


		/// <summary>
		/// Builds a key such as "AddGroup" from the parent item's text plus the clicked item's
		/// text. It opens the matching dialog, then saves and redraws.
		/// </summary>
		private void cmnuServices_OnClick(object sender, System.EventArgs e)
		{
			//Window Reference: FormServiceEdit.cs

			if(treeServices.SelectedNode != null)
			{
				string cntxtSender;
				try
				{
					// For tree menu items the parent is the Add or Edit item. For the button menus
					// the parent is a ContextMenu, so the cast throws and the catch uses Action
					// instead.
					cntxtSender = ((MenuItem)((MenuItem)sender).Parent).Text+((MenuItem)sender).Text;
				}
				catch
				{
					cntxtSender = Action+((MenuItem)sender).Text;
				}


				switch(cntxtSender)
				{
					case "AddGroup":
					case "AddService":
							// The current counter is passed and then advanced, whether or not the
							// dialog saves anything.
							FormServiceEdit frm = new FormServiceEdit(ref dsServices,(NodeService)treeServices.SelectedNode,"Add",NextServiceID++);
							editmode = true;
							frm.StartPosition = FormStartPosition.CenterParent;
							frm.ShowDialog(this.ParentForm);
							editmode = false;
						break;
					case "EditGroup":
					case "EditService":
						FormServiceEdit frm2 = new FormServiceEdit(ref dsServices,(NodeService)treeServices.SelectedNode,"Edit",((NodeService)treeServices.SelectedNode).ServiceID);
						editmode = true;
						frm2.StartPosition = FormStartPosition.CenterParent;
						frm2.ShowDialog(this.ParentForm);
						editmode = false;
						break;
					
					case "AddCode":
						{
							FormServiceCodeEdit frmS = new FormServiceCodeEdit(((NodeService)treeServices.SelectedNode).ServiceID,0);
							editmode = true;
							frmS.StartPosition = FormStartPosition.CenterParent;
							frmS.ShowDialog(this.ParentForm);
							editmode = false;
						}
						break;

					case "EditCode":
						{
							FormServiceCodeEdit frmS = new FormServiceCodeEdit(((NodeService)treeServices.SelectedNode).ServiceID,0);
							editmode = true;
							frmS.StartPosition = FormStartPosition.CenterParent;
							frmS.ShowDialog(this.ParentForm);
							editmode = false;
						}
						break;
				}
				
				Velreto.Server.Maintenance svMaintenance = new Velreto.Server.Maintenance();

				// Only the changed rows are sent. AcceptChanges afterwards stops the same rows
				// being sent again on the next click.
				if(dsServices.HasChanges())
				{
					svMaintenance.SetServices(dsServices.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					dsServices.AcceptChanges();
				}
				// FillServiceTree clears all nodes, so the expansion state must be reapplied
				// afterwards.
				FillServiceTree(dtService);
				RestoreTreeState();
				Action = "";
			}
			else
				MessageBox.Show("Please select an item from the tree.", "Error: Services");
		}
		/// <summary>
		/// Roots are rows with ParentID 0, kept in table order. Rows with RecordStatus 2 are
		/// skipped along with their whole subtree, since no recursion starts from them.
		/// </summary>
		public void FillServiceTree(DataTable dt)
		{
			//Example of recurive filling of a tree
			treeServices.Nodes.Clear();

			DataRow[] dr = dt.Select("ParentID = 0");
			
			foreach(DataRow row in dr)
			{
				if((int)row["RecordStatus"] != 2)
				{
					NodeService ns = new NodeService(row["Name"].ToString());
					ns.ParentID = (int)row["ParentID"];
					ns.ServiceID = (int)row["ServiceID"];
					ns.ShortDesc = row["ShortDesc"].ToString();
					ns.xServiceID = (int)row["xServiceID"];
					ns.RecordStatus = (int)row["RecordStatus"];
					ns.xAccumulatorID = (int)row["AccumulatorType"];
					ns.IsGroupTherapy = Convert.ToBoolean(row["IsGroupTherapy"]);
					ns.IsTherapyService = Convert.ToBoolean(row["TherapyService"]);
					ns.ExcludeAccumulator = Convert.ToBoolean(row["ExcludeAccumulator"]);

					treeServices.Nodes.Add(ns);
					GetSubServices(dt, ns);
				} //if
			}//foreach
		} //FillServiceTree

		/// <summary>
		/// Adds the children of ns sorted by name, then recurses into each child. This fills the
		/// full depth of the hierarchy.
		/// </summary>
		public void GetSubServices(DataTable dt, NodeService ns)
		{
			// For example, ServiceID 12 gives the filter "ParentID = 12".
			foreach (DataRow row in dt.Select("ParentID = " + ns.ServiceID.ToString(), "Name ASC"))
			{
				if((int)row["RecordStatus"] != 2)
				{
					NodeService nsChild = new NodeService(row["Name"].ToString());
					nsChild.ParentID = (int)row["ParentID"];
					nsChild.ServiceID = (int)row["ServiceID"];
					nsChild.ShortDesc = row["ShortDesc"].ToString();
					nsChild.xServiceID = (int)row["xServiceID"];
					nsChild.RecordStatus = (int)row["RecordStatus"];
					nsChild.xAccumulatorID = (int)row["AccumulatorType"];
					nsChild.IsGroupTherapy = Convert.ToBoolean(row["IsGroupTherapy"]);
					nsChild.IsTherapyService = Convert.ToBoolean(row["TherapyService"]);
					nsChild.ExcludeAccumulator = Convert.ToBoolean(row["ExcludeAccumulator"]);
					ns.Nodes.Add(nsChild);
					GetSubServices(dt, nsChild);
				}
			}
		}

		private void treeServices_OnAfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(!htTreeState.Contains(((NodeService)e.Node).ServiceID))
				htTreeState.Add(((NodeService)e.Node).ServiceID, ((NodeService)e.Node).ServiceID);
		}

		private void treeServices_OnAfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(htTreeState.Contains(((NodeService)e.Node).ServiceID))
				htTreeState.Remove(((NodeService)e.Node).ServiceID);
		}

		/// <summary>
		/// First enables every action, then disables those that do not fit the clicked node. A
		/// click on empty space makes GetNodeAt return null and clears the selection. Reading the
		/// null node then throws, and the catch disables all actions.
		/// </summary>
		private void treeServices_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs me)
		{
			cmnuServices.MenuItems[0].Enabled = true; //add
			cmnuServices.MenuItems[0].MenuItems[0].Enabled = true; //group
			cmnuServices.MenuItems[0].MenuItems[1].Enabled = true; //service
			cmnuServices.MenuItems[0].MenuItems[2].Enabled = true; //code
			cmnuServices.MenuItems[1].Enabled = true; //EDit
			cmnuServices.MenuItems[1].MenuItems[0].Enabled = true; //group
			cmnuServices.MenuItems[1].MenuItems[1].Enabled = true; //service
			cmnuServices.MenuItems[1].MenuItems[2].Enabled = true; //code
			cmnuServices.MenuItems[2].Enabled = true; //Delete

			cmnuBtnAdd.MenuItems[0].Enabled = true; //group
			cmnuBtnAdd.MenuItems[1].Enabled = true; //service
			cmnuBtnAdd.MenuItems[2].Enabled = true; //code

			cmnuBtnEdit.MenuItems[0].Enabled = true; //group
			cmnuBtnEdit.MenuItems[1].Enabled = true; //service
			cmnuBtnEdit.MenuItems[2].Enabled = true; //code

			btnAdd.Enabled = true;
			btnEdit.Enabled = true;
			btnDelete.Enabled = true;
			
			try
			{
				NodeService node = (NodeService)treeServices.GetNodeAt(me.X, me.Y);
				treeServices.SelectedNode = node;

				// For the node named "Ancillary", only adding a group stays enabled. Any other
				// node with RecordStatus above 0 gets no actions at all.
				if(node.RecordStatus > 0)
				{
					if(node.Text=="Ancillary")
					{
						//disbable Edit
						cmnuServices.MenuItems[1].Enabled = false;
						btnEdit.Enabled = false;
						btnDelete.Enabled = false;
						cmnuServices.MenuItems[0].MenuItems[1].Enabled = false; //service
						cmnuServices.MenuItems[0].MenuItems[2].Enabled = false; //code
						cmnuServices.MenuItems[2].Enabled = false; //Delete
						cmnuBtnAdd.MenuItems[1].Enabled = false; //service
						cmnuBtnAdd.MenuItems[2].Enabled = false; //code
						cmnuBtnEdit.MenuItems[0].Enabled = false; //group
						cmnuBtnEdit.MenuItems[1].Enabled = false; //service
						cmnuBtnEdit.MenuItems[2].Enabled = false; //code
					}
					else
					{
						cmnuServices.MenuItems[0].Enabled = false;
						cmnuServices.MenuItems[1].Enabled = false;
						cmnuServices.MenuItems[2].Enabled = false;
						btnEdit.Enabled = false;
						btnAdd.Enabled = false;
						btnDelete.Enabled = false;
					}
				}
				else if(node.xServiceID == 0)
				{
					cmnuServices.MenuItems[0].MenuItems[0].Enabled = false; // disable addgroup
					cmnuServices.MenuItems[0].MenuItems[2].Enabled = false; // disable addcode
					cmnuServices.MenuItems[1].MenuItems[1].Enabled = false; // disable editservice
					cmnuServices.MenuItems[1].MenuItems[2].Enabled = false; // disable editcode
					cmnuBtnAdd.MenuItems[0].Enabled = false;
					cmnuBtnAdd.MenuItems[2].Enabled = false;
					cmnuBtnEdit.MenuItems[1].Enabled = false;
					cmnuBtnEdit.MenuItems[2].Enabled = false;
				}
				else
				{
					cmnuServices.MenuItems[0].MenuItems[0].Enabled = false; // disable addgroup
					cmnuServices.MenuItems[0].MenuItems[1].Enabled = false; // disable addservice
					cmnuServices.MenuItems[1].MenuItems[0].Enabled = false; // disable editgroup
					cmnuBtnAdd.MenuItems[0].Enabled = false;
					cmnuBtnAdd.MenuItems[1].Enabled = false;
					cmnuBtnEdit.MenuItems[0].Enabled = false;
				}
				// currnode follows the most recent mouse-down; the delete handler refreshes it
				// from the selected node.
				currnode = node;
			}
			catch
			{
				cmnuServices.MenuItems[0].Enabled = false;
				cmnuServices.MenuItems[1].Enabled = false;
				cmnuServices.MenuItems[2].Enabled = false;
				btnAdd.Enabled = false;
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
			}	
	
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

		/// <summary>
		/// All Add and Edit sub-items, on both the tree menu and the button menus, route to
		/// cmnuServices_OnClick. The tree menu's Delete item routes to mnuDelete_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmnuServices = new System.Windows.Forms.ContextMenu();
			this.menuAdd = new System.Windows.Forms.MenuItem();
			this.mnuAddGroup = new System.Windows.Forms.MenuItem();
			this.mnuAddService = new System.Windows.Forms.MenuItem();
			this.mnuAddCode = new System.Windows.Forms.MenuItem();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.mnuEditGroup = new System.Windows.Forms.MenuItem();
			this.mnuEditService = new System.Windows.Forms.MenuItem();
			this.mnuEditCode = new System.Windows.Forms.MenuItem();
			this.mnuDelete = new System.Windows.Forms.MenuItem();
			this.treeServices = new System.Windows.Forms.TreeView();
			this.btnEdit = new Velreto.Client.Common.MenuButton();
			this.cmnuBtnEdit = new System.Windows.Forms.ContextMenu();
			this.mnuBtnEditGroup = new System.Windows.Forms.MenuItem();
			this.mnuBtnEditService = new System.Windows.Forms.MenuItem();
			this.mnuBtnEditCode = new System.Windows.Forms.MenuItem();
			this.btnAdd = new Velreto.Client.Common.MenuButton();
			this.cmnuBtnAdd = new System.Windows.Forms.ContextMenu();
			this.mnuBtnAddGroup = new System.Windows.Forms.MenuItem();
			this.mnuBtnAddService = new System.Windows.Forms.MenuItem();
			this.mnuBtnAddCode = new System.Windows.Forms.MenuItem();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// cmnuServices
			// 
			this.cmnuServices.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuAdd,
																						  this.menuEdit,
																						  this.mnuDelete});
			// 
			// menuAdd
			// 
			this.menuAdd.Index = 0;
			this.menuAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuAddGroup,
																					this.mnuAddService,
																					this.mnuAddCode});
			this.menuAdd.Text = "Add";
			// 
			// mnuAddGroup
			// 
			this.mnuAddGroup.Index = 0;
			this.mnuAddGroup.Text = "Group";
			this.mnuAddGroup.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuAddService
			// 
			this.mnuAddService.Index = 1;
			this.mnuAddService.Text = "Service";
			this.mnuAddService.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuAddCode
			// 
			this.mnuAddCode.Index = 2;
			this.mnuAddCode.Text = "Code";
			this.mnuAddCode.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// menuEdit
			// 
			this.menuEdit.Index = 1;
			this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuEditGroup,
																					 this.mnuEditService,
																					 this.mnuEditCode});
			this.menuEdit.Text = "Edit";
			this.menuEdit.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuEditGroup
			// 
			this.mnuEditGroup.Index = 0;
			this.mnuEditGroup.Text = "Group";
			this.mnuEditGroup.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuEditService
			// 
			this.mnuEditService.Index = 1;
			this.mnuEditService.Text = "Service";
			this.mnuEditService.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuEditCode
			// 
			this.mnuEditCode.Index = 2;
			this.mnuEditCode.Text = "Code";
			this.mnuEditCode.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Index = 2;
			this.mnuDelete.Text = "Delete";
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			// 
			// treeServices
			// 
			this.treeServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeServices.ContextMenu = this.cmnuServices;
			this.treeServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeServices.HideSelection = false;
			this.treeServices.Location = new System.Drawing.Point(29, 40);
			this.treeServices.Name = "treeServices";
			this.treeServices.Size = new System.Drawing.Size(736, 472);
			this.treeServices.TabIndex = 3;
			this.treeServices.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeServices_OnAfterCollapse);
			this.treeServices.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeServices_OnAfterExpand);
			this.treeServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeServices_OnMouseDown);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.ContextMenu = this.cmnuBtnEdit;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(107, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btn_OnClick);
			// 
			// cmnuBtnEdit
			// 
			this.cmnuBtnEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuBtnEditGroup,
																						this.mnuBtnEditService,
																						this.mnuBtnEditCode});
			// 
			// mnuBtnEditGroup
			// 
			this.mnuBtnEditGroup.Index = 0;
			this.mnuBtnEditGroup.Text = "Group";
			this.mnuBtnEditGroup.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuBtnEditService
			// 
			this.mnuBtnEditService.Index = 1;
			this.mnuBtnEditService.Text = "Service";
			this.mnuBtnEditService.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuBtnEditCode
			// 
			this.mnuBtnEditCode.Index = 2;
			this.mnuBtnEditCode.Text = "Code";
			this.mnuBtnEditCode.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.ContextMenu = this.cmnuBtnAdd;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(29, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btn_OnClick);
			// 
			// cmnuBtnAdd
			// 
			this.cmnuBtnAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuBtnAddGroup,
																					   this.mnuBtnAddService,
																					   this.mnuBtnAddCode});
			// 
			// mnuBtnAddGroup
			// 
			this.mnuBtnAddGroup.Index = 0;
			this.mnuBtnAddGroup.Text = "Group";
			this.mnuBtnAddGroup.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuBtnAddService
			// 
			this.mnuBtnAddService.Index = 1;
			this.mnuBtnAddService.Text = "Service";
			this.mnuBtnAddService.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// mnuBtnAddCode
			// 
			this.mnuBtnAddCode.Index = 2;
			this.mnuBtnAddCode.Text = "Code";
			this.mnuBtnAddCode.Click += new System.EventHandler(this.cmnuServices_OnClick);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(185, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// PanelServices
			// 
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.treeServices);
			this.Name = "PanelServices";
			this.Size = new System.Drawing.Size(795, 560);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Only records which toolbar button was pressed. The work happens when one of that
		/// button's menu items is clicked.
		/// </summary>
		private void btn_OnClick(object sender, System.EventArgs e)
		{
			switch(((Button)sender).Text)
			{
				case "Add":
					Action = "Add";
					break;
				case "Edit":
					Action = "Edit";
					break;
			}
		}

		/// <summary>
		/// Asks for confirmation, then asks the server to delete the selected node. A result of 0
		/// reloads the panel, and negative results show why the delete was refused. Any other
		/// result does nothing.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(treeServices.SelectedNode != null)
			{
				currnode = (NodeService)treeServices.SelectedNode;
				if(System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete Item?", 
					System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
					return;

				Velreto.Server.Maintenance maint = new Velreto.Server.Maintenance();
				int iResult = maint.DeleteService(currnode.ServiceID, currnode.xServiceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				switch(iResult)
				{
					case 0:
						// The ID is dropped from the expansion set so the reload does not try to
						// reopen it.
						htTreeState.Remove(currnode.ServiceID);

						Initialize();
						break;

					case -1:
						MessageBox.Show("Cannot delete a group with services assigned to it.", "Error: Delete Service");
						break;

					case -2:
						MessageBox.Show("Cannot delete associated with pricing.", "Error: Delete Service");
						break;

					case -3:
						MessageBox.Show("Cannot delete a service associated with a charge.", "Error: Delete Service");
						break;

					case -4:
						MessageBox.Show("Cannot delete a service associated with a charge account.", "Error: Delete Service");
						break;
					case -5:
						MessageBox.Show("Cannot delete a service with associated codes.", "Error: Delete Service");
						break;
					case -6:
						MessageBox.Show("Cannot delete a service associated with summarization groups.", "Error: Delete Service");
						break;
				}
			}
		}

		/// <summary>
		/// The tree menu's Delete item shares the toolbar button's logic.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			btnDelete_Click(sender, e);
		}
	}
}
