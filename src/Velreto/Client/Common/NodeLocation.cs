/*
 * A tree node that carries IDs, a parent ID, a status ID and a description as plain get/set fields
 * next to its display text.
 */
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    public class NodeLocation : TreeNode
    {
        int orgunitid;
        int parentid;
        string description;
        int xorgunitid;
        int xstatusid;

        public int ParentID
        {
            get { return parentid; }
            set { parentid = value;  }
        }
        public int OrgUnitID
        {
            get { return orgunitid; }
            set { orgunitid = value; }
        }
        /// <summary>
        /// Separate from the node's Text; setting one does not change the other, and it is null
        /// until set.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public int xOrgUnitID
        { 
            get { return xorgunitid; }                
            set { xorgunitid = value; }   
        }
        public int xStatusID
        {
            get { return xstatusid; }
            set { xstatusid = value; }
        }


        public NodeLocation() : base()
        {
        }


        /// <summary>
        /// Sets only the node's Text; every field keeps its default of 0 or null.
        /// </summary>
        public NodeLocation(string Name) : base(Name)
        {
        }
    }
}
