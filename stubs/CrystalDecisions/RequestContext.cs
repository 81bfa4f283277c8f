// Stand-in for Crystal Reports' RequestContext: passed to ICachedReport.GetCustomizedCacheKey.
namespace CrystalDecisions.Shared
{
    public partial class RequestContext
    {
    }
}
