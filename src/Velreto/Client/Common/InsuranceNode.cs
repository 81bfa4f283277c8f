/*
 * Tree node for a Telerik tree that carries insurance identifiers and a visibility flag alongside
 * its display text. Callers fill it either through the properties or through SetInformation, which
 * copies named columns from a data row. The DataRowView overload only unwraps to its underlying
 * DataRow. The node text is set only by the string constructor; SetInformation leaves it
 * unchanged.
 */
using System;
using Telerik.WinControls.UI;
using System.Data;


namespace Velreto.Client.Common
{
    public class InsuranceNode : RadTreeNode
    {
        private string insurancename;
        private int insuranceid;
        private int xinsuranceid;
        private int parentid;
        private int visible;

        public string InsuranceName
        {
            get { return insurancename; }
            set { insurancename = value; }
        }

        public int xInsuranceID
        {
            get { return xinsuranceid; }
            set { xinsuranceid = value; }
        }

        public int InsuranceID
        {
            get { return insuranceid; }
            set { insuranceid = value; }
        }

        public int ParentID
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int Display
        {
            get { return visible; }
            set { visible = value; }
        }

        #region Set Information
        public void SetInformation(DataRowView row)
        {
            this.SetInformation(row.Row);
        }
        public void SetInformation(DataRow row)
        {
            // Fields are assigned in order, so a missing column or a DBNull value in a later
            // integer column throws after the earlier properties have already been overwritten.
            this.xInsuranceID = Convert.ToInt32(row["xInsuranceID"]);
            this.InsuranceName = row["Name"].ToString();
            this.InsuranceID = Convert.ToInt32(row["InsuranceID"]);
            this.ParentID = Convert.ToInt32(row["ParentID"]);
            // The Visible column is kept as an int in Display, not converted to a bool.
            this.Display = Convert.ToInt32(row["Visible"]);
        }
        #endregion

        public InsuranceNode()
        {

        }

        public InsuranceNode(string Name)
            : base(Name)
        { 

        }


    }
}
