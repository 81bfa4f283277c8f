/*
 * A Windows Forms user control that edits a single filter condition: a field chosen from a
 * filtered field table, an operator list narrowed by that field's data type, a value editor built
 * to match that data type, and an AND/OR join. Initialize stores the tables and schema, binds the
 * field list, and calls ResetOperatorValue, which runs SetupOperator and then SetupResponse. It
 * then restores the saved response, operator and join, in that order, because each one needs the
 * list or editor built before it. The Initialized flag stays false during this, so list-binding
 * events cannot rebuild the row halfway through. GetCondition writes the current selection back
 * into a DataRow, and the buttons raise events so the containing control can delete or reorder the
 * row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
    public partial class CtrlDocumentConditionSuper : CustomUserControl
    {
        /// <summary>
        /// Rows with Description and xEMRDocumentGroupTypeID columns that become the choices for a
        /// SYSTEMDocumentGroupType field; it must hold a table before such a field is selected,
        /// because SetupResponse enumerates its Rows.
        /// </summary>
        protected DataTable dtDocGroups;
        /// <summary>
        /// Field table with FieldName, FieldDisplay and DataType columns; it is searched with
        /// Rows.Find on the field name, so it needs a primary key on FieldName.
        /// </summary>
        protected DataTable dtFields;
        /// <summary>
        /// Operator table with xEMRDataOperatorID and Description columns; SetupOperator filters it
        /// by id for each data type.
        /// </summary>
        protected DataTable dtOperators;

        /// <summary>
        /// The current value editor, which is also a Control hosted in grpCondition; SetupResponse
        /// replaces it whenever the field's data type is one it handles.
        /// </summary>
        protected iConditionValueControl objResponse;
        /// <summary>
        /// Held false while Initialize runs, so the SelectedIndexChanged events raised when the
        /// field list is bound do not rebuild the operator and response before the saved values are
        /// applied.
        /// </summary>
        protected bool Initialized = false;
        /// <summary>
        /// XML text with Schema/Field elements matched by their Name attribute; SetupResponse
        /// parses it only for CheckList and Dropdown fields.
        /// </summary>
        protected string Schema = "";
        /// <summary>
        /// int.MinValue means the condition has no row id yet.
        /// </summary>
        protected int mintConditionID = int.MinValue;

        public CtrlDocumentConditionSuper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Variant for a condition with no row id; it passes int.MinValue on to the full overload.
        /// </summary>
        public void Initialize( DataTable dtFields, DataTable dtOperators, string Schema, string FieldName, int xEMRDataOperatorID, string ResponseDisplay, string ResponseValue, string ResponseType, int xEMRDataJoinID)
        {
            this.Initialize(int.MinValue, dtFields, dtOperators, Schema, FieldName, xEMRDataOperatorID, ResponseDisplay, ResponseValue, ResponseType, xEMRDataJoinID);
        }
        /// <summary>
        /// The tables and schema must be stored before ResetFields and ResetOperatorValue, because
        /// both read them. ResetOperatorValue builds objResponse, which is why the response is
        /// restored only afterward. If no editor could be built, the null reference in SetResponse
        /// is caught and the row is left without a value.
        /// </summary>
        public void Initialize( int pintConditionID, DataTable dtFields, DataTable dtOperators, string Schema, string FieldName, int xEMRDataOperatorID, string ResponseDisplay, string ResponseValue, string ResponseType, int xEMRDataJoinID )
        {
            this.Initialized = false;

            this.mintConditionID = pintConditionID;
            this.dtFields = dtFields;
            this.dtOperators = dtOperators;
            this.Schema = Schema;
            ResetFields(FieldName);
            this.ResetOperatorValue();
            try { this.objResponse.SetResponse(ResponseDisplay, ResponseValue, ResponseType); }
            catch { }
            // Set after SetupOperator has bound the filtered operator list; a failure while
            // setting the saved id is swallowed.
            try { this.cmbOperator.SelectedValue = xEMRDataOperatorID; }
            catch {}
            // The join list is rebuilt on each call, so index 0 is always AND and index 1 is
            // always OR; the saved join id is read as an index into this list.
            this.cmbJoin.Items.Clear();
            this.cmbJoin.Items.Add("AND");
            this.cmbJoin.Items.Add("OR");
            this.cmbJoin.SelectedIndex = 0;
            // An out-of-range id throws and is caught, so the row keeps AND; for example, 1
            // selects OR, while int.MinValue or 5 leaves AND.
            try { this.cmbJoin.SelectedIndex = xEMRDataJoinID; }
            catch { }

            // From here on, a field change made by the user rebuilds the operator list and the
            // value editor through ResetOperatorValue.
            this.Initialized = true;
        }

        public int ConditionRowID
        {
            get { return this.mintConditionID; }
            set { this.mintConditionID = value; }
        }
        /// <summary>
        /// Read-only is expressed as a disabled field combo, so the property returns the inverse of
        /// Enabled.
        /// </summary>
        public bool IsFieldReadOnly
        {
            get{return !this.cmbField.Enabled;}
            set{this.cmbField.Enabled = !value;}

        }
        public bool IsOperatorReadOnly
        {
            get{return !this.cmbOperator.Enabled;}
            set{this.cmbOperator.Enabled = !value;}
        }

        /// <summary>
        /// Hides the join combo and both move buttons, and reports singleton whenever the join
        /// combo is not visible.
        /// </summary>
        public bool IsSingleton
        {
            get { return !this.cmbJoin.Visible; }
            set
            {
                this.cmbJoin.Visible = !value;
                this.btnUp.Visible = !value;
                this.btnDown.Visible = !value;

                if (value)
                {
                    // With the designer positions, 593 - 487 = 106, so the value label and
                    // operator combo move 106 pixels right and the field combo widens by 106. The
                    // shift happens on each assignment of true. Assigning false only restores
                    // visibility and does not move anything back.
                    int _Diff = this.btnDelete.Left - this.cmbJoin.Left;
                    this.lblValue.Left += _Diff;
                    this.lblOperator.Left += _Diff;
                    this.cmbOperator.Left += _Diff;
                    // The value editor that already exists is not moved here; SetupResponse places
                    // the next one from lblValue.Left.
                    this.cmbField.Width += _Diff;
                }
            }
        }

        public bool CanDelete
        {
            get { return this.btnDelete.Visible; }
            set { this.btnDelete.Visible = value; }
        }

        /// <summary>
        /// The row filter drops fields whose names begin with the literal ~~*SYSTEM*~~ prefix (the
        /// brackets make each asterisk literal instead of a wildcard), and it also drops RichText
        /// fields. The remaining fields are sorted by display text.
        /// </summary>
        protected virtual void ResetFields(string pstrFieldName)
        {
            DataView dvDocumentFields = new DataView(this.dtFields, "FieldName NOT LIKE '~~[*]SYSTEM[*]~~%' AND DataType <> 'RichText'", "FieldDisplay", DataViewRowState.CurrentRows);
            this.cmbField.ValueMember = "FieldName";
            this.cmbField.DisplayMember = "FieldDisplay";
            // Binding the DataSource can raise SelectedIndexChanged; during Initialize the
            // Initialized flag keeps that event from doing anything.
            this.cmbField.DataSource = dvDocumentFields;
            // A name that cannot be selected is ignored, leaving whatever selection the binding
            // produced.
            try { this.cmbField.SelectedValue = pstrFieldName; }
            catch { }
        }

        /// <summary>
        /// Does nothing when no field is selected or the selected name has no row in dtFields, so
        /// the previous operator list and editor are kept.
        /// </summary>
        protected virtual void ResetOperatorValue()
        {
            if (this.cmbField.SelectedIndex>=0)
            {
                string _FieldName = this.cmbField.SelectedValue.ToString();
                DataRow _FieldRow = this.dtFields.Rows.Find(_FieldName);
                if (_FieldRow != null)
                {
                    string _DataType = _FieldRow["DataType"].ToString();
                    // The operator list is bound before the editor is built; both depend only on
                    // the field's DataType and name.
                    this.SetupOperator(_DataType);
                    this.SetupResponse(_DataType, _FieldName);
                }
            }
        }

        /// <summary>
        /// Expects a field, an operator and a value editor to be present. The field row is looked
        /// up again by its key so the stored name and display come from dtFields, and the join is
        /// written as the list index, 0 for AND and 1 for OR, which matches what Initialize reads
        /// back.
        /// </summary>
        public void GetCondition(ref DataRow drCond)
        {
            DataRow _Selected = this.dtFields.Rows.Find(this.cmbField.SelectedValue.ToString());
            drCond["FieldName"] = _Selected["FieldName"].ToString();
            drCond["FieldDisplay"] = _Selected["FieldDisplay"].ToString();
            // The cast requires the operator id column to hold int values.
            drCond["xEMRDataOperatorID"] = (int)this.cmbOperator.SelectedValue;
            drCond["ResponseValue"]=this.objResponse.GetReponseValue();
            drCond["ResponseDisplay"] = this.objResponse.GetResponseDisplay();
            drCond["ResponseType"] = this.objResponse.GetResponseType();
            drCond["xEMRDataJoinID"] = this.cmbJoin.SelectedIndex;
        }

         /// <summary>
         /// The old editor is taken out of the group first, so only one editor is hosted at a time;
         /// the default branch below puts it back when the new type is not handled.
         /// </summary>
         protected virtual void SetupResponse(string DataType, string FieldName)
        {
            if (this.objResponse != null)
            {
                this.grpCondition.Controls.Remove((Control)this.objResponse);
            }
            // A template schema for this one field that the combo-based cases fill with Choice
            // children or lookup attributes. FieldName is placed inside attribute quotes as given,
            // so a name containing a double quote, ampersand or angle bracket makes LoadXml throw.
            string _XML = "<Schema><Field Name=\"" + FieldName + "\" SecurityName=\"" + FieldName + "\" Type=\"1\" AllowAll=\"-1\" AllowBlank=\"-1\" CacheName=\"\" TableName=\"\" DisplayField=\"\" ValueField=\"\" SortField=\"\" MatchType=\"0\"/></Schema>";
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.LoadXml(_XML);

            switch (DataType)
            {
                case "SYSTEMText":
                case "TextString":
                case "CheckGroupSingle":
                case "CheckGroupMulti":
                case "Diagnosis":
                // Fields with an empty data type get the same all-text editor as plain strings.
                case "":
                    this.objResponse = new CtrlConditionText(CtrlConditionText.TextValueType.AllText);
                    break;
                case "SYSTEMInt":
                case "TextInt":
                    this.objResponse = new CtrlConditionText(CtrlConditionText.TextValueType.Integer);
                    break;
                case "TextDec":
                    this.objResponse = new CtrlConditionText(CtrlConditionText.TextValueType.Decimal);
                    break;
                case "Time":
                    this.objResponse = new CtrlConditionText(CtrlConditionText.TextValueType.Time);
                    break;
                case "CheckListSingle":
                case "CheckListMulti":
                case "Dropdown":
                    // These types take their choices from the Field element with the same Name in
                    // the stored Schema; if there is no such element, a null node is passed to the
                    // combo.
                    XmlDocument _xmlSchemaDoc = new XmlDocument();
                    _xmlSchemaDoc.LoadXml(Schema);
                    XmlNode _xmlNode = _xmlSchemaDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    CtrlConditionCombo _cct1 = new CtrlConditionCombo();
                    _cct1.Initialize(_xmlNode);
                    this.objResponse = _cct1;
                    break;
                case "Location":
                case "SYSTEMBed":
                    this.objResponse = new CtrlConditionLocation(CtrlConditionLocation.LookupType.Bed);
                    break;
                case "SYSTEMUnit":
                    this.objResponse = new CtrlConditionLocation(CtrlConditionLocation.LookupType.Unit);
                    break;
                case "Analyte":
                    this.objResponse = new CtrlConditionAnalyte();
                    break;
                case "SYSTEMRoom":
                    this.objResponse = new CtrlConditionLocation(CtrlConditionLocation.LookupType.Room);
                    break;
                case "Date":
                case "DateTime":
                case "SYSTEMDateTime":
                    CtrlConditionDate _ccd1 = new CtrlConditionDate();
                    // The date editor receives the whole field table, not just the selected field.
                    _ccd1.Initialize(this.dtFields);
                    this.objResponse = _ccd1;
                    break;
                case "Checkbox":
                    // Two fixed choices are added, Checked with value 1 and Not Checked with value
                    // 0. The element found by the name query is the same Field[1] that received
                    // them.
                    XmlElement _xelChoice = _xmlDoc.CreateElement("Choice");
                    XmlAttribute _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "Checked";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    XmlAttribute _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "1";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);

                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "Not Checked";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "0";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);
                    XmlNode _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    CtrlConditionCombo _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse = _cct2;
                    break;
                case "SYSTEMDocumentGroupType":
                    // Each document group row becomes one Choice, with Description as its name and
                    // the group type id as its value.
                    foreach (DataRow _drDocGroup in this.dtDocGroups.Rows)
                    {
                        _xelChoice = _xmlDoc.CreateElement("Choice");
                        _xattChioceName = _xmlDoc.CreateAttribute("Name");
                        _xattChioceName.Value = _drDocGroup["Description"].ToString();
                        _xelChoice.Attributes.Append(_xattChioceName);
                        _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                        _xattChoiceValue.Value = _drDocGroup["xEMRDocumentGroupTypeID"].ToString();
                        _xelChoice.Attributes.Append(_xattChoiceValue);
                        _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);
                    }
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse= _cct2;
                    break;

                case "SYSTEMRace":
                    // These three cases switch the template's Type from 1 to 2 and fill in the
                    // cache name, table, display, value and sort columns. Apart from those values,
                    // they all follow the same steps.
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@Type").Value = "2";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@CacheName").Value = "ClientSupport";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@TableName").Value = "xRace";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@DisplayField").Value = "Description";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@ValueField").Value = "xRaceID";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@SortField").Value = "Description";
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse=_cct2;
                    break;
                case "SYSTEMGender":
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@Type").Value = "2";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@CacheName").Value = "OrgUnitSupport";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@TableName").Value = "xGender";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@DisplayField").Value = "Description";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@ValueField").Value = "xGenderID";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@SortField").Value = "Description";
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse=_cct2;
                    break;
                case "SYSTEMLOC":
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@Type").Value = "2";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@CacheName").Value = "ResidentActivitySupport";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@TableName").Value = "xLevelOfCare";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@DisplayField").Value = "Description";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@ValueField").Value = "xLevelOfCareID";
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]/@SortField").Value = "Description";
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse = _cct2;
                    break;
                case "SYSTEMDocumentStatus":
                    // Three fixed status choices are added, with values 10, 20 and 99.
                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "In Progress";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "10";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);

                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "Completed";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "20";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);

                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "Approved";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "99";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse = _cct2;
                    break;
                case "SYSTEMPermanentRecord":
                    // Yes is stored as 1 and No as -1.
                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "Yes";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "1";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);

                    _xelChoice = _xmlDoc.CreateElement("Choice");
                    _xattChioceName = _xmlDoc.CreateAttribute("Name");
                    _xattChioceName.Value = "No";
                    _xelChoice.Attributes.Append(_xattChioceName);
                    _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                    _xattChoiceValue.Value = "-1";
                    _xelChoice.Attributes.Append(_xattChoiceValue);
                    _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);
                    _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                    _cct2 = new CtrlConditionCombo();
                    _cct2.Initialize(_xmlCBNode);
                    this.objResponse = _cct2;
                    break;
                case "SYSTEMFacility":
                        // The OrgUnit table is read from the cached OrgUnitSupport DataSet. Each
                        // row that passes the filter becomes a Choice, sorted by Name, with
                        // OrgUnitID as its value.
                        DataTable _dtOrgUnits = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];
                        DataView _dvFacilities = new DataView(_dtOrgUnits, "xOrgUnitID=2", "Name", DataViewRowState.CurrentRows);
                        foreach(DataRowView _drFacility in _dvFacilities)
                        {
                            _xelChoice = _xmlDoc.CreateElement("Choice");
                            _xattChioceName = _xmlDoc.CreateAttribute("Name");
                            _xattChioceName.Value = _drFacility["Name"].ToString();
                            _xelChoice.Attributes.Append(_xattChioceName);
                            _xattChoiceValue = _xmlDoc.CreateAttribute("Value");
                            _xattChoiceValue.Value = _drFacility["OrgUnitID"].ToString();
                            _xelChoice.Attributes.Append(_xattChoiceValue);
                            _xmlDoc.SelectSingleNode("/Schema/Field[1]").AppendChild(_xelChoice);
                        }
                        _xmlCBNode = _xmlDoc.SelectSingleNode("Schema/Field[@Name='" + FieldName + "']");
                        _cct2 = new CtrlConditionCombo();
                        _cct2.Initialize(_xmlCBNode);
                        this.objResponse = _cct2;
                    break;
                default:
                    // For a type not listed above, the previous editor is reused and re-added
                    // below. For example, after moving from a TextInt field to an unlisted type,
                    // the integer editor stays. If there was no previous editor, the method
                    // returns with nothing hosted.
                    if (this.objResponse == null)
                    {
                        return;
                    }
                    break;
            }

            this.grpCondition.Controls.Add((Control)this.objResponse);

            // The editor runs from the value label to the join combo, or to the delete button for
            // a singleton, minus a 10 pixel gap. With designer positions that is 487 - 249 - 10 =
            // 228; a singleton after the 106 pixel shift gives 593 - 355 - 10 = 228 as well.
            int _RightPoint = this.cmbJoin.Left;
            if (this.IsSingleton)
            {
                _RightPoint = this.btnDelete.Left;
            }
            ((Control)this.objResponse).Width = _RightPoint - this.lblValue.Left-10;
            ((Control)this.objResponse).Location = new Point(lblValue.Left, this.cmbField.Top);
            ((Control)this.objResponse).Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            // Puts the Value label behind the newly added editor in the group's z-order.
            this.lblValue.SendToBack();
            this.grpCondition.Refresh();
        }

        /// <summary>
        /// By default every operator id below 8 except 3 is allowed. The listed lookup and choice
        /// types allow only ids below 3, text types allow ids below 4, and document status allows
        /// only ids 5 and 6. Any type not listed here, including the numeric and date types, gets
        /// the default.
        /// </summary>
        void SetupOperator(string DataType)
        {
            string _filter = "xEMRDataOperatorID <> 3 and xEMRDataOperatorID < 8";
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
                    _filter = "xEMRDataOperatorID < 3";
                    break;
                // Indicate the Text operator range
                case "TextString":
                case "Diagnosis":
                case "SYSTEMText":
                case "Outline":
                    _filter = "xEMRDataOperatorID < 4";
                    break;
                case "SYSTEMDocumentStatus":
                    _filter = "xEMRDataOperatorID = 5 or xEMRDataOperatorID = 6";
                    break;
            }
            // Get from Collection of Operators those that match the condition by datatype
            DataView _dv = new DataView(this.dtOperators, _filter, "xEMRDataOperatorID", DataViewRowState.CurrentRows);
            this.cmbOperator.DisplayMember = "Description";
            this.cmbOperator.ValueMember = "xEMRDataOperatorID";
            // Rebinding replaces the operator selection, so any saved operator has to be set again
            // after this call, as Initialize does.
            this.cmbOperator.DataSource = _dv;
        }

        #region Interface
        /// <summary>
        /// User Interaction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If Control has been Initialized
            if (this.Initialized)
            {
                // Set the Field Accordingly.
                this.ResetOperatorValue();
            }
        }

        /// <summary>
        /// Returns an empty string when the condition is valid. Otherwise it returns only the first
        /// problem, checking field, then operator, then the editor's own check, and the two local
        /// messages end with a line break. When there is no editor, the value is not checked.
        /// </summary>
        public string IsValid()
        {
            string _ReturnMessage = "";

            if (this.cmbField.SelectedIndex < 0)
            {
                _ReturnMessage = "Field Name required\r\n";
            }
            else if (this.cmbOperator.SelectedIndex < 0)
            {
                _ReturnMessage = "Operator required\r\n";
            }
            else if (this.objResponse != null)
            {
                _ReturnMessage = this.objResponse.IsValid();
            }
            return _ReturnMessage;
        }

        /// <summary>
        /// Raises OnDelete with this control as the sender; if nothing has subscribed, clicking
        /// does nothing, and removing the row is left to the handler.
        /// </summary>
        protected virtual void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.OnDelete != null)
            {
                this.OnDelete(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises OnRaiseRank so a subscriber can move this condition up; the control itself does
        /// not change position.
        /// </summary>
        protected virtual void btnUp_Click(object sender, EventArgs e)
        {
            if (this.OnRaiseRank != null)
            {
                this.OnRaiseRank(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises OnLowerRank so a subscriber can move this condition down.
        /// </summary>
        protected virtual void btnDown_Click(object sender, EventArgs e)
        {
            if (this.OnLowerRank != null)
            {
                this.OnLowerRank(this, new EventArgs());
            }
        }
        #endregion

        #region Public Event delegates

        //Define a new delegate type
        public delegate void SetDeleteHandler(object CtrlDocCond, EventArgs DeleteArgs);
        /// <summary>
        /// All three delegates share the same shape, with the condition control as the first
        /// argument and empty EventArgs as the second.
        /// </summary>
        public delegate void SetRaiseRankHandler(object CtrlDocCond, EventArgs RaiseArgs);
        public delegate void SetLowerRankHandler(object CtrlDocCond, EventArgs LowerArgs);


        #endregion
        //Name of events
        public event SetDeleteHandler OnDelete;
        /// <summary>
        /// Raised by the up button.
        /// </summary>
        public event SetRaiseRankHandler OnRaiseRank;
        /// <summary>
        /// Raised by the down button.
        /// </summary>
        public event SetLowerRankHandler OnLowerRank;

    }
}
