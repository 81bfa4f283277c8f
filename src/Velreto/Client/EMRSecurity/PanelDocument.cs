/*
 * Edits per-field access levels for one facility, document type and user or role, working from a
 * data set fetched from the server. Initialize loads that data set, binds the facility and type
 * combos and applies any passed selection. BuildControls then pairs the schema's named fields with
 * the stored XML and stacks one CtrlEMRFunctionalSecurity row per shown field in panel1. The
 * facility, type, picker and checkbox handlers ask before dropping unsaved rows, update the shared
 * selection fields and rebuild. Save merges the dirty rows into the XML taken at the last rebuild,
 * sends it as one row, reloads the data set and rebuilds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.Client.Common;

using System.Xml;

namespace Velreto.Client.EMRSecurity {
  /// <summary>
  /// Panel for editing per-field security on one document type, for one facility and one user, role
  /// or role lead. Field levels are kept as XML in the FieldSecurity column of EMRSecurityDocument.
  /// </summary>
  public class PanelDocument : CustomUserControl, iEMRSecurity {

    /// <summary>
    /// Signature of OnContextChange, which passes the facility, assignment ID, assignment type and
    /// the user or role text.
    /// </summary>
    public delegate void ContextChangeEventHandler(object Panel, ContextChangeEventArgs ContextArgs);

    /// <summary>
    /// Raised at the start of every BuildControls call, before any rows are made.
    /// </summary>
    public event ContextChangeEventHandler OnContextChange;

    /// <summary>
    /// ID of the chosen user or role. It is 0 when nothing is chosen, and is set from Initialize or
    /// from the picker key.
    /// </summary>
    private int AssignID = 0;
    /// <summary>
    /// Assignment kind taken from the picker key prefix (1, 2 or 3). A value of 0 makes
    /// BuildControls stop after raising OnContextChange, so no rows are shown.
    /// </summary>
    private int AssignType = 0;
    /// <summary>
    /// Checked by the facility, type and checkbox change handlers. Those handlers return at once
    /// while it is false.
    /// </summary>
    private bool Initialized = false;

    //--

    private DataSet dsData;

    //--

    private Velreto.Client.Common.CustomComboBox cmbFacility;

    /// <summary>
    /// Last facility the user accepted. It filters the stored rows, goes into the saved row and
    /// restores the combo when a discard is declined.
    /// </summary>
    private int FacilityID = 0;

    private Velreto.Client.Common.VelretoButton btnUserRole;
    private System.Windows.Forms.TextBox txtUserRole;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.ComponentModel.IContainer components = null;
    private Velreto.Client.Common.CustomComboBox cmbType;
    private System.Windows.Forms.Label label1;

    /// <summary>
    /// Last accepted state of chkShowNone. It is read by BuildControls and used to undo a declined
    /// toggle.
    /// </summary>
    private bool ShowNoneSet = false;
    private System.Windows.Forms.Panel panel1;
    private Velreto.Client.Common.VelretoButton btnNoAccess;
    private Velreto.Client.Common.VelretoButton btnSetReadWrite;
    private Velreto.Client.Common.VelretoButton btnSetReadOnly;
    private Velreto.Client.Common.VelretoButton btnSave;
    private Velreto.Client.Common.VelretoButton btnCancel;
    private System.Windows.Forms.CheckBox chkShowNone;

    /// <summary>
    /// Last accepted document type. It picks the schema and stored row and restores cmbType when a
    /// discard is declined.
    /// </summary>
    private int xEMRDocumentTypeID = 0;

    /// <summary>
    /// Stored field XML captured by the last BuildControls call. btnSave_Click reloads it and
    /// merges into it, so it must come from the same selection the rows were built for.
    /// </summary>
    private string ExistingFieldSecurity = "";

    public PanelDocument() {
      this.InitializeComponent();
    }

    /// <summary>
    /// Leaves the panel hidden unless the security context grants level 2 on "EMR Document
    /// Security". FacilityID and AssignID of 0 or less keep the combo defaults and leave no user or
    /// role chosen.
    /// </summary>
    public void Initialize(int FacilityID, int AssignID, int AssignType, string AssignText) {

      // Stays false until setup ends, so the SelectedIndex and SelectedValue changes below do not
      // run the change handlers and their dirty prompts.
      Initialized = false;

      // Check access to tab

      bool AccessAllowed = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR Document Security", "", 0, true) == (int)AccessLevel.READ_WRITE;

      // Returning here leaves Initialized false, so the change handlers of a hidden panel do
      // nothing.
      if (AccessAllowed == false) {
        this.Visible = false;
        return;
      }
      else
        this.Visible = true;

      //--

      Cursor.Current = Cursors.WaitCursor;

      //--

      Velreto.Server.EMR AdminService = new Velreto.Server.EMR();

      // One call fetches every table used later: EMRSecurityDocument, xEMRDocumentType, EMRSchema,
      // EMRUser and EMRRole.
      dsData = AdminService.SecurityDocumentAdminSelect(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

      DataSet SupportDS = (DataSet)Cache.GetCacheObject("OrgUnitSupport");

      // The view is sorted by FullName, so SelectedIndex 0 below makes the first facility in name
      // order the default.
      DataView Facility = new DataView(SupportDS.Tables["OrgUnit"], "xOrgUnitID = 2", "FullName", DataViewRowState.CurrentRows);

      cmbFacility.DataSource = Facility;
      cmbFacility.DisplayMember = "FullName";
      cmbFacility.ValueMember = "OrgUnitID";
      cmbFacility.SelectedIndex = 0;

      // Type IDs of 0 or less are never listed. SelectedIndex = 0 needs at least one facility and
      // one type row.
      DataView Type = new DataView(dsData.Tables["xEMRDocumentType"], "xEMRDocumentTypeID > 0", "Description", DataViewRowState.CurrentRows);

      cmbType.DataSource = Type;
      cmbType.DisplayMember = "Description";
      cmbType.ValueMember = "xEMRDocumentTypeID";
      cmbType.SelectedIndex = 0;

      //--

      this.FacilityID = (int)cmbFacility.SelectedValue;
      // The casts expect the ValueMember columns to hold int values. A null SelectedValue would
      // make them throw.
      xEMRDocumentTypeID = (int)cmbType.SelectedValue;
      // Clears any earlier selection before the optional arguments are applied, so re-initializing
      // without an AssignID shows no fields.
      this.AssignID = 0;
      this.AssignType = 0;

      //--

      txtUserRole.Text = "";
      chkShowNone.Checked = false;

      //--

      if (FacilityID > 0) {

        this.FacilityID = FacilityID;
        cmbFacility.SelectedValue = FacilityID;

      }

      //--

      if (AssignID > 0) {

        // AssignType is taken as passed. Any nonzero value lets BuildControls go on to list
        // fields.
        this.AssignID = AssignID;
        this.AssignType = AssignType;
        txtUserRole.Text = AssignText;

      }

      //--

      BuildControls();

      //--

      Cursor.Current = Cursors.Default;

      // Set only after BuildControls, so the rebuild above runs once, not once per combo change.
      Initialized = true;

    }

    #region CheckDirty

    /// <summary>
    /// True when any field row has unsaved edits. The cast assumes panel1 only ever holds
    /// CtrlEMRFunctionalSecurity rows.
    /// </summary>
    private bool CheckDirty() {

      // Stops at the first dirty row.
      foreach (CtrlEMRFunctionalSecurity Panel in panel1.Controls) {

        if (Panel.CheckDirty() == true)
          return true;

      }

      return false;

    }

    #endregion

    #region BuildControls

    /// <summary>
    /// Rebuilds the field rows from dsData, dropping any unsaved edits. It also captures
    /// ExistingFieldSecurity, which btnSave_Click later merges into.
    /// </summary>
    private void BuildControls() {

      //--

      int SectionCounter = 0;

      // Old rows are removed before anything else, so an early return below leaves the panel
      // empty.
      panel1.Controls.Clear();

      // Raised before the AssignType check, so listeners learn the context even when no user or
      // role is chosen.
      if (OnContextChange != null) {

        OnContextChange(this, new ContextChangeEventArgs(FacilityID, AssignID, AssignType, txtUserRole.Text));

      }

      //--

      if (AssignType == 0)
        return;

      //--

      DataRow[] SecurityRows = dsData.Tables["EMRSecurityDocument"].Select("AssignType=" + AssignType.ToString() + " AND AssignID=" + AssignID.ToString() +
            " AND xEMRDocumentTypeID=" + xEMRDocumentTypeID.ToString()+
            " AND FacilityID=" + FacilityID.ToString());

      // When several stored rows match, only the first is used.
      if (SecurityRows.GetLength(0) > 0) {

        ExistingFieldSecurity = SecurityRows[0]["FieldSecurity"].ToString();

      }
      else
        ExistingFieldSecurity = "";

      // An empty or missing value becomes an empty root, so LoadXml succeeds and Save can always
      // append to /Fields.
      if (ExistingFieldSecurity.Length == 0)
        ExistingFieldSecurity = "<Fields></Fields>";

      //--

      XmlDocument Security = new XmlDocument();
      // Malformed stored XML makes LoadXml throw, and no rows are built.
      Security.LoadXml(ExistingFieldSecurity);

      // Scratch table holding one row per named schema field, so a DataView can sort them by name.
      DataTable FieldTab = new DataTable("FieldTab");
      FieldTab.Columns.Add(new DataColumn("FieldName", typeof(string)));
      FieldTab.Columns.Add(new DataColumn("SecurityLevel", typeof(int)));
      FieldTab.Columns.Add(new DataColumn("Options", typeof(string)));

      //--

      DataRow[] SchemaRows = dsData.Tables["EMRSchema"].Select("DocumentTypeID=" + xEMRDocumentTypeID.ToString());

      // With no schema row or an empty schema, no fields are listed.
      if (SchemaRows.GetLength(0) > 0) {

        if (SchemaRows[0]["SchemaDoc"].ToString().Length > 0) {

          XmlDocument Schema = new XmlDocument();
          Schema.LoadXml(SchemaRows[0]["SchemaDoc"].ToString());

          // Only Field elements directly under the Schema root are read.
          foreach (XmlNode Field in Schema.SelectNodes("/Schema/Field")) {

            int SecurityLevel = 0;
            string Options = "";

            string SecurityName = "";
            // A schema field without a SecurityName attribute leaves the name empty and is skipped
            // below.
            try {

              // SelectSingleNode returns null for a missing attribute. Reading Value then throws,
              // and the empty catch swallows it.
              SecurityName = Field.SelectSingleNode("@SecurityName").Value.ToString();

            }
            catch {
            }

            if (SecurityName.Length > 0) {

              // Takes the first stored Field whose Name matches. Stored entries with no matching
              // schema field are never shown, but they stay in the XML that Save merges into.
              XmlNode ExistingField = Security.SelectSingleNode("/Fields/Field[@Name='" + SecurityName + "']");

              if (ExistingField != null) {

                try {

                  // A missing or non-numeric stored level leaves the field at 0, which counts as
                  // "none set".
                  SecurityLevel = Convert.ToInt32(ExistingField.SelectSingleNode("@SecurityLevel").Value.ToString());

                }
                catch {

                }

                try {

                  // ShowSummary is carried as the row's Options text. A "-1" written by
                  // btnSave_Click comes back here as the string "-1", not as empty.
                  Options = ExistingField.SelectSingleNode("@ShowSummary").Value.ToString();

                }
                catch {
                }
              }

              //--

              DataRow NewRow = FieldTab.NewRow();

              // Repeated SecurityName values in the schema give one row each.
              NewRow["FieldName"] = SecurityName;
              NewRow["SecurityLevel"] = SecurityLevel;
              NewRow["Options"] = Options;

              FieldTab.Rows.Add(NewRow);

            }
          }
        }
      }

      //---

      Cursor.Current = Cursors.WaitCursor;

      panel1.SuspendLayout();

      // Rows are shown sorted by field name, not in schema order.
      DataView FieldView = new DataView(FieldTab, "", "FieldName", DataViewRowState.CurrentRows);

      foreach (DataRowView Field in FieldView) {

        // ParentField and SectionSub both carry the field name, and ParentRow is always 0 here.
        string ParentField = Field["FieldName"].ToString();
        int ParentRow = 0;

        string SectionSub = Field["FieldName"].ToString();
        // The cast holds because the SecurityLevel column was created as int.
        int SecurityLevel = (int)Field["SecurityLevel"];
        string Options = Field["Options"].ToString();

        // Fields at level 0 are shown only when "Show None Set" is checked.
        if (SecurityLevel > 0 || ShowNoneSet == true) {

          CtrlEMRFunctionalSecurity Holder = new CtrlEMRFunctionalSecurity();

          // Each row gets the whole data set along with its name, level and options.
          Holder.Initialize(dsData, ParentField, ParentRow, SectionSub, SecurityLevel, Options);

          panel1.Controls.Add(Holder);
          // Rows are stacked 34 pixels apart, for example the third row sits at y = 68.
          Holder.Location = new System.Drawing.Point(0, 34 * SectionCounter);
          Holder.Anchor = (AnchorStyles.Left | AnchorStyles.Right) | AnchorStyles.Top;
          // The width matches the panel at creation, and the left-right anchor keeps it stretched
          // when the panel resizes.
          Holder.Width = panel1.Width;

          SectionCounter++;

        }
      }

      // Layout was suspended while rows were added, so they are placed in one pass here.
      panel1.ResumeLayout(false);
      panel1.PerformLayout();

      //--

      Cursor.Current = Cursors.Default;
    }

    #endregion

    #region Properties

    /// <summary>
    /// True while any field row has unsaved changes.
    /// </summary>
    public bool EditMode {

      // Computed on each read by asking every row, so nothing is cached.
      get {

        return CheckDirty();

      }
    }
    // FormStart asks the open page by this name before it switches pages.
    public bool CheckEditMode() { return EditMode; }

    #endregion

    #region Controls

    private void cmbFacility_SelectedIndexChanged(object sender, System.EventArgs e) {

      if (!Initialized)
        return;

      //--

    if (CheckDirty() == true)
      if (MessageBox.Show("Are you sure you want to discard your changes?",
        "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No) {

        // Restoring the previous value would fire this handler again. Clearing Initialized
        // suppresses that second pass.
        Initialized = false;
        cmbFacility.SelectedValue = FacilityID;
        Initialized = true;

        return;

      }

      //--

      FacilityID = (int)cmbFacility.SelectedValue;
      // The facility is committed only after a discard is confirmed, then the rows are rebuilt for
      // it.
      BuildControls();

    }

    /// <summary>
    /// Asks before discarding edits, then opens the picker. KEY stays empty when nothing is picked,
    /// and the panel is left unchanged.
    /// </summary>
    private void btnUserRole_Click(object sender, System.EventArgs e) {

      //--

      if (CheckDirty() == true)
        if (MessageBox.Show("Are you sure you want to discard your changes?",
          "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No) {

          // Declining leaves the selection and the edited rows as they were, and the picker is not
          // opened.
          return;

        }

      //--

      frmUserRole UserRole = new frmUserRole();

      // The picker receives the data set and the current assignment.
      UserRole.Initialize(dsData, AssignID, AssignType);
      UserRole.StartPosition = FormStartPosition.CenterParent;
      UserRole.ShowDialog(this);

      // KEY is read after the dialog closes whatever its result, so only an empty key skips the
      // update.
      if (UserRole.KEY.Length > 0) {

        // The key prefix gives the assignment kind and the rest gives the ID. For example, "B12"
        // gives AssignType 2 and AssignID 12. The prefixes map as A to 1 (user), B to 2 and C to 3
        // (both looked up in EMRRole).
        if (UserRole.KEY.StartsWith("A"))
          AssignType = 1;
        else if (UserRole.KEY.StartsWith("B"))
          AssignType = 2;
        else if (UserRole.KEY.StartsWith("C"))
          AssignType = 3;

        // Substring(1) drops the one-letter prefix. A non-numeric remainder makes Convert.ToInt32
        // throw FormatException.
        AssignID = Convert.ToInt32(UserRole.KEY.Substring(1));

        // Cleared first, so the box stays empty if the ID is not found in the lookup table.
        txtUserRole.Text = "";

        if (AssignType == 1) {

          // User IDs in the lookup table keep their prefix, so AssignID 12 is searched as
          // ID='A12'.
          DataRow[] Name = dsData.Tables["EMRUser"].Select("ID='A" + AssignID.ToString() + "'");

          if (Name.GetLength(0) > 0) {

            txtUserRole.Text = Name[0]["Name"].ToString();

          }
        }
        else if (AssignType == 2 || AssignType == 3) {

          // The role table holds both prefixes. For example, AssignType 3 with AssignID 7 searches
          // ID='C7'.
          DataRow[] Name = dsData.Tables["EMRRole"].Select("ID='" + ((AssignType == 2) ? "B" : "C") + AssignID.ToString() + "'");

          if (Name.GetLength(0) > 0) {

            txtUserRole.Text = Name[0]["Name"].ToString();

          }
        }


        // Rebuilt only when a key was returned. A picker closed without a choice keeps the old
        // rows, which may hold edits the user agreed to discard.
        BuildControls();

      }
    }

    private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e) {

      if (!Initialized)
        return;

      //--

    if (CheckDirty() == true)
      if (MessageBox.Show("Are you sure you want to discard your changes?",
        "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No) {

        Initialized = false;
        // Same muted restore as the facility combo, using the last accepted type.
        cmbType.SelectedValue = xEMRDocumentTypeID;
        Initialized = true;

        return;

      }

      //--

      xEMRDocumentTypeID = (int)cmbType.SelectedValue;

      // The type is committed before the rebuild, so BuildControls reads the new schema and stored
      // row.
      BuildControls();
    }

    private void btnSetReadOnly_Click(object sender, EventArgs e) {

      SetControlSecurityLevels(1);
    }

    private void btnSetReadWrite_Click(object sender, EventArgs e) {

      SetControlSecurityLevels(2);
    }

    private void btnNoAccess_Click(object sender, EventArgs e) {

      SetControlSecurityLevels(3);
    }

    /// <summary>
    /// Levels passed by the bulk buttons: 1 for read-only, 2 for read-write, 3 for no access. Only
    /// the rows currently shown are changed, so hidden fields at level 0 keep their level.
    /// </summary>
    private void SetControlSecurityLevels(int pLevel) {

      Cursor.Current = Cursors.WaitCursor;

      //--

      panel1.SuspendLayout();

      // The cast expects every child of panel1 to be a CtrlEMRFunctionalSecurity row.
      foreach (CtrlEMRFunctionalSecurity Holder in panel1.Controls) {

        Holder.SetSecurityLevel(pLevel);

      }

      panel1.ResumeLayout(false);
      panel1.PerformLayout();

      Cursor.Current = Cursors.Default;

    }

    private void chkShowNone_CheckedChanged(object sender, EventArgs e) {

      if (!Initialized)
        return;

      //--

      if (CheckDirty() == true)
        if (MessageBox.Show("Are you sure you want to discard your changes?",
          "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No) {

          Initialized = false;
          // Puts the box back to the last accepted state with the handler muted.
          chkShowNone.Checked = ShowNoneSet;
          Initialized = true;

          return;

        }

      //--

      ShowNoneSet = chkShowNone.Checked;
      // A rebuild adds or hides the level-0 rows, and unsaved edits are lost.
      BuildControls();
    }

    private void btnCancel_Click(object sender, EventArgs e) {

      //--

      if (CheckDirty() == true)
        if (MessageBox.Show("Are you sure you want to discard your changes?",
          "Cancel Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {

          // Rebuilding from dsData throws away the edits. Answering No keeps them.
          BuildControls();

        }

    }

    /// <summary>
    /// Merges only the edited rows into the XML loaded at the last rebuild. Untouched fields keep
    /// their stored attributes. The whole document is then sent as one row.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e) {

      // With no dirty rows nothing is sent to the server and no reload happens.
      if (CheckDirty() == false) {

        MessageBox.Show("There are no changes to save.");
        return;
      }

      Cursor.Current = Cursors.WaitCursor;

      //--
      DataSet UpdateDS = new DataSet();
      // Clone copies only the table's columns, so UpdateDS carries just the single row added
      // below.
      UpdateDS.Tables.Add(dsData.Tables["EMRSecurityDocument"].Clone());
      //--

      XmlDocument Security = new XmlDocument();
      // ExistingFieldSecurity always has a /Fields root after a rebuild with a chosen assignment,
      // and dirty rows only exist after such a rebuild.
      Security.LoadXml(ExistingFieldSecurity);

      foreach (CtrlEMRFunctionalSecurity Holder in panel1.Controls) {

        if (Holder.CheckDirty() == true) {

          // Rows are matched to stored entries by SectionSub, which BuildControls set to the field
          // name.
          XmlNode ExistingField = Security.SelectSingleNode("/Fields/Field[@Name='" + Holder.SectionSub + "']");

          int SecurityLevel = 0;
          string Options = "";

          SecurityLevel = Holder.SecurityLevel;
          Options = Holder.Options;

          if (ExistingField != null) {

            ExistingField.SelectSingleNode("@SecurityLevel").Value = SecurityLevel.ToString();
            // An empty Options value is stored as "-1".
            ExistingField.SelectSingleNode("@ShowSummary").Value = (Options.Length == 0 ? "-1" : Options);

          }
          else {

            // The new element uses the same Name, SecurityLevel and ShowSummary attributes that
            // BuildControls reads back.
            XmlElement Field = Security.CreateElement("Field");

            XmlAttribute Name = Security.CreateAttribute("Name");
            Name.Value = Holder.SectionSub;

            XmlAttribute SecAttr = Security.CreateAttribute("SecurityLevel");
            SecAttr.Value = SecurityLevel.ToString();

            XmlAttribute ShowSummary = Security.CreateAttribute("ShowSummary");
            ShowSummary.Value = (Options.Length == 0 ? "-1" : Options);

            Field.Attributes.Append(Name);
            Field.Attributes.Append(SecAttr);
            Field.Attributes.Append(ShowSummary);

            Security.SelectSingleNode("/Fields").AppendChild(Field);

          }
        }
      }

      // InnerXml gives the whole document as text, for example <Fields><Field Name="X"
      // SecurityLevel="2" ShowSummary="-1" /></Fields>.
      string FieldSecurity = Security.InnerXml;

      //--
      DataRow NewRow = UpdateDS.Tables["EMRSecurityDocument"].NewRow();

      // Only these five columns are set. Any other column in the cloned schema keeps its default.
      NewRow["FieldSecurity"] = FieldSecurity;
      NewRow["FacilityID"] = FacilityID;
      NewRow["AssignID"] = AssignID;
      NewRow["AssignType"] = AssignType;
      NewRow["xEMRDocumentTypeID"] = xEMRDocumentTypeID;

      UpdateDS.Tables["EMRSecurityDocument"].Rows.Add(NewRow);
      //--
      Velreto.Server.EMR SecurityService = new Velreto.Server.EMR();

      // The one-row set is sent with a fresh key from the security context.
      SecurityService.SecurityDocumentAdminUpdate(UpdateDS, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

      // Reloaded so the rebuild and the next save start from the stored values and not the old
      // snapshot.
      dsData = SecurityService.SecurityDocumentAdminSelect(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

      // The rebuild replaces every row, so CheckDirty is false afterwards.
      BuildControls();
      //--

      Cursor.Current = Cursors.Default;

      // Shown after the cursor is reset, once the reload and rebuild are done.
      MessageBox.Show("Permissions saved");

    }

    #endregion

    #region Dispose

    /// <summary>
    /// Disposes the designer container along with the control. Rows created by BuildControls are
    /// children of panel1 and are not tracked in components.
    /// </summary>
    protected override void Dispose(bool disposing) {

      if (disposing && components != null) {

        components.Dispose();

      }

      base.Dispose(disposing);

    }

    #endregion

    #region Designer Generated Code

    /// <summary>
    /// Creates and places the child controls and wires each handler in this class to its control
    /// event.
    /// </summary>
    private void InitializeComponent() {
      this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
      this.btnUserRole = new Velreto.Client.Common.VelretoButton();
      this.txtUserRole = new System.Windows.Forms.TextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkShowNone = new System.Windows.Forms.CheckBox();
      this.btnSave = new Velreto.Client.Common.VelretoButton();
      this.btnCancel = new Velreto.Client.Common.VelretoButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnNoAccess = new Velreto.Client.Common.VelretoButton();
      this.btnSetReadWrite = new Velreto.Client.Common.VelretoButton();
      this.btnSetReadOnly = new Velreto.Client.Common.VelretoButton();
      this.cmbType = new Velreto.Client.Common.CustomComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmbFacility
      // 
      this.cmbFacility.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbFacility.FormattingEnabled = true;
      this.cmbFacility.Location = new System.Drawing.Point(21, 19);
      this.cmbFacility.Name = "cmbFacility";
      this.cmbFacility.Size = new System.Drawing.Size(254, 21);
      this.cmbFacility.TabIndex = 2;
      this.cmbFacility.SelectedIndexChanged += new System.EventHandler(this.cmbFacility_SelectedIndexChanged);
      // 
      // btnUserRole
      // 
      this.btnUserRole.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnUserRole.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnUserRole.Icon = "";
      this.btnUserRole.Location = new System.Drawing.Point(284, 60);
      this.btnUserRole.Name = "btnUserRole";
      this.btnUserRole.Size = new System.Drawing.Size(31, 23);
      this.btnUserRole.TabIndex = 5;
      this.btnUserRole.Text = "...";
      this.btnUserRole.UseVisualStyleBackColor = false;
      this.btnUserRole.Click += new System.EventHandler(this.btnUserRole_Click);
      // 
      // txtUserRole
      // 
      this.txtUserRole.Location = new System.Drawing.Point(24, 61);
      this.txtUserRole.Name = "txtUserRole";
      this.txtUserRole.ReadOnly = true;
      this.txtUserRole.Size = new System.Drawing.Size(254, 20);
      this.txtUserRole.TabIndex = 4;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.chkShowNone);
      this.groupBox1.Controls.Add(this.btnSave);
      this.groupBox1.Controls.Add(this.btnCancel);
      this.groupBox1.Controls.Add(this.panel1);
      this.groupBox1.Controls.Add(this.btnNoAccess);
      this.groupBox1.Controls.Add(this.btnSetReadWrite);
      this.groupBox1.Controls.Add(this.btnSetReadOnly);
      this.groupBox1.Controls.Add(this.cmbType);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(21, 91);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(762, 480);
      this.groupBox1.TabIndex = 6;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Permissions";
      // 
      // chkShowNone
      // 
      this.chkShowNone.AutoSize = true;
      this.chkShowNone.Location = new System.Drawing.Point(655, 33);
      this.chkShowNone.Name = "chkShowNone";
      this.chkShowNone.Size = new System.Drawing.Size(101, 17);
      this.chkShowNone.TabIndex = 17;
      this.chkShowNone.Text = "Show None Set";
      this.chkShowNone.UseVisualStyleBackColor = true;
      this.chkShowNone.CheckedChanged += new System.EventHandler(this.chkShowNone_CheckedChanged);
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSave.Icon = "save_24";
      this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSave.Location = new System.Drawing.Point(590, 442);
      this.btnSave.Name = "btnSave";
      this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
      this.btnSave.Size = new System.Drawing.Size(80, 32);
      this.btnSave.TabIndex = 16;
      this.btnSave.Text = "Save";
      this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSave.UseVisualStyleBackColor = false;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Icon = "cancel_24";
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(676, 442);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
      this.btnCancel.Size = new System.Drawing.Size(80, 32);
      this.btnCancel.TabIndex = 15;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.AutoScroll = true;
      this.panel1.Location = new System.Drawing.Point(9, 59);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(747, 377);
      this.panel1.TabIndex = 14;
      // 
      // btnNoAccess
      // 
      this.btnNoAccess.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnNoAccess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNoAccess.Icon = "";
      this.btnNoAccess.Location = new System.Drawing.Point(512, 29);
      this.btnNoAccess.Name = "btnNoAccess";
      this.btnNoAccess.Size = new System.Drawing.Size(120, 23);
      this.btnNoAccess.TabIndex = 13;
      this.btnNoAccess.Text = "Set All No Access";
      this.btnNoAccess.UseVisualStyleBackColor = false;
      this.btnNoAccess.Click += new System.EventHandler(this.btnNoAccess_Click);
      // 
      // btnSetReadWrite
      // 
      this.btnSetReadWrite.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSetReadWrite.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSetReadWrite.Icon = "";
      this.btnSetReadWrite.Location = new System.Drawing.Point(386, 29);
      this.btnSetReadWrite.Name = "btnSetReadWrite";
      this.btnSetReadWrite.Size = new System.Drawing.Size(120, 23);
      this.btnSetReadWrite.TabIndex = 12;
      this.btnSetReadWrite.Text = "Set All Read-Write";
      this.btnSetReadWrite.UseVisualStyleBackColor = false;
      this.btnSetReadWrite.Click += new System.EventHandler(this.btnSetReadWrite_Click);
      // 
      // btnSetReadOnly
      // 
      this.btnSetReadOnly.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSetReadOnly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSetReadOnly.Icon = "";
      this.btnSetReadOnly.Location = new System.Drawing.Point(260, 29);
      this.btnSetReadOnly.Name = "btnSetReadOnly";
      this.btnSetReadOnly.Size = new System.Drawing.Size(120, 23);
      this.btnSetReadOnly.TabIndex = 11;
      this.btnSetReadOnly.Text = "Set All Read-Only";
      this.btnSetReadOnly.UseVisualStyleBackColor = false;
      this.btnSetReadOnly.Click += new System.EventHandler(this.btnSetReadOnly_Click);
      // 
      // cmbType
      // 
      this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbType.FormattingEnabled = true;
      this.cmbType.Location = new System.Drawing.Point(9, 32);
      this.cmbType.Name = "cmbType";
      this.cmbType.Size = new System.Drawing.Size(224, 21);
      this.cmbType.TabIndex = 4;
      this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(83, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Document Type";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(18, 3);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 13);
      this.label2.TabIndex = 7;
      this.label2.Text = "Facility";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(21, 45);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(110, 13);
      this.label3.TabIndex = 8;
      this.label3.Text = "User/Role/Role Lead";
      // 
      // PanelDocument
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnUserRole);
      this.Controls.Add(this.txtUserRole);
      this.Controls.Add(this.cmbFacility);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label3);
      this.Name = "PanelDocument";
      this.Size = new System.Drawing.Size(786, 574);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }

}
