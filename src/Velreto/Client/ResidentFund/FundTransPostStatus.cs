namespace Velreto.Client.ResidentFund
{
    /// <summary>
    /// PostStatus of a resident fund detail line: entered in a batch, or posted to the resident's fund.
    /// </summary>
    public enum FundTransPostStatus
    {
        Unposted = 0,
        Posted = 1
    }
}
