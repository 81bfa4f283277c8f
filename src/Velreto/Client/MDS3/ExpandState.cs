/*
 * Two-valued enum for a state that is either Collapsed or Expanded.
 */
namespace Velreto.Client.MDS3
{
    public enum ExpandState
    {
        Collapsed,
        Expanded
    }
}
