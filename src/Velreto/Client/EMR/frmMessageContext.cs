/*
 * Lets the user choose which workflow roles and units the cached SecurityContext uses. Initialize
 * loads the user's roles and units from the server, keys both tables by ID, and fills two
 * name-sorted checkbox lists, ticking entries found in the context's current roles XML and unit
 * filter XML. Save requires at least one tick in each list, writes a Roles XML back to the
 * context, and writes the unit filter as a Units list, or as an empty string when every unit is
 * ticked. Call Initialize after construction and before showing the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class frmMessageContext : Form
    {
        /// <summary>
        /// Set to 1 only when Save succeeds, so the caller can tell a saved change apart from a
        /// cancel.
        /// </summary>
        public int RefreshData;
        /// <summary>
        /// Holds the RoleInfo and UnitInfo tables. Save looks rows up in it by ID, so Initialize
        /// must run before Save.
        /// </summary>
        private DataSet dsData;

        #region Initialization

        public frmMessageContext()
        {
            InitializeComponent();
            CenterToScreen();
        }


        #endregion

        #region Screen Operation

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Initialize()
        {
            Server.EMR cMessage = new Server.EMR();
            dsData = cMessage.EMRWFUserRolesSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
                                                   ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                                   ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Create Primary Key for Tables            
            dsData.Tables["RoleInfo"].PrimaryKey = new DataColumn[] { dsData.Tables["RoleInfo"].Columns["EMRWFRoleID"] };
            // These primary keys let Save find rows by ID with Rows.Find.
            dsData.Tables["UnitInfo"].PrimaryKey = new DataColumn[] { dsData.Tables["UnitInfo"].Columns["OrgUnitID"] };

            // Sorting by Name makes both lists show their entries in alphabetical order.
            DataView dvRoles = new DataView(dsData.Tables["RoleInfo"], "", "Name", DataViewRowState.CurrentRows);

            // Get roles currently in use
            XmlDocument xmlDocCurrentRoles = new XmlDocument();
            xmlDocCurrentRoles.LoadXml(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GetCurrentRoles());
            foreach (DataRowView dvRow in dvRoles)
            {
                bool isSelected = false;
                // A role is ticked when the cached roles XML has a Role with that RoleID.
                if (xmlDocCurrentRoles.SelectSingleNode("/Roles/Role[@RoleID='" + dvRow["EMRWFRoleID"].ToString() + "']") != null)
                {
                    isSelected = true;
                }
                chkRoles.AddItem(dvRow["Name"].ToString(), false, isSelected, dvRow["EMRWFRoleID"].ToString(), "");
            }

            // Get units currently in use
            DataView dvUnits = new DataView(dsData.Tables["UnitInfo"], "", "Name", DataViewRowState.CurrentRows);
            XmlDocument xmlDocCurrentUnitFilter = new XmlDocument();
            xmlDocCurrentUnitFilter.LoadXml(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GetCurrentUnitFilter());
            // A filter with no Unit nodes counts as all units, so in that case every unit starts
            // ticked.
            bool defaultSelect = xmlDocCurrentUnitFilter.SelectNodes("/Units/Unit").Count == 0 ? true : false;
            foreach (DataRowView dvRow in dvUnits)
            {
                bool isSelected = defaultSelect;
                string unitName = dvRow["Name"].ToString();
                // The XPath literal uses double quotes when the name contains an apostrophe, so
                // O'Neil gives [@UnitName="O'Neil"]; otherwise it uses single quotes.
                string quote = unitName.Contains("'") ? "\"" : "'";
                if (xmlDocCurrentUnitFilter.SelectSingleNode("/Units/Unit[@UnitName=" + quote + unitName + quote + "]") != null)
                {
                    isSelected = true;
                }                
                chkUnits.AddItem(dvRow["Name"].ToString(), false, isSelected, dvRow["OrgUnitID"].ToString(), "");
            }            
        }

        /// <summary>
        /// Collects both messages before showing them, so a user with neither list ticked sees both
        /// in one box.
        /// </summary>
        private bool IsValid()
        {
            StringBuilder sb = new StringBuilder();
            
            if (chkRoles.GetChecked().Count == 0)
                sb.Append("You must select at least one role.\r\n");

            if (chkUnits.GetChecked().Count == 0)
                sb.Append("You must select at least one unit.\r\n");

            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString());
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // Build Select Role String
                StringBuilder sb = new StringBuilder();
                
                sb.Append("<Roles>");
                ArrayList arrRoles = chkRoles.GetChecked();                
                for (int i = 0; i < arrRoles.Count; i++)
                {
                    // Each checked entry is converted to an int and used as an EMRWFRoleID, found
                    // through the key set in Initialize.
                    DataRow drcRole = dsData.Tables["RoleInfo"].Rows.Find(Convert.ToInt32(arrRoles[i]));
                    // SecurityElement.Escape turns XML special characters in the name into
                    // entities, so the attribute stays well-formed.
                    sb.Append("<Role RoleName=\"" + System.Security.SecurityElement.Escape(drcRole["Name"].ToString()) + "\" RoleID=\"" + drcRole["EMRWFRoleID"].ToString() + "\"/>");
                }
                sb.Append("</Roles>");

                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetCurrentRoles(sb.ToString());
                
                // Build units used    
                if (chkUnits.GetChecked().Count == dsData.Tables["UnitInfo"].Rows.Count)
                {
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetCurrentUnitFilter("");
                }
                else
                {
                    // This branch runs only for a partial selection. With five units and all five
                    // ticked, the branch above stores an empty string instead.
                    sb = new StringBuilder();
                    sb.Append("<Units>");
                    ArrayList arrUnits = chkUnits.GetChecked();
                    for (int i = 0; i < arrUnits.Count; i++)
                    {
                        DataRow drcUnit = dsData.Tables["UnitInfo"].Rows.Find(Convert.ToInt32(arrUnits[i]));
                        sb.Append("<Unit UnitName=\"" + System.Security.SecurityElement.Escape(drcUnit["Name"].ToString()) + "\" UnitID=\"" + drcUnit["OrgUnitID"].ToString() + "\"/>");
                    }
                    sb.Append("</Units>");

                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetCurrentUnitFilter(sb.ToString());
                }

                // Set before Close so the caller can read it once the form has closed.
                RefreshData = 1;
                Close();
            }
        }

        #endregion
    }
}
