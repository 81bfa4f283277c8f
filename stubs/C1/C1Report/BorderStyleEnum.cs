// Stand-in for ComponentOne Reports (C1.C1Report.BorderStyleEnum): the values the EMR report view (EMRReportView) names; see README.
namespace C1.C1Report
{
    public enum BorderStyleEnum { Transparent, Solid, Dash, Dot }
}
