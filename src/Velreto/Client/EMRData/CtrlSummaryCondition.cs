/*
 * Edits one condition in a list: an operator drop-down, a value editor that changes with the
 * field's data type, and an AND/OR join drop-down. Up, down and delete buttons only raise events
 * for the owner to act on. Initialize stores the operator, field and document-group tables and the
 * field schema, builds the operator list and value editor through ResetOperatorValue, then
 * restores a saved response, operator and join. ResetOperatorValue can be called again when the
 * field changes, and SetupResponse then swaps out the old value control. GetCondition serializes
 * the current state as a Condition XML element, and IsValid reports what is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
  public class CtrlSummaryCondition : CustomUserControl
  {
    /// <summary>
    /// All three events pass this control as sender with an empty EventArgs; removing or reordering
    /// conditions is left to the subscriber.
    /// </summary>
    public delegate void SetDeleteHandler(object CtrlDocCond, EventArgs DeleteArgs);
    public event SetDeleteHandler OnDelete;
    public delegate void SetRaiseRankHandler(object CtrlDocCond, EventArgs RaiseArgs);
    public event SetRaiseRankHandler OnRaiseRank;
    public delegate void SetLowerRankHandler(object CtrlDocCond, EventArgs LowerArgs);
    public event SetLowerRankHandler OnLowerRank;
    /// <summary>
    /// Operator rows need xEMRDataOperatorID and Description columns, which SetupOperator binds to
    /// the combo.
    /// </summary>
    DataTable dtOperators;
    /// <summary>
    /// Current value editor, created by SetupResponse; null until the first ResetOperatorValue.
    /// </summary>
    iConditionValueControl objResponse = null;
    DataTable dtFields;
    /// <summary>
    /// Rows need Description and xEMRDocumentGroupTypeID columns; used only for
    /// SYSTEMDocumentGroupType fields.
    /// </summary>
    DataTable dtDocGroups;

    private IContainer components = null;
    private GroupBox groupBox1;
    private CustomComboBox cmbOperator;
    private Label label3;
    private CustomComboBox cmbJoin;
    private VelretoButton btnDown;
    private VelretoButton btnUp;
    private VelretoButton btnDelete;
    private Label label4;

    /// <summary>
    /// XML text with Schema/Field elements keyed by Name; parsed only for CheckListSingle,
    /// CheckListMulti and Dropdown fields.
    /// </summary>
    string Schema = "";
    
    public CtrlSummaryCondition()
    {
      this.InitializeComponent();
    }

    public void Initialize(DataTable dtFields, string DataType, string FieldName, DataTable dtOperators, string Schema, int xEMRDataOperatorID, string ResponseDisplay, string ResponseValue, string ResponseType, int xEMRDataJoinID, DataTable dtDocGroups)
    {
      this.dtDocGroups = dtDocGroups;
      this.dtFields = dtFields;
      this.dtOperators = dtOperators;
      this.Schema = Schema;

      // Must run before the restore steps below, since it creates objResponse and binds the
      // operator list they write into.
      this.ResetOperatorValue(DataType, FieldName);

      try
      {
        // Each restore has its own try, so a saved value that cannot be applied is skipped and the
        // defaults stay.
        objResponse.SetResponse(ResponseDisplay, ResponseValue, ResponseType);
      }
      catch { }

      try
      {
        cmbOperator.SelectedValue = xEMRDataOperatorID;
      }
      catch { }

      // The join is stored as the item index, where 0 is AND and 1 is OR. A saved xEMRDataJoinID
      // of 1 selects OR; an out-of-range index throws, is caught, and AND stays selected.
      cmbJoin.Items.Add("AND");
      cmbJoin.Items.Add("OR");
      cmbJoin.SelectedIndex = 0;

      try
      {
        cmbJoin.SelectedIndex = xEMRDataJoinID;
      }
      catch { }

    }

    public void ResetOperatorValue(string DataType, string FieldName)
    {
      // Operators are bound before the value editor is built; both depend on DataType, and the
      // editor also on FieldName.
      this.SetupOperator(DataType);

      this.SetupResponse(DataType, FieldName);
    }

    public string GetCondition()
    {
      // Requires a selected operator and a value editor. The two response strings go through
      // SecurityElement.Escape so that quotes, ampersands and angle brackets keep the attributes
      // well formed; for example, a value a"b is written as a&quot;b.
      return "<Condition xEMRDataOperatorID=\"" + cmbOperator.SelectedValue.ToString()
        + "\" ResponseValue=\"" + System.Security.SecurityElement.Escape(objResponse.GetReponseValue())
        + "\" ResponseDisplay=\"" + System.Security.SecurityElement.Escape(objResponse.GetResponseDisplay())
        + "\" ResponseType=\"" + objResponse.GetResponseType() 
        + "\" xEMRDataJoinID=\"" + cmbJoin.SelectedIndex.ToString()
        + "\"/>";
    }

    private void SetupResponse(string DataType, string FieldName)
    {
      // The old editor is taken off the group box before a new one is made, so repeated calls do
      // not stack editors.
      if (objResponse != null)
      {
        this.groupBox1.Controls.Remove((Control)objResponse);
      }
      String strSchema = "";
      // Template with one Field named FieldName, set to static choices (Type 1) with no extra All
      // or blank row. The cases below add Choice elements or switch it to a cached lookup before
      // handing the Field to CtrlConditionCombo. With a single Field, Field[1] and the lookup by
      // Name reach the same node.
      strSchema = "<Schema><Field Name=\"" + FieldName + "\" SecurityName=\"" + FieldName + "\" Type=\"1\" AllowAll=\"-1\" AllowBlank=\"-1\" CacheName=\"\" TableName=\"\" DisplayField=\"\" ValueField=\"\" SortField=\"\" MatchType=\"0\"/></Schema>";

      XmlDocument xdSchema = new XmlDocument();
 
      xdSchema.LoadXml(strSchema);

      // TextOther, the text-like types and an empty DataType get CtrlConditionText(0); integers
      // get 1, TextDec 2 and Time 3. Location, SYSTEMBed, SYSTEMUnit and SYSTEMRoom get
      // CtrlConditionLocation, Analyte gets CtrlConditionAnalyte, and date types get
      // CtrlConditionDate. The remaining listed types build a CtrlConditionCombo from a Field
      // schema.
      switch (DataType)
      {
        case "TextOther":
        case "SYSTEMText":
        case "TextString":
        case "CheckGroupSingle":
        case "CheckGroupMulti":
        case "Diagnosis":
        case "SYSTEMLocation":
        case "":
          CtrlConditionText objText = new CtrlConditionText(0);
          this.objResponse = objText;
          break;

        case "SYSTEMInt":
        case "TextInt":
          objText = new CtrlConditionText(1);
          this.objResponse = objText;
          break;

        case "TextDec":
          objText = new CtrlConditionText(2);
          this.objResponse = objText;
          break;

        case "Time":
          objText = new CtrlConditionText(3);
          this.objResponse = objText;
          break;

        case "CheckListSingle":
        case "CheckListMulti":
        case "Dropdown":

        // parse the schema for the dropdown field 
          XmlDocument xdS = new XmlDocument();
          // Dropdown-style fields take their choices from the caller's schema instead of the
          // template, using the Field whose Name matches FieldName.
          xdS.LoadXml(this.Schema);


          XmlNode xnField = xdS.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          CtrlConditionCombo objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnField);

          this.objResponse = objCombo;
          break;

        case "Location":
        case "SYSTEMBed":
          CtrlConditionLocation objLocation = new CtrlConditionLocation(2);
          this.objResponse = objLocation;
          break;

        case "SYSTEMUnit":
          objLocation = new CtrlConditionLocation(0);
          this.objResponse = objLocation;
          break;

        case "SYSTEMRoom":
          objLocation = new CtrlConditionLocation(1);
          this.objResponse = objLocation;
          break;



        case "Analyte":
          CtrlConditionAnalyte objAnalyte = new CtrlConditionAnalyte();
          this.objResponse = objAnalyte;
          break;

        case "Date":
        case "DateTime":
        case "SYSTEMDateTime":
          CtrlConditionDate objDate = new CtrlConditionDate();
          objDate.Initialize(this.dtFields);
          this.objResponse = objDate;
          break;

        case "Checkbox":
          // Create xml for combo box
          XmlElement xeChoice = xdSchema.CreateElement("Choice");
          XmlAttribute xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "Checked";
          xeChoice.Attributes.Append(xaName);
          XmlAttribute xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "1";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xeChoice = xdSchema.CreateElement("Choice");
          xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "Not Checked";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "0";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          XmlNode xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMRace":
          // Type 2 makes CtrlConditionCombo read choices from the named cached table, showing
          // Description and storing xRaceID. The gender and level-of-care cases below follow the
          // same pattern with other tables.
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@Type").Value = "2";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@CacheName").Value = "ClientSupport";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@TableName").Value = "xRace";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@DisplayField").Value = "Description";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@ValueField").Value = "xRaceID";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@SortField").Value = "Description";

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMDocumentGroupType":
  
          // Adds one Choice per document group row, kept in the table's row order.
          foreach (DataRow dr in this.dtDocGroups.Rows)
          {
            // Create xml for combo box
            XmlElement xeWrite = xdSchema.CreateElement("Choice");
            XmlAttribute xaWrite = xdSchema.CreateAttribute("Name");
            xaWrite.Value = dr["Description"].ToString();
            xeWrite.Attributes.Append(xaWrite);
            XmlAttribute xaFacilityID = xdSchema.CreateAttribute("Value");
            xaFacilityID.Value = dr["xEMRDocumentGroupTypeID"].ToString();
            xeWrite.Attributes.Append(xaFacilityID);
            xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeWrite);
          }

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMGender":
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@Type").Value = "2";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@CacheName").Value = "OrgUnitSupport";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@TableName").Value = "xGender";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@DisplayField").Value = "Description";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@ValueField").Value = "xGenderID";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@SortField").Value = "Description";

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMLOC":
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@Type").Value = "2";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@CacheName").Value = "ResidentActivitySupport";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@TableName").Value = "xLevelOfCare";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@DisplayField").Value = "Description";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@ValueField").Value = "xLevelOfCareID";
          xdSchema.SelectSingleNode(@"/Schema/Field[1]/@SortField").Value = "Description";

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;


        case "SYSTEMDocumentStatus":
          // Create xml for combo box
          xeChoice = xdSchema.CreateElement("Choice");
           xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "In Progress";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "10";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xeChoice = xdSchema.CreateElement("Choice");
          xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "Completed";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "20";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xeChoice = xdSchema.CreateElement("Choice");
          xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "Approved";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "99";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMPermanentRecord":
          // Create xml for combo box
          xeChoice = xdSchema.CreateElement("Choice");
          xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "Yes";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "1";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xeChoice = xdSchema.CreateElement("Choice");
          xaName = xdSchema.CreateAttribute("Name");
          xaName.Value = "No";
          xeChoice.Attributes.Append(xaName);
          xaValue = xdSchema.CreateAttribute("Value");
          xaValue.Value = "-1";
          xeChoice.Attributes.Append(xaValue);
          xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeChoice);

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;

        case "SYSTEMFacility":
          DataSet dsCached = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
          // Facility choices come from the cached OrgUnit table, filtered on xOrgUnitID and sorted
          // by Name. Static choices keep document order, so the combo lists facilities
          // alphabetically.
          DataView dvFacility = new DataView(dsCached.Tables["OrgUnit"], "xOrgUnitID=2", "Name",
                  DataViewRowState.CurrentRows);

          foreach (DataRowView drFacility in dvFacility)
          {
            // Create xml for combo box
            XmlElement xeWrite = xdSchema.CreateElement("Choice");
            XmlAttribute xaWrite = xdSchema.CreateAttribute("Name");
            xaWrite.Value = drFacility["Name"].ToString();
            xeWrite.Attributes.Append(xaWrite);
            XmlAttribute xaFacilityID = xdSchema.CreateAttribute("Value");
            xaFacilityID.Value = drFacility["OrgUnitID"].ToString();
            xeWrite.Attributes.Append(xaFacilityID);
            xdSchema.SelectSingleNode(@"/Schema/Field[1]").AppendChild(xeWrite);
          }

          xnSchema = xdSchema.SelectSingleNode(@"Schema/Field[@Name='" + FieldName + "']");

          objCombo = new CtrlConditionCombo();
          objCombo.Initialize(xnSchema);

          this.objResponse = objCombo;
          break;
      }

      // Places the new editor at the Value label's left edge on the operator row and lets it
      // stretch with the group box. Sending label4 to the back keeps it behind the editor where
      // the two overlap.
      this.groupBox1.Controls.Add((Control)this.objResponse);
      ((Control)this.objResponse).Location = new Point(this.label4.Left, 32);
      ((Control)this.objResponse).Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.label4.SendToBack();
      this.Refresh(); 
      
    }

    private void SetupOperator(string DataType)
    {
      // Default for types not listed below, such as numbers, dates and Dropdown: it excludes
      // operator ID 3 and every ID from 8 up. Choice-list and location types keep IDs below 3,
      // text types keep IDs below 4, and document status keeps only 5 and 6.
      string strFilter = "xEMRDataOperatorID <> 3 and xEMRDataOperatorID < 8";
      switch (DataType)
      {
        case "Checkbox":
        case "Location":
        case "SYSTEMRace":
        case "SYSTEMGender":
        case "SYSTEMLOC":
        case "SYSTEMPermanentRecord":
        case "SYSTEMUnit":
        case "SYSTEMRoom":
        case "SYSTEMBed":
        case "SYSTEMFacility":
        case "SYSTEMDocumentGroupType":
          strFilter = "xEMRDataOperatorID < 3";
          break;
        case "TextString":
        case "Diagnosis":
        case "SYSTEMText":
        case "SYSTEMLocation":
          strFilter = "xEMRDataOperatorID < 4";
          break;
        case "SYSTEMDocumentStatus":
          strFilter = "xEMRDataOperatorID = 5 or xEMRDataOperatorID = 6";
          break;
      }
      DataView dvOperator = new DataView(this.dtOperators, strFilter, "xEMRDataOperatorID",
                  DataViewRowState.CurrentRows);

      this.cmbOperator.DisplayMember = "Description";
      this.cmbOperator.ValueMember = "xEMRDataOperatorID";

      // The view is sorted by xEMRDataOperatorID, so the list follows ID order.
      this.cmbOperator.DataSource = dvOperator;
    }

    public string IsValid()
    {
      string strError = "";

      // The operator is checked first. The value editor's message is returned only once an
      // operator is chosen, and an empty string means valid.
      if (this.cmbOperator.SelectedIndex < 0)
      {
        strError = "Operator required\r\n";
      }
      else 
      {
        if (this.objResponse != null)
        {
          strError = this.objResponse.IsValid();
        }
      }

      return strError;

    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (this.OnDelete != null)
      {
        this.OnDelete(this, new EventArgs());
      }
    }

    private void btnUp_Click(object sender, EventArgs e)
    {
      if (this.OnRaiseRank != null)
      {
        this.OnRaiseRank(this, new EventArgs());
      }
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
      if (this.OnLowerRank != null)
      {
        this.OnLowerRank(this, new EventArgs());
      }
    }

    private void groupBox1_Enter(object sender, EventArgs e)
    {

    }

    private void cmbJoin_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void cmbOperator_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void label3_Click(object sender, EventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The value editor is not created here; SetupResponse adds it to groupBox1 at run time at y
    /// 32, the row shared with cmbOperator and cmbJoin.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new GroupBox();
      this.cmbJoin = new CustomComboBox();
      this.btnDown = new VelretoButton();
      this.btnUp = new VelretoButton();
      this.btnDelete = new VelretoButton();
      this.cmbOperator = new CustomComboBox();
      this.label4 = new Label();
      this.label3 = new Label();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.groupBox1.Controls.Add(this.cmbJoin);
      this.groupBox1.Controls.Add(this.btnDown);
      this.groupBox1.Controls.Add(this.btnUp);
      this.groupBox1.Controls.Add(this.btnDelete);
      this.groupBox1.Controls.Add(this.cmbOperator);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Location = new Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(467, 59);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Condition";
      this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
      // 
      // cmbJoin
      // 
      this.cmbJoin.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.cmbJoin.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbJoin.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbJoin.FormattingEnabled = true;
      this.cmbJoin.Location = new Point(323, 32);
      this.cmbJoin.Name = "cmbJoin";
      this.cmbJoin.Size = new Size(62, 21);
      this.cmbJoin.TabIndex = 18;
      this.cmbJoin.SelectedIndexChanged += new EventHandler(this.cmbJoin_SelectedIndexChanged);
      // 
      // btnDown
      // 
      this.btnDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnDown.BackColor = SystemColors.ButtonFace;
      this.btnDown.Icon = "arrow_dn";
      this.btnDown.Location = new Point(391, 32);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new Size(32, 25);
      this.btnDown.TabIndex = 17;
      this.btnDown.UseVisualStyleBackColor = false;
      this.btnDown.Click += new EventHandler(this.btnDown_Click);
      // 
      // btnUp
      // 
      this.btnUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnUp.BackColor = SystemColors.ButtonFace;
      this.btnUp.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.btnUp.Icon = "arrow_up";
      this.btnUp.Location = new Point(391, 7);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new Size(32, 26);
      this.btnUp.TabIndex = 16;
      this.btnUp.UseVisualStyleBackColor = false;
      this.btnUp.Click += new EventHandler(this.btnUp_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnDelete.BackColor = SystemColors.ButtonFace;
      this.btnDelete.Icon = "del_24";
      this.btnDelete.Location = new Point(429, 16);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new Size(32, 32);
      this.btnDelete.TabIndex = 6;
      this.btnDelete.UseVisualStyleBackColor = false;
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      // 
      // cmbOperator
      // 
      this.cmbOperator.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbOperator.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbOperator.FormattingEnabled = true;
      this.cmbOperator.Location = new Point(11, 32);
      this.cmbOperator.Name = "cmbOperator";
      this.cmbOperator.Size = new Size(72, 21);
      this.cmbOperator.TabIndex = 5;
      this.cmbOperator.SelectedIndexChanged += new EventHandler(this.cmbOperator_SelectedIndexChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new Point(94, 16);
      this.label4.Name = "label4";
      this.label4.Size = new Size(34, 13);
      this.label4.TabIndex = 19;
      this.label4.Text = "Value";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new Point(11, 16);
      this.label3.Name = "label3";
      this.label3.Size = new Size(48, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Operator";
      this.label3.Click += new EventHandler(this.label3_Click);
      // 
      // CtrlSummaryCondition
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Name = "CtrlSummaryCondition";
      this.Size = new Size(473, 67);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

  }
}
