/*
 * Raises the typed completion event for the asynchronous age-breakdown report call, and tests
 * whether a service URL names localhost on a port of 1024 or higher.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class Report {
        
        private void OnGetResidentAgeBreakdownbyLCandGenderOperationCompleted(object arg) {
            // With no subscribers nothing is built. Otherwise arg is cast to
            // InvokeCompletedEventArgs, whose results, error, cancel flag and user state are
            // copied into the typed args.
            if ((this.GetResidentAgeBreakdownbyLCandGenderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentAgeBreakdownbyLCandGenderCompleted(this, new GetResidentAgeBreakdownbyLCandGenderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes the Uri constructor throw a UriFormatException
            // here.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
