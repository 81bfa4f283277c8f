namespace Velreto.Client.EMR
{
    /// <summary>
    /// The access levels PanelChart compares CheckAccess/CheckSection results with (lower grants more):
    /// a level above Read (3, nothing granted) hides the chart, and a tab shows while its level is below Write.
    /// </summary>
    public enum eSecurityLevel
    {
        Read = 2,
        Write = 3
    }
}
