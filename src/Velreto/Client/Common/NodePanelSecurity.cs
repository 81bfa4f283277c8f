/*
 * A tree node holding several IDs, a security level and an org unit name as plain get/set
 * properties with no checks, next to the node's display text.
 */
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    public class NodePanelSecurity : TreeNode
    {
        private int intOrgUnitID;
        private string strOrgUnitName;
        private int intGroupID;
        private int intxPanelID;
        private int intxFieldID;
        private int intxSecurityLevel;


        public int OrgUnitID
        {
            get { return intOrgUnitID; }
            set { intOrgUnitID = value; }
        }

        public int GroupID
        {
            get { return intGroupID; }
            set { intGroupID = value; }
        }

        public int xPanelID
        {
            get { return intxPanelID; }
            set { intxPanelID = value; }
        }

        public int xFieldID
        {
            get { return intxFieldID; }
            set { intxFieldID = value; }
        }

        /// <summary>
        /// Any int is accepted; the class gives the level no range.
        /// </summary>
        public int xSecurityLevel
        {
            get { return intxSecurityLevel; }
            set { intxSecurityLevel = value; }
        }

        /// <summary>
        /// Independent of the node's Text and null until set.
        /// </summary>
        public string OrgUnitName
        {
            get { return strOrgUnitName; }
            set { strOrgUnitName = value; }
        }


        public NodePanelSecurity() : base()
        {
        }

        /// <summary>
        /// Sets only the node's Text; all IDs start at 0.
        /// </summary>
        public NodePanelSecurity(string Text): base(Text)
        {
        }
    }

}
