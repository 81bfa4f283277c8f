/*
 * Initialize reads the role and shift lists once, sets up the filter, and calls RefreshData.
 * RefreshData reloads everything for the current unit, shift and role and hands it to the
 * assignment panel. Every path that can change the data ends in RefreshData, so the screen is
 * always rebuilt from a fresh server read: a filter change, the assignment panel's OnSetRefresh,
 * or closing the Templates dialog. The fields keep the last loaded DataSet and the role and shift
 * tables that the child panel and the template dialog share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The care groups screen (EMR menu): choose unit, shift and role; the groups of that choice's
    /// active template are shown and edited, and its residents assigned (PanelCareGroupAssignment).
    /// Templates opens frmCareGroupTemplateAdmin for the same choice. The data is
    /// EMR.EMRCareGroupsAssignment_Select (tables Templates, EMRCareGroups, EMRCareGroupAssignees,
    /// Users, Counts, Roles, Shifts).
    /// </summary>
    public partial class PanelCareGroups : CustomUserControl
    {
        private ctrlUnitRoleShiftFilter ctlUnitFilter;
        private PanelCareGroupAssignment panelCareGroupAssignment1;
        private Label lblTemplate;
        private VelretoButton btnTemplates;

        private DataSet dsResidentManager;
        private DataTable dtRoles;
        private DataTable dtShifts;
        private SecurityContext sContext;

        public PanelCareGroups()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Unit, shift and role are passed as 0 here, and only the Roles and Shifts tables of
            // the result are used.
            DataSet dsLists = new Velreto.Server.EMR().EMRCareGroupsAssignment_Select(sContext.OrgUnitID, 0, 0, 0, sContext.GenerateKey());
            dtRoles = dsLists.Tables["Roles"];
            dtShifts = dsLists.Tables["Shifts"];
            // The filter's own current shift, role and unit are passed back in as its starting
            // selection.
            ctlUnitFilter.Initialize(dtRoles, dtShifts, ctlUnitFilter.ShiftID, ctlUnitFilter.RoleID, ctlUnitFilter.UnitID, sContext.OrgUnitName);
            RefreshData();
        }

        /// <summary>
        /// The main window asks this before it leaves the screen: true while group edits are unsaved.
        /// </summary>
        public bool CheckEditMode()
        {
            return panelCareGroupAssignment1.btnSave.Enabled;
        }

        private void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;
            dsResidentManager = new Velreto.Server.EMR().EMRCareGroupsAssignment_Select(sContext.OrgUnitID, ctlUnitFilter.UnitID, ctlUnitFilter.ShiftID, ctlUnitFilter.RoleID, sContext.GenerateKey());

            int EMRCareGroupTemplateID = 0;
            // If several templates are active, the first one is used. With none, the ID stays 0,
            // which disables the assignment panel below.
            DataRow[] drActive = dsResidentManager.Tables["Templates"].Select("Active = 1");
            if (drActive.Length > 0)
            {
                EMRCareGroupTemplateID = (int)drActive[0]["EMRCareGroupTemplateID"];
                lblTemplate.Text = "Active template: " + drActive[0]["TemplateName"];
            }
            else
            {
                lblTemplate.Text = "No active template for this unit, shift and role (see Templates).";
            }

            // Counts follow the same lookup as PanelCareGroupAssignment: the active template's
            // row, else the first row. With an empty table the filter's counts are left as they
            // were.
            DataRow[] drCounts = dsResidentManager.Tables["Counts"].Select("EMRCareGroupTemplateID = " + EMRCareGroupTemplateID);
            if (drCounts.Length > 0)
            {
                ctlUnitFilter.RefreshCounts(drCounts[0]);
            }
            else if (dsResidentManager.Tables["Counts"].Rows.Count > 0)
            {
                ctlUnitFilter.RefreshCounts(dsResidentManager.Tables["Counts"].Rows[0]);
            }

            // ReadOnly is always false from this screen. When there is no active template, the
            // whole panel is disabled on the next line instead.
            panelCareGroupAssignment1.Initialize(dsResidentManager, dtShifts, dtRoles, ctlUnitFilter.UnitID, ctlUnitFilter.ShiftID, ctlUnitFilter.RoleID, EMRCareGroupTemplateID, false);
            panelCareGroupAssignment1.Enabled = EMRCareGroupTemplateID > 0;
            Cursor.Current = Cursors.Default;
        }

        private void ctlUnitFilter_RefreshFilter(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void panelCareGroupAssignment1_OnSetRefresh(object ControlField, EventArgs RefreshArgs)
        {
            RefreshData();
        }

        private void btnTemplates_Click(object sender, EventArgs e)
        {
            frmCareGroupTemplateAdmin frm = new frmCareGroupTemplateAdmin();
            frm.Initialize(dsResidentManager, dtRoles, dtShifts, ctlUnitFilter.ShiftID, ctlUnitFilter.RoleID, ctlUnitFilter.UnitID);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            // Reloads after the dialog closes, whatever its result, so the active-template label
            // and the groups reflect anything changed there.
            RefreshData();
        }

        private void InitializeComponent()
        {
            this.ctlUnitFilter = new ctrlUnitRoleShiftFilter();
            this.panelCareGroupAssignment1 = new PanelCareGroupAssignment();
            this.lblTemplate = new Label();
            this.btnTemplates = new VelretoButton();
            this.SuspendLayout();
            this.ctlUnitFilter.Location = new Point(8, 8);
            this.ctlUnitFilter.Name = "ctlUnitFilter";
            this.ctlUnitFilter.RefreshFilter += new EventHandler(this.ctlUnitFilter_RefreshFilter);
            this.lblTemplate.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate.Location = new Point(204, 12);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new Size(480, 24);
            this.btnTemplates.BackColor = SystemColors.ButtonFace;
            this.btnTemplates.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplates.Icon = "tool_24";
            this.btnTemplates.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTemplates.Location = new Point(8, 296);
            this.btnTemplates.Name = "btnTemplates";
            this.btnTemplates.Size = new Size(120, 32);
            this.btnTemplates.Text = "Templates";
            this.btnTemplates.TextAlign = ContentAlignment.MiddleRight;
            this.btnTemplates.UseVisualStyleBackColor = false;
            this.btnTemplates.Click += new EventHandler(this.btnTemplates_Click);
            this.panelCareGroupAssignment1.Location = new Point(204, 40);
            this.panelCareGroupAssignment1.Name = "panelCareGroupAssignment1";
            this.panelCareGroupAssignment1.OnSetRefresh += new PanelCareGroupAssignment.SetRefreshEventHandler(this.panelCareGroupAssignment1_OnSetRefresh);
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.ctlUnitFilter);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.panelCareGroupAssignment1);
            this.Controls.Add(this.btnTemplates);
            this.Name = "PanelCareGroups";
            this.Size = new Size(830, 400);
            this.ResumeLayout(false);
        }
    }
}
