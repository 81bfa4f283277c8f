/// <summary>
/// An empty class whose only constructor takes no arguments and does nothing.
/// </summary>
class DSResidentFund {
    public DSResidentFund() {
    }
}
