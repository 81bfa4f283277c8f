// Stand-in for ComponentOne Reports (C1.C1Report.LineSlantEnum): the values the EMR report view (EMRReportView) names; see README.
namespace C1.C1Report
{
    public enum LineSlantEnum { None, NoSlant, Up, Down }
}
