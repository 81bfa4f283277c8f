/*
 * Fills the inherited drop-down with roles. It asks the server for facility user data, copies its
 * Roles table into a Name/Value/SortName table headed by an "All" row with value "0", and binds a
 * view sorted on SortName so rows appear in the order they were added.
 */
using System;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Xml;


namespace Velreto.Client.Report
{
    /// <summary>
    /// CONTROL TO Select Role
    /// Initial Value for "name" attribute is "Role"
    /// </summary>
    public partial class CtrlRoleSelect : CtrlDropDown
    {
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public CtrlRoleSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam">ATTRIBUTES FOR fieldName AND codeType</param>
        public override void Initialize(XmlNode pnodParam)
        {
            //GET ROLES
            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            // Both arguments come from the SecurityContext object in the client cache: its
            // OrgUnitID and the key from its GenerateKey call.
            System.Data.DataSet result = emr.EMRWFGetFacilityUsers(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dtChoice = new System.Data.DataTable("Choice");
            dtChoice.Columns.Add("Name", typeof(string));
            dtChoice.Columns.Add("Value", typeof(string));
            dtChoice.Columns.Add("SortName", typeof(string));

            int intCnt = 0;

            System.Data.DataRow drw = dtChoice.NewRow();
            drw["Name"] = "All";
            drw["Value"] = "0";
            // SortName is the row counter padded to seven digits, so text order matches numeric
            // order: row 9 gives "0000009" and row 10 gives "0000010", whereas unpadded "10" would
            // sort before "9".
            drw["SortName"] = intCnt.ToString("0000000");
            dtChoice.Rows.Add(drw);

            intCnt++;

            foreach (System.Data.DataRow dr in result.Tables["Roles"].Rows)
            {
                System.Data.DataRow row = dtChoice.NewRow();
                                
                // Removes every "Role: " occurrence, so "Role: Nurse" is shown as "Nurse".
                row["Name"] = dr["Name"].ToString().Replace("Role: ", "");
                row["Value"] = dr["ID"].ToString();
                row["SortName"] = intCnt.ToString("0000000");

                dtChoice.Rows.Add(row);

                intCnt++;
            }

            System.Data.DataView dtvChoice = new System.Data.DataView(dtChoice, "", "SortName", System.Data.DataViewRowState.CurrentRows);
            
            cmbChoice.DataSource = dtvChoice;
            cmbChoice.DisplayMember = "Name";
            cmbChoice.ValueMember = "Value";
            // Index 0 of the sorted view is the "All" row.
            cmbChoice.SelectedIndex = 0;



            this.groupBox1.Text = "Role";

            this.DisplayMember = "Name";
            this.ValueMember = "Value";
        }
    }
}
