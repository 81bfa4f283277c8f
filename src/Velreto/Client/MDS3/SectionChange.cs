/*
 * Event signature of the usual sender-plus-arguments form, carrying SectionChangeEventArgs.
 */
namespace Velreto.Client.MDS3
{
    public delegate void SectionChangeEventHandler(object sender, SectionChangeEventArgs e);
}
