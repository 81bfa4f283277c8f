// Stand-in for Crystal Reports' ExportFormatType: the file formats a report is exported to
// (PDF through PDFsharp; the text formats as plain text and comma-separated values).
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat = 0,
        PortableDocFormat,
        Text,
        CharacterSeparatedValues
    }
}
