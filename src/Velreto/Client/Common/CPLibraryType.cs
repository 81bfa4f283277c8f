namespace Velreto.Client.Common
{
    /// <summary>
    /// The three levels of a care plan library entry (the TypeID the care plan screens pass):
    /// problems hold goals, goals hold approaches.
    /// </summary>
    public enum CPLibraryType
    {
        Problem = 1,
        Goal = 2,
        Approach = 3
    }
}
