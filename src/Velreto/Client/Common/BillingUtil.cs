using System.Data;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Lists billing screens share.
    /// </summary>
    public class BillingUtil
    {
        /// <summary>
        /// The services and service groups of the cache (ServiceSupport, table "Service"), as a
        /// copy the caller may add to its own DataSet and add rows to.
        /// </summary>
        public static DataTable GetServiceList()
        {
            return ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["Service"].Copy();
        }
    }
}
