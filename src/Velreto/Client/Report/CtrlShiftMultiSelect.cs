/*
 * Turns the facility shift list into Choice child elements on the parameter node, then hands that
 * node to the base multi-select initializer. Each Choice is named "shift" plus the shift ID, or
 * the shift name when there is no ShiftID column, with spaces removed. Its label is the shift
 * name.
 */
using System;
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
    public partial class CtrlShiftMultiSelect : CtrlGenericMultiSelect
    {
        public CtrlShiftMultiSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// INITIALIZES THE USER CONTROL AND ALL ITS CHILD CONTROLS
        /// </summary>
        /// <param name="pnodParam">ATTRIBUTES FOR fieldName AND codeType</param>
        public override void Initialize(XmlNode pnodParam)
        {
            //OrgUnitID
            int intOrgUnitID = int.MinValue;

            //cross-facility
            if (pnodParam.SelectSingleNode("@crossFacility").Value == "0")
            {
                // When crossFacility is "0", the cached OrgUnitID is passed. Any other value
                // leaves int.MinValue as the org unit argument.
                intOrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            }

            //GET SHIFTS
            Velreto.ServerProxy.EMR emr = new Velreto.Server.EMR();
            System.Data.DataSet result = emr.GetFacilityShiftList(intOrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            if (result != null && result.Tables.Count > 0)
            {
                string columnName = "ShiftID";

                if (!result.Tables[0].Columns.Contains(columnName))
                {
                    // Example: a shift "Night Shift" in a result without ShiftID gives
                    // "shiftNightShift"; with ShiftID 3 it gives "shift3".
                    columnName = "ShiftName";
                }
                
                foreach (System.Data.DataRow dr in result.Tables[0].Rows)
                {
                    XmlElement elmChoice = pnodParam.OwnerDocument.CreateElement("Choice");

                    XmlAttribute xatAttribute = pnodParam.OwnerDocument.CreateAttribute("name");

                    xatAttribute.Value = "shift" + Convert.ToString(dr[columnName]).Replace(" ", "");

                    elmChoice.Attributes.Append(xatAttribute);

                    xatAttribute = pnodParam.OwnerDocument.CreateAttribute("label");

                    xatAttribute.Value = Convert.ToString(dr["ShiftName"]);

                    elmChoice.Attributes.Append(xatAttribute);

                    // Appends to the caller's node in place, so each call on the same node adds
                    // another set of Choice elements.
                    pnodParam.AppendChild(elmChoice);                    
                }
            }

            // Runs after the loop so the base receives the added Choices. A null or table-less
            // result adds none.
            base.Initialize(pnodParam);
        }
    }
}
