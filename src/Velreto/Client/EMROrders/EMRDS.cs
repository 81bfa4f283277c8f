internal partial class EMRDS {
}
