/*
 * Client-side proxy methods that send SOAP requests over HTTP to a remote web service, one region
 * per remote operation. Each call puts its arguments into an object array in parameter order,
 * hands it to the base class with the operation name, and reads the return value from element 0 of
 * the result array. Most regions offer three calling styles: a blocking call, a Begin/End pair,
 * and an event style in which an Async method starts the call and a private handler raises a
 * Completed event. The event style keeps one lazily created SendOrPostCallback per operation in a
 * field that lasts for the life of the proxy instance and is reused by every later call.
 */
using System;
using System.Data;
using System.Threading;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Velreto.ServerProxy
{
    public partial class MDS : SoapHttpClientProtocol
    {
        #region MDS3_ReprocessBatch

        /// <summary>
        /// Finishes a call started under the operation name "MDS3_ReprocessBatch". EndInvoke waits
        /// for the response if it has not arrived, and rethrows any transport or SOAP fault here
        /// rather than at the start of the call. The returned value is element 0 of the result
        /// array, cast to DataSet.
        /// </summary>
        public DataSet EndMDS3_ReprocessBatch(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (DataSet)results[0];
        }

        /// <summary>
        /// Convenience overload that passes a null user state, so the Completed event's UserState
        /// is null and overlapping calls on this instance cannot be told apart by it.
        /// </summary>
        public void MDS3_ReprocessBatchAsync(string pIdXml, string Key)
        {
            MDS3_ReprocessBatchAsync(pIdXml, Key, null);
        }

        /// <summary>
        /// Starts the call without blocking and returns nothing; the outcome arrives only through
        /// the Completed event, so callers must subscribe to that event to see the result or an
        /// error.
        /// </summary>
        public void MDS3_ReprocessBatchAsync(string pIdXml, string Key, object userState)
        {
            // The callback delegate is created on the first asynchronous call and stored, so every
            // later call reuses the same delegate instead of allocating a new one.
            if (MDS3_ReprocessBatchOperationCompleted == null)
                MDS3_ReprocessBatchOperationCompleted = new SendOrPostCallback(OnMDS3_ReprocessBatchOperationCompleted);
            // InvokeAsync captures the synchronization context that is current on this thread, so
            // in a UI application the completion handler below runs back on the calling UI thread.
            InvokeAsync("MDS3_ReprocessBatch", new object[] { pIdXml, Key }, MDS3_ReprocessBatchOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the completion that InvokeAsync posts and wraps the generic completion data
        /// into the operation's own event-argument type.
        /// </summary>
        private void OnMDS3_ReprocessBatchOperationCompleted(object arg)
        {
            // With no subscriber the response is discarded, including any error, so a failed call
            // goes unnoticed unless a handler is attached before it completes.
            if (MDS3_ReprocessBatchCompleted != null)
            {
                // InvokeAsync always passes an InvokeCompletedEventArgs as the callback state,
                // which makes this cast hold for calls started through the Async methods.
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Error and Cancelled are forwarded alongside Results so that handlers can check
                // for failure or cancellation before they use the data.
                MDS3_ReprocessBatchCompleted(this, new MDS3_ReprocessBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_PostMDSImport

        /// <summary>
        /// Binds the method to the remote operation. The first argument becomes the SOAP action
        /// header. Literal use sends plain XML without encoding type attributes. Wrapped style puts
        /// all parameters inside one element named after the operation, each under its parameter
        /// name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_PostMDSImport", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int MDS3_PostMDSImport(string ServerFile, int FacilityID, string EditingUser, int EditingUserID, string Key)
        {
            // Blocks the calling thread until the response returns. Array slots are matched to the
            // method's parameters by position, so ("a.xml", 12, "ed", 3, key) is sent as
            // ServerFile=a.xml, FacilityID=12, EditingUser=ed, EditingUserID=3. A server fault is
            // thrown here as a SoapException.
            object[] results = Invoke("MDS3_PostMDSImport", new object[] { ServerFile, FacilityID, EditingUser, EditingUserID, Key });
            // The int return value arrives boxed in slot 0; the unboxing cast works only if the
            // deserialized value is exactly an int.
            return (int)results[0];
        }

        /// <summary>
        /// Returns at once with a handle. The optional callback runs when the response arrives, and
        /// asyncState comes back as the handle's AsyncState so the callback can find its context.
        /// </summary>
        public IAsyncResult BeginMDS3_PostMDSImport(string ServerFile, int FacilityID, string EditingUser, int EditingUserID, string Key, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("MDS3_PostMDSImport", new object[] { ServerFile, FacilityID, EditingUser, EditingUserID, Key }, callback, asyncState);
        }

        /// <summary>
        /// Takes the handle returned by BeginMDS3_PostMDSImport, waits if the call is still
        /// running, and returns the same int the blocking call would have returned.
        /// </summary>
        public int EndMDS3_PostMDSImport(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (int)results[0];
        }

        public void MDS3_PostMDSImportAsync(string ServerFile, int FacilityID, string EditingUser, int EditingUserID, string Key)
        {
            // Forwards all five arguments unchanged and adds a null user state.
            MDS3_PostMDSImportAsync(ServerFile, FacilityID, EditingUser, EditingUserID, Key, null);
        }

        public void MDS3_PostMDSImportAsync(string ServerFile, int FacilityID, string EditingUser, int EditingUserID, string Key, object userState)
        {
            // The delegate is stored in a field on this proxy, so the same instance handles every
            // PostMDSImport completion started from this object.
            if (MDS3_PostMDSImportOperationCompleted == null)
                MDS3_PostMDSImportOperationCompleted = new SendOrPostCallback(OnMDS3_PostMDSImportOperationCompleted);
            // Uses the same five-slot argument order as the blocking call, because all three
            // styles share the operation's metadata.
            InvokeAsync("MDS3_PostMDSImport", new object[] { ServerFile, FacilityID, EditingUser, EditingUserID, Key }, MDS3_PostMDSImportOperationCompleted, userState);
        }

        private void OnMDS3_PostMDSImportOperationCompleted(object arg)
        {
            // Subscribers attached after the response has been posted do not receive this
            // completion.
            if (MDS3_PostMDSImportCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Builds a typed wrapper around the raw results array and raises the event with
                // this proxy as the sender.
                MDS3_PostMDSImportCompleted(this, new MDS3_PostMDSImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_CheckMDSImport

        /// <summary>
        /// Same binding settings as the other operations, under this operation's own action name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_CheckMDSImport", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet MDS3_CheckMDSImport(string ServerFile, int FacilityID, string Key)
        {
            // Sends three values in order (file name, facility id, key) and blocks until the reply
            // has been parsed.
            object[] results = Invoke("MDS3_CheckMDSImport", new object[] { ServerFile, FacilityID, Key });
            // A DataSet result is read back from the response XML; the cast assumes slot 0 holds a
            // DataSet or null.
            return (DataSet)results[0];
        }

        public IAsyncResult BeginMDS3_CheckMDSImport(string ServerFile, int FacilityID, string Key, AsyncCallback callback, object asyncState)
        {
            // Argument order here must stay identical to the blocking method, because both
            // describe the same wrapped request element.
            return BeginInvoke("MDS3_CheckMDSImport", new object[] { ServerFile, FacilityID, Key }, callback, asyncState);
        }

        public DataSet EndMDS3_CheckMDSImport(IAsyncResult asyncResult)
        {
            // Any exception raised during the call surfaces when EndInvoke runs, not when
            // BeginInvoke was called.
            object[] results = EndInvoke(asyncResult);
            return (DataSet)results[0];
        }

        public void MDS3_CheckMDSImportAsync(string ServerFile, int FacilityID, string Key)
        {
            // Passing no user state means a CancelAsync call cannot target this request by state.
            MDS3_CheckMDSImportAsync(ServerFile, FacilityID, Key, null);
        }

        public void MDS3_CheckMDSImportAsync(string ServerFile, int FacilityID, string Key, object userState)
        {
            if (MDS3_CheckMDSImportOperationCompleted == null)
                MDS3_CheckMDSImportOperationCompleted = new SendOrPostCallback(OnMDS3_CheckMDSImportOperationCompleted);
            // The request starts on a background thread; the caller continues at once.
            InvokeAsync("MDS3_CheckMDSImport", new object[] { ServerFile, FacilityID, Key }, MDS3_CheckMDSImportOperationCompleted, userState);
        }

        private void OnMDS3_CheckMDSImportOperationCompleted(object arg)
        {
            // The handler runs on the context captured at start, so UI controls may be updated
            // directly inside the event handler.
            if (MDS3_CheckMDSImportCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                MDS3_CheckMDSImportCompleted(this, new MDS3_CheckMDSImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_ServiceSelect_TherapyMinutesByEpisode

        /// <summary>
        /// Maps the episode query to its remote action using the wrapped, literal message format
        /// shared by every operation here.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_ServiceSelect_TherapyMinutesByEpisode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet MDS3_ServiceSelect_TherapyMinutesByEpisode(int EpisodeID, DateTime AssessmentReferenceDate, string Key)
        {
            // The DateTime is serialized as an XML dateTime. Its Kind decides whether a time-zone
            // offset is written, so a local and a UTC value with the same clock reading can reach
            // the server as different instants.
            object[] results = Invoke("MDS3_ServiceSelect_TherapyMinutesByEpisode", new object[] { EpisodeID, AssessmentReferenceDate, Key });
            // The returned DataSet is built from the XML response, so it is a new local object
            // rather than a live link to server data.
            return (DataSet)results[0];
        }

        public IAsyncResult BeginMDS3_ServiceSelect_TherapyMinutesByEpisode(int EpisodeID, DateTime AssessmentReferenceDate, string Key, AsyncCallback callback, object asyncState)
        {
            // Shares the three-slot argument layout with the blocking and event forms.
            return BeginInvoke("MDS3_ServiceSelect_TherapyMinutesByEpisode", new object[] { EpisodeID, AssessmentReferenceDate, Key }, callback, asyncState);
        }

        public DataSet EndMDS3_ServiceSelect_TherapyMinutesByEpisode(IAsyncResult asyncResult)
        {
            // Waits on the handle if the request has not yet finished.
            object[] results = EndInvoke(asyncResult);
            return (DataSet)results[0];
        }

        public void MDS3_ServiceSelect_TherapyMinutesByEpisodeAsync(int EpisodeID, DateTime AssessmentReferenceDate, string Key)
        {
            // Equivalent to the overload below with a null userState.
            MDS3_ServiceSelect_TherapyMinutesByEpisodeAsync(EpisodeID, AssessmentReferenceDate, Key, null);
        }

        public void MDS3_ServiceSelect_TherapyMinutesByEpisodeAsync(int EpisodeID, DateTime AssessmentReferenceDate, string Key, object userState)
        {
            // The first call on this proxy creates the delegate; later calls find the field set
            // and skip this step.
            if (MDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted == null)
                MDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted = new SendOrPostCallback(OnMDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted);
            // The same three values in the same order as the blocking call.
            InvokeAsync("MDS3_ServiceSelect_TherapyMinutesByEpisode", new object[] { EpisodeID, AssessmentReferenceDate, Key }, MDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted, userState);
        }

        private void OnMDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted(object arg)
        {
            // The event is read once for the null check and again for the call, so a handler
            // removed between the two reads can still produce a null invocation.
            if (MDS3_ServiceSelect_TherapyMinutesByEpisodeCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                MDS3_ServiceSelect_TherapyMinutesByEpisodeCompleted(this, new MDS3_ServiceSelect_TherapyMinutesByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_Assessment_SetNotProcessed

        /// <summary>
        /// The response to this action is an int that is returned to the caller unchanged.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_Assessment_SetNotProcessed", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int MDS3_Assessment_SetNotProcessed(int pMDS3AssessmentID, string userName, string Key)
        {
            // Sends the assessment id, the user name and the key, in that order.
            object[] results = Invoke("MDS3_Assessment_SetNotProcessed", new object[] { pMDS3AssessmentID, userName, Key });
            // Unboxes the server's int reply from slot 0.
            return (int)results[0];
        }

        public IAsyncResult BeginMDS3_Assessment_SetNotProcessed(int pMDS3AssessmentID, string userName, string Key, AsyncCallback callback, object asyncState)
        {
            // Begin form of the same request; pair it with EndMDS3_Assessment_SetNotProcessed.
            return BeginInvoke("MDS3_Assessment_SetNotProcessed", new object[] { pMDS3AssessmentID, userName, Key }, callback, asyncState);
        }

        public int EndMDS3_Assessment_SetNotProcessed(IAsyncResult asyncResult)
        {
            // Rethrows any SOAP fault from the server here.
            object[] results = EndInvoke(asyncResult);
            return (int)results[0];
        }

        public void MDS3_Assessment_SetNotProcessedAsync(int pMDS3AssessmentID, string userName, string Key)
        {
            MDS3_Assessment_SetNotProcessedAsync(pMDS3AssessmentID, userName, Key, null);
        }

        public void MDS3_Assessment_SetNotProcessedAsync(int pMDS3AssessmentID, string userName, string Key, object userState)
        {
            // Lazily creates the delegate for this operation's completion path.
            if (MDS3_Assessment_SetNotProcessedOperationCompleted == null)
                MDS3_Assessment_SetNotProcessedOperationCompleted = new SendOrPostCallback(OnMDS3_Assessment_SetNotProcessedOperationCompleted);
            InvokeAsync("MDS3_Assessment_SetNotProcessed", new object[] { pMDS3AssessmentID, userName, Key }, MDS3_Assessment_SetNotProcessedOperationCompleted, userState);
        }

        private void OnMDS3_Assessment_SetNotProcessedOperationCompleted(object arg)
        {
            if (MDS3_Assessment_SetNotProcessedCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Copies the four completion fields into the typed event arguments before raising
                // the event.
                MDS3_Assessment_SetNotProcessedCompleted(this, new MDS3_Assessment_SetNotProcessedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_Assessment_LatestScore

        /// <summary>
        /// Two-parameter operation that returns a DataSet.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_Assessment_LatestScore", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet MDS3_Assessment_LatestScore(int pMDS3AssessmentID, string Key)
        {
            // Slot 0 holds the assessment id and slot 1 the key.
            object[] results = Invoke("MDS3_Assessment_LatestScore", new object[] { pMDS3AssessmentID, Key });
            return (DataSet)results[0];
        }

        public IAsyncResult BeginMDS3_Assessment_LatestScore(int pMDS3AssessmentID, string Key, AsyncCallback callback, object asyncState)
        {
            // asyncState is not sent to the server; it only travels with the local handle.
            return BeginInvoke("MDS3_Assessment_LatestScore", new object[] { pMDS3AssessmentID, Key }, callback, asyncState);
        }

        public DataSet EndMDS3_Assessment_LatestScore(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (DataSet)results[0];
        }

        public void MDS3_Assessment_LatestScoreAsync(int pMDS3AssessmentID, string Key)
        {
            // Null user state; the handler sees UserState as null.
            MDS3_Assessment_LatestScoreAsync(pMDS3AssessmentID, Key, null);
        }

        public void MDS3_Assessment_LatestScoreAsync(int pMDS3AssessmentID, string Key, object userState)
        {
            if (MDS3_Assessment_LatestScoreOperationCompleted == null)
                MDS3_Assessment_LatestScoreOperationCompleted = new SendOrPostCallback(OnMDS3_Assessment_LatestScoreOperationCompleted);
            // Starts the request and returns immediately.
            InvokeAsync("MDS3_Assessment_LatestScore", new object[] { pMDS3AssessmentID, Key }, MDS3_Assessment_LatestScoreOperationCompleted, userState);
        }

        private void OnMDS3_Assessment_LatestScoreOperationCompleted(object arg)
        {
            // No handler attached means the returned DataSet is never observed.
            if (MDS3_Assessment_LatestScoreCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                MDS3_Assessment_LatestScoreCompleted(this, new MDS3_Assessment_LatestScoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_CMS672

        /// <summary>
        /// Returns a string array; the binding settings are the same as for the other operations.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_CMS672", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] MDS3_CMS672(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key)
        {
            // Four slots in order: effective date, org unit id, unit id, key.
            object[] results = Invoke("MDS3_CMS672", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key });
            // The cast expects slot 0 to hold a string array or null; the reply's array elements
            // become its entries.
            return (string[])results[0];
        }

        public IAsyncResult BeginMDS3_CMS672(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key, AsyncCallback callback, object asyncState)
        {
            // Begin form with the same four slots; complete it with EndMDS3_CMS672.
            return BeginInvoke("MDS3_CMS672", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key }, callback, asyncState);
        }

        public string[] EndMDS3_CMS672(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            // Returns the same string array the blocking call would.
            return (string[])results[0];
        }

        public void MDS3_CMS672Async(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key)
        {
            MDS3_CMS672Async(dtEffectiveDate, OrgUnitID, UnitID, Key, null);
        }

        public void MDS3_CMS672Async(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key, object userState)
        {
            // Delegate reused for every CMS672 completion on this instance.
            if (MDS3_CMS672OperationCompleted == null)
                MDS3_CMS672OperationCompleted = new SendOrPostCallback(OnMDS3_CMS672OperationCompleted);
            // The same four-slot order as the blocking form.
            InvokeAsync("MDS3_CMS672", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key }, MDS3_CMS672OperationCompleted, userState);
        }

        private void OnMDS3_CMS672OperationCompleted(object arg)
        {
            if (MDS3_CMS672Completed != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Raised on the captured context with the results array wrapped in the operation's
                // own event arguments.
                MDS3_CMS672Completed(this, new MDS3_CMS672CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_CMS802

        /// <summary>
        /// Differs from the CMS672 binding by an extra client-status parameter placed before the
        /// unit id.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_CMS802", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] MDS3_CMS802(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key)
        {
            // Five slots: effective date, org unit id, client status id, unit id, key; swapping
            // the two int ids would go unnoticed by the compiler.
            object[] results = Invoke("MDS3_CMS802", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key });
            return (string[])results[0];
        }

        public IAsyncResult BeginMDS3_CMS802(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key, AsyncCallback callback, object asyncState)
        {
            // Keeps the same five-value order as the blocking call.
            return BeginInvoke("MDS3_CMS802", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key }, callback, asyncState);
        }

        public string[] EndMDS3_CMS802(IAsyncResult asyncResult)
        {
            // Waits for completion and returns the string array from slot 0.
            object[] results = EndInvoke(asyncResult);
            return (string[])results[0];
        }

        public void MDS3_CMS802Async(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key)
        {
            MDS3_CMS802Async(dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key, null);
        }

        public void MDS3_CMS802Async(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key, object userState)
        {
            if (MDS3_CMS802OperationCompleted == null)
                MDS3_CMS802OperationCompleted = new SendOrPostCallback(OnMDS3_CMS802OperationCompleted);
            // Starts the five-argument request without blocking.
            InvokeAsync("MDS3_CMS802", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key }, MDS3_CMS802OperationCompleted, userState);
        }

        private void OnMDS3_CMS802OperationCompleted(object arg)
        {
            if (MDS3_CMS802Completed != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Forwards the completion data to subscribers of MDS3_CMS802Completed.
                MDS3_CMS802Completed(this, new MDS3_CMS802CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_CMS672new

        /// <summary>
        /// A separate remote action with the same parameter list as MDS3_CMS672; the operation name
        /// alone decides which server method runs.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_CMS672new", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] MDS3_CMS672new(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key)
        {
            // The operation name must match exactly, since it selects both the action and the
            // wrapper element.
            object[] results = Invoke("MDS3_CMS672new", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key });
            return (string[])results[0];
        }

        public IAsyncResult BeginMDS3_CMS672new(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("MDS3_CMS672new", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key }, callback, asyncState);
        }

        public string[] EndMDS3_CMS672new(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            // Casts slot 0 to a string array, as the blocking form does.
            return (string[])results[0];
        }

        public void MDS3_CMS672newAsync(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key)
        {
            MDS3_CMS672newAsync(dtEffectiveDate, OrgUnitID, UnitID, Key, null);
        }

        public void MDS3_CMS672newAsync(DateTime dtEffectiveDate, int OrgUnitID, int UnitID, string Key, object userState)
        {
            if (MDS3_CMS672newOperationCompleted == null)
                MDS3_CMS672newOperationCompleted = new SendOrPostCallback(OnMDS3_CMS672newOperationCompleted);
            // Starts the new-variant request with the four values in their declared order.
            InvokeAsync("MDS3_CMS672new", new object[] { dtEffectiveDate, OrgUnitID, UnitID, Key }, MDS3_CMS672newOperationCompleted, userState);
        }

        private void OnMDS3_CMS672newOperationCompleted(object arg)
        {
            if (MDS3_CMS672newCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                MDS3_CMS672newCompleted(this, new MDS3_CMS672newCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region MDS3_CMS802new

        /// <summary>
        /// Same parameter list as MDS3_CMS802 but bound to its own action name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/MDS3_CMS802new", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] MDS3_CMS802new(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key)
        {
            // Five values, with the client status id in the third slot.
            object[] results = Invoke("MDS3_CMS802new", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key });
            return (string[])results[0];
        }

        public IAsyncResult BeginMDS3_CMS802new(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("MDS3_CMS802new", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key }, callback, asyncState);
        }

        public string[] EndMDS3_CMS802new(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            // Returns the string array from slot 0.
            return (string[])results[0];
        }

        public void MDS3_CMS802newAsync(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key)
        {
            MDS3_CMS802newAsync(dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key, null);
        }

        public void MDS3_CMS802newAsync(DateTime dtEffectiveDate, int OrgUnitID, int xClientStatusID, int UnitID, string Key, object userState)
        {
            if (MDS3_CMS802newOperationCompleted == null)
                MDS3_CMS802newOperationCompleted = new SendOrPostCallback(OnMDS3_CMS802newOperationCompleted);
            // Starts the request asynchronously; the result arrives through
            // MDS3_CMS802newCompleted.
            InvokeAsync("MDS3_CMS802new", new object[] { dtEffectiveDate, OrgUnitID, xClientStatusID, UnitID, Key }, MDS3_CMS802newOperationCompleted, userState);
        }

        private void OnMDS3_CMS802newOperationCompleted(object arg)
        {
            if (MDS3_CMS802newCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                MDS3_CMS802newCompleted(this, new MDS3_CMS802newCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region GetMDSMain

        /// <summary>
        /// Looks up a DataSet by episode id.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetMDSMain", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetMDSMain(int EpisodeID, string Key)
        {
            // Blocking lookup that sends two values: episode id, then key.
            object[] results = Invoke("GetMDSMain", new object[] { EpisodeID, Key });
            return (DataSet)results[0];
        }

        public IAsyncResult BeginGetMDSMain(int EpisodeID, string Key, AsyncCallback callback, object asyncState)
        {
            // The non-blocking form of GetMDSMain.
            return BeginInvoke("GetMDSMain", new object[] { EpisodeID, Key }, callback, asyncState);
        }

        public DataSet EndGetMDSMain(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (DataSet)results[0];
        }

        public void GetMDSMainAsync(int EpisodeID, string Key)
        {
            GetMDSMainAsync(EpisodeID, Key, null);
        }

        public void GetMDSMainAsync(int EpisodeID, string Key, object userState)
        {
            if (GetMDSMainOperationCompleted == null)
                GetMDSMainOperationCompleted = new SendOrPostCallback(OnGetMDSMainOperationCompleted);
            // Starts the episode lookup without blocking.
            InvokeAsync("GetMDSMain", new object[] { EpisodeID, Key }, GetMDSMainOperationCompleted, userState);
        }

        private void OnGetMDSMainOperationCompleted(object arg)
        {
            if (GetMDSMainCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetMDSMainCompleted(this, new GetMDSMainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region SetMDSMain

        /// <summary>
        /// Sends a whole DataSet to the server and receives an int in reply.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SetMDSMain", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SetMDSMain(DataSet ds, string Key)
        {
            // The DataSet is written into the request body as XML, schema included, so large
            // tables directly increase the request size.
            object[] results = Invoke("SetMDSMain", new object[] { ds, Key });
            // Unboxes the server's int reply.
            return (int)results[0];
        }

        public IAsyncResult BeginSetMDSMain(DataSet ds, string Key, AsyncCallback callback, object asyncState)
        {
            // The DataSet should not be modified until EndSetMDSMain returns, because it may still
            // be in the middle of being serialized.
            return BeginInvoke("SetMDSMain", new object[] { ds, Key }, callback, asyncState);
        }

        public int EndSetMDSMain(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (int)results[0];
        }

        public void SetMDSMainAsync(DataSet ds, string Key)
        {
            SetMDSMainAsync(ds, Key, null);
        }

        public void SetMDSMainAsync(DataSet ds, string Key, object userState)
        {
            if (SetMDSMainOperationCompleted == null)
                SetMDSMainOperationCompleted = new SendOrPostCallback(OnSetMDSMainOperationCompleted);
            // Starts the save in the background; the int reply arrives through
            // SetMDSMainCompleted.
            InvokeAsync("SetMDSMain", new object[] { ds, Key }, SetMDSMainOperationCompleted, userState);
        }

        private void OnSetMDSMainOperationCompleted(object arg)
        {
            if (SetMDSMainCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SetMDSMainCompleted(this, new SetMDSMainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region DeleteMDSMain

        /// <summary>
        /// Deletes by id and returns the server's int result.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DeleteMDSMain", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int DeleteMDSMain(int MDSID, string Key)
        {
            // Sends the id followed by the key.
            object[] results = Invoke("DeleteMDSMain", new object[] { MDSID, Key });
            return (int)results[0];
        }

        public IAsyncResult BeginDeleteMDSMain(int MDSID, string Key, AsyncCallback callback, object asyncState)
        {
            // Begin form of the delete; the server may already have acted even if the caller never
            // calls EndDeleteMDSMain.
            return BeginInvoke("DeleteMDSMain", new object[] { MDSID, Key }, callback, asyncState);
        }

        public int EndDeleteMDSMain(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (int)results[0];
        }

        public void DeleteMDSMainAsync(int MDSID, string Key)
        {
            DeleteMDSMainAsync(MDSID, Key, null);
        }

        public void DeleteMDSMainAsync(int MDSID, string Key, object userState)
        {
            if (DeleteMDSMainOperationCompleted == null)
                DeleteMDSMainOperationCompleted = new SendOrPostCallback(OnDeleteMDSMainOperationCompleted);
            // Starts the delete without blocking the caller.
            InvokeAsync("DeleteMDSMain", new object[] { MDSID, Key }, DeleteMDSMainOperationCompleted, userState);
        }

        private void OnDeleteMDSMainOperationCompleted(object arg)
        {
            if (DeleteMDSMainCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                DeleteMDSMainCompleted(this, new DeleteMDSMainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region GetMDSSectionAA

        /// <summary>
        /// Fetches a DataSet by id using the same binding pattern as the other operations.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetMDSSectionAA", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetMDSSectionAA(int MDSID, string Key)
        {
            // Two slots: the id and the key.
            object[] results = Invoke("GetMDSSectionAA", new object[] { MDSID, Key });
            return (DataSet)results[0];
        }

        public IAsyncResult BeginGetMDSSectionAA(int MDSID, string Key, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("GetMDSSectionAA", new object[] { MDSID, Key }, callback, asyncState);
        }

        public DataSet EndGetMDSSectionAA(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            // The returned DataSet is deserialized from the response XML.
            return (DataSet)results[0];
        }

        public void GetMDSSectionAAAsync(int MDSID, string Key)
        {
            GetMDSSectionAAAsync(MDSID, Key, null);
        }

        public void GetMDSSectionAAAsync(int MDSID, string Key, object userState)
        {
            if (GetMDSSectionAAOperationCompleted == null)
                GetMDSSectionAAOperationCompleted = new SendOrPostCallback(OnGetMDSSectionAAOperationCompleted);
            // Starts the request asynchronously; the result is delivered through
            // GetMDSSectionAACompleted.
            InvokeAsync("GetMDSSectionAA", new object[] { MDSID, Key }, GetMDSSectionAAOperationCompleted, userState);
        }

        private void OnGetMDSSectionAAOperationCompleted(object arg)
        {
            if (GetMDSSectionAACompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Raised only when at least one handler is attached.
                GetMDSSectionAACompleted(this, new GetMDSSectionAACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion
    }
}
