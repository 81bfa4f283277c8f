/*
 * Contract pairing a bool-returning Initialize(int, bool) with a bool-returning GetDataChanged
 * query.
 */
namespace Velreto.Client.PRI
{
    public interface iPRISetup
    {
        bool Initialize(int PRIID, bool AlwaysReadOnly);
        bool GetDataChanged();
    }
}
