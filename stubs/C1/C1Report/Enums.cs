// Stand-in for ComponentOne Reports (C1.C1Report enumerations OrientationEnum, SectionTypeEnum, FieldAlignEnum, LineSlantEnum, BorderStyleEnum, SortEnum, ForcePageBreakEnum): the values the EMR report view (023) names; see README.
namespace C1.C1Report
{
    public enum OrientationEnum { Auto, Portrait, Landscape }

    public enum SectionTypeEnum { Detail = 0, Header = 1, Footer = 2, PageHeader = 3, PageFooter = 4, GroupHeader1 = 5, GroupFooter1 = 6, GroupHeader2 = 7, GroupFooter2 = 8, GroupHeader3 = 9, GroupFooter3 = 10 }

    public enum FieldAlignEnum { HorzLeft, HorzCenter, HorzRight }

    public enum LineSlantEnum { None, NoSlant, Up, Down }

    public enum BorderStyleEnum { Transparent, Solid, Dash, Dot }

    public enum SortEnum { None, Ascending, Descending }

    public enum ForcePageBreakEnum { None, Before, After, BeforeAndAfter }
}
