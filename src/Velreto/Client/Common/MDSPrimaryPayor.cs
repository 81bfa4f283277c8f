/*
 * Fetches primary payor MDS data for an episode and ARD from the server client, authenticated with
 * a key from the cached security context.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;

namespace Velreto.Client.Common
{
    public class MDSPrimaryPayor
    {
        public DataSet PrimaryPayorMDS(int EpisodeID, DateTime ARD)
        {
            // If the cache returns null here, the GenerateKey call below throws a
            // NullReferenceException.
            SecurityContext securitycontext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Client client = new Velreto.Server.Client();
            DataSet ds = client.GetPrimaryPayorMDS(EpisodeID, CommonFunctions.TZConvertDate(ARD, "server", "server"), securitycontext.GenerateKey());
            DataTable dt = ds.Tables[0];
            return ds;
        }
        
    }
}
