// Stand-in for ComponentOne Reports (C1.C1Report.FieldAlignEnum): the values the EMR report view (023) names; see README.
namespace C1.C1Report
{
    public enum FieldAlignEnum { HorzLeft, HorzCenter, HorzRight }
}
