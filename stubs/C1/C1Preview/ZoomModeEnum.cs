// Stand-in for ComponentOne's preview enumeration (C1.Win.C1Preview.ZoomModeEnum): the form's designer code sets it by number; see README.
namespace C1.Win.C1Preview
{
    public enum ZoomModeEnum { Custom, ActualSize, PageWidth, WholePage }
}
