// Stand-in for ActivePDF Toolkit (APToolkitNET.FieldDisplayRestrictionEnum): when a form field
// shows; only the value this project uses; see README.
namespace APToolkitNET
{
    public enum FieldDisplayRestrictionEnum
    {
        drAlways = 0
    }
}
