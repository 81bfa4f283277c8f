/*
 * Starts the assessment-section select without blocking and raises a typed completion event. Also
 * checks whether a URL names localhost on a non-privileged port.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class MDS {
        
        /// <remarks/>
        public void MDS3_AssessmentSection_SelectAsync(int pMDS3AssessmentID, int pxMDS3SectionID, string Key, object userState) {
            if ((this.MDS3_AssessmentSection_SelectOperationCompleted == null)) {
                // The callback is created once and then reused by every later call.
                this.MDS3_AssessmentSection_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDS3_AssessmentSection_SelectOperationCompleted);
            }
            this.InvokeAsync("MDS3_AssessmentSection_Select", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SectionID,
                        Key}, this.MDS3_AssessmentSection_SelectOperationCompleted, userState);
        }
        
        private void OnMDS3_AssessmentSection_SelectOperationCompleted(object arg) {
            // With no subscriber, the result and any error are dropped silently.
            if ((this.MDS3_AssessmentSection_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Result getter rethrows the stored error, so handlers should check Error or
                // Cancelled first.
                this.MDS3_AssessmentSection_SelectCompleted(this, new MDS3_AssessmentSection_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed non-empty string makes this constructor throw instead of
            // returning false.
            System.Uri wsUri = new System.Uri(url);
            // Example: host LOCALHOST on port 8080 returns true, while localhost on default port
            // 80 returns false.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
