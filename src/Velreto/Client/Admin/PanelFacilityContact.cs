/*
 * Shows clinician and medical facility contacts in one grid and opens the matching detail panel
 * for the selected row, for viewing, adding, editing, deleting or merging. Initialize loads the
 * Contacts table from the maintenance service, adds copies of cached lookup tables, binds the grid
 * and reselects the contact named by the Type and ID fields. The detail panels raise eSave and
 * eCancel, and both lead back to Initialize, as do delete and merge. The button handlers and
 * EnableButtons use sContext and dvData, and only Initialize sets these, so it must run before any
 * of them. Shared state is the current row (iCurrentRow), the reselect key (Type, ID), the action
 * text and the bBack guard used while returning to a row being edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
  using System;
  /// <summary>
  /// Panel for maintaining global clinician and medical facility contacts.
  /// </summary>
  public class PanelFacilityContact : CustomUserControl 
  {
    private MenuButton		  btnAdd;
    private VelretoButton      btnEdit;
    private DataGridViewCustom dgContacts;
    private UserControl[] arrPanel;
    private Server.Maintenance m;
    /// <summary>
    /// Replaced on every Initialize; holds the Contacts table plus the copied lookup tables.
    /// </summary>
    public DataSet ds;
    /// <summary>
    /// The grid's current row is read through BindingContext[dvData].Position, which is -1 when the
    /// view is empty.
    /// </summary>
    private DataView dvData;
    private MenuItem cmnuEdit;
    private ContextMenu cmnuAdd;
    private MenuItem cmnuClinician;
    private MenuItem cmnuMedicalFacility;
    /// <summary>
    /// Set while the grid is moved back to the row being edited, so the selection handler ignores
    /// that move.
    /// </summary>
    private bool bBack;
    /// <summary>
    /// Index of the row whose details are shown; the selection handler compares against it to tell
    /// a real row change from a cell move.
    /// </summary>
    private int iCurrentRow;
    /// <summary>
    /// Type and ID identify the contact to reselect after Initialize reloads the list.
    /// </summary>
    private string Type;
    /// <summary>
    /// Set by Save to the saved contact, by a delete to the row above, and by a merge to the
    /// service result.
    /// </summary>
    private int ID;
    private VelretoButton btnDelete;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox txtSkip;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Holds "Add", "Edit" or empty; Initialize clears it.
    /// </summary>
    private string Action;
    private VelretoButton btnSkip;
    private ContextMenuStrip cmnuContacts;
    private ToolStripMenuItem editToolStripMenuItem;
    private VelretoButton btnMergeFacility;
    /// <summary>
    /// Read from the cache in Initialize and null before that.
    /// </summary>
    private SecurityContext sContext;
    private DataTable dtMergeList;

    public PanelFacilityContact()
		{
      // Slot 0 always holds the clinician panel and slot 1 the medical facility panel; every cast
      // below relies on that order.
      arrPanel = new UserControl[2];

      Type = "";
      Action = "";

			InitializeComponent();

      // The panels are created after InitializeComponent and stay hidden until PopulateUI or an
      // add menu item places them.
      arrPanel[0] = new PanelClinicianAdmin();
      arrPanel[1] = new PanelMedicalFacilityAdmin();

      arrPanel[0].Visible = false;
      arrPanel[0].Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom); 
      // Setting Parent adds the panel to this control's Controls.
      arrPanel[0].Parent = this;
      ((PanelClinicianAdmin)arrPanel[0]).eSave += new EventHandler(Save);
      ((PanelClinicianAdmin)arrPanel[0]).eCancel += new EventHandler(Cancel);

      arrPanel[1].Visible = false;
      arrPanel[1].Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom); 
      arrPanel[1].Parent = this;
      ((PanelMedicalFacilityAdmin)arrPanel[1]).eSave += new EventHandler(Save);
      ((PanelMedicalFacilityAdmin)arrPanel[1]).eCancel += new EventHandler(Cancel);

      // This schema, an int ID and a string Name, is what the merge dialog receives.
      dtMergeList = new DataTable("MergeTab");
      // System.Type is spelled out because inside this class the name Type refers to the string
      // field.
      dtMergeList.Columns.Add(new DataColumn("ID", System.Type.GetType("System.Int32")));
      dtMergeList.Columns.Add(new DataColumn("Name", System.Type.GetType("System.String")));
    }

    /// <summary>
    /// Returns only the recorded action text; whether a panel is actually editing comes from
    /// CheckEditMode.
    /// </summary>
    public string EditMode
    {
      get { return Action; }
      set { Action = value; }
    }

    /// <summary>
    /// True when either detail panel is in edit mode; the row change handler uses this to decide
    /// whether to ask before discarding.
    /// </summary>
    public bool CheckEditMode()
    {
      return ((PanelClinicianAdmin)arrPanel[0]).EditMode ||
        ((PanelMedicalFacilityAdmin)arrPanel[1]).EditMode;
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
    public bool Initialize()
    {
      // The security context is fetched from the cache on every call, so later access checks use
      // the current one.
      sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
      // Access levels above 2 hide the whole panel and return false without loading any data.
      if (sContext.CheckAccess("Global Contacts", "", 0, true) > (int)AccessLevel.READ_WRITE)
      {
        Visible = false;
        return false;
      }

      Visible = true;

      Cursor.Current = Cursors.WaitCursor;
      
      // Get data
      m = new Server.Maintenance();
      for (int i = 0; i < arrPanel.Length; i++)
        arrPanel[i].Visible = false;
      
      // The whole data set is replaced, so the previous view and any rows in it are dropped.
      ds = m.GetFacilityContacts2(sContext.OrgUnitID,
        sContext.GenerateKey());

      // Get add'l tables
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xAddress"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xPhoneNumber"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["xClinician"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["xOrgUnit"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xSalutation"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xState"].Copy());
      ds.Tables.Add(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["xExternalOrgUnit"].Copy());

      // Initialize runs again after every save, cancel, delete and merge, so the grid columns are
      // built only on the first call.
      if (dgContacts.Columns.Count == 0)
      {
        // Columns are added by hand with AutoGenerateColumns off, so only Name, Type and
        // Description appear even though the rows carry more fields, such as NationalProviderID.
        dgContacts.RowHeadersVisible = false;
        dgContacts.AutoGenerateColumns = false;
        dgContacts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        dgContacts.PanelName = "Global Contacts";

        DataGridViewColumnCustom numColumn = new DataGridViewColumnCustom();
        numColumn.DataPropertyName = "Name";
        numColumn.HeaderText = "Name";
        numColumn.MinimumWidth = 300;
        numColumn.FillWeight = 40;
        numColumn.ContextMenuStrip = cmnuContacts; 
        dgContacts.AddGridColumn(numColumn);

        numColumn = new DataGridViewColumnCustom();
        numColumn.DataPropertyName = "xType";
        numColumn.HeaderText = "Type";
        numColumn.MinimumWidth = 200;
        numColumn.FillWeight = 20;
        numColumn.ContextMenuStrip = cmnuContacts;
        dgContacts.AddGridColumn(numColumn);

        numColumn = new DataGridViewColumnCustom();
        numColumn.DataPropertyName = "Description";
        numColumn.HeaderText = "Description";
        numColumn.MinimumWidth = 268;
        numColumn.FillWeight = 40;
        numColumn.ContextMenuStrip = cmnuContacts;
        dgContacts.AddGridColumn(numColumn);
      }

      // Set variables
      dgContacts.Enabled = true;
      dvData = ds.Tables["Contacts"].DefaultView;
      dgContacts.DataSource = dvData;

      // Fill is switched on after the columns exist. Weights of 40, 20 and 40 share out spare
      // width in a 2:1:2 ratio, above the minimum widths of 300, 200 and 268.
      dgContacts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgContacts.AutoResizeColumns();

      txtSkip.Text = "";

      EnableButtons();
      
      // Reset before the reselect loop so a later PopulateUI records the real position.
      iCurrentRow = 0;
      // Reselects the row whose Type and ID were last saved, deleted around or merged into. If
      // nothing matches, the binding position is left where the reload put it.
      for (int i = 0; i < dvData.Count; i++)
      {
        if (dvData[i]["Type"].ToString() == Type &&
          (int)dvData[i]["ID"] == ID)
        {
          dgContacts.SelectGridRowByIndex(i);
          break;
        }
      }
      Action = "";

      // Read after the reselect, so this is the found row or, when nothing matched, wherever the
      // reload left the binding.
      int iPosition = dgContacts.BindingContext[dvData].Position;

      // With an empty list no row is current, so both detail panels stay hidden.
      if (iPosition > -1) 
      {
        PopulateUI(iPosition);
      }
      Cursor.Current = Cursors.Default;

      return true;
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.dgContacts = new Velreto.Client.Common.DataGridViewCustom();
      this.btnAdd = new Velreto.Client.Common.MenuButton();
      this.cmnuAdd = new System.Windows.Forms.ContextMenu();
      this.cmnuClinician = new System.Windows.Forms.MenuItem();
      this.cmnuMedicalFacility = new System.Windows.Forms.MenuItem();
      this.btnEdit = new Velreto.Client.Common.VelretoButton();
      this.cmnuEdit = new System.Windows.Forms.MenuItem();
      this.btnDelete = new Velreto.Client.Common.VelretoButton();
      this.label22 = new System.Windows.Forms.Label();
      this.txtSkip = new System.Windows.Forms.TextBox();
      this.btnSkip = new Velreto.Client.Common.VelretoButton();
      this.cmnuContacts = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.btnMergeFacility = new Velreto.Client.Common.VelretoButton();
      ((System.ComponentModel.ISupportInitialize)(this.dgContacts)).BeginInit();
      this.cmnuContacts.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgContacts
      // 
      this.dgContacts.AllowUserToAddRows = false;
      this.dgContacts.AllowUserToDeleteRows = false;
      this.dgContacts.AllowUserToResizeRows = false;
      this.dgContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgContacts.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgContacts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgContacts.EnableHeadersVisualStyles = false;
      this.dgContacts.EpisodeNumber = "";
      this.dgContacts.GridColor = System.Drawing.SystemColors.ControlLight;
      this.dgContacts.IsKeyStrokeEnabled = false;
      this.dgContacts.KeyStrokeSearchField = "";
      this.dgContacts.Location = new System.Drawing.Point(8, 8);
      this.dgContacts.MultipleEpisodes = false;
      this.dgContacts.MultiSelect = false;
      this.dgContacts.Name = "dgContacts";
      this.dgContacts.PanelName = "";
      this.dgContacts.ReadOnly = true;
      this.dgContacts.RowHeadersVisible = false;
      this.dgContacts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.dgContacts.RowTemplate.Height = 18;
      this.dgContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgContacts.Size = new System.Drawing.Size(784, 158);
      this.dgContacts.TabIndex = 0;
      this.dgContacts.TabStop = false;
      this.dgContacts.CurrentCellChanged += new System.EventHandler(this.dgContacts_OnCurrentCellChanged);
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnAdd.ContextMenu = this.cmnuAdd;
      this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAdd.Icon = "add_16";
      this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAdd.Location = new System.Drawing.Point(8, 175);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
      this.btnAdd.ReadOnlyDisabled = true;
      this.btnAdd.Size = new System.Drawing.Size(75, 26);
      this.btnAdd.TabIndex = 1;
      this.btnAdd.Text = "Add";
      this.btnAdd.UseVisualStyleBackColor = false;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // cmnuAdd
      // 
      this.cmnuAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuClinician,
            this.cmnuMedicalFacility});
      // 
      // cmnuClinician
      // 
      this.cmnuClinician.Index = 0;
      this.cmnuClinician.Text = "Clinician";
      this.cmnuClinician.Click += new System.EventHandler(this.cmnuClinician_Click);
      // 
      // cmnuMedicalFacility
      // 
      this.cmnuMedicalFacility.Index = 1;
      this.cmnuMedicalFacility.Text = "Medical Facility";
      this.cmnuMedicalFacility.Click += new System.EventHandler(this.cmnuMedicalFacility_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEdit.Icon = "edit_16";
      this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnEdit.Location = new System.Drawing.Point(89, 175);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
      this.btnEdit.ReadOnlyDisabled = true;
      this.btnEdit.Size = new System.Drawing.Size(75, 26);
      this.btnEdit.TabIndex = 2;
      this.btnEdit.Text = "Edit";
      this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnEdit.UseVisualStyleBackColor = false;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // cmnuEdit
      // 
      this.cmnuEdit.Index = -1;
      this.cmnuEdit.Text = "";
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDelete.Icon = "del_16";
      this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDelete.Location = new System.Drawing.Point(170, 175);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this.btnDelete.ReadOnlyDisabled = true;
      this.btnDelete.Size = new System.Drawing.Size(75, 26);
      this.btnDelete.TabIndex = 3;
      this.btnDelete.Text = "Delete";
      this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnDelete.UseVisualStyleBackColor = false;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // label22
      // 
      this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(479, 184);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(82, 13);
      this.label22.TabIndex = 12;
      this.label22.Text = "Skip to contact:";
      // 
      // txtSkip
      // 
      this.txtSkip.AccessibleName = "Skip To";
      this.txtSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSkip.Location = new System.Drawing.Point(570, 179);
      this.txtSkip.Name = "txtSkip";
      this.txtSkip.Size = new System.Drawing.Size(136, 21);
      this.txtSkip.TabIndex = 13;
      // 
      // btnSkip
      // 
      this.btnSkip.AccessibleName = "Skip To";
      this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSkip.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSkip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSkip.Icon = "go_24";
      this.btnSkip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSkip.Location = new System.Drawing.Point(712, 172);
      this.btnSkip.Name = "btnSkip";
      this.btnSkip.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
      this.btnSkip.ReadOnlyDisabled = false;
      this.btnSkip.Size = new System.Drawing.Size(80, 32);
      this.btnSkip.TabIndex = 14;
      this.btnSkip.Text = "GO";
      this.btnSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSkip.UseVisualStyleBackColor = false;
      this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
      // 
      // cmnuContacts
      // 
      this.cmnuContacts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem});
      this.cmnuContacts.Name = "cmnuContacts";
      this.cmnuContacts.ShowImageMargin = false;
      this.cmnuContacts.Size = new System.Drawing.Size(70, 26);
      // 
      // editToolStripMenuItem
      // 
      this.editToolStripMenuItem.Name = "editToolStripMenuItem";
      this.editToolStripMenuItem.Size = new System.Drawing.Size(69, 22);
      this.editToolStripMenuItem.Text = "Edit";
      this.editToolStripMenuItem.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // btnMergeFacility
      // 
      this.btnMergeFacility.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnMergeFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnMergeFacility.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMergeFacility.Icon = "change_16";
      this.btnMergeFacility.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnMergeFacility.Location = new System.Drawing.Point(329, 175);
      this.btnMergeFacility.Name = "btnMergeFacility";
      this.btnMergeFacility.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this.btnMergeFacility.ReadOnlyDisabled = false;
      this.btnMergeFacility.Size = new System.Drawing.Size(118, 26);
      this.btnMergeFacility.TabIndex = 15;
      this.btnMergeFacility.Text = "Merge Facility";
      this.btnMergeFacility.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnMergeFacility.UseVisualStyleBackColor = false;
      this.btnMergeFacility.Visible = false;
      this.btnMergeFacility.Click += new System.EventHandler(this.btnMergeFacility_Click);
      // 
      // PanelFacilityContact
      // 
      this.AccessibleName = "Global Contacts";
      this.Controls.Add(this.btnMergeFacility);
      this.Controls.Add(this.btnSkip);
      this.Controls.Add(this.txtSkip);
      this.Controls.Add(this.label22);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.dgContacts);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.Name = "PanelFacilityContact";
      this.Size = new System.Drawing.Size(800, 600);
      ((System.ComponentModel.ISupportInitialize)(this.dgContacts)).EndInit();
      this.cmnuContacts.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Button4 Event
    /// <summary>
    /// Only records the action. The clinician and facility forms are opened from the cmnuAdd items.
    /// </summary>
    private void btnAdd_Click(object sender, System.EventArgs e)
    {
      Action = "Add";
    }

    /// <summary>
    /// Also wired to the grid's context menu Edit item. Unlocks the panel that matches the row's
    /// type, puts it in edit mode and records Type so Save reads the right ID.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      int iPosition = dgContacts.BindingContext[dvData].Position;

      Action = "Edit";
      
      // Edit and Delete are enabled only when Position > -1, so this index is valid when reached
      // from those buttons.
      switch (dvData[iPosition]["Type"].ToString())
      {
        case "Clinician":
          // Passing false makes the inputs editable and enables only btnSave and btnCancel among
          // the panel's buttons.
          SetReadOnly(arrPanel[0].Controls, false);   
          (((PanelClinicianAdmin)arrPanel[0])).EditMode = true;
          Type = "Clinician";
          ((PanelClinicianAdmin)arrPanel[0]).SetPhone(0);
          ((PanelClinicianAdmin)arrPanel[0]).SetAddressType();
          break;
        case "Medical Facility":
          SetReadOnly(arrPanel[1].Controls, false);   
          (((PanelMedicalFacilityAdmin)arrPanel[1])).EditMode = true;
          Type = "Medical Facility";
          ((PanelMedicalFacilityAdmin)arrPanel[1]).SetAddressType();
          ((PanelMedicalFacilityAdmin)arrPanel[1]).SetPhone(0);
          break;
      }
      // Add and Edit stay disabled until a save or cancel reloads the list and EnableButtons runs.
      // A type other than the two cases unlocks neither panel but still disables these two.
      btnEdit.Enabled = false;  
      btnAdd.Enabled = false;  
    }

    /// <summary>
    /// Walks the control tree recursively. Buttons are inverted: btnSave and btnCancel are enabled
    /// only while editable, and every other button only while read-only.
    /// </summary>
    private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
    {
      foreach (Control ctrl in collControl)
      {
        // The checks run in this order and only the first matching branch applies to a control,
        // but the recursion below still visits its children.
        if (ctrl is TextBox)
        {
          ((TextBox)ctrl).ReadOnly = bFlag;
          ctrl.TabStop = !bFlag;
        }
        else if (ctrl is CustomComboBox || ctrl is CheckBox)
        {
          ctrl.Enabled = !bFlag;
        }
        else if (ctrl is RadioButton)
        {
          ((RadioButton)ctrl).Enabled = !bFlag;
        }
        else if (ctrl is DateTimePickerCustom)
        {
          ((DateTimePickerCustom)ctrl).SetReadOnly(bFlag);
          ctrl.TabStop = !bFlag;
        }
        else if (ctrl is Button)
        {
          // The two buttons are recognised by control name only, so renaming them changes which
          // way they toggle.
          if (ctrl.Name == "btnSave" || ctrl.Name == "btnCancel")
            ctrl.Enabled = !bFlag;
          else
            ctrl.Enabled = bFlag;
        }
        else if (ctrl is CheckBoxList)
        {
          ((CheckBoxList)ctrl).EnableInside = !bFlag;
          ctrl.TabStop = !bFlag;
        }

        // Recursion reaches inputs nested in group boxes or inner panels at any depth.
        SetReadOnly(ctrl.Controls, bFlag);
      }
      // This check runs at every level of the recursion, so Edit and Delete end up disabled
      // whenever the grid has no current row.
      if (dgContacts.BindingContext[dvData].Position < 0)
      {
        btnEdit.Enabled = false;
        btnDelete.Enabled = false;
      }
    }

    /// <summary>
    /// Clears only two levels: the direct children of each top-level control in the panel. Deeper
    /// controls keep their values.
    /// </summary>
    private void ClearUI(UserControl uc)
    {
      foreach (Control panel in uc.Controls)
        foreach (Control ctrl in panel.Controls)
        {
          // Combo boxes are moved to their first item and then to no selection, so they show
          // blank.
          if (ctrl is TextBox)
            ((TextBox)ctrl).Text = "";
          else if (ctrl is ComboBox)
          {
            ((ComboBox)ctrl).BindingContext[((ComboBox)ctrl).DataSource].Position = 0;
            ((ComboBox)ctrl).SelectedIndex = -1;
          }
          else if (ctrl is CheckBox)
            ((CheckBox)ctrl).Checked = false;
        }
    }
    #endregion

    private void cmnuClinician_Click(object sender, EventArgs e)
    {
      // A new contact has no merge candidates, so the merge button is hidden.
      btnMergeFacility.Visible = false;
      for (int i = 0; i <= arrPanel.GetUpperBound(0); i++)
        arrPanel[i].Visible = false;

      // Tells Save to read ClinicianID from panel 0.
      Type = "Clinician";
      // A fresh instance is created so the add form starts empty. Its handlers must be wired again
      // because they were attached to the previous instance.
      arrPanel[0] = new PanelClinicianAdmin();
      // Placing the panel also makes it visible, before its Initialize runs.
      SetPanelLocation(0);
      ((PanelClinicianAdmin)arrPanel[0]).eSave += new EventHandler(Save);
      ((PanelClinicianAdmin)arrPanel[0]).eCancel += new EventHandler(Cancel);
      ((PanelClinicianAdmin)arrPanel[0]).Initialize();
      ((PanelClinicianAdmin)arrPanel[0]).EditMode = true;
      arrPanel[0].Focus();
      // All change buttons stay off until Save or Cancel reloads the list.
      DisableButtons();
    }

    private void cmnuMedicalFacility_Click(object sender, EventArgs e)
    {
      btnMergeFacility.Visible = false;
      for (int i = 0; i <= arrPanel.GetUpperBound(0); i++)
        arrPanel[i].Visible = false;

      // Tells Save to read MedicalFacilityID from panel 1.
      Type = "Medical Facility";
      // A fresh instance is created so the add form starts empty. Its handlers must be wired again
      // because they were attached to the previous instance.
      arrPanel[1] = new PanelMedicalFacilityAdmin();
      SetPanelLocation(1);
      ((PanelMedicalFacilityAdmin)arrPanel[1]).eSave += new EventHandler(Save);
      ((PanelMedicalFacilityAdmin)arrPanel[1]).eCancel += new EventHandler(Cancel);
      ((PanelMedicalFacilityAdmin)arrPanel[1]).Initialize();
      ((PanelMedicalFacilityAdmin)arrPanel[1]).EditMode = true;
      arrPanel[1].Focus();
      // All change buttons stay off until Save or Cancel reloads the list.
      DisableButtons();
    }

    /// <summary>
    /// Places the chosen panel under the buttons and shows it; callers hide the other panel first.
    /// </summary>
    private void SetPanelLocation(int pidxPanel)
    {
      arrPanel[pidxPanel].Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom); 
      // The detail panel is placed 10 pixels below the skip button and given the grid's width.
      arrPanel[pidxPanel].Location = new Point(dgContacts.Left, btnSkip.Bottom + 10);
      arrPanel[pidxPanel].Parent = this;
      arrPanel[pidxPanel].Width = dgContacts.Width;
      arrPanel[pidxPanel].Visible = true;
    }

    /// <summary>
    /// Raised by either detail panel after it saves.
    /// </summary>
    private void Save(object sender, EventArgs e)
    {
      // Type is set by the add menu or by Edit and picks which panel holds the new or edited ID.
      if (Type == "Clinician")
        ID = ((PanelClinicianAdmin)arrPanel[0]).ClinicianID;
      else
        ID = ((PanelMedicalFacilityAdmin)arrPanel[1]).MedicalFacilityID;
      
      // Reloading reselects the saved contact through Type and ID.
      Initialize();
    }

    /// <summary>
    /// The reload redisplays the current row from the server, which drops any unsaved values shown
    /// in the panel.
    /// </summary>
    private void Cancel(object sender, EventArgs e)
    {
      Initialize();
      EnableButtons();
    }

    private void EnableButtons()
    {
      // Access level 1 is view-only, so every change button is disabled but skipping to a contact
      // still works.
      if (sContext.CheckAccess("Global Contacts", "", 0, true) != (int)AccessLevel.READ_ONLY)
      {
        btnMergeFacility.Enabled = true;
        btnAdd.Enabled = true;
        // Edit and Delete need a current row.
        btnDelete.Enabled = dgContacts.BindingContext[dvData].Position > -1;
        btnEdit.Enabled = btnDelete.Enabled;
      }
      else
        DisableButtons();
      // The skip box is enabled for every access level, since it only moves the selection.
      txtSkip.Enabled = true;
    }

    /// <summary>
    /// Leaves txtSkip and btnSkip untouched, so searching stays possible while a panel is open.
    /// </summary>
    private void DisableButtons()
    {
      btnAdd.Enabled = false;
      btnEdit.Enabled = false;
      btnDelete.Enabled = false;
      btnMergeFacility.Enabled = false;
    }

    private void PopulateUI(int idxRow)
    {
      // Recorded first so the selection handler can return here if the user refuses to discard
      // changes.
      iCurrentRow = idxRow;
      btnMergeFacility.Visible = false;
      // The merge list is rebuilt for every row shown, because the dialog receives this same
      // table.
      dtMergeList.Clear();
      for (int i = 0; i <= arrPanel.GetUpperBound(0); i++)
        arrPanel[i].Visible = false;

      // A row whose type is neither case leaves both panels hidden and the merge list empty.
      switch (dvData[idxRow]["Type"].ToString())
      {
        case "Clinician":
          ((PanelClinicianAdmin)arrPanel[0]).Initialize((int)dvData[idxRow]["ID"]);
          SetPanelLocation(0);
          break;
        case "Medical Facility":
          ((PanelMedicalFacilityAdmin)arrPanel[1]).Initialize((int)dvData[idxRow]["ID"]);
          SetPanelLocation(1);
          // Lists the other facilities with the same NationalProviderID as merge candidates. The
          // current row is excluded by ID.
          DataView dv = new DataView(ds.Tables["Contacts"],
            "Type='Medical Facility' AND ID <> " + dvData[idxRow]["ID"].ToString() + " " +
            "AND NationalProviderID='" + dvData[idxRow]["NationalProviderID"].ToString() + "'",
            "Name", DataViewRowState.CurrentRows);
          foreach (DataRowView row in dv)
          {
            DataRow dr = dtMergeList.NewRow();
            dr["ID"] = row["ID"];
            dr["Name"] = row["Name"].ToString();
            dtMergeList.Rows.Add(dr);
          }
          // An empty provider number would pair every facility lacking one, so the button also
          // needs a non-empty number and a linked account.
          if (dtMergeList.Rows.Count > 0 && sContext.AccountLinked == 1 && 
            dvData[idxRow]["NationalProviderID"].ToString().Length > 0)
            btnMergeFacility.Visible = true;
          break;
      }
    }

    private void dgContacts_OnCurrentCellChanged(object sender, EventArgs e)
    {
      int iPosition = dgContacts.BindingContext[dvData].Position;

      // bBack stops the reselect below from prompting again when it raises this event. Comparing
      // against iCurrentRow ignores cell moves within the same row.
      if (!bBack && iPosition != iCurrentRow && iPosition >= 0)
      {
        // Either detail panel in edit mode counts as unsaved changes.
        if (CheckEditMode())
        {
          if (DialogResult.No == MessageBox.Show("Are you sure you want to discard" +
            " your changes?", "Discard Changes?", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question))
          {
            bBack = true;
            dgContacts.SelectGridRowByIndex(iCurrentRow);
            bBack = false;
            return;
          }
        }

        // Both panels leave edit mode before the new row is loaded, so a discarded edit does not
        // carry over.
        bBack = false;
        ((PanelClinicianAdmin)arrPanel[0]).EditMode = false;
        ((PanelMedicalFacilityAdmin)arrPanel[1]).EditMode = false;
        EnableButtons();

        PopulateUI(iPosition);
      }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      // Read before the confirmation, so the row deleted is the one current when the button was
      // pressed.
      int iPosition = dgContacts.BindingContext[dvData].Position;
      if (iPosition > -1)
      {
        if (DialogResult.No == MessageBox.Show("Are you sure you wish to delete the " +
          "selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
        {
          return;
        }

        try
        {
          m = new Server.Maintenance();
          // The service returns 0 on success and a negative code when another record still uses
          // the contact.
          int result = m.DeleteFacilityContact((int)dvData[iPosition]["ID"],
            dvData[iPosition]["Type"].ToString(), sContext.GenerateKey());
          if (result == 0)
          {
            // Example: deleting row 4 sets ID to the ID of row 3, so the reload can reselect the
            // row above. The reselect also compares Type, which this method leaves unchanged.
            // Deleting row 0 sets ID to 0, which matches only a contact whose ID is 0.
            if (iPosition > 0)
            {
              iCurrentRow = iPosition - 1;
              ID = (int)dvData[iCurrentRow]["ID"];
            }
            else
            {
              iCurrentRow = 0;
              ID = 0;
            }
            Initialize();
          }
          else
          {
            // Negative codes name the record that still uses the contact. -1 to -6, -11 and -12
            // are clinician blocks and -7 to -10 are facility blocks. Any other nonzero value
            // shows no message and keeps the list as it was.
            switch (result)
            {
              case -1:
                MessageBox.Show("Cannot delete a clinician with an associated bed record.",
                  "Error: Delete Facility Contact");
                break;
              case -2:
                MessageBox.Show("Cannot delete a clinician with an associated client bed record.",
                  "Error: Delete Facility Contact");
                break;
              case -3:
                MessageBox.Show("Cannot delete a clinician with an associated diagnosis record.",
                  "Error: Delete Facility Contact");
                break;
              case -4:
                MessageBox.Show("Cannot delete a clinician with an associated group attendance " +
                  "detail record.", "Error: Delete Facility Contact");
                break;
              case -5:
                MessageBox.Show("Cannot delete a clinician with an associated level of care record.",
                  "Error: Delete Facility Contact");
                break;
              case -6:
                MessageBox.Show("Cannot delete a clinician with an associated transfer record.",
                  "Error: Delete Facility Contact");
                break;
              case -7:
                MessageBox.Show("Cannot delete a medical facility with an associated admitting facility record.",
                  "Error: Delete Facility Contact");
                break;
              case -8:
                MessageBox.Show("Cannot delete a medical facility with an associated qualifying hospital record.",
                  "Error: Delete Facility Contact");
                break;
              case -9:
                MessageBox.Show("Cannot delete a medical facility with an associated transfer record.",
                  "Error: Delete Facility Contact");
                break;
              case -10:
                MessageBox.Show("Cannot delete a medical facility with an associated discharge " +
                  "location record.", "Error: Delete Facility Contact");
                break;
              case -11:
                MessageBox.Show("Cannot delete a clinician with an associated primary physician record.",
                  "Error: Delete Facility Contact");
                break;
              case -12:
                MessageBox.Show("Cannot delete a clinician with an associated charge record.",
                  "Error: Delete Facility Contact");
                break;
            }
          }
        }
        catch (Exception ex)
        {
          // A failed call shows the error dialog and leaves the list without a reload.
          frmUnityError err = new frmUnityError();
          err.Initialize(ex);
          err.ShowDialog();
        }
      }
    }

    private void btnSkip_Click(object sender, EventArgs e)
    {
      if (txtSkip.Text.Length > 0)
      {
        // This is a case-insensitive prefix match on Name, and the text is escaped so regex
        // characters match literally. The first match in the view's current order wins, and if
        // nothing matches the selection does not change.
        Regex quickMatch = new Regex("^" + Regex.Escape(txtSkip.Text.ToUpper()), RegexOptions.Compiled | RegexOptions.IgnoreCase);
        // Example: "nor" matches "Northside Clinic" but not "East Northside Clinic", since the
        // pattern is anchored at the start.
        for (int i = 0; i < dvData.Count; i++)
        {
          if (quickMatch.Match(dvData[i]["Name"].ToString().ToUpper()).Success)
          {
            dgContacts.SelectGridRowByIndex(i);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Visible only when PopulateUI found at least one other facility with the same provider
    /// number.
    /// </summary>
    private void btnMergeFacility_Click(object sender, EventArgs e)
    {
      int iPosition = dgContacts.BindingContext[dvData].Position;
    
      // The merge needs a current row, which is passed to the dialog as the first facility.
      if (iPosition > -1)
      {
        // The dialog gets the current facility's ID and name, together with the candidate list
        // that PopulateUI built for this row.
        frmSelectMergeFacility frm = new frmSelectMergeFacility();
        frm.Initialize((int)dvData[iPosition]["ID"], dvData[iPosition]["Name"].ToString(),
          dtMergeList);
        frm.StartPosition = FormStartPosition.CenterParent;
        if (frm.ShowDialog(this) == DialogResult.OK)
        {
          // The two IDs come from the dialog and are passed to the service in this order.
          int iFacilityID1 = frm.MergeFacility1;
          int iFacilityID2 = frm.MergeFacility2;
          int result = 0;

          try
          {
            Server.Maintenance svc = new Server.Maintenance();
            // A fresh service proxy is used here instead of the shared field m.
            result = svc.MergeFacility(iFacilityID1, iFacilityID2, sContext.GenerateKey());
          }
          catch (Exception ex)
          {
            frmUnityError err = new frmUnityError();
            err.Initialize(ex);
            err.ShowDialog();
          }

          // The service result becomes the reselect ID. If the call throws, result stays 0 and the
          // list is still reloaded.
          ID = result;
          Initialize();
        }
      }
    }
  }
}
