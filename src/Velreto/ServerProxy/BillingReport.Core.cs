/*
 * Starts the reimbursement detail report without blocking and raises
 * RptARReimbursementDetailCompleted when the call finishes. The URL helper reports whether the
 * service address is localhost on a port of 1024 or above.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class BillingReport {
        
        /// <remarks/>
        public void RptARReimbursementDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int MasterID, int FacilityID, System.DateTime PeriodBeginDate, System.DateTime PeriodEndDate, int PeriodType, string key, object userState) {
            // The callback delegate is built once and reused for every later call.
            if ((this.RptARReimbursementDetailOperationCompleted == null)) {
                this.RptARReimbursementDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptARReimbursementDetailOperationCompleted);
            }
            // InvokeAsync returns at once, and userState travels with the call and comes back in
            // the event args.
            this.InvokeAsync("RptARReimbursementDetail", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        MasterID,
                        FacilityID,
                        PeriodBeginDate,
                        PeriodEndDate,
                        PeriodType,
                        key}, this.RptARReimbursementDetailOperationCompleted, userState);
        }
        
        private void OnRptARReimbursementDetailOperationCompleted(object arg) {
            // With no subscriber, the result, including any error, is dropped.
            if ((this.RptARReimbursementDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptARReimbursementDetailCompleted(this, new RptARReimbursementDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed url makes this constructor throw a UriFormatException.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
