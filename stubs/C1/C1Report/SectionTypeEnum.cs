// Stand-in for ComponentOne Reports (C1.C1Report.SectionTypeEnum): the values the EMR report view (EMRReportView) names; see README.
namespace C1.C1Report
{
    public enum SectionTypeEnum { Detail = 0, Header = 1, Footer = 2, PageHeader = 3, PageFooter = 4, GroupHeader1 = 5, GroupFooter1 = 6, GroupHeader2 = 7, GroupFooter2 = 8, GroupHeader3 = 9, GroupFooter3 = 10 }
}
