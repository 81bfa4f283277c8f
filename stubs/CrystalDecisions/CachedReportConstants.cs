// Stand-in for Crystal Reports' CachedReportConstants: the cache timeout the cached report
// components return.
using System;

namespace CrystalDecisions.ReportSource
{
    public partial class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
