/*
 * Tree node that carries two integer ids, a rule set id and a main id, beside its text. Both are
 * plain get/set values that default to zero.
 */
using System.Windows.Forms;


namespace Velreto.Client.EMR
{
    public class EMRWFRuleSetNode : TreeNode
    {
        private int rulesetid;
        private int mainid;

        public int MainID
        {
            get { return this.mainid; }
            set { this.mainid = value; }
        }
        public int EMRWFRuleSetID
        {
            get { return this.rulesetid; }
            set { this.rulesetid = value; }
        }

        public EMRWFRuleSetNode() : base()
        {
        }
        public EMRWFRuleSetNode(string Name) : base(Name)
        {
        }
    }
}
