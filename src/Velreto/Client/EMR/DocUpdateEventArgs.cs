using System;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Names the chart document that changed: DocID 0 means no document is to be reselected.
    /// </summary>
    public class DocUpdateEventArgs : EventArgs
    {
        private int docid;
        private int typeid;
        private int groupflag;

        public DocUpdateEventArgs(int DocID, int TypeID, int GroupFlag)
        {
            docid = DocID;
            typeid = TypeID;
            groupflag = GroupFlag;
        }

        public int DocID
        {
            get { return docid; }
        }

        public int TypeID
        {
            get { return typeid; }
        }

        public int GroupFlag
        {
            get { return groupflag; }
        }
    }
}
