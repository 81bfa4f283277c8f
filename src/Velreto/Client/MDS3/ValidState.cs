/*
 * Two-valued enum marking a state as either Valid or Invalid.
 */
namespace Velreto.Client.MDS3
{
    public enum ValidState
    {
        Valid,
        Invalid
    }
}
