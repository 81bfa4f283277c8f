/*
 * Extends a WinForms tree node so that each node in a chart tree carries the database details of
 * one EMR document. The node stores its ids, status, episode, grouping, permanent-record markers,
 * audit users and dates, and a delete reason next to its display text. The class has no behavior
 * beyond storage, and every property is a plain read/write wrapper over a private field with no
 * validation. Code that builds or reads the tree sets and checks these values directly.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    public class NodeChart : TreeNode
    {
        /// <summary>
        /// Until they are set, the int fields stay 0, the strings null and the dates
        /// DateTime.MinValue, so 0 cannot be told apart from "not assigned".
        /// </summary>
        private int documentid;
        private int documenttypeid;
        private int xemrdocumentstatusid;
        private DateTime modifydate;
        private DateTime createdate;
        private string modifyuser;
        private string createuser;
        private int episodeid;
        private int permrecord;
        private string permrecordflag;
        private int groupflag;
        private int emrdocumentgroupid;
        private int parentdocumentid;
        private string deletereason;

        /// <summary>
        /// Keeps GroupFlag and EMRDocumentGroupID as separate values that nothing in this class
        /// ties together.
        /// </summary>
        public int EMRDocumentGroupID
        {
            get { return emrdocumentgroupid; }
            set { emrdocumentgroupid = value; }
        }

        public int ParentDocumentID
        {
            get { return parentdocumentid; }
            set { parentdocumentid = value; }
        }

        public int EpisodeID
        {
            get { return episodeid; }
            set { episodeid = value; }
        }

        public int GroupFlag
        {
            get { return groupflag; }
            set { groupflag = value; }
        }

        /// <summary>
        /// PermRecord and PermRecordFlag are held independently; setting one does not update the
        /// other.
        /// </summary>
        public int PermRecord
        {
            get { return permrecord; }
            set { permrecord = value; }
        }

        public string PermRecordFlag
        {
            get { return permrecordflag; }
            set { permrecordflag = value; }
        }

        public DateTime ModifyDate
        {
            get { return modifydate; }
            set { modifydate = value; }
        }

        public DateTime CreateDate
        {
            get { return createdate; }
            set { createdate = value; }
        }

        public string ModifyUser
        {
            get { return modifyuser; }
            set { modifyuser = value; }
        }

        public string CreateUser
        {
            get { return createuser; }
            set { createuser = value; }
        }

        public int DocumentID
        {
            get { return documentid; }
            set { documentid = value; }
        }

        public int xEMRDocumentStatusID
        {
            get { return xemrdocumentstatusid; }
            set { xemrdocumentstatusid = value; }
        }

        public int DocumentTypeID
        {
            get { return documenttypeid; }
            set { documenttypeid = value; }
        }

        public string DeleteReason
        {
            get { return deletereason; }
            set { deletereason = value; }
        }

        /// <summary>
        /// Leaves the node text empty; callers set Text afterward if the node needs a label.
        /// </summary>
        public NodeChart() { }

        /// <summary>
        /// Passes the text to TreeNode as the label shown in the tree.
        /// </summary>
        public NodeChart(string Text) : base(Text) { }

    }
}
