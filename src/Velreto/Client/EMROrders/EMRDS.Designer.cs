internal partial class EMRDS {
}

#pragma warning restore 1591
