using Velreto.Client.Common;
using Velreto.Server;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Form for adding or editing care plan library items.
    /// </summary>
    public partial class frmAddEditLibrary : Form
    {
        #region Private Variables

        private int CPLibraryID;
        private int TypeID;
        private bool bReadOnly;
        private bool bAlwaysReadOnly;
        private bool bInitialized;
        private DataSet dsLookup;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the CPLibraryID of the item that was added to the database.
        /// If no changes were saved, the original CPLibraryID will be returned.
        /// </summary>
        public int LibraryID
        {
            get { return CPLibraryID; }
        }
        /// <summary>
        /// Returns the TypeID of the item that was added to the database.
        /// </summary>
        public int Type
        {
            get { return TypeID; }
        }

        #endregion

        #region Form Control & Events

        /// <summary>
        /// Constructor for frmAddEditLibrary.
        /// </summary>
        public frmAddEditLibrary()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        /// <summary>
        /// Make sure everything gets disposed when the form is closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flags the form as being editied.
        /// </summary>
        public void FlagEdit()
        {
            // Only the first change after Initialize completes enables Save. Changes raised while
            // Initialize fills the controls are ignored through bInitialized, and an
            // always-read-only item never becomes editable.
            if (!bAlwaysReadOnly && bReadOnly && bInitialized)
            {
                btnSave.Enabled = true;
                bReadOnly = false;
            }
        }

        /// <summary>
        /// Handler for OnSetWSReadonly event.
        /// </summary>
        /// <param name="frmAddEditLibrary">The form calling the event.</param>
        /// <param name="ReadonlyArgs">The arguments to pass.</param>
        public delegate void SetWSReadonlyEventHandler(object frmAddEditLibrary, EventArgs ReadonlyArgs);

        /// <summary>
        /// Event raised when the list must be made readonly.
        /// </summary>
        public event SetWSReadonlyEventHandler OnSetWSReadonly;

        /// <summary>
        /// Raises the OnSetWSReadonly event.
        /// </summary>
        public void SetWSReadonly()
        {
            // With no subscribers nothing is raised.
            if (OnSetWSReadonly != null)
            {
                OnSetWSReadonly(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handler for the OnSetWSReload event.
        /// </summary>
        /// <param name="frmAddEditLibrary">The form calling the event.</param>
        /// <param name="ReloadArgs">The arguments to pass.</param>
        public delegate void SetWSReloadEventHandler(object frmAddEditLibrary, EventArgs ReloadArgs);

        /// <summary>
        /// Event raised when the list should be reloaded.
        /// </summary>
        public event SetWSReloadEventHandler OnSetWSReload;

        /// <summary>
        /// Raises the OnSetWSReload event
        /// </summary>
        public void SetWSReload()
        {
            if (OnSetWSReload != null)
            {
                OnSetWSReload(this, new EventArgs());
            }
        }

        /// <summary>
        /// Checks if there is anything missing from the form.
        /// </summary>
        /// <returns>True if the form has a title.</returns>
        private bool IsValid()
        {
            string strError = "";

            // Only a zero-length title is rejected. txtTitle.MaxLength caps it at 100 characters.
            if (txtTitle.Text.Length == 0)
            {
                strError += "Title is required\r\n";
            }

            if (strError.Length > 0)
            {
                MessageBox.Show(strError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initializes the form.
        /// </summary>
        /// <param name="CPLibraryID">The CPLibraryID for the library item, or 0 to add a new item.</param>
        /// <param name="Title">The library item's title.</param>
        /// <param name="TypeID">The library item's TypeID.</param>
        /// <param name="DescriptionRTF">The Base64 encoded RTF of the library item's description.</param>
        /// <param name="ReadOnly">A bool indicating if the item must always stay read-only.</param>
        /// <param name="pdsLookup">The dataset containing necessary lookups.</param>
        /// <param name="dsApproach">The dataset containing the approach-specific information such as approach diciplines and document types.</param>
        /// <param name="StrengthFlag">A flag used only for problems, 1 if the problem is a strength.</param>
        public void Initialize(int CPLibraryID, string Title, int TypeID, string DescriptionRTF, bool ReadOnly, DataSet pdsLookup, DataSet dsApproach, int StrengthFlag)
        {
            // Cleared first so the change events fired while the controls below are filled do not
            // put the form into edit mode. It is set again at the end.
            bInitialized = false;
            this.txtTitle.Text = Title;
            // DescriptionRTF must be valid Base64, or Convert throws. Decoding as ASCII mirrors
            // the encoding in btnSave_Click, and any byte above 127 would come back as '?'.
            this.txtDescription.SetRTF(Encoding.ASCII.GetString(Convert.FromBase64String(DescriptionRTF)));
            // Every load starts read-only, with Save disabled until the first edit.
            this.bReadOnly = true;
            this.bAlwaysReadOnly = ReadOnly;
            this.CPLibraryID = CPLibraryID;
            this.TypeID = TypeID;
            this.dsLookup = pdsLookup;
            this.btnSave.Enabled = !bReadOnly;
            this.grpStrength.Visible = false;
            this.pnlApproachExtras.Visible = false;
            string sTitle = string.Empty;
            // Types other than 1, 2 and 3 keep both extras hidden and the height unchanged, and
            // the caption is just "Add " or "Edit ".
            switch (TypeID)
            {
                case 1:
                    sTitle = "Problem";
                    this.grpStrength.Visible = true;
                    // The approach panel stays hidden for problems, so the strength group takes
                    // its top-left spot.
                    grpStrength.Location = this.pnlApproachExtras.Location;
                    // Exactly one option ends up checked. Any flag other than 1 shows as a
                    // problem.
                    rdoStrength.Checked = StrengthFlag == 1;
                    rdoProblem.Checked = StrengthFlag != 1;
                    // Shrinks by part of the hidden panel's height. With the designer sizes, (214
                    // - 51) / 1.5 = 108.67, which rounds to 109 pixels.
                    this.Height -= Convert.ToInt32((pnlApproachExtras.Height - grpStrength.Height) / 1.5);
                    break;
                case 2:
                    sTitle = "Goal";
                    // With the designer size, 214 / 1.5 = 142.67, which rounds to 143 pixels.
                    this.Height -= Convert.ToInt32(pnlApproachExtras.Height / 1.5);
                    break;
                case 3:
                    sTitle = "Approach";
                    this.pnlApproachExtras.Visible = true;
                    
                    // Lists current rows sorted by Description. dsApproach is only read when
                    // editing an existing item, so nothing starts checked for a new one.
                    foreach (DataRowView dr in new DataView(this.dsLookup.Tables["xCPDiscipline"], "", "Description", DataViewRowState.CurrentRows))
                    {
                        int iChecked = 0;
                        if (this.CPLibraryID > 0)
                        {
                            // Math.Min caps the match count at 1, so duplicate join rows still
                            // mean a single checked item.
                            iChecked = Math.Min(1, dsApproach.Tables["CPApproachDiscipline"].Select("CPApproachLibraryID = " + CPLibraryID + " AND xCPDisciplineID = " + dr["xCPDisciplineID"]).Length);
                        }
                        // The ID is stored as the item's value text, and btnSave_Click reads it
                        // back through GetChecked and Convert.ToInt32.
                        cblDisciplines.AddItem( dr["Description"].ToString(), false, iChecked == 1, dr["xCPDisciplineID"].ToString(), "");
                    }
                    foreach (DataRowView dr in new DataView(this.dsLookup.Tables["xEMRDocumentType"], "", "Description", DataViewRowState.CurrentRows))
                    {
                        int iChecked = 0;
                        if (this.CPLibraryID > 0)
                        {
                            iChecked = Math.Min(1, dsApproach.Tables["XREFCPApproachLibraryxEMRDocumentType"].Select("CPApproachLibraryID = " + CPLibraryID + " AND xEMRDocumentTypeID = " + dr["xEMRDocumentTypeID"]).Length);
                        }
                        cblDocTypes.AddItem( dr["Description"].ToString(), false, iChecked == 1, dr["xEMRDocumentTypeID"].ToString(), "");
                    }

                    break;
            }
            if (this.CPLibraryID == 0)
            {
                Text = string.Concat("Add ", sTitle);
            }
            else
            {
                Text = string.Concat("Edit ", sTitle);
            }

            bInitialized = true;
        }

        /// <summary>
        /// Handles the event for clicking the cancel button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A form that is still read-only has no edits to lose, so it closes without asking.
            if (bReadOnly || MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// Handles the event for clicking the save button.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                Careplan db = new Careplan();

                // form approach addtional items: discipline assignment and/or document assignment
                DataSet dsApproachDiscipline = new DataSet("ApproachDisciplineDS");
                // Other types send the DataSet with no tables.
                if(TypeID == 3) 
                {
                    DataTable dtApproachDiscipline = new DataTable("ApproachDiscipline");
                    dtApproachDiscipline.Columns.Add("xCPDisciplineID", typeof(int));
                    foreach(string d in cblDisciplines.GetChecked())
                    {
                        DataRow dr = dtApproachDiscipline.NewRow();
                        dr["xCPDisciplineID"] = Convert.ToInt32(d);
                        dtApproachDiscipline.Rows.Add(dr);
                    }
                    dsApproachDiscipline.Tables.Add(dtApproachDiscipline);

                    DataTable dtApproachDocument = new DataTable("ApproachDocument");
                    dtApproachDocument.Columns.Add("xEMRDocumentTypeID", typeof(string));
                    foreach (string d in cblDocTypes.GetChecked())
                    {
                        DataRow dr = dtApproachDocument.NewRow();
                        dr["xEMRDocumentTypeID"] = Convert.ToInt32(d);
                        dtApproachDocument.Rows.Add(dr);
                    }
                    dsApproachDiscipline.Tables.Add(dtApproachDocument);
                }

                // Must match the decoding in Initialize: ASCII bytes, then Base64.
                string strRTF = Convert.ToBase64String(Encoding.ASCII.GetBytes(this.txtDescription.GetRTF()));
                // The strength flag is sent only for problems. Every other type sends 0.
                int result = db.UpdatePGALibrary(CPLibraryID, TypeID, txtTitle.Text, txtDescription.GetText(), strRTF, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, dsApproachDiscipline, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, TypeID == 1 ? (rdoStrength.Checked ? 1 : 0) : 0,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // For an add, LibraryID then reports whatever the server returned, zero or
                // negative included. An edit keeps its original ID.
                if (this.CPLibraryID == 0)
                {
                    this.CPLibraryID = result;
                }
                // The form closes whatever the result. Listeners reload only on a positive result.
                if (result > 0)
                {
                    SetWSReload();
                }
                else
                {
                    SetWSReadonly();
                }
                this.Close();
            }
        }

        #endregion

        #region Controls Changed Event Code

        /// <summary>
        /// Handles the event for changing the title.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        /// <summary>
        /// Handles the event for changing the description.
        /// </summary>
        private void txtDescription_RTFChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        /// <summary>
        /// Handles the event for check changes for discipline.
        /// </summary>
        private void cblDisciplines_CheckChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        /// <summary>
        /// Handles the event for check changes for document types.
        /// </summary>
        private void cblDocTypes_CheckChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        private void rdoProblem_CheckedChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        private void rdoStrength_CheckedChanged(object sender, EventArgs e)
        {
            this.FlagEdit();
        }

        #endregion
    }
}
