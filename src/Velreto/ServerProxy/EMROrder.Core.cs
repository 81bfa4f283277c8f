/*
 * Starts two insert operations asynchronously, turns their completions into typed events, and
 * checks whether a service URL points at a local high port. Each ...Async method creates its
 * SendOrPostCallback on first use, keeps it in a field, and hands it to InvokeAsync with the
 * caller's userState. When a call finishes, the matching On...Completed method unpacks the
 * InvokeCompletedEventArgs and raises the public event with a typed args object whose Result reads
 * element 0.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        public void InstructionSetConditionInsertAsync(int EMRInstructionSetID, string FieldName, string FieldDisplayText, int xEMRDataOperatorID, string ResponseValue, string ResponseDisplayText, string ResponseType, int xEMRDataJoinID, int SortOrder, string AdminUserName, string Key, object userState) {
            // The callback is built once and then reused, so every call's completion goes through
            // the same handler.
            if ((this.InstructionSetConditionInsertOperationCompleted == null)) {
                this.InstructionSetConditionInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInstructionSetConditionInsertOperationCompleted);
            }
            // InvokeAsync returns at once, and userState comes back unchanged in the completion
            // args so a caller can tell overlapping requests apart.
            this.InvokeAsync("InstructionSetConditionInsert", new object[] {
                        EMRInstructionSetID,
                        FieldName,
                        FieldDisplayText,
                        xEMRDataOperatorID,
                        ResponseValue,
                        ResponseDisplayText,
                        ResponseType,
                        xEMRDataJoinID,
                        SortOrder,
                        AdminUserName,
                        Key}, this.InstructionSetConditionInsertOperationCompleted, userState);
        }
        
        private void OnInstructionSetConditionInsertOperationCompleted(object arg) {
            // With no subscribers, the completion is dropped silently, including any error the
            // call raised.
            if ((this.InstructionSetConditionInsertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; reading Result
                // on the args rethrows the error if the call failed.
                this.InstructionSetConditionInsertCompleted(this, new InstructionSetConditionInsertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void OrderSetOrderInsertAsync(int EMROrderSetOrderID, int EMROrderSetID, string Description, int xEMROrderFrequencyID, int FrequencyAmount, string Instructions, string OrderInfo, int ExcludeRenewal, int OrderType, int GeneralOrderType, System.Data.DataSet dsDiag, string Key, int PRN_ID, int EMROrderLibraryItemID, int AutoSchedule, int EMRRecurrenceID, int DoseSchedule, int NumDoses, int TaskLibraryID, int TaskSetID, int ImmediateDose, System.DateTime StatScheduleTime, int Inactive, int xEMROrderMedicationCategoryID, int FacilityID, object userState) {
            if ((this.OrderSetOrderInsertOperationCompleted == null)) {
                this.OrderSetOrderInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderSetOrderInsertOperationCompleted);
            }
            // All 25 values go out by position, so this order must stay in step with the server
            // operation; dsDiag is serialized into the request as a DataSet.
            this.InvokeAsync("OrderSetOrderInsert", new object[] {
                        EMROrderSetOrderID,
                        EMROrderSetID,
                        Description,
                        xEMROrderFrequencyID,
                        FrequencyAmount,
                        Instructions,
                        OrderInfo,
                        ExcludeRenewal,
                        OrderType,
                        GeneralOrderType,
                        dsDiag,
                        Key,
                        PRN_ID,
                        EMROrderLibraryItemID,
                        AutoSchedule,
                        EMRRecurrenceID,
                        DoseSchedule,
                        NumDoses,
                        TaskLibraryID,
                        TaskSetID,
                        ImmediateDose,
                        StatScheduleTime,
                        Inactive,
                        xEMROrderMedicationCategoryID,
                        FacilityID}, this.OrderSetOrderInsertOperationCompleted, userState);
        }
        
        private void OnOrderSetOrderInsertOperationCompleted(object arg) {
            if ((this.OrderSetOrderInsertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderSetOrderInsertCompleted(this, new OrderSetOrderInsertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty input returns false before parsing, because the Uri constructor throws
            // on both.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL throws UriFormatException here instead of returning
            // false.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
