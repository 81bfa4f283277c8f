// Stand-in for ComponentOne Reports (C1.C1Report.ForcePageBreakEnum): the values the EMR report view (EMRReportView) names; see README.
namespace C1.C1Report
{
    public enum ForcePageBreakEnum { None, Before, After, BeforeAndAfter }
}
