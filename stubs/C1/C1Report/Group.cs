// Stand-in for ComponentOne Reports (C1.C1Report.Group): a grouping of the report's records by an expression, with its header and footer sections; see README.
namespace C1.C1Report
{
    public partial class Group
    {
        internal Group(GroupCollection owner, string name, string groupBy, SortEnum sort, Section header, Section footer)
        {
            this.owner = owner; Name = name; GroupBy = groupBy; Sort = sort; SectionHeader = header; SectionFooter = footer;
        }

        readonly GroupCollection owner;

        public string Name { get; set; }
        public string GroupBy { get; set; }
        public SortEnum Sort { get; set; }
        public object Tag { get; set; }
        public Section SectionHeader { get; private set; }
        public Section SectionFooter { get; private set; }

        /// <summary>Moves the group to a position in the grouping order.</summary>
        public void Move(int position, bool adjust)
        {
            owner.MoveTo(this, position);
        }
    }
}
