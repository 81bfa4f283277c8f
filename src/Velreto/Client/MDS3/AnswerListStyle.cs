/*
 * Lists the five answer list styles, including free text and date entry.
 */
namespace Velreto.Client.MDS3
{
    public enum AnswerListStyle
    {
        Radio,
        Dropdown,
        Checkbox,
        Text,
        Date
    }
}
