/*
 * Runs the admin panel that lists resident flags and lets a user add or edit one: its description,
 * short description, classification and a shape/color icon. Initialize checks access, draws the
 * option icons and loads the flags from the server into dsResidentFlags, which feeds both the list
 * and the duplicate-icon check. Add or Edit unlock the editor through SetEnable, which also sets
 * editmode, and Save, Cancel or leaving the panel lock it again. The radio handlers, the
 * list-selection handler and UpdateSample share the Shape/Color fields and their IDs, and
 * SetUsedIconValues reads them to grey out shape/color pairs already taken by other flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    public partial class PanelResidentFlags : CustomUserControl, iCensusAdmin
    {

        /// <summary>
        /// Key of the flag being edited; 0 means a new flag, and it is also excluded from the
        /// duplicate-icon filter in SetUsedIconValues.
        /// </summary>
        int ResidentFlagID = 0;
        /// <summary>
        /// Numeric shape key sent to the server: 1 Circle, 2 Square, 3 Star, 4 Hexagon, 5 Triangle,
        /// 6 Diamond, 0 none; the same numbers appear in the list and filter switches.
        /// </summary>
        int ShapeID = 0;
        /// <summary>
        /// Numeric color key: 1 Red, 2 Green, 3 Blue, 4 Purple, 5 Orange, 6 Black, 7 Brown, 0 none.
        /// </summary>
        int ColorID = 0;
        /// <summary>
        /// Shape name passed to GetAlertIcon; empty means no shape chosen, which keeps UpdateSample
        /// from drawing.
        /// </summary>
        string Shape = string.Empty;
        string Color = string.Empty;
        /// <summary>
        /// True while the editor is unlocked; set by SetEnable, cleared by DiscardChanges, and read
        /// by EditMode and the Leave handler.
        /// </summary>
        bool editmode = false;
        SecurityContext sContext;
        /// <summary>
        /// Last result of ResidentFlagSelect; bound to the list and queried by SetUsedIconValues,
        /// so it must be loaded before any icon choice.
        /// </summary>
        DataSet dsResidentFlags;

        public PanelResidentFlags()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false and hides the panel when access is denied; otherwise draws the option
        /// icons and loads the flag list.
        /// </summary>
        public bool Initialize()
        {            
            // The security context comes from the client cache and is kept for access checks and
            // for the key sent with each server call.
            sContext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");            
            //set security access
            if (sContext.CheckAccess("Resident Flag Administration", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                // A CheckAccess result numerically above READ_WRITE counts as no access, so the
                // panel hides itself and stops before any server call.
                this.Visible = false;
                return false;
            }
            else
            {
                this.Visible = true;
            }
            // Populate shape samples 
            pbxCircle.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Circle", "Black", 24, 24);
            // Shape options are all drawn in black so only the outline differs.
            pbxDiamond.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Diamond", "Black", 24, 24);
            pbxHexagon.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Hexagon", "Black", 24, 24);
            pbxSquare.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Black", 24, 24);
            pbxStar.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Star", "Black", 24, 24);
            pbxTriangle.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Triangle", "Black", 24, 24);

            //Populate the color sample 
            pbxRed.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Red", 24, 24);
            pbxGreen.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Green", 24, 24);
            pbxBlue.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Blue", 24, 24);
            pbxPurple.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Purple", 24, 24);
            pbxOrange.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Orange", 24, 24);
            pbxBlack.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Black", 24, 24);
            pbxBrown.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon("Square", "Brown", 24, 24);
            // Loads dsResidentFlags, which the later icon-filtering steps depend on.
            RefreshData();
            return true;
        }

        /// <summary>
        /// Reloads every flag from the server and rebinds the list, then reselects ResidentFlagID
        /// so a just-saved flag stays highlighted.
        /// </summary>
        private void RefreshData()
        {
            Server.Client serverClient = new Server.Client();
            // Passing 0 as the first argument, as here, is how the full list is requested in this
            // panel.
            dsResidentFlags = serverClient.ResidentFlagSelect(0, sContext.GenerateKey());
            // Clearing DataSource first forces the list to rebind to the new table instead of
            // keeping the old binding.
            lbxAlertList.DataSource = null;
            lbxAlertList.DataSource = dsResidentFlags.Tables[0];
            lbxAlertList.DisplayMember = "ShortDesc";
            lbxAlertList.ValueMember = "ResidentFlagID";
            // Reselects by key; after a save this is the key the server returned.
            lbxAlertList.SelectedValue = ResidentFlagID;
        }

        #region iCensusAdmin Members

              
        /// <summary>
        /// Lets the admin host ask whether unsaved edits are in progress.
        /// </summary>
        public bool EditMode
        {
            get 
            {
                return editmode;
            }
        }

        #endregion

        /// <summary>
        /// Draws the 36x36 preview only once both a shape and a color are chosen, then refreshes
        /// which radios remain selectable for that pair.
        /// </summary>
        private void UpdateSample()
        {
            // Until both names are set the preview keeps its previous image, or null after
            // ClearUI, which IsValid reads as no symbol chosen.
            if (Shape != string.Empty && Color != string.Empty)
            {
                pbxSample.Image = Velreto.Client.Common.ResidentFlags.GetAlertIcon(Shape, Color, 36, 36);
                SetUsedIconValues();
            }
        }

        #region shapes
        /// <summary>
        /// Each radio handler records its name and ID and redraws the preview; CheckedChanged also
        /// fires when a radio is unchecked.
        /// </summary>
        private void rdoCircle_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Circle";
            ShapeID = 1;
            this.UpdateSample();
        }

        private void rdoSquare_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Square";
            ShapeID = 2;
            this.UpdateSample();
        }

        private void rdoStar_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Star";
            ShapeID = 3;
            this.UpdateSample();
        }

        private void rdoHexagon_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Hexagon";
            ShapeID = 4;
            this.UpdateSample();
        }

        private void rdoTriangle_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Triangle";
            ShapeID = 5;
            this.UpdateSample();
        }

        private void rdoDiamond_CheckedChanged(object sender, EventArgs e)
        {
            Shape = "Diamond";
            ShapeID = 6;
            this.UpdateSample();
        }
        #endregion

        #region colors
        /// <summary>
        /// Color handlers mirror the shape handlers, using IDs 1 to 7.
        /// </summary>
        private void rdoRed_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Red";
            ColorID = 1;
            this.UpdateSample();
        }

        private void rdoGreen_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Green";
            ColorID = 2;
            this.UpdateSample();
        }

        private void rdoBlue_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Blue";
            ColorID = 3;
            this.UpdateSample();
        }

        private void rdoPurple_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Purple";
            ColorID = 4;
            this.UpdateSample();
        }

        private void rdoOrange_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Orange";
            ColorID = 5;
            this.UpdateSample();
        }

        private void rdoBlack_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Black";
            ColorID = 6;
            this.UpdateSample();
        }

        private void rdoBrown_CheckedChanged(object sender, EventArgs e)
        {
            Color = "Brown";
            ColorID = 7;
            this.UpdateSample();
        }
        #endregion

        /// <summary>
        /// Starts a new flag: after any discard prompt, blanks the editor, sets ResidentFlagID to 0
        /// so Save creates a record, and unlocks the fields.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {            
            if (DiscardChanges())
            {
                this.ClearUI();
                this.SetEnable(true);
                this.btnEdit.Enabled = false;
                // With both IDs now 0 this only re-enables every shape and color radio.
                SetUsedIconValues();
            }           
        }

        /// <summary>
        /// Toggles every editing control together and locks the list while editing, so the
        /// selection cannot change under unsaved edits.
        /// </summary>
        private void SetEnable(bool Enable)
        {
            this.tbxDescription.Enabled = Enable;
            this.tbxShortDesc.Enabled = Enable;
            this.cboClassification.Enabled = Enable;
            this.btnSave.Enabled = Enable;
            this.btnCancel.Enabled = Enable;
            this.gbColors.Enabled = Enable;
            this.gbShape.Enabled = Enable;
            editmode = Enable;
            lbxAlertList.Enabled = !Enable;
        }

        /// <summary>
        /// Resets all inputs and the shared fields to the no-selection state.
        /// </summary>
        private void ClearUI()
        {
            this.tbxDescription.Text = string.Empty;
            this.tbxShortDesc.Text = string.Empty;
            this.cboClassification.SelectedIndex = -1;
            // Unchecking a checked radio raises its CheckedChanged, which writes its name and ID
            // back into the fields, so the field resets must come after these lines.
            this.rdoBlack.Checked = false;            
            this.rdoBlue.Checked = false;
            this.rdoBrown.Checked = false;
            this.rdoCircle.Checked = false;
            this.rdoDiamond.Checked = false;
            this.rdoGreen.Checked = false;
            this.rdoHexagon.Checked = false;
            this.rdoOrange.Checked = false;
            this.rdoPurple.Checked = false;
            this.rdoRed.Checked = false;
            this.rdoSquare.Checked = false;
            this.rdoStar.Checked = false;
            this.rdoTriangle.Checked = false;
            this.pbxSample.Image = null;
            this.pbxSample.Invalidate();
            this.ColorID = 0;
            this.ShapeID = 0;
            this.ResidentFlagID = 0;
            this.Shape = string.Empty;
            this.Color = string.Empty;
            // An index of -1 is ignored by the list handler, so this leaves the blank editor
            // untouched.
            this.lbxAlertList.SelectedIndex = -1;
        }

        /// <summary>
        /// Aborts editing after confirmation and returns to view mode with an empty editor.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (DiscardChanges())
            {
                ClearUI();
                this.SetEnable(false);
            }
        }

        /// <summary>
        /// Returns true without prompting when not editing; when editing, returns false if the user
        /// answers No, otherwise clears editmode and returns true.
        /// </summary>
        private bool DiscardChanges()
        {
            if (this.editmode && DialogResult.No == MessageBox.Show
                ("Are you sure you want to discard your changes?",
                "Discard Changes?", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question))
            {
                return false;
            }
            editmode = false;
            return true;
        }

        /// <summary>
        /// Validates, maps the classification text to its ID, and sends the flag to the server; the
        /// returned key becomes ResidentFlagID.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsValid())
                {
                    int ClassificationID = 0;
                    // Text is mapped to 1 or 2 to match the list handler's reverse mapping; any
                    // other text would send 0.
                    switch (this.cboClassification.Text)
                    {
                        case "Essentials":
                            ClassificationID = 1;
                            break;
                        case "EMR":
                            ClassificationID = 2;
                            break;
                    }

                    Velreto.Server.Client serverClient = new Server.Client();
                    // ResidentFlagID is 0 after Add and the selected flag's key after Edit, so one
                    // call covers both create and update.
                    ResidentFlagID = serverClient.ResidentFlagUpdate(ResidentFlagID,
                        this.tbxDescription.Text, tbxShortDesc.Text, ClassificationID,
                        ShapeID, ColorID, sContext.GenerateKey());

                    // Only a positive key counts as success; otherwise the editor stays unlocked
                    // with the user's input intact.
                    if (ResidentFlagID > 0)
                    {
                        RefreshData();
                        this.SetEnable(false);
                        this.lbxAlertList.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any server or binding failure is shown as its message and leaves the panel in
                // edit mode.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Collects every missing input into one message instead of stopping at the first.
        /// </summary>
        private bool IsValid()
        {
            string Message = "";
            if (this.tbxDescription.Text.Length == 0) { Message += "You must enter a Description.\n"; }
            if (this.tbxShortDesc.Text.Length == 0) { Message += "You must enter a Short Description.\n"; }
            if (this.cboClassification.SelectedIndex == -1) { Message += "You must select a Classification.\n"; }
            // The preview image exists only after both a shape and a color were chosen, so this
            // single check covers both.
            if (this.pbxSample.Image == null) { Message += "You must choose a symbol.\n"; }
            
            if (Message.Length > 0)
            {
                MessageBox.Show(Message, "Error adding new Resident Flag");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the selected row into the editor for viewing and enables Edit; index -1 from
        /// ClearUI or rebinding is skipped.
        /// </summary>
        private void lbxAlertList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxAlertList.SelectedIndex > -1)
            {
                DataRow dr = ((DataRowView)this.lbxAlertList.SelectedItem).Row;
                this.tbxDescription.Text = dr["Description"].ToString();
                this.tbxShortDesc.Text = dr["ShortDesc"].ToString();
                // The row's IDs are cast straight to int, so these columns must hold non-null
                // integers; unknown IDs leave the controls as they were.
                switch ((int)dr["ClassificationID"])
                {
                    case 1:
                        this.cboClassification.Text = "Essentials";
                        break;
                    case 2:
                        this.cboClassification.Text = "EMR";
                        break;
                    default:
                        break;
                }
                // Checking a radio fires its handler, which sets Shape and ShapeID again and
                // redraws.
                ShapeID = (int)dr["ShapeID"];
                switch (ShapeID)
                {
                    case 1:
                        this.rdoCircle.Checked = true;
                        break;
                    case 2:
                        this.rdoSquare.Checked = true;
                        break;
                    case 3:
                        this.rdoStar.Checked = true;
                        break;
                    case 4:
                        this.rdoHexagon.Checked = true;
                        break;
                    case 5:
                        this.rdoTriangle.Checked = true;
                        break;
                    case 6:
                        this.rdoDiamond.Checked = true;
                        break;
                    default:
                        break;
                }
                ColorID = (int)dr["ColorID"];
                switch (ColorID)
                {
                    case 1:
                        this.rdoRed.Checked = true;
                        break;
                    case 2:
                        this.rdoGreen.Checked = true;
                        break;
                    case 3:
                        this.rdoBlue.Checked = true;
                        break;
                    case 4:
                        this.rdoPurple.Checked = true;
                        break;
                    case 5:
                        this.rdoOrange.Checked = true;
                        break;
                    case 6:
                        this.rdoBlack.Checked = true;
                        break;
                    case 7:
                        this.rdoBrown.Checked = true;
                        break;
                    default:
                        break;
                }
                // Needed when the matching radios were already checked, since no CheckedChanged
                // fires then and the preview would otherwise stay stale.
                UpdateSample();
                this.btnEdit.Enabled = true;
                SetUsedIconValues();
            }
        }

        /// <summary>
        /// Unlocks the editor for the selected flag and records its key, so Save updates it and
        /// SetUsedIconValues excludes it from the duplicate check.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.lbxAlertList.SelectedItem == null)
            {
                return;
            }
            this.SetEnable(true);
            DataRow dr = ((DataRowView)this.lbxAlertList.SelectedItem).Row;            
            ResidentFlagID=(int)dr["ResidentFlagID"];
        }

        /// <summary>
        /// Keeps each shape/color pair unique: re-enables every radio, then disables the options
        /// that would duplicate another flag's icon.
        /// </summary>
        private void SetUsedIconValues()
        {
            rdoRed.Enabled = true;
            rdoGreen.Enabled = true;
            rdoBlue.Enabled = true;
            rdoPurple.Enabled = true;
            rdoOrange.Enabled = true;
            rdoBlack.Enabled = true;
            rdoBrown.Enabled = true;
            rdoCircle.Enabled = true;
            rdoSquare.Enabled = true;
            rdoStar.Enabled = true;
            rdoHexagon.Enabled = true;
            rdoTriangle.Enabled = true;
            rdoDiamond.Enabled = true;
            // For example, if other flags are Circle/Red and Circle/Blue and the editor holds
            // Circle/Green with key 0, the filter "ShapeID=1 AND ColorID <> 2 AND ResidentFlagID
            // <> 0" returns those two rows and Red and Blue are disabled.
            if (ShapeID > 0)
            {
                // Excluding the current color keeps the user's own choice selectable, and
                // excluding ResidentFlagID stops the edited flag from blocking itself.
                DataView dv = new DataView(dsResidentFlags.Tables[0],
                    "ShapeID=" + ShapeID.ToString() + " AND ColorID <> " + ColorID.ToString() +
                    " AND ResidentFlagID <> " + ResidentFlagID.ToString(), "", DataViewRowState.CurrentRows);
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    switch ((int)dr["ColorID"])
                    {
                        case 1:
                            rdoRed.Enabled = false;
                            break;
                        case 2:
                            rdoGreen.Enabled = false;
                            break;
                        case 3:
                            rdoBlue.Enabled = false;
                            break;
                        case 4:
                            rdoPurple.Enabled = false;
                            break;
                        case 5:
                            rdoOrange.Enabled = false;
                            break;
                        case 6:
                            rdoBlack.Enabled = false;
                            break;
                        case 7:
                            rdoBrown.Enabled = false;
                            break;
                        default:
                            break;

                    }
                }
            }
            // Symmetric pass: shapes already paired with the chosen color by other flags are
            // disabled.
            if (ColorID > 0)
            {
                DataView dv = new DataView(dsResidentFlags.Tables[0],
                    "ColorID=" + ColorID.ToString() + " AND ShapeID <> " + ShapeID.ToString() +
                    " AND ResidentFlagID <> " + ResidentFlagID.ToString(), "", DataViewRowState.CurrentRows);
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    switch ((int)dr["ShapeID"])
                    {
                        case 1:
                            rdoCircle.Enabled = false;
                            break;
                        case 2:
                            rdoSquare.Enabled = false;
                            break;
                        case 3:
                            rdoStar.Enabled = false;
                            break;
                        case 4:
                            rdoHexagon.Enabled = false;
                            break;
                        case 5:
                            rdoTriangle.Enabled = false;
                            break;
                        case 6:
                            rdoDiamond.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
            }        
        }

        /// <summary>
        /// Leaving mid-edit asks to discard; on Yes the controls are locked but the edited values
        /// stay on screen, on No the panel stays in edit mode.
        /// </summary>
        private void PanelResidentFlags_Leave(object sender, EventArgs e)
        {
            //In case someone was editing and switched tabs without saving changes
            //this will warn them of discarding changes            
            if (this.editmode)
            {
                if (DiscardChanges())
                {
                    SetEnable(false);
                }
            }
        }

    }
}
