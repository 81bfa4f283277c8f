// Stand-in for ComponentOne's preview enumeration (C1.Win.C1Preview.ImageSetEnum): the form's designer code sets it by number; see README.
namespace C1.Win.C1Preview
{
    public enum ImageSetEnum { Classic, XP, Vista, Office2007, Office2010 }
}
