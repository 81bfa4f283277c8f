/*
 * Edits one detail set, which is either new (id 0) or existing. Initialize copies every setting
 * into fields, fetches the document type's schema fields and ticks the ones the stored
 * ReportFields XML names. Save checks the name and the ticks, rebuilds a field table from the
 * ticked rows, and sends every setting to EMRDataDetailAdminUpdate in one call. It then works out
 * DetailID, which the caller reads after the dialog closes. Initialize must run before Save,
 * because Save reads dtFields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Edits a detail set: its name and description, which fields of the document type it
    /// reports, the lowest document status it reads and how many days back it looks (0 = no
    /// limit). Save stores it on the server; DetailID is then its id (0 until saved).
    /// </summary>
    public class frmAddEditDetailData : Form
    {
        private TextBox txtName;
        private TextBox txtDescription;
        private CheckedListBox lstFields;
        private ComboBox cboMinStatus;
        private NumericUpDown numAgeAmount;
        private Button btnSave;
        private Button btnCancel;

        private int documentTypeID;
        private int detailID;
        private int detailType;
        /// <summary>
        /// No control edits these settings: each keeps the value passed to Initialize and is sent
        /// back unchanged when the detail is saved.
        /// </summary>
        private int endAgeType, endAgeAmount, parentType, parentMinStatus, parentAgeType, parentAgeAmount, parentEndAgeType, parentEndAgeAmount;
        /// <summary>
        /// The document type's schema fields, keyed by FieldName; each item in lstFields is a view
        /// on one of its rows, and Save clones its columns for the reported table.
        /// </summary>
        private DataTable dtFields;

        /// <summary>
        /// Stays 0 until a save succeeds, so a cancelled editor reports 0 to frmAddDetailType.
        /// </summary>
        public int DetailID { get; private set; }

        public frmAddEditDetailData()
        {
            Label lblName = new Label(), lblDescription = new Label(), lblFields = new Label(), lblStatus = new Label(), lblAge = new Label();
            this.txtName = new TextBox();
            this.txtDescription = new TextBox();
            this.lstFields = new CheckedListBox();
            this.cboMinStatus = new ComboBox();
            this.numAgeAmount = new NumericUpDown();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            lblName.Text = "Name:"; lblName.SetBounds(12, 15, 90, 20);
            this.txtName.SetBounds(105, 12, 280, 21);
            lblDescription.Text = "Description:"; lblDescription.SetBounds(12, 42, 90, 20);
            this.txtDescription.SetBounds(105, 39, 280, 21);
            lblFields.Text = "Fields:"; lblFields.SetBounds(12, 69, 90, 20);
            this.lstFields.SetBounds(105, 66, 280, 140);
            this.lstFields.CheckOnClick = true;
            lblStatus.Text = "Minimum status:"; lblStatus.SetBounds(12, 217, 90, 20);
            this.cboMinStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMinStatus.SetBounds(105, 214, 150, 21);
            lblAge.Text = "Days back:"; lblAge.SetBounds(12, 244, 90, 20);
            this.numAgeAmount.SetBounds(105, 241, 70, 21);
            // The box's range is 0 to 3650 days, and 0 is saved as "no day limit".
            this.numAgeAmount.Maximum = 3650;
            this.btnSave.Text = "Save"; this.btnSave.SetBounds(229, 276, 75, 23);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "Cancel"; this.btnCancel.SetBounds(310, 276, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { lblName, this.txtName, lblDescription, this.txtDescription, lblFields, this.lstFields, lblStatus, this.cboMinStatus, lblAge, this.numAgeAmount, this.btnSave, this.btnCancel });
            this.ClientSize = new Size(397, 311);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "Detail";

            // These values are the status codes saved as the minimum status; Initialize selects
            // the row whose Value equals MinStatus.
            DataTable statuses = new DataTable();
            statuses.Columns.Add("Value", typeof(int));
            statuses.Columns.Add("Name", typeof(string));
            statuses.Rows.Add(10, "In Progress");
            statuses.Rows.Add(20, "Completed");
            statuses.Rows.Add(99, "Approved");
            this.cboMinStatus.DisplayMember = "Name";
            this.cboMinStatus.ValueMember = "Value";
            this.cboMinStatus.DataSource = statuses;
        }

        public void Initialize(int DocumentTypeID, string DocumentType, int DetailID, int DetailType, string DetailName, string Description, string ReportFields,
            int AgeType, int AgeAmount, int MinStatus, int EndAgeType, int EndAgeAmount, int ParentType, int ParentMinStatus, int ParentAgeType, int ParentAgeAmount,
            int ParentEndAgeType, int ParentEndAgeAmount)
        {
            this.documentTypeID = DocumentTypeID;
            this.detailID = DetailID;
            this.detailType = DetailType;
            this.endAgeType = EndAgeType; this.endAgeAmount = EndAgeAmount;
            this.parentType = ParentType; this.parentMinStatus = ParentMinStatus; this.parentAgeType = ParentAgeType;
            this.parentAgeAmount = ParentAgeAmount; this.parentEndAgeType = ParentEndAgeType; this.parentEndAgeAmount = ParentEndAgeAmount;
            this.Text = "Detail - " + DocumentType;
            this.txtName.Text = DetailName;
            this.txtDescription.Text = Description;
            // With AgeType 0 the box shows 0 whatever the amount; otherwise the amount is clamped
            // to the box's range, so 5000 shows as 3650 and -3 shows as 0.
            this.numAgeAmount.Value = AgeType == 0 ? 0 : Math.Min(this.numAgeAmount.Maximum, Math.Max(0, AgeAmount));
            this.cboMinStatus.SelectedValue = MinStatus;

            // DocumentFields reads the schemas from a fresh server call to DocumentTypes on each
            // Initialize.
            this.dtFields = ReportDataLists.DocumentFields(ReportDataLists.DocumentTypes(), DocumentTypeID);
            DataTable chosen = ReportDataLists.ReportFields(ReportFields);
            this.lstFields.DisplayMember = "FieldDisplay";
            foreach (DataRow field in this.dtFields.Rows)
            {
                // Each item is the single row of a view filtered to this field's name, with quotes
                // doubled so a name containing an apostrophe still matches. Save can therefore
                // reach field.Row. The item starts ticked when the stored ReportFields lists the
                // same name.
                this.lstFields.Items.Add(new DataView(this.dtFields, "FieldName='" + Convert.ToString(field["FieldName"]).Replace("'", "''") + "'", "", DataViewRowState.CurrentRows)[0], chosen.Rows.Find(field["FieldName"]) != null);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so a name made only of spaces is rejected.
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Detail name required.", this.Text);
                return;
            }
            if (this.lstFields.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "Select at least one field to report.", this.Text);
                return;
            }
            // Clone copies the columns and the FieldName key but no rows; ImportRow then adds the
            // ticked rows in their list order.
            DataTable reported = this.dtFields.Clone();
            foreach (DataRowView field in this.lstFields.CheckedItems)
            {
                reported.ImportRow(field.Row);
            }
            // A positive amount is saved as age type 1 with that amount, and 0 as age type 0: 30
            // sends (1, 30), and 0 sends (0, 0).
            int ageAmount = (int)this.numAgeAmount.Value;
            Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
            string key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
            emrServer.EMRDataDetailAdminUpdate(this.detailID, this.documentTypeID, this.detailType, this.txtName.Text.Trim(), this.txtDescription.Text.Trim(),
                SummaryData.GetReportFieldsXml(reported), ageAmount > 0 ? 1 : 0, ageAmount, Convert.ToInt32(this.cboMinStatus.SelectedValue),
                this.endAgeType, this.endAgeAmount, this.parentType, this.parentMinStatus, this.parentAgeType, this.parentAgeAmount, this.parentEndAgeType, this.parentEndAgeAmount,
                key);
            // The save returns nothing: an edited detail keeps its id, a new one is the newest
            // detail of that name.
            this.DetailID = this.detailID;
            // Rows are sorted by descending id and the first one wins: if two details are named
            // "Vitals" with ids 12 and 40, DetailID becomes 40. If no row matches, DetailID stays
            // 0.
            if (this.DetailID <= 0)
            {
                DataSet saved = emrServer.EMRDataDetailAdminSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Quotes in the name are doubled so that the filter expression stays valid.
                foreach (DataRow row in saved.Tables["DetailInfo"].Select("DetailName='" + this.txtName.Text.Trim().Replace("'", "''") + "'", "EMRDataDetailID DESC"))
                {
                    this.DetailID = Convert.ToInt32(row["EMRDataDetailID"]);
                    break;
                }
            }
            // The result is OK after the update call even when the new id was not found; callers
            // check DetailID for that case.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
