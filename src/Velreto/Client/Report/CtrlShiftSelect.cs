/*
 * Fills the inherited drop-down with the current facility's shifts. It fetches the shift list for
 * the cached OrgUnitID and builds a Name/Value/SortName table whose first row is "All" with value
 * "0", followed by each ShiftName and ShiftID. It then binds a SortName-ordered view and selects
 * "All".
 */
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Xml;


namespace Velreto.Client.Report
{
    /// <summary>
    /// CONTROL TO Select Shift
    /// Initial Value for "name" attribute is "Shift"
    /// </summary>
    public partial class CtrlShiftSelect : CtrlDropDown
    {
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public CtrlShiftSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam">ATTRIBUTES FOR fieldName AND codeType</param>
        public override void Initialize(XmlNode pnodParam)
        {
            //GET SHIFTS
            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            // The org unit and the key both come from the SecurityContext held in the client cache
            // under "SecurityContext".
            System.Data.DataSet result = emr.GetFacilityShiftList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dtChoice = new System.Data.DataTable("Choice");
            dtChoice.Columns.Add("Name", typeof(string));
            dtChoice.Columns.Add("Value", typeof(string));
            dtChoice.Columns.Add("SortName", typeof(string));

            int intCnt = 0;

            System.Data.DataRow drw = dtChoice.NewRow();
           
            drw["Name"] = "All";
            drw["Value"] = "0";
            // The counter padded to seven digits keeps string sorting in insertion order: "All" is
            // "0000000" and the first shift is "0000001".
            drw["SortName"] = intCnt.ToString("0000000");
            dtChoice.Rows.Add(drw);

            intCnt++;
            
            // Only the first table of the result is read, and each of its rows must have ShiftName
            // and ShiftID columns.
            foreach (System.Data.DataRow dr in result.Tables[0].Rows)
            {
                System.Data.DataRow row = dtChoice.NewRow();
                                
                row["Name"] = dr["ShiftName"].ToString();
                row["Value"] = dr["ShiftID"].ToString();
                row["SortName"] = intCnt.ToString("0000000");

                dtChoice.Rows.Add(row);

                intCnt++;
            }

            System.Data.DataView dtvChoice = new System.Data.DataView(dtChoice, "", "SortName", System.Data.DataViewRowState.CurrentRows);
            
            cmbChoice.DataSource = dtvChoice;
            cmbChoice.DisplayMember = "Name";
            cmbChoice.ValueMember = "Value";
            cmbChoice.SelectedIndex = 0;

            // The group box title is set to "Shift" here, whatever the parameter node holds.
            this.groupBox1.Text = "Shift";

            this.DisplayMember = "Name";
            this.ValueMember = "Value";
        }
    }
}
