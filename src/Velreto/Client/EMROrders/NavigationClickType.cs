/*
 * Lists four navigation clicks: first, previous, next and last.
 */
namespace Velreto.Client.EMROrders
{
    public enum NavigationClickType
    {
        First,
        Prev,
        Next,
        Last
    }
}
