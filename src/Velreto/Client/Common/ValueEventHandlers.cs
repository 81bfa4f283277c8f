namespace Velreto.Client.Common
{
    /// Handler for an event carrying a changed string value (see StringValueEventArgs).
    public delegate void StringValueEventHandler(object sender, StringValueEventArgs e);

    /// Handler for an event carrying a changed int value (see IntegerValueEventArgs).
    public delegate void IntegerValueEventHandler(object sender, IntegerValueEventArgs e);
}
