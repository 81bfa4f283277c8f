/*
 * Lets the user pick a unit, shift and role for the care group view, and shows the counts for that
 * choice. Initialize fills the three combo boxes through Bind, then ReadSelection copies the
 * chosen values into the ID fields. Only then does it set mIsInitialized. Each combo's
 * SelectedIndexChanged runs Filter_SelectedIndexChanged. Those events also fire while the lists
 * are being bound, so the flag makes them do nothing until Initialize ends. After that, every
 * change rereads all three selections and raises RefreshFilter. The host then reads UnitID,
 * ShiftID and RoleID, and can call RefreshCounts with new totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Chooses the unit, shift and role whose care groups are shown, and shows the counts of that
    /// choice. Units are the facility's child org units (Cache "OrgUnitSupport"), shifts the rows of
    /// dtShifts (ShiftID, ShiftName), roles the rows of dtRoles (EMRWFRoleID, RoleName). A change
    /// of any list raises RefreshFilter with UnitID, ShiftID and RoleID set.
    /// </summary>
    public partial class ctrlUnitRoleShiftFilter : UserControl
    {
        public event EventHandler RefreshFilter;

        /// <summary>
        /// False while Initialize binds the lists, so the change events raised by binding neither
        /// update the IDs nor raise RefreshFilter.
        /// </summary>
        private bool mIsInitialized = false;
        /// <summary>
        /// The IDs stay int.MinValue until Initialize runs ReadSelection. After that they hold a
        /// selected value, or 0 for an empty list.
        /// </summary>
        private int mUnitID = int.MinValue;
        private int mShiftID = int.MinValue;
        private int mRoleID = int.MinValue;
        private string mUnitName = "";

        private Label lblFacility;
        private Label lblUnit;
        private Label lblShift;
        private Label lblRole;
        private CustomComboBox cmbUnit;
        private CustomComboBox cmbShift;
        private CustomComboBox cmbRole;
        private Label lblCounts;

        public ctrlUnitRoleShiftFilter()
        {
            InitializeComponent();
        }

        public bool IsInitialized
        {
            get { return mIsInitialized; }
            set { mIsInitialized = value; }
        }

        public int UnitID
        {
            get { return mUnitID; }
            set { mUnitID = value; }
        }

        public int ShiftID
        {
            get { return mShiftID; }
            set { mShiftID = value; }
        }

        public int RoleID
        {
            get { return mRoleID; }
            set { mRoleID = value; }
        }

        public string UnitName
        {
            get { return mUnitName; }
            set { mUnitName = value; }
        }

        /// <summary>
        /// Fills the three lists and selects the given IDs; an ID not in its list selects the first
        /// entry. Raises no RefreshFilter.
        /// </summary>
        public void Initialize(DataTable dtRoles, DataTable dtShifts, int EMRTaskShiftID, int RoleID, int UnitID, string FacilityName)
        {
            mIsInitialized = false;
            lblFacility.Text = FacilityName;

            DataTable orgdt = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];
            // Only org units whose ParentID equals the user's OrgUnitID are kept, sorted by Name.
            // ToTable copies them, so the combo is bound to a separate table rather than to the
            // cached one.
            DataTable dtUnits = new DataView(orgdt, "ParentID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, "Name", DataViewRowState.CurrentRows).ToTable();
            Bind(cmbUnit, dtUnits, "OrgUnitID", "Name", UnitID);
            Bind(cmbShift, dtShifts, "ShiftID", "ShiftName", EMRTaskShiftID);
            Bind(cmbRole, dtRoles, "EMRWFRoleID", "RoleName", RoleID);
            ReadSelection();
            mIsInitialized = true;
        }

        private static void Bind(ComboBox combo, DataTable table, string valueMember, string displayMember, int selected)
        {
            // The old binding is cleared so ValueMember and DisplayMember can be set to this
            // table's columns before the new table is attached.
            combo.DataSource = null;
            combo.ValueMember = valueMember;
            combo.DisplayMember = displayMember;
            combo.DataSource = table;
            // The filter is built from the column name and the ID, for example "ShiftID = 3". With
            // no matching row, as with int.MinValue, the first entry is chosen. With an empty
            // table nothing is selected.
            if (table.Select(valueMember + " = " + selected).Length > 0)
            {
                combo.SelectedValue = selected;
            }
            else if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        private void ReadSelection()
        {
            // A combo with no selection, such as one bound to an empty table, yields ID 0.
            mUnitID = cmbUnit.SelectedValue == null ? 0 : Convert.ToInt32(cmbUnit.SelectedValue);
            mUnitName = cmbUnit.Text;
            mShiftID = cmbShift.SelectedValue == null ? 0 : Convert.ToInt32(cmbShift.SelectedValue);
            mRoleID = cmbRole.SelectedValue == null ? 0 : Convert.ToInt32(cmbRole.SelectedValue);
        }

        /// <summary>
        /// Shows the residents, beds and assignees of a Counts row.
        /// </summary>
        public void RefreshCounts(DataRow drCounts)
        {
            lblCounts.Text = "Residents: " + drCounts["Residents"] + "\r\nBeds: " + drCounts["Beds"] + "\r\nAssigned: " + drCounts["Assignees"];
        }

        private void Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding in Initialize fires this handler for each combo; those calls return here.
            if (!mIsInitialized)
            {
                return;
            }
            ReadSelection();
            if (RefreshFilter != null)
            {
                RefreshFilter(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each label sits at y = 30 + 46 × i, and its combo sits 17 pixels lower. For the role row
        /// (i = 2) that gives 122 and 139. All three combos share one change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFacility = new Label();
            this.lblUnit = new Label();
            this.lblShift = new Label();
            this.lblRole = new Label();
            this.cmbUnit = new CustomComboBox();
            this.cmbShift = new CustomComboBox();
            this.cmbRole = new CustomComboBox();
            this.lblCounts = new Label();
            this.SuspendLayout();
            Font font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFacility.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFacility.Location = new Point(3, 3);
            this.lblFacility.Size = new Size(180, 20);
            this.lblUnit.Text = "Unit";
            this.lblShift.Text = "Shift";
            this.lblRole.Text = "Role";
            Label[] labels = new Label[] { lblUnit, lblShift, lblRole };
            CustomComboBox[] combos = new CustomComboBox[] { cmbUnit, cmbShift, cmbRole };
            for (int i = 0; i < 3; i++)
            {
                labels[i].Font = font;
                labels[i].Location = new Point(3, 30 + i * 46);
                labels[i].Size = new Size(180, 16);
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Font = font;
                combos[i].Location = new Point(3, 47 + i * 46);
                combos[i].Size = new Size(180, 21);
                combos[i].TabIndex = i;
                combos[i].SelectedIndexChanged += new EventHandler(this.Filter_SelectedIndexChanged);
            }
            this.cmbUnit.Name = "cmbUnit";
            this.cmbShift.Name = "cmbShift";
            this.cmbRole.Name = "cmbRole";
            this.lblCounts.Font = font;
            this.lblCounts.Location = new Point(3, 172);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new Size(180, 60);
            this.Controls.Add(this.lblFacility);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(combos);
            this.Controls.Add(this.lblCounts);
            this.Name = "ctrlUnitRoleShiftFilter";
            this.Size = new Size(186, 279);
            this.ResumeLayout(false);
        }
    }
}
