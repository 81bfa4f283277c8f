/*
 * Tells whether a service URL names localhost on a port of 1024 or higher; null or empty input
 * returns false before any parsing.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class EMR {
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A non-empty relative or malformed string makes the Uri constructor throw
            // UriFormatException, which is not caught here.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
