// Stand-in for ComponentOne's preview enumerations (C1.Win.C1Preview.ImageSetEnum, ZoomModeEnum):
// the form's designer code sets them by number; see README.
namespace C1.Win.C1Preview
{
    public enum ImageSetEnum { Classic, XP, Vista, Office2007, Office2010 }

    public enum ZoomModeEnum { Custom, ActualSize, PageWidth, WholePage }
}
