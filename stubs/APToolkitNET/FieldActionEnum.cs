// Stand-in for ActivePDF Toolkit (APToolkitNET.FieldActionEnum): the kinds of form field
// Toolkit.AddField makes that this project uses; see README.
namespace APToolkitNET
{
    public enum FieldActionEnum
    {
        deNonMergedField = 1,
        deFormFieldCheckBox = 2
    }
}
