namespace Velreto.Client.Common
{
    /// <summary>
    /// How a resident activity entry was made, as the server returns it in EntryType: an acuity
    /// entry taken from an MDS 2.0 assessment is MDS10.
    /// </summary>
    public enum EnumEntryType
    {
        MDS10 = 1
    }
}
