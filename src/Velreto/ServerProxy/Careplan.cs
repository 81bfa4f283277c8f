namespace Velreto.ServerProxy {
    using System.Data;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CareplanSoap", Namespace="http://tempuri.org/")]
    public partial class Careplan : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback DeleteEvalOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteNoteOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateEvalOperationCompleted;
        private System.Threading.SendOrPostCallback RptCPNotesSelectOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateNotesOperationCompleted;
        private System.Threading.SendOrPostCallback NoteHistorySelectOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePGAOperationCompleted;
        private System.Threading.SendOrPostCallback CopyPGAOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePGALibraryOperationCompleted;
        private System.Threading.SendOrPostCallback LibraryInactivateOperationCompleted;
        private System.Threading.SendOrPostCallback LibraryXREFInsertOperationCompleted;
        private System.Threading.SendOrPostCallback LibraryXREFUpdateOperationCompleted;
        private System.Threading.SendOrPostCallback LibraryXREFDeleteOperationCompleted;
        private System.Threading.SendOrPostCallback LibraryPopupSelectOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateCommentsOperationCompleted;
        private System.Threading.SendOrPostCallback MeetingSelectOperationCompleted;
        private System.Threading.SendOrPostCallback ApplyLockOperationCompleted;
        private System.Threading.SendOrPostCallback CheckLockOperationCompleted;
        private System.Threading.SendOrPostCallback CheckProcessOperationCompleted;
        private System.Threading.SendOrPostCallback ClosePGAOperationCompleted;
        private System.Threading.SendOrPostCallback RecommendationSelectOperationCompleted;
        private System.Threading.SendOrPostCallback WorksheetSelectOperationCompleted;
        private System.Threading.SendOrPostCallback LibrarySelectOperationCompleted;
        private System.Threading.SendOrPostCallback CPCommentsLockClearOperationCompleted;
        private System.Threading.SendOrPostCallback CPCommentDeleteOperationCompleted;
        private System.Threading.SendOrPostCallback CPCommentsLockOperationCompleted;
        private System.Threading.SendOrPostCallback CPCommentsHistorySelectOperationCompleted;
        private System.Threading.SendOrPostCallback GetCommentsByOrderAdministrationOperationCompleted;
        private System.Threading.SendOrPostCallback CPCommentsSelectOperationCompleted;
        private System.Threading.SendOrPostCallback RuleSelectOperationCompleted;
        private System.Threading.SendOrPostCallback RulesSelectOperationCompleted;
        private System.Threading.SendOrPostCallback RuleSelectAllOperationCompleted;
        private System.Threading.SendOrPostCallback GetRecommendedOperationCompleted;
        private System.Threading.SendOrPostCallback RuleSingleSelectOperationCompleted;
        private System.Threading.SendOrPostCallback RulePageOperationCompleted;
        private System.Threading.SendOrPostCallback LookupSelectOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentAppointmentSelectOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentAppointmentClinicianSelectOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentAppointmentUpdateOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentAppointmentDeleteOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentAppointmentCancelOperationCompleted;
        private System.Threading.SendOrPostCallback ResetProcessOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateMeetingAttendanceOperationCompleted;
        private System.Threading.SendOrPostCallback ResidentSelectionSelectOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteRuleOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateMeetingOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateRuleOperationCompleted;
        private System.Threading.SendOrPostCallback RuleSetUpdateOperationCompleted;
        private System.Threading.SendOrPostCallback RuleSetRemoveOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteRecommendationOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteMeetingOperationCompleted;
        private System.Threading.SendOrPostCallback CPWorksheetSelect_ReadOnlyOperationCompleted;
        private System.Threading.SendOrPostCallback DownloadLettersOperationCompleted;
        private System.Threading.SendOrPostCallback CPRecommendSourceSelectOperationCompleted;
        private System.Threading.SendOrPostCallback CPHistorySelectOperationCompleted;
        private System.Threading.SendOrPostCallback CPDescriptionSelectOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Careplan() {
            this.Url = "http://development.careservices.example/webservice/careplan.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event DeleteEvalCompletedEventHandler DeleteEvalCompleted;
        
        public event DeleteNoteCompletedEventHandler DeleteNoteCompleted;
        
        public event UpdateEvalCompletedEventHandler UpdateEvalCompleted;
        
        public event RptCPNotesSelectCompletedEventHandler RptCPNotesSelectCompleted;
        
        public event UpdateNotesCompletedEventHandler UpdateNotesCompleted;
        
        public event NoteHistorySelectCompletedEventHandler NoteHistorySelectCompleted;
        
        public event UpdatePGACompletedEventHandler UpdatePGACompleted;
        
        public event CopyPGACompletedEventHandler CopyPGACompleted;
        
        public event UpdatePGALibraryCompletedEventHandler UpdatePGALibraryCompleted;
        
        public event LibraryInactivateCompletedEventHandler LibraryInactivateCompleted;
        
        public event LibraryXREFInsertCompletedEventHandler LibraryXREFInsertCompleted;
        
        public event LibraryXREFUpdateCompletedEventHandler LibraryXREFUpdateCompleted;
        
        public event LibraryXREFDeleteCompletedEventHandler LibraryXREFDeleteCompleted;
        
        public event LibraryPopupSelectCompletedEventHandler LibraryPopupSelectCompleted;
        
        public event UpdateCommentsCompletedEventHandler UpdateCommentsCompleted;
        
        public event MeetingSelectCompletedEventHandler MeetingSelectCompleted;
        
        public event ApplyLockCompletedEventHandler ApplyLockCompleted;
        
        public event CheckLockCompletedEventHandler CheckLockCompleted;
        
        public event CheckProcessCompletedEventHandler CheckProcessCompleted;
        
        public event ClosePGACompletedEventHandler ClosePGACompleted;
        
        public event RecommendationSelectCompletedEventHandler RecommendationSelectCompleted;
        
        public event WorksheetSelectCompletedEventHandler WorksheetSelectCompleted;
        
        public event LibrarySelectCompletedEventHandler LibrarySelectCompleted;
        
        public event CPCommentsLockClearCompletedEventHandler CPCommentsLockClearCompleted;
        
        public event CPCommentDeleteCompletedEventHandler CPCommentDeleteCompleted;
        
        public event CPCommentsLockCompletedEventHandler CPCommentsLockCompleted;
        
        public event CPCommentsHistorySelectCompletedEventHandler CPCommentsHistorySelectCompleted;
        
        public event GetCommentsByOrderAdministrationCompletedEventHandler GetCommentsByOrderAdministrationCompleted;
        
        public event CPCommentsSelectCompletedEventHandler CPCommentsSelectCompleted;
        
        public event RuleSelectCompletedEventHandler RuleSelectCompleted;
        
        public event RulesSelectCompletedEventHandler RulesSelectCompleted;
        
        public event RuleSelectAllCompletedEventHandler RuleSelectAllCompleted;
        
        public event GetRecommendedCompletedEventHandler GetRecommendedCompleted;
        
        public event RuleSingleSelectCompletedEventHandler RuleSingleSelectCompleted;
        
        public event RulePageCompletedEventHandler RulePageCompleted;
        
        public event LookupSelectCompletedEventHandler LookupSelectCompleted;
        
        public event ResidentAppointmentSelectCompletedEventHandler ResidentAppointmentSelectCompleted;
        
        public event ResidentAppointmentClinicianSelectCompletedEventHandler ResidentAppointmentClinicianSelectCompleted;
        
        public event ResidentAppointmentUpdateCompletedEventHandler ResidentAppointmentUpdateCompleted;
        
        public event ResidentAppointmentDeleteCompletedEventHandler ResidentAppointmentDeleteCompleted;
        
        public event ResidentAppointmentCancelCompletedEventHandler ResidentAppointmentCancelCompleted;
        
        public event ResetProcessCompletedEventHandler ResetProcessCompleted;
        
        public event UpdateMeetingAttendanceCompletedEventHandler UpdateMeetingAttendanceCompleted;
        
        public event ResidentSelectionSelectCompletedEventHandler ResidentSelectionSelectCompleted;
        
        public event DeleteRuleCompletedEventHandler DeleteRuleCompleted;
        
        public event UpdateMeetingCompletedEventHandler UpdateMeetingCompleted;
        
        public event UpdateRuleCompletedEventHandler UpdateRuleCompleted;
        
        public event RuleSetUpdateCompletedEventHandler RuleSetUpdateCompleted;
        
        public event RuleSetRemoveCompletedEventHandler RuleSetRemoveCompleted;
        
        public event DeleteRecommendationCompletedEventHandler DeleteRecommendationCompleted;
        
        public event DeleteMeetingCompletedEventHandler DeleteMeetingCompleted;
        
        public event CPWorksheetSelect_ReadOnlyCompletedEventHandler CPWorksheetSelect_ReadOnlyCompleted;
        
        public event DownloadLettersCompletedEventHandler DownloadLettersCompleted;
        
        public event CPRecommendSourceSelectCompletedEventHandler CPRecommendSourceSelectCompleted;
        
        public event CPHistorySelectCompletedEventHandler CPHistorySelectCompleted;
        
        public event CPDescriptionSelectCompletedEventHandler CPDescriptionSelectCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteEval", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteEval(int CPEvalID, string Username, string key) {
            object[] results = this.Invoke("DeleteEval", new object[] {
                        CPEvalID,
                        Username,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteEval(int CPEvalID, string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEval", new object[] {
                        CPEvalID,
                        Username,
                        key}, callback, asyncState);
        }
        
        public int EndDeleteEval(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DeleteEvalAsync(int CPEvalID, string Username, string key) {
            this.DeleteEvalAsync(CPEvalID, Username, key, null);
        }
        
        public void DeleteEvalAsync(int CPEvalID, string Username, string key, object userState) {
            if ((this.DeleteEvalOperationCompleted == null)) {
                this.DeleteEvalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEvalOperationCompleted);
            }
            this.InvokeAsync("DeleteEval", new object[] {
                        CPEvalID,
                        Username,
                        key}, this.DeleteEvalOperationCompleted, userState);
        }
        
        private void OnDeleteEvalOperationCompleted(object arg) {
            if ((this.DeleteEvalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEvalCompleted(this, new DeleteEvalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteNote", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteNote(int CPNotesID, int CPSetID, string Username, string key) {
            object[] results = this.Invoke("DeleteNote", new object[] {
                        CPNotesID,
                        CPSetID,
                        Username,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteNote(int CPNotesID, int CPSetID, string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteNote", new object[] {
                        CPNotesID,
                        CPSetID,
                        Username,
                        key}, callback, asyncState);
        }
        
        public int EndDeleteNote(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DeleteNoteAsync(int CPNotesID, int CPSetID, string Username, string key) {
            this.DeleteNoteAsync(CPNotesID, CPSetID, Username, key, null);
        }
        
        public void DeleteNoteAsync(int CPNotesID, int CPSetID, string Username, string key, object userState) {
            if ((this.DeleteNoteOperationCompleted == null)) {
                this.DeleteNoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteNoteOperationCompleted);
            }
            this.InvokeAsync("DeleteNote", new object[] {
                        CPNotesID,
                        CPSetID,
                        Username,
                        key}, this.DeleteNoteOperationCompleted, userState);
        }
        
        private void OnDeleteNoteOperationCompleted(object arg) {
            if ((this.DeleteNoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteNoteCompleted(this, new DeleteNoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateEval", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet UpdateEval(DataSet dsUpdate, string key) {
            object[] results = this.Invoke("UpdateEval", new object[] {
                        dsUpdate,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateEval(DataSet dsUpdate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEval", new object[] {
                        dsUpdate,
                        key}, callback, asyncState);
        }
        
        public DataSet EndUpdateEval(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void UpdateEvalAsync(DataSet dsUpdate, string key) {
            this.UpdateEvalAsync(dsUpdate, key, null);
        }
        
        public void UpdateEvalAsync(DataSet dsUpdate, string key, object userState) {
            if ((this.UpdateEvalOperationCompleted == null)) {
                this.UpdateEvalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEvalOperationCompleted);
            }
            this.InvokeAsync("UpdateEval", new object[] {
                        dsUpdate,
                        key}, this.UpdateEvalOperationCompleted, userState);
        }
        
        private void OnUpdateEvalOperationCompleted(object arg) {
            if ((this.UpdateEvalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEvalCompleted(this, new UpdateEvalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCPNotesSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RptCPNotesSelect(int EpisodeID, int SpecificID, int ProblemID, int IncludeClosed, System.DateTime BeginDate, System.DateTime EndDate, string key) {
            object[] results = this.Invoke("RptCPNotesSelect", new object[] {
                        EpisodeID,
                        SpecificID,
                        ProblemID,
                        IncludeClosed,
                        BeginDate,
                        EndDate,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptCPNotesSelect(int EpisodeID, int SpecificID, int ProblemID, int IncludeClosed, System.DateTime BeginDate, System.DateTime EndDate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptCPNotesSelect", new object[] {
                        EpisodeID,
                        SpecificID,
                        ProblemID,
                        IncludeClosed,
                        BeginDate,
                        EndDate,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRptCPNotesSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RptCPNotesSelectAsync(int EpisodeID, int SpecificID, int ProblemID, int IncludeClosed, System.DateTime BeginDate, System.DateTime EndDate, string key) {
            this.RptCPNotesSelectAsync(EpisodeID, SpecificID, ProblemID, IncludeClosed, BeginDate, EndDate, key, null);
        }
        
        public void RptCPNotesSelectAsync(int EpisodeID, int SpecificID, int ProblemID, int IncludeClosed, System.DateTime BeginDate, System.DateTime EndDate, string key, object userState) {
            if ((this.RptCPNotesSelectOperationCompleted == null)) {
                this.RptCPNotesSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCPNotesSelectOperationCompleted);
            }
            this.InvokeAsync("RptCPNotesSelect", new object[] {
                        EpisodeID,
                        SpecificID,
                        ProblemID,
                        IncludeClosed,
                        BeginDate,
                        EndDate,
                        key}, this.RptCPNotesSelectOperationCompleted, userState);
        }
        
        private void OnRptCPNotesSelectOperationCompleted(object arg) {
            if ((this.RptCPNotesSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptCPNotesSelectCompleted(this, new RptCPNotesSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateNotes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet UpdateNotes(DataSet dsUpdate, string key) {
            object[] results = this.Invoke("UpdateNotes", new object[] {
                        dsUpdate,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateNotes(DataSet dsUpdate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateNotes", new object[] {
                        dsUpdate,
                        key}, callback, asyncState);
        }
        
        public DataSet EndUpdateNotes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void UpdateNotesAsync(DataSet dsUpdate, string key) {
            this.UpdateNotesAsync(dsUpdate, key, null);
        }
        
        public void UpdateNotesAsync(DataSet dsUpdate, string key, object userState) {
            if ((this.UpdateNotesOperationCompleted == null)) {
                this.UpdateNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNotesOperationCompleted);
            }
            this.InvokeAsync("UpdateNotes", new object[] {
                        dsUpdate,
                        key}, this.UpdateNotesOperationCompleted, userState);
        }
        
        private void OnUpdateNotesOperationCompleted(object arg) {
            if ((this.UpdateNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateNotesCompleted(this, new UpdateNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NoteHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet NoteHistorySelect(int CPNotesID, string key) {
            object[] results = this.Invoke("NoteHistorySelect", new object[] {
                        CPNotesID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginNoteHistorySelect(int CPNotesID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("NoteHistorySelect", new object[] {
                        CPNotesID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndNoteHistorySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void NoteHistorySelectAsync(int CPNotesID, string key) {
            this.NoteHistorySelectAsync(CPNotesID, key, null);
        }
        
        public void NoteHistorySelectAsync(int CPNotesID, string key, object userState) {
            if ((this.NoteHistorySelectOperationCompleted == null)) {
                this.NoteHistorySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNoteHistorySelectOperationCompleted);
            }
            this.InvokeAsync("NoteHistorySelect", new object[] {
                        CPNotesID,
                        key}, this.NoteHistorySelectOperationCompleted, userState);
        }
        
        private void OnNoteHistorySelectOperationCompleted(object arg) {
            if ((this.NoteHistorySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NoteHistorySelectCompleted(this, new NoteHistorySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePGA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet UpdatePGA(int CPID, int CPSetID, int CPParentID, int TypeID, int RevisionFlag, int CPLibraryID, int EpisodeID, string Title, string Description, string DescriptionRTF, System.DateTime EntryDate, string Username, int CPMeetingID, int CPSourceID, int StrengthFlag, DataSet dsApproachDiscipline, System.DateTime TargetDate, string key) {
            object[] results = this.Invoke("UpdatePGA", new object[] {
                        CPID,
                        CPSetID,
                        CPParentID,
                        TypeID,
                        RevisionFlag,
                        CPLibraryID,
                        EpisodeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        EntryDate,
                        Username,
                        CPMeetingID,
                        CPSourceID,
                        StrengthFlag,
                        dsApproachDiscipline,
                        TargetDate,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdatePGA(int CPID, int CPSetID, int CPParentID, int TypeID, int RevisionFlag, int CPLibraryID, int EpisodeID, string Title, string Description, string DescriptionRTF, System.DateTime EntryDate, string Username, int CPMeetingID, int CPSourceID, int StrengthFlag, DataSet dsApproachDiscipline, System.DateTime TargetDate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePGA", new object[] {
                        CPID,
                        CPSetID,
                        CPParentID,
                        TypeID,
                        RevisionFlag,
                        CPLibraryID,
                        EpisodeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        EntryDate,
                        Username,
                        CPMeetingID,
                        CPSourceID,
                        StrengthFlag,
                        dsApproachDiscipline,
                        TargetDate,
                        key}, callback, asyncState);
        }
        
        public DataSet EndUpdatePGA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void UpdatePGAAsync(int CPID, int CPSetID, int CPParentID, int TypeID, int RevisionFlag, int CPLibraryID, int EpisodeID, string Title, string Description, string DescriptionRTF, System.DateTime EntryDate, string Username, int CPMeetingID, int CPSourceID, int StrengthFlag, DataSet dsApproachDiscipline, System.DateTime TargetDate, string key) {
            this.UpdatePGAAsync(CPID, CPSetID, CPParentID, TypeID, RevisionFlag, CPLibraryID, EpisodeID, Title, Description, DescriptionRTF, EntryDate, Username, CPMeetingID, CPSourceID, StrengthFlag, dsApproachDiscipline, TargetDate, key, null);
        }
        
        public void UpdatePGAAsync(int CPID, int CPSetID, int CPParentID, int TypeID, int RevisionFlag, int CPLibraryID, int EpisodeID, string Title, string Description, string DescriptionRTF, System.DateTime EntryDate, string Username, int CPMeetingID, int CPSourceID, int StrengthFlag, DataSet dsApproachDiscipline, System.DateTime TargetDate, string key, object userState) {
            if ((this.UpdatePGAOperationCompleted == null)) {
                this.UpdatePGAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePGAOperationCompleted);
            }
            this.InvokeAsync("UpdatePGA", new object[] {
                        CPID,
                        CPSetID,
                        CPParentID,
                        TypeID,
                        RevisionFlag,
                        CPLibraryID,
                        EpisodeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        EntryDate,
                        Username,
                        CPMeetingID,
                        CPSourceID,
                        StrengthFlag,
                        dsApproachDiscipline,
                        TargetDate,
                        key}, this.UpdatePGAOperationCompleted, userState);
        }
        
        private void OnUpdatePGAOperationCompleted(object arg) {
            if ((this.UpdatePGACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePGACompleted(this, new UpdatePGACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CopyPGA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyPGA(int CPID, int EpisodeID, string key) {
            this.Invoke("CopyPGA", new object[] {
                        CPID,
                        EpisodeID,
                        key});
        }

 public System.IAsyncResult BeginCopyPGA(int CPID, int EpisodeID, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("CopyPGA", new object[] { CPID, EpisodeID, key }, callback, asyncState);
        }

        public void EndCopyPGA(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void CopyPGAAsync(int CPID, int EpisodeID, string key)
        {
            this.CopyPGAAsync(CPID, EpisodeID, key, null);
        }

        public void CopyPGAAsync(int CPID, int EpisodeID, string key, object userState)
        {
            if ((this.CopyPGAOperationCompleted == null))
            {
                this.CopyPGAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyPGAOperationCompleted);
            }
            this.InvokeAsync("CopyPGA", new object[] {
                        CPID,
                        EpisodeID,
                        key}, this.CopyPGAOperationCompleted, userState);
        }

        private void OnCopyPGAOperationCompleted(object arg)
        {
            if ((this.CopyPGACompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyPGACompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePGALibrary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePGALibrary(int CPLibraryID, int TypeID, string Title, string Description, string DescriptionRTF, string Username, DataSet dsApproachDiscipline, int FacilityID, int StrengthFlag, string key) {
            object[] results = this.Invoke("UpdatePGALibrary", new object[] {
                        CPLibraryID,
                        TypeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        Username,
                        dsApproachDiscipline,
                        FacilityID,
                        StrengthFlag,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdatePGALibrary(int CPLibraryID, int TypeID, string Title, string Description, string DescriptionRTF, string Username, DataSet dsApproachDiscipline, int FacilityID, int StrengthFlag, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePGALibrary", new object[] {
                        CPLibraryID,
                        TypeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        Username,
                        dsApproachDiscipline,
                        FacilityID,
                        StrengthFlag,
                        key}, callback, asyncState);
        }
        
        public int EndUpdatePGALibrary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void UpdatePGALibraryAsync(int CPLibraryID, int TypeID, string Title, string Description, string DescriptionRTF, string Username, DataSet dsApproachDiscipline, int FacilityID, int StrengthFlag, string key) {
            this.UpdatePGALibraryAsync(CPLibraryID, TypeID, Title, Description, DescriptionRTF, Username, dsApproachDiscipline, FacilityID, StrengthFlag, key, null);
        }
        
        public void UpdatePGALibraryAsync(int CPLibraryID, int TypeID, string Title, string Description, string DescriptionRTF, string Username, DataSet dsApproachDiscipline, int FacilityID, int StrengthFlag, string key, object userState) {
            if ((this.UpdatePGALibraryOperationCompleted == null)) {
                this.UpdatePGALibraryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePGALibraryOperationCompleted);
            }
            this.InvokeAsync("UpdatePGALibrary", new object[] {
                        CPLibraryID,
                        TypeID,
                        Title,
                        Description,
                        DescriptionRTF,
                        Username,
                        dsApproachDiscipline,
                        FacilityID,
                        StrengthFlag,
                        key}, this.UpdatePGALibraryOperationCompleted, userState);
        }
        
        private void OnUpdatePGALibraryOperationCompleted(object arg) {
            if ((this.UpdatePGALibraryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePGALibraryCompleted(this, new UpdatePGALibraryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibraryInactivate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LibraryInactivate(int TypeID, int CPLibraryID, string key) {
            object[] results = this.Invoke("LibraryInactivate", new object[] {
                        TypeID,
                        CPLibraryID,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginLibraryInactivate(int TypeID, int CPLibraryID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LibraryInactivate", new object[] {
                        TypeID,
                        CPLibraryID,
                        key}, callback, asyncState);
        }
        
        public int EndLibraryInactivate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void LibraryInactivateAsync(int TypeID, int CPLibraryID, string key) {
            this.LibraryInactivateAsync(TypeID, CPLibraryID, key, null);
        }
        
        public void LibraryInactivateAsync(int TypeID, int CPLibraryID, string key, object userState) {
            if ((this.LibraryInactivateOperationCompleted == null)) {
                this.LibraryInactivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibraryInactivateOperationCompleted);
            }
            this.InvokeAsync("LibraryInactivate", new object[] {
                        TypeID,
                        CPLibraryID,
                        key}, this.LibraryInactivateOperationCompleted, userState);
        }
        
        private void OnLibraryInactivateOperationCompleted(object arg) {
            if ((this.LibraryInactivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibraryInactivateCompleted(this, new LibraryInactivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibraryXREFInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LibraryXREFInsert(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key) {
            this.Invoke("LibraryXREFInsert", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key});
        }

public System.IAsyncResult BeginLibraryXREFInsert(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("LibraryXREFInsert", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key}, callback, asyncState);
        }

        public void EndLibraryXREFInsert(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void LibraryXREFInsertAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key)
        {
            this.LibraryXREFInsertAsync(CPProblemLibraryID, CPGoalLibraryID, CPApproachLibraryID, key, null);
        }

        public void LibraryXREFInsertAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key, object userState)
        {
            if ((this.LibraryXREFInsertOperationCompleted == null))
            {
                this.LibraryXREFInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibraryXREFInsertOperationCompleted);
            }
            this.InvokeAsync("LibraryXREFInsert", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key}, this.LibraryXREFInsertOperationCompleted, userState);
        }

        private void OnLibraryXREFInsertOperationCompleted(object arg)
        {
            if ((this.LibraryXREFInsertCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibraryXREFInsertCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibraryXREFUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LibraryXREFUpdate(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, int MandatoryFlag, string key) {
            this.Invoke("LibraryXREFUpdate", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        MandatoryFlag,
                        key});
        }

public System.IAsyncResult BeginLibraryXREFUpdate(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, int MandatoryFlag, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("LibraryXREFUpdate", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        MandatoryFlag,
                        key}, callback, asyncState);
        }

        public void EndLibraryXREFUpdate(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void LibraryXREFUpdateAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, int MandatoryFlag, string key)
        {
            this.LibraryXREFUpdateAsync(CPProblemLibraryID, CPGoalLibraryID, CPApproachLibraryID, MandatoryFlag, key, null);
        }

        public void LibraryXREFUpdateAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, int MandatoryFlag, string key, object userState)
        {
            if ((this.LibraryXREFUpdateOperationCompleted == null))
            {
                this.LibraryXREFUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibraryXREFUpdateOperationCompleted);
            }
            this.InvokeAsync("LibraryXREFUpdate", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        MandatoryFlag,
                        key}, this.LibraryXREFUpdateOperationCompleted, userState);
        }

        private void OnLibraryXREFUpdateOperationCompleted(object arg)
        {
            if ((this.LibraryXREFUpdateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibraryXREFUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibraryXREFDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LibraryXREFDelete(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key) {
            this.Invoke("LibraryXREFDelete", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key});
        }

public System.IAsyncResult BeginLibraryXREFDelete(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("LibraryXREFDelete", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key}, callback, asyncState);
        }

        public void EndLibraryXREFDelete(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void LibraryXREFDeleteAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key)
        {
            this.LibraryXREFDeleteAsync(CPProblemLibraryID, CPGoalLibraryID, CPApproachLibraryID, key, null);
        }

        public void LibraryXREFDeleteAsync(int CPProblemLibraryID, int CPGoalLibraryID, int CPApproachLibraryID, string key, object userState)
        {
            if ((this.LibraryXREFDeleteOperationCompleted == null))
            {
                this.LibraryXREFDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibraryXREFDeleteOperationCompleted);
            }
            this.InvokeAsync("LibraryXREFDelete", new object[] {
                        CPProblemLibraryID,
                        CPGoalLibraryID,
                        CPApproachLibraryID,
                        key}, this.LibraryXREFDeleteOperationCompleted, userState);
        }

        private void OnLibraryXREFDeleteOperationCompleted(object arg)
        {
            if ((this.LibraryXREFDeleteCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibraryXREFDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibraryPopupSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet LibraryPopupSelect(int TypeID, int FacilityID, string key) {
            object[] results = this.Invoke("LibraryPopupSelect", new object[] {
                        TypeID,
                        FacilityID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginLibraryPopupSelect(int TypeID, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LibraryPopupSelect", new object[] {
                        TypeID,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndLibraryPopupSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void LibraryPopupSelectAsync(int TypeID, int FacilityID, string key) {
            this.LibraryPopupSelectAsync(TypeID, FacilityID, key, null);
        }
        
        public void LibraryPopupSelectAsync(int TypeID, int FacilityID, string key, object userState) {
            if ((this.LibraryPopupSelectOperationCompleted == null)) {
                this.LibraryPopupSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibraryPopupSelectOperationCompleted);
            }
            this.InvokeAsync("LibraryPopupSelect", new object[] {
                        TypeID,
                        FacilityID,
                        key}, this.LibraryPopupSelectOperationCompleted, userState);
        }
        
        private void OnLibraryPopupSelectOperationCompleted(object arg) {
            if ((this.LibraryPopupSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibraryPopupSelectCompleted(this, new LibraryPopupSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateComments(int CPCommentsID, int EpisodeID, int ResidentID, int CPCommentSetID, string CommentText, string CommentRTF, System.DateTime Date, string Username, int xCPCommentTypeID, int xCPRuleTypeID, int CPApproachID, DataSet dsExtra, string key) {
            object[] results = this.Invoke("UpdateComments", new object[] {
                        CPCommentsID,
                        EpisodeID,
                        ResidentID,
                        CPCommentSetID,
                        CommentText,
                        CommentRTF,
                        Date,
                        Username,
                        xCPCommentTypeID,
                        xCPRuleTypeID,
                        CPApproachID,
                        dsExtra,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateComments(int CPCommentsID, int EpisodeID, int ResidentID, int CPCommentSetID, string CommentText, string CommentRTF, System.DateTime Date, string Username, int xCPCommentTypeID, int xCPRuleTypeID, int CPApproachID, DataSet dsExtra, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateComments", new object[] {
                        CPCommentsID,
                        EpisodeID,
                        ResidentID,
                        CPCommentSetID,
                        CommentText,
                        CommentRTF,
                        Date,
                        Username,
                        xCPCommentTypeID,
                        xCPRuleTypeID,
                        CPApproachID,
                        dsExtra,
                        key}, callback, asyncState);
        }
        
        public int EndUpdateComments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void UpdateCommentsAsync(int CPCommentsID, int EpisodeID, int ResidentID, int CPCommentSetID, string CommentText, string CommentRTF, System.DateTime Date, string Username, int xCPCommentTypeID, int xCPRuleTypeID, int CPApproachID, DataSet dsExtra, string key) {
            this.UpdateCommentsAsync(CPCommentsID, EpisodeID, ResidentID, CPCommentSetID, CommentText, CommentRTF, Date, Username, xCPCommentTypeID, xCPRuleTypeID, CPApproachID, dsExtra, key, null);
        }
        
        public void UpdateCommentsAsync(int CPCommentsID, int EpisodeID, int ResidentID, int CPCommentSetID, string CommentText, string CommentRTF, System.DateTime Date, string Username, int xCPCommentTypeID, int xCPRuleTypeID, int CPApproachID, DataSet dsExtra, string key, object userState) {
            if ((this.UpdateCommentsOperationCompleted == null)) {
                this.UpdateCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCommentsOperationCompleted);
            }
            this.InvokeAsync("UpdateComments", new object[] {
                        CPCommentsID,
                        EpisodeID,
                        ResidentID,
                        CPCommentSetID,
                        CommentText,
                        CommentRTF,
                        Date,
                        Username,
                        xCPCommentTypeID,
                        xCPRuleTypeID,
                        CPApproachID,
                        dsExtra,
                        key}, this.UpdateCommentsOperationCompleted, userState);
        }
        
        private void OnUpdateCommentsOperationCompleted(object arg) {
            if ((this.UpdateCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCommentsCompleted(this, new UpdateCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MeetingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet MeetingSelect(int FacilityID, int RecentFlag, string key) {
            object[] results = this.Invoke("MeetingSelect", new object[] {
                        FacilityID,
                        RecentFlag,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginMeetingSelect(int FacilityID, int RecentFlag, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MeetingSelect", new object[] {
                        FacilityID,
                        RecentFlag,
                        key}, callback, asyncState);
        }
        
        public DataSet EndMeetingSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void MeetingSelectAsync(int FacilityID, int RecentFlag, string key) {
            this.MeetingSelectAsync(FacilityID, RecentFlag, key, null);
        }
        
        public void MeetingSelectAsync(int FacilityID, int RecentFlag, string key, object userState) {
            if ((this.MeetingSelectOperationCompleted == null)) {
                this.MeetingSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMeetingSelectOperationCompleted);
            }
            this.InvokeAsync("MeetingSelect", new object[] {
                        FacilityID,
                        RecentFlag,
                        key}, this.MeetingSelectOperationCompleted, userState);
        }
        
        private void OnMeetingSelectOperationCompleted(object arg) {
            if ((this.MeetingSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MeetingSelectCompleted(this, new MeetingSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ApplyLock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet ApplyLock(int EpisodeID, string Username, int CPSetID, int ForceLock, string key) {
            object[] results = this.Invoke("ApplyLock", new object[] {
                        EpisodeID,
                        Username,
                        CPSetID,
                        ForceLock,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginApplyLock(int EpisodeID, string Username, int CPSetID, int ForceLock, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplyLock", new object[] {
                        EpisodeID,
                        Username,
                        CPSetID,
                        ForceLock,
                        key}, callback, asyncState);
        }
        
        public DataSet EndApplyLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void ApplyLockAsync(int EpisodeID, string Username, int CPSetID, int ForceLock, string key) {
            this.ApplyLockAsync(EpisodeID, Username, CPSetID, ForceLock, key, null);
        }
        
        public void ApplyLockAsync(int EpisodeID, string Username, int CPSetID, int ForceLock, string key, object userState) {
            if ((this.ApplyLockOperationCompleted == null)) {
                this.ApplyLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplyLockOperationCompleted);
            }
            this.InvokeAsync("ApplyLock", new object[] {
                        EpisodeID,
                        Username,
                        CPSetID,
                        ForceLock,
                        key}, this.ApplyLockOperationCompleted, userState);
        }
        
        private void OnApplyLockOperationCompleted(object arg) {
            if ((this.ApplyLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplyLockCompleted(this, new ApplyLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckLock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CheckLock(int CPSetID, string key) {
            object[] results = this.Invoke("CheckLock", new object[] {
                        CPSetID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckLock(int CPSetID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckLock", new object[] {
                        CPSetID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCheckLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CheckLockAsync(int CPSetID, string key) {
            this.CheckLockAsync(CPSetID, key, null);
        }
        
        public void CheckLockAsync(int CPSetID, string key, object userState) {
            if ((this.CheckLockOperationCompleted == null)) {
                this.CheckLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLockOperationCompleted);
            }
            this.InvokeAsync("CheckLock", new object[] {
                        CPSetID,
                        key}, this.CheckLockOperationCompleted, userState);
        }
        
        private void OnCheckLockOperationCompleted(object arg) {
            if ((this.CheckLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLockCompleted(this, new CheckLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckProcess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CheckProcess(string Username, string key) {
            object[] results = this.Invoke("CheckProcess", new object[] {
                        Username,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckProcess(string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckProcess", new object[] {
                        Username,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCheckProcess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CheckProcessAsync(string Username, string key) {
            this.CheckProcessAsync(Username, key, null);
        }
        
        public void CheckProcessAsync(string Username, string key, object userState) {
            if ((this.CheckProcessOperationCompleted == null)) {
                this.CheckProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckProcessOperationCompleted);
            }
            this.InvokeAsync("CheckProcess", new object[] {
                        Username,
                        key}, this.CheckProcessOperationCompleted, userState);
        }
        
        private void OnCheckProcessOperationCompleted(object arg) {
            if ((this.CheckProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckProcessCompleted(this, new CheckProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClosePGA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet ClosePGA(DataSet dsClose, string key) {
            object[] results = this.Invoke("ClosePGA", new object[] {
                        dsClose,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginClosePGA(DataSet dsClose, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClosePGA", new object[] {
                        dsClose,
                        key}, callback, asyncState);
        }
        
        public DataSet EndClosePGA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void ClosePGAAsync(DataSet dsClose, string key) {
            this.ClosePGAAsync(dsClose, key, null);
        }
        
        public void ClosePGAAsync(DataSet dsClose, string key, object userState) {
            if ((this.ClosePGAOperationCompleted == null)) {
                this.ClosePGAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClosePGAOperationCompleted);
            }
            this.InvokeAsync("ClosePGA", new object[] {
                        dsClose,
                        key}, this.ClosePGAOperationCompleted, userState);
        }
        
        private void OnClosePGAOperationCompleted(object arg) {
            if ((this.ClosePGACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClosePGACompleted(this, new ClosePGACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RecommendationSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RecommendationSelect(int MeetingID, int EpisodeID, string Username, string key) {
            object[] results = this.Invoke("RecommendationSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        Username,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRecommendationSelect(int MeetingID, int EpisodeID, string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecommendationSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        Username,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRecommendationSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RecommendationSelectAsync(int MeetingID, int EpisodeID, string Username, string key) {
            this.RecommendationSelectAsync(MeetingID, EpisodeID, Username, key, null);
        }
        
        public void RecommendationSelectAsync(int MeetingID, int EpisodeID, string Username, string key, object userState) {
            if ((this.RecommendationSelectOperationCompleted == null)) {
                this.RecommendationSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecommendationSelectOperationCompleted);
            }
            this.InvokeAsync("RecommendationSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        Username,
                        key}, this.RecommendationSelectOperationCompleted, userState);
        }
        
        private void OnRecommendationSelectOperationCompleted(object arg) {
            if ((this.RecommendationSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecommendationSelectCompleted(this, new RecommendationSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorksheetSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet WorksheetSelect(int MeetingID, int EpisodeID, int IncludeRevision, int IncludeClosed, string Username, string key) {
            object[] results = this.Invoke("WorksheetSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        IncludeRevision,
                        IncludeClosed,
                        Username,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginWorksheetSelect(int MeetingID, int EpisodeID, int IncludeRevision, int IncludeClosed, string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WorksheetSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        IncludeRevision,
                        IncludeClosed,
                        Username,
                        key}, callback, asyncState);
        }
        
        public DataSet EndWorksheetSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void WorksheetSelectAsync(int MeetingID, int EpisodeID, int IncludeRevision, int IncludeClosed, string Username, string key) {
            this.WorksheetSelectAsync(MeetingID, EpisodeID, IncludeRevision, IncludeClosed, Username, key, null);
        }
        
        public void WorksheetSelectAsync(int MeetingID, int EpisodeID, int IncludeRevision, int IncludeClosed, string Username, string key, object userState) {
            if ((this.WorksheetSelectOperationCompleted == null)) {
                this.WorksheetSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorksheetSelectOperationCompleted);
            }
            this.InvokeAsync("WorksheetSelect", new object[] {
                        MeetingID,
                        EpisodeID,
                        IncludeRevision,
                        IncludeClosed,
                        Username,
                        key}, this.WorksheetSelectOperationCompleted, userState);
        }
        
        private void OnWorksheetSelectOperationCompleted(object arg) {
            if ((this.WorksheetSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WorksheetSelectCompleted(this, new WorksheetSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LibrarySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet LibrarySelect(int FacilityID, int Inactive, string key) {
            object[] results = this.Invoke("LibrarySelect", new object[] {
                        FacilityID,
                        Inactive,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginLibrarySelect(int FacilityID, int Inactive, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LibrarySelect", new object[] {
                        FacilityID,
                        Inactive,
                        key}, callback, asyncState);
        }
        
        public DataSet EndLibrarySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void LibrarySelectAsync(int FacilityID, int Inactive, string key) {
            this.LibrarySelectAsync(FacilityID, Inactive, key, null);
        }
        
        public void LibrarySelectAsync(int FacilityID, int Inactive, string key, object userState) {
            if ((this.LibrarySelectOperationCompleted == null)) {
                this.LibrarySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLibrarySelectOperationCompleted);
            }
            this.InvokeAsync("LibrarySelect", new object[] {
                        FacilityID,
                        Inactive,
                        key}, this.LibrarySelectOperationCompleted, userState);
        }
        
        private void OnLibrarySelectOperationCompleted(object arg) {
            if ((this.LibrarySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LibrarySelectCompleted(this, new LibrarySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentsLockClear", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CPCommentsLockClear(int CPCommentSetID, string Username, string key) {
            this.Invoke("CPCommentsLockClear", new object[] {
                        CPCommentSetID,
                        Username,
                        key});
        }

public System.IAsyncResult BeginCPCommentsLockClear(int CPCommentSetID, string Username, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("CPCommentsLockClear", new object[] {
                        CPCommentSetID,
                        Username,
                        key}, callback, asyncState);
        }

        public void EndCPCommentsLockClear(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void CPCommentsLockClearAsync(int CPCommentSetID, string Username, string key)
        {
            this.CPCommentsLockClearAsync(CPCommentSetID, Username, key, null);
        }

        public void CPCommentsLockClearAsync(int CPCommentSetID, string Username, string key, object userState)
        {
            if ((this.CPCommentsLockClearOperationCompleted == null))
            {
                this.CPCommentsLockClearOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPCommentsLockClearOperationCompleted);
            }
            this.InvokeAsync("CPCommentsLockClear", new object[] {
                        CPCommentSetID,
                        Username,
                        key}, this.CPCommentsLockClearOperationCompleted, userState);
        }

        private void OnCPCommentsLockClearOperationCompleted(object arg)
        {
            if ((this.CPCommentsLockClearCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPCommentsLockClearCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }


        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CPCommentDelete(int CPCommentSetID, string Username, int ForceDelete, string key) {
            object[] results = this.Invoke("CPCommentDelete", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceDelete,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCPCommentDelete(int CPCommentSetID, string Username, int ForceDelete, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPCommentDelete", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceDelete,
                        key}, callback, asyncState);
        }
        
        public int EndCPCommentDelete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void CPCommentDeleteAsync(int CPCommentSetID, string Username, int ForceDelete, string key) {
            this.CPCommentDeleteAsync(CPCommentSetID, Username, ForceDelete, key, null);
        }
        
        public void CPCommentDeleteAsync(int CPCommentSetID, string Username, int ForceDelete, string key, object userState) {
            if ((this.CPCommentDeleteOperationCompleted == null)) {
                this.CPCommentDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPCommentDeleteOperationCompleted);
            }
            this.InvokeAsync("CPCommentDelete", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceDelete,
                        key}, this.CPCommentDeleteOperationCompleted, userState);
        }
        
        private void OnCPCommentDeleteOperationCompleted(object arg) {
            if ((this.CPCommentDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPCommentDeleteCompleted(this, new CPCommentDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentsLock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPCommentsLock(int CPCommentSetID, string Username, int ForceLock, string key) {
            object[] results = this.Invoke("CPCommentsLock", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceLock,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPCommentsLock(int CPCommentSetID, string Username, int ForceLock, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPCommentsLock", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceLock,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPCommentsLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPCommentsLockAsync(int CPCommentSetID, string Username, int ForceLock, string key) {
            this.CPCommentsLockAsync(CPCommentSetID, Username, ForceLock, key, null);
        }
        
        public void CPCommentsLockAsync(int CPCommentSetID, string Username, int ForceLock, string key, object userState) {
            if ((this.CPCommentsLockOperationCompleted == null)) {
                this.CPCommentsLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPCommentsLockOperationCompleted);
            }
            this.InvokeAsync("CPCommentsLock", new object[] {
                        CPCommentSetID,
                        Username,
                        ForceLock,
                        key}, this.CPCommentsLockOperationCompleted, userState);
        }
        
        private void OnCPCommentsLockOperationCompleted(object arg) {
            if ((this.CPCommentsLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPCommentsLockCompleted(this, new CPCommentsLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentsHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPCommentsHistorySelect(int CPCommentSetID, string key) {
            object[] results = this.Invoke("CPCommentsHistorySelect", new object[] {
                        CPCommentSetID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPCommentsHistorySelect(int CPCommentSetID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPCommentsHistorySelect", new object[] {
                        CPCommentSetID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPCommentsHistorySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPCommentsHistorySelectAsync(int CPCommentSetID, string key) {
            this.CPCommentsHistorySelectAsync(CPCommentSetID, key, null);
        }
        
        public void CPCommentsHistorySelectAsync(int CPCommentSetID, string key, object userState) {
            if ((this.CPCommentsHistorySelectOperationCompleted == null)) {
                this.CPCommentsHistorySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPCommentsHistorySelectOperationCompleted);
            }
            this.InvokeAsync("CPCommentsHistorySelect", new object[] {
                        CPCommentSetID,
                        key}, this.CPCommentsHistorySelectOperationCompleted, userState);
        }
        
        private void OnCPCommentsHistorySelectOperationCompleted(object arg) {
            if ((this.CPCommentsHistorySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPCommentsHistorySelectCompleted(this, new CPCommentsHistorySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCommentsByOrderAdministration", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetCommentsByOrderAdministration(int emrOrderAdministrationID, int OrderType, int episodeID, int facilityID, string key) {
            object[] results = this.Invoke("GetCommentsByOrderAdministration", new object[] {
                        emrOrderAdministrationID,
                        OrderType,
                        episodeID,
                        facilityID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCommentsByOrderAdministration(int emrOrderAdministrationID, int OrderType, int episodeID, int facilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCommentsByOrderAdministration", new object[] {
                        emrOrderAdministrationID,
                        OrderType,
                        episodeID,
                        facilityID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndGetCommentsByOrderAdministration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void GetCommentsByOrderAdministrationAsync(int emrOrderAdministrationID, int OrderType, int episodeID, int facilityID, string key) {
            this.GetCommentsByOrderAdministrationAsync(emrOrderAdministrationID, OrderType, episodeID, facilityID, key, null);
        }
        
        public void GetCommentsByOrderAdministrationAsync(int emrOrderAdministrationID, int OrderType, int episodeID, int facilityID, string key, object userState) {
            if ((this.GetCommentsByOrderAdministrationOperationCompleted == null)) {
                this.GetCommentsByOrderAdministrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommentsByOrderAdministrationOperationCompleted);
            }
            this.InvokeAsync("GetCommentsByOrderAdministration", new object[] {
                        emrOrderAdministrationID,
                        OrderType,
                        episodeID,
                        facilityID,
                        key}, this.GetCommentsByOrderAdministrationOperationCompleted, userState);
        }
        
        private void OnGetCommentsByOrderAdministrationOperationCompleted(object arg) {
            if ((this.GetCommentsByOrderAdministrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommentsByOrderAdministrationCompleted(this, new GetCommentsByOrderAdministrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPCommentsSelect(System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, int ClinicianID, int xCPDisciplineID, int xCPRuleTypeID, int xProgressNoteTopicID, int CPApproachID, int ShowDisciplinary, int ShowInterdisciplinary, int ShowMonthly, int ShowAdmin, int Show24, int FacilityID, int ShowAllEpisodes, string key) {
            object[] results = this.Invoke("CPCommentsSelect", new object[] {
                        BeginDate,
                        EndDate,
                        EpisodeID,
                        ClinicianID,
                        xCPDisciplineID,
                        xCPRuleTypeID,
                        xProgressNoteTopicID,
                        CPApproachID,
                        ShowDisciplinary,
                        ShowInterdisciplinary,
                        ShowMonthly,
                        ShowAdmin,
                        Show24,
                        FacilityID,
                        ShowAllEpisodes,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPCommentsSelect(System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, int ClinicianID, int xCPDisciplineID, int xCPRuleTypeID, int xProgressNoteTopicID, int CPApproachID, int ShowDisciplinary, int ShowInterdisciplinary, int ShowMonthly, int ShowAdmin, int Show24, int FacilityID, int ShowAllEpisodes, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPCommentsSelect", new object[] {
                        BeginDate,
                        EndDate,
                        EpisodeID,
                        ClinicianID,
                        xCPDisciplineID,
                        xCPRuleTypeID,
                        xProgressNoteTopicID,
                        CPApproachID,
                        ShowDisciplinary,
                        ShowInterdisciplinary,
                        ShowMonthly,
                        ShowAdmin,
                        Show24,
                        FacilityID,
                        ShowAllEpisodes,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPCommentsSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPCommentsSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, int ClinicianID, int xCPDisciplineID, int xCPRuleTypeID, int xProgressNoteTopicID, int CPApproachID, int ShowDisciplinary, int ShowInterdisciplinary, int ShowMonthly, int ShowAdmin, int Show24, int FacilityID, int ShowAllEpisodes, string key) {
            this.CPCommentsSelectAsync(BeginDate, EndDate, EpisodeID, ClinicianID, xCPDisciplineID, xCPRuleTypeID, xProgressNoteTopicID, CPApproachID, ShowDisciplinary, ShowInterdisciplinary, ShowMonthly, ShowAdmin, Show24, FacilityID, ShowAllEpisodes, key, null);
        }
        
        public void CPCommentsSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, int ClinicianID, int xCPDisciplineID, int xCPRuleTypeID, int xProgressNoteTopicID, int CPApproachID, int ShowDisciplinary, int ShowInterdisciplinary, int ShowMonthly, int ShowAdmin, int Show24, int FacilityID, int ShowAllEpisodes, string key, object userState) {
            if ((this.CPCommentsSelectOperationCompleted == null)) {
                this.CPCommentsSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPCommentsSelectOperationCompleted);
            }
            this.InvokeAsync("CPCommentsSelect", new object[] {
                        BeginDate,
                        EndDate,
                        EpisodeID,
                        ClinicianID,
                        xCPDisciplineID,
                        xCPRuleTypeID,
                        xProgressNoteTopicID,
                        CPApproachID,
                        ShowDisciplinary,
                        ShowInterdisciplinary,
                        ShowMonthly,
                        ShowAdmin,
                        Show24,
                        FacilityID,
                        ShowAllEpisodes,
                        key}, this.CPCommentsSelectOperationCompleted, userState);
        }
        
        private void OnCPCommentsSelectOperationCompleted(object arg) {
            if ((this.CPCommentsSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPCommentsSelectCompleted(this, new CPCommentsSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RuleSelect(int FacilityID, string key) {
            object[] results = this.Invoke("RuleSelect", new object[] {
                        FacilityID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRuleSelect(int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RuleSelect", new object[] {
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRuleSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RuleSelectAsync(int FacilityID, string key) {
            this.RuleSelectAsync(FacilityID, key, null);
        }
        
        public void RuleSelectAsync(int FacilityID, string key, object userState) {
            if ((this.RuleSelectOperationCompleted == null)) {
                this.RuleSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleSelectOperationCompleted);
            }
            this.InvokeAsync("RuleSelect", new object[] {
                        FacilityID,
                        key}, this.RuleSelectOperationCompleted, userState);
        }
        
        private void OnRuleSelectOperationCompleted(object arg) {
            if ((this.RuleSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RuleSelectCompleted(this, new RuleSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RulesSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RulesSelect(int FacilityID, int DocumentType, string key) {
            object[] results = this.Invoke("RulesSelect", new object[] {
                        FacilityID,
                        DocumentType,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRulesSelect(int FacilityID, int DocumentType, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RulesSelect", new object[] {
                        FacilityID,
                        DocumentType,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRulesSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RulesSelectAsync(int FacilityID, int DocumentType, string key) {
            this.RulesSelectAsync(FacilityID, DocumentType, key, null);
        }
        
        public void RulesSelectAsync(int FacilityID, int DocumentType, string key, object userState) {
            if ((this.RulesSelectOperationCompleted == null)) {
                this.RulesSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRulesSelectOperationCompleted);
            }
            this.InvokeAsync("RulesSelect", new object[] {
                        FacilityID,
                        DocumentType,
                        key}, this.RulesSelectOperationCompleted, userState);
        }
        
        private void OnRulesSelectOperationCompleted(object arg) {
            if ((this.RulesSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RulesSelectCompleted(this, new RulesSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleSelectAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RuleSelectAll(int FacilityID, string key) {
            object[] results = this.Invoke("RuleSelectAll", new object[] {
                        FacilityID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRuleSelectAll(int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RuleSelectAll", new object[] {
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRuleSelectAll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RuleSelectAllAsync(int FacilityID, string key) {
            this.RuleSelectAllAsync(FacilityID, key, null);
        }
        
        public void RuleSelectAllAsync(int FacilityID, string key, object userState) {
            if ((this.RuleSelectAllOperationCompleted == null)) {
                this.RuleSelectAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleSelectAllOperationCompleted);
            }
            this.InvokeAsync("RuleSelectAll", new object[] {
                        FacilityID,
                        key}, this.RuleSelectAllOperationCompleted, userState);
        }
        
        private void OnRuleSelectAllOperationCompleted(object arg) {
            if ((this.RuleSelectAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RuleSelectAllCompleted(this, new RuleSelectAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRecommended", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetRecommended(int LibraryID, int TypeID, int ParentSetID, int StartingSetID, int StartingGoalID, int StartingApproachID, int EpisodeID, int MeetingID, string Username, int ParentLibraryID, string key) {
            object[] results = this.Invoke("GetRecommended", new object[] {
                        LibraryID,
                        TypeID,
                        ParentSetID,
                        StartingSetID,
                        StartingGoalID,
                        StartingApproachID,
                        EpisodeID,
                        MeetingID,
                        Username,
                        ParentLibraryID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRecommended(int LibraryID, int TypeID, int ParentSetID, int StartingSetID, int StartingGoalID, int StartingApproachID, int EpisodeID, int MeetingID, string Username, int ParentLibraryID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecommended", new object[] {
                        LibraryID,
                        TypeID,
                        ParentSetID,
                        StartingSetID,
                        StartingGoalID,
                        StartingApproachID,
                        EpisodeID,
                        MeetingID,
                        Username,
                        ParentLibraryID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndGetRecommended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void GetRecommendedAsync(int LibraryID, int TypeID, int ParentSetID, int StartingSetID, int StartingGoalID, int StartingApproachID, int EpisodeID, int MeetingID, string Username, int ParentLibraryID, string key) {
            this.GetRecommendedAsync(LibraryID, TypeID, ParentSetID, StartingSetID, StartingGoalID, StartingApproachID, EpisodeID, MeetingID, Username, ParentLibraryID, key, null);
        }
        
        public void GetRecommendedAsync(int LibraryID, int TypeID, int ParentSetID, int StartingSetID, int StartingGoalID, int StartingApproachID, int EpisodeID, int MeetingID, string Username, int ParentLibraryID, string key, object userState) {
            if ((this.GetRecommendedOperationCompleted == null)) {
                this.GetRecommendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecommendedOperationCompleted);
            }
            this.InvokeAsync("GetRecommended", new object[] {
                        LibraryID,
                        TypeID,
                        ParentSetID,
                        StartingSetID,
                        StartingGoalID,
                        StartingApproachID,
                        EpisodeID,
                        MeetingID,
                        Username,
                        ParentLibraryID,
                        key}, this.GetRecommendedOperationCompleted, userState);
        }
        
        private void OnGetRecommendedOperationCompleted(object arg) {
            if ((this.GetRecommendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecommendedCompleted(this, new GetRecommendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleSingleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RuleSingleSelect(int CPRuleID, string key) {
            object[] results = this.Invoke("RuleSingleSelect", new object[] {
                        CPRuleID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRuleSingleSelect(int CPRuleID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RuleSingleSelect", new object[] {
                        CPRuleID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRuleSingleSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RuleSingleSelectAsync(int CPRuleID, string key) {
            this.RuleSingleSelectAsync(CPRuleID, key, null);
        }
        
        public void RuleSingleSelectAsync(int CPRuleID, string key, object userState) {
            if ((this.RuleSingleSelectOperationCompleted == null)) {
                this.RuleSingleSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleSingleSelectOperationCompleted);
            }
            this.InvokeAsync("RuleSingleSelect", new object[] {
                        CPRuleID,
                        key}, this.RuleSingleSelectOperationCompleted, userState);
        }
        
        private void OnRuleSingleSelectOperationCompleted(object arg) {
            if ((this.RuleSingleSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RuleSingleSelectCompleted(this, new RuleSingleSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RulePage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet RulePage(int CPRuleID, int xCPRuleTypeID, string key) {
            object[] results = this.Invoke("RulePage", new object[] {
                        CPRuleID,
                        xCPRuleTypeID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRulePage(int CPRuleID, int xCPRuleTypeID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RulePage", new object[] {
                        CPRuleID,
                        xCPRuleTypeID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndRulePage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void RulePageAsync(int CPRuleID, int xCPRuleTypeID, string key) {
            this.RulePageAsync(CPRuleID, xCPRuleTypeID, key, null);
        }
        
        public void RulePageAsync(int CPRuleID, int xCPRuleTypeID, string key, object userState) {
            if ((this.RulePageOperationCompleted == null)) {
                this.RulePageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRulePageOperationCompleted);
            }
            this.InvokeAsync("RulePage", new object[] {
                        CPRuleID,
                        xCPRuleTypeID,
                        key}, this.RulePageOperationCompleted, userState);
        }
        
        private void OnRulePageOperationCompleted(object arg) {
            if ((this.RulePageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RulePageCompleted(this, new RulePageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LookupSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet LookupSelect(int FacilityID, string key) {
            object[] results = this.Invoke("LookupSelect", new object[] {
                        FacilityID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginLookupSelect(int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupSelect", new object[] {
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndLookupSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void LookupSelectAsync(int FacilityID, string key) {
            this.LookupSelectAsync(FacilityID, key, null);
        }
        
        public void LookupSelectAsync(int FacilityID, string key, object userState) {
            if ((this.LookupSelectOperationCompleted == null)) {
                this.LookupSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupSelectOperationCompleted);
            }
            this.InvokeAsync("LookupSelect", new object[] {
                        FacilityID,
                        key}, this.LookupSelectOperationCompleted, userState);
        }
        
        private void OnLookupSelectOperationCompleted(object arg) {
            if ((this.LookupSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupSelectCompleted(this, new LookupSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAppointmentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet ResidentAppointmentSelect(int ClientID, int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key) {
            object[] results = this.Invoke("ResidentAppointmentSelect", new object[] {
                        ClientID,
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginResidentAppointmentSelect(int ClientID, int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResidentAppointmentSelect", new object[] {
                        ClientID,
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key}, callback, asyncState);
        }
        
        public DataSet EndResidentAppointmentSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void ResidentAppointmentSelectAsync(int ClientID, int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key) {
            this.ResidentAppointmentSelectAsync(ClientID, FacilityID, xCPDisciplineID, ClinicianID, ShowCancelled, key, null);
        }
        
        public void ResidentAppointmentSelectAsync(int ClientID, int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key, object userState) {
            if ((this.ResidentAppointmentSelectOperationCompleted == null)) {
                this.ResidentAppointmentSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentAppointmentSelectOperationCompleted);
            }
            this.InvokeAsync("ResidentAppointmentSelect", new object[] {
                        ClientID,
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key}, this.ResidentAppointmentSelectOperationCompleted, userState);
        }
        
        private void OnResidentAppointmentSelectOperationCompleted(object arg) {
            if ((this.ResidentAppointmentSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentAppointmentSelectCompleted(this, new ResidentAppointmentSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAppointmentClinicianSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet ResidentAppointmentClinicianSelect(int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key) {
            object[] results = this.Invoke("ResidentAppointmentClinicianSelect", new object[] {
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginResidentAppointmentClinicianSelect(int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResidentAppointmentClinicianSelect", new object[] {
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key}, callback, asyncState);
        }
        
        public DataSet EndResidentAppointmentClinicianSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void ResidentAppointmentClinicianSelectAsync(int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key) {
            this.ResidentAppointmentClinicianSelectAsync(FacilityID, xCPDisciplineID, ClinicianID, ShowCancelled, key, null);
        }
        
        public void ResidentAppointmentClinicianSelectAsync(int FacilityID, int xCPDisciplineID, int ClinicianID, int ShowCancelled, string key, object userState) {
            if ((this.ResidentAppointmentClinicianSelectOperationCompleted == null)) {
                this.ResidentAppointmentClinicianSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentAppointmentClinicianSelectOperationCompleted);
            }
            this.InvokeAsync("ResidentAppointmentClinicianSelect", new object[] {
                        FacilityID,
                        xCPDisciplineID,
                        ClinicianID,
                        ShowCancelled,
                        key}, this.ResidentAppointmentClinicianSelectOperationCompleted, userState);
        }
        
        private void OnResidentAppointmentClinicianSelectOperationCompleted(object arg) {
            if ((this.ResidentAppointmentClinicianSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentAppointmentClinicianSelectCompleted(this, new ResidentAppointmentClinicianSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAppointmentUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResidentAppointmentUpdate(int ResidentAppointmentID, int ClientID, int FacilityID, int EpisodeID, int xCPDisciplineID, int ClinicianID, System.DateTime AppointmentDateTime, string Username, int Duration, string Notes, string key) {
            object[] results = this.Invoke("ResidentAppointmentUpdate", new object[] {
                        ResidentAppointmentID,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        xCPDisciplineID,
                        ClinicianID,
                        AppointmentDateTime,
                        Username,
                        Duration,
                        Notes,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginResidentAppointmentUpdate(int ResidentAppointmentID, int ClientID, int FacilityID, int EpisodeID, int xCPDisciplineID, int ClinicianID, System.DateTime AppointmentDateTime, string Username, int Duration, string Notes, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResidentAppointmentUpdate", new object[] {
                        ResidentAppointmentID,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        xCPDisciplineID,
                        ClinicianID,
                        AppointmentDateTime,
                        Username,
                        Duration,
                        Notes,
                        key}, callback, asyncState);
        }
        
        public int EndResidentAppointmentUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void ResidentAppointmentUpdateAsync(int ResidentAppointmentID, int ClientID, int FacilityID, int EpisodeID, int xCPDisciplineID, int ClinicianID, System.DateTime AppointmentDateTime, string Username, int Duration, string Notes, string key) {
            this.ResidentAppointmentUpdateAsync(ResidentAppointmentID, ClientID, FacilityID, EpisodeID, xCPDisciplineID, ClinicianID, AppointmentDateTime, Username, Duration, Notes, key, null);
        }
        
        public void ResidentAppointmentUpdateAsync(int ResidentAppointmentID, int ClientID, int FacilityID, int EpisodeID, int xCPDisciplineID, int ClinicianID, System.DateTime AppointmentDateTime, string Username, int Duration, string Notes, string key, object userState) {
            if ((this.ResidentAppointmentUpdateOperationCompleted == null)) {
                this.ResidentAppointmentUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentAppointmentUpdateOperationCompleted);
            }
            this.InvokeAsync("ResidentAppointmentUpdate", new object[] {
                        ResidentAppointmentID,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        xCPDisciplineID,
                        ClinicianID,
                        AppointmentDateTime,
                        Username,
                        Duration,
                        Notes,
                        key}, this.ResidentAppointmentUpdateOperationCompleted, userState);
        }
        
        private void OnResidentAppointmentUpdateOperationCompleted(object arg) {
            if ((this.ResidentAppointmentUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentAppointmentUpdateCompleted(this, new ResidentAppointmentUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAppointmentDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResidentAppointmentDelete(int ResidentAppointmentID, string Username, string key) {
            this.Invoke("ResidentAppointmentDelete", new object[] {
                        ResidentAppointmentID,
                        Username,
                        key});
        }

public System.IAsyncResult BeginResidentAppointmentDelete(int ResidentAppointmentID, string Username, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ResidentAppointmentDelete", new object[] {
                        ResidentAppointmentID,
                        Username,
                        key}, callback, asyncState);
        }

        public void EndResidentAppointmentDelete(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void ResidentAppointmentDeleteAsync(int ResidentAppointmentID, string Username, string key)
        {
            this.ResidentAppointmentDeleteAsync(ResidentAppointmentID, Username, key, null);
        }

        public void ResidentAppointmentDeleteAsync(int ResidentAppointmentID, string Username, string key, object userState)
        {
            if ((this.ResidentAppointmentDeleteOperationCompleted == null))
            {
                this.ResidentAppointmentDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentAppointmentDeleteOperationCompleted);
            }
            this.InvokeAsync("ResidentAppointmentDelete", new object[] {
                        ResidentAppointmentID,
                        Username,
                        key}, this.ResidentAppointmentDeleteOperationCompleted, userState);
        }

        private void OnResidentAppointmentDeleteOperationCompleted(object arg)
        {
            if ((this.ResidentAppointmentDeleteCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentAppointmentDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAppointmentCancel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResidentAppointmentCancel(int ResidentAppointmentID, string Username, int CancelFlag, string key) {
            this.Invoke("ResidentAppointmentCancel", new object[] {
                        ResidentAppointmentID,
                        Username,
                        CancelFlag,
                        key});
        }

public System.IAsyncResult BeginResidentAppointmentCancel(int ResidentAppointmentID, string Username, int CancelFlag, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ResidentAppointmentCancel", new object[] {
                        ResidentAppointmentID,
                        Username,
                        CancelFlag,
                        key}, callback, asyncState);
        }

        public void EndResidentAppointmentCancel(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void ResidentAppointmentCancelAsync(int ResidentAppointmentID, string Username, int CancelFlag, string key)
        {
            this.ResidentAppointmentCancelAsync(ResidentAppointmentID, Username, CancelFlag, key, null);
        }

        public void ResidentAppointmentCancelAsync(int ResidentAppointmentID, string Username, int CancelFlag, string key, object userState)
        {
            if ((this.ResidentAppointmentCancelOperationCompleted == null))
            {
                this.ResidentAppointmentCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentAppointmentCancelOperationCompleted);
            }
            this.InvokeAsync("ResidentAppointmentCancel", new object[] {
                        ResidentAppointmentID,
                        Username,
                        CancelFlag,
                        key}, this.ResidentAppointmentCancelOperationCompleted, userState);
        }

        private void OnResidentAppointmentCancelOperationCompleted(object arg)
        {
            if ((this.ResidentAppointmentCancelCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentAppointmentCancelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResetProcess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetProcess(string Username, string key) {
            this.Invoke("ResetProcess", new object[] {
                        Username,
                        key});
        }
        
        public System.IAsyncResult BeginResetProcess(string Username, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetProcess", new object[] {
                        Username,
                        key}, callback, asyncState);
        }
        
        public void EndResetProcess(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ResetProcessAsync(string Username, string key) {
            this.ResetProcessAsync(Username, key, null);
        }
        
        public void ResetProcessAsync(string Username, string key, object userState) {
            if ((this.ResetProcessOperationCompleted == null)) {
                this.ResetProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetProcessOperationCompleted);
            }
            this.InvokeAsync("ResetProcess", new object[] {
                        Username,
                        key}, this.ResetProcessOperationCompleted, userState);
        }
        
        private void OnResetProcessOperationCompleted(object arg) {
            if ((this.ResetProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetProcessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMeetingAttendance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMeetingAttendance(DataSet dsUpdate, string key) {
            this.Invoke("UpdateMeetingAttendance", new object[] {
                        dsUpdate,
                        key});
        }
        
        public System.IAsyncResult BeginUpdateMeetingAttendance(DataSet dsUpdate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateMeetingAttendance", new object[] {
                        dsUpdate,
                        key}, callback, asyncState);
        }
        
        public void EndUpdateMeetingAttendance(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateMeetingAttendanceAsync(DataSet dsUpdate, string key) {
            this.UpdateMeetingAttendanceAsync(dsUpdate, key, null);
        }
        
        public void UpdateMeetingAttendanceAsync(DataSet dsUpdate, string key, object userState) {
            if ((this.UpdateMeetingAttendanceOperationCompleted == null)) {
                this.UpdateMeetingAttendanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMeetingAttendanceOperationCompleted);
            }
            this.InvokeAsync("UpdateMeetingAttendance", new object[] {
                        dsUpdate,
                        key}, this.UpdateMeetingAttendanceOperationCompleted, userState);
        }
        
        private void OnUpdateMeetingAttendanceOperationCompleted(object arg) {
            if ((this.UpdateMeetingAttendanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMeetingAttendanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentSelectionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet ResidentSelectionSelect(int FacilityID, int OrgUnitID, int MeetingID, string key) {
            object[] results = this.Invoke("ResidentSelectionSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MeetingID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginResidentSelectionSelect(int FacilityID, int OrgUnitID, int MeetingID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResidentSelectionSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MeetingID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndResidentSelectionSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void ResidentSelectionSelectAsync(int FacilityID, int OrgUnitID, int MeetingID, string key) {
            this.ResidentSelectionSelectAsync(FacilityID, OrgUnitID, MeetingID, key, null);
        }
        
        public void ResidentSelectionSelectAsync(int FacilityID, int OrgUnitID, int MeetingID, string key, object userState) {
            if ((this.ResidentSelectionSelectOperationCompleted == null)) {
                this.ResidentSelectionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentSelectionSelectOperationCompleted);
            }
            this.InvokeAsync("ResidentSelectionSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MeetingID,
                        key}, this.ResidentSelectionSelectOperationCompleted, userState);
        }
        
        private void OnResidentSelectionSelectOperationCompleted(object arg) {
            if ((this.ResidentSelectionSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResidentSelectionSelectCompleted(this, new ResidentSelectionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteRule(int CPRuleID, string key) {
            object[] results = this.Invoke("DeleteRule", new object[] {
                        CPRuleID,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteRule(int CPRuleID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRule", new object[] {
                        CPRuleID,
                        key}, callback, asyncState);
        }
        
        public int EndDeleteRule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DeleteRuleAsync(int CPRuleID, string key) {
            this.DeleteRuleAsync(CPRuleID, key, null);
        }
        
        public void DeleteRuleAsync(int CPRuleID, string key, object userState) {
            if ((this.DeleteRuleOperationCompleted == null)) {
                this.DeleteRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRuleOperationCompleted);
            }
            this.InvokeAsync("DeleteRule", new object[] {
                        CPRuleID,
                        key}, this.DeleteRuleOperationCompleted, userState);
        }
        
        private void OnDeleteRuleOperationCompleted(object arg) {
            if ((this.DeleteRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRuleCompleted(this, new DeleteRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMeeting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateMeeting(string Title, System.DateTime dtDate, string Location, int MeetingContactID, string Notes, int FacilityID, int MeetingID, DataSet dsClinicians, string key) {
            object[] results = this.Invoke("UpdateMeeting", new object[] {
                        Title,
                        dtDate,
                        Location,
                        MeetingContactID,
                        Notes,
                        FacilityID,
                        MeetingID,
                        dsClinicians,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateMeeting(string Title, System.DateTime dtDate, string Location, int MeetingContactID, string Notes, int FacilityID, int MeetingID, DataSet dsClinicians, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateMeeting", new object[] {
                        Title,
                        dtDate,
                        Location,
                        MeetingContactID,
                        Notes,
                        FacilityID,
                        MeetingID,
                        dsClinicians,
                        key}, callback, asyncState);
        }
        
        public int EndUpdateMeeting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void UpdateMeetingAsync(string Title, System.DateTime dtDate, string Location, int MeetingContactID, string Notes, int FacilityID, int MeetingID, DataSet dsClinicians, string key) {
            this.UpdateMeetingAsync(Title, dtDate, Location, MeetingContactID, Notes, FacilityID, MeetingID, dsClinicians, key, null);
        }
        
        public void UpdateMeetingAsync(string Title, System.DateTime dtDate, string Location, int MeetingContactID, string Notes, int FacilityID, int MeetingID, DataSet dsClinicians, string key, object userState) {
            if ((this.UpdateMeetingOperationCompleted == null)) {
                this.UpdateMeetingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMeetingOperationCompleted);
            }
            this.InvokeAsync("UpdateMeeting", new object[] {
                        Title,
                        dtDate,
                        Location,
                        MeetingContactID,
                        Notes,
                        FacilityID,
                        MeetingID,
                        dsClinicians,
                        key}, this.UpdateMeetingOperationCompleted, userState);
        }
        
        private void OnUpdateMeetingOperationCompleted(object arg) {
            if ((this.UpdateMeetingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMeetingCompleted(this, new UpdateMeetingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRule(DataSet dsSave, string key) {
            object[] results = this.Invoke("UpdateRule", new object[] {
                        dsSave,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateRule(DataSet dsSave, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRule", new object[] {
                        dsSave,
                        key}, callback, asyncState);
        }
        
        public int EndUpdateRule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void UpdateRuleAsync(DataSet dsSave, string key) {
            this.UpdateRuleAsync(dsSave, key, null);
        }
        
        public void UpdateRuleAsync(DataSet dsSave, string key, object userState) {
            if ((this.UpdateRuleOperationCompleted == null)) {
                this.UpdateRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRuleOperationCompleted);
            }
            this.InvokeAsync("UpdateRule", new object[] {
                        dsSave,
                        key}, this.UpdateRuleOperationCompleted, userState);
        }
        
        private void OnUpdateRuleOperationCompleted(object arg) {
            if ((this.UpdateRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRuleCompleted(this, new UpdateRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleSetUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RuleSetUpdate(int CPRuleSetID, int CPProblemLibraryID, DataSet dsRuleSets, int FacilityID, string key) {
            this.Invoke("RuleSetUpdate", new object[] {
                        CPRuleSetID,
                        CPProblemLibraryID,
                        dsRuleSets,
                        FacilityID,
                        key});
        }

public System.IAsyncResult BeginRuleSetUpdate(int CPRuleSetID, int CPProblemLibraryID, DataSet dsRuleSets, int FacilityID, string key, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("RuleSetUpdate", new object[] {
                        CPRuleSetID,
                        CPProblemLibraryID,
                        dsRuleSets,
                        FacilityID,
                        key}, callback, asyncState);
        }

        public void EndRuleSetUpdate(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void RuleSetUpdateAsync(int CPRuleSetID, int CPProblemLibraryID, DataSet dsRuleSets, int FacilityID, string key)
        {
            this.RuleSetUpdateAsync(CPRuleSetID, CPProblemLibraryID, dsRuleSets, FacilityID, key, null);
        }

        public void RuleSetUpdateAsync(int CPRuleSetID, int CPProblemLibraryID, DataSet dsRuleSets, int FacilityID, string key, object userState)
        {
            if ((this.RuleSetUpdateOperationCompleted == null))
            {
                this.RuleSetUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleSetUpdateOperationCompleted);
            }
            this.InvokeAsync("RuleSetUpdate", new object[] {
                        CPRuleSetID,
                        CPProblemLibraryID,
                        dsRuleSets,
                        FacilityID,
                        key}, this.RuleSetUpdateOperationCompleted, userState);
        }

        private void OnRuleSetUpdateOperationCompleted(object arg)
        {
            if ((this.RuleSetUpdateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RuleSetUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleSetRemove", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RuleSetRemove(int CPRuleSetID, string key) {
            this.Invoke("RuleSetRemove", new object[] {
                        CPRuleSetID,
                        key});
        }
        
        public System.IAsyncResult BeginRuleSetRemove(int CPRuleSetID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RuleSetRemove", new object[] {
                        CPRuleSetID,
                        key}, callback, asyncState);
        }
        
        public void EndRuleSetRemove(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RuleSetRemoveAsync(int CPRuleSetID, string key) {
            this.RuleSetRemoveAsync(CPRuleSetID, key, null);
        }
        
        public void RuleSetRemoveAsync(int CPRuleSetID, string key, object userState) {
            if ((this.RuleSetRemoveOperationCompleted == null)) {
                this.RuleSetRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleSetRemoveOperationCompleted);
            }
            this.InvokeAsync("RuleSetRemove", new object[] {
                        CPRuleSetID,
                        key}, this.RuleSetRemoveOperationCompleted, userState);
        }
        
        private void OnRuleSetRemoveOperationCompleted(object arg) {
            if ((this.RuleSetRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RuleSetRemoveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteRecommendation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteRecommendation(int EpisodeID, int CPProblemLibraryID, string key) {
            this.Invoke("DeleteRecommendation", new object[] {
                        EpisodeID,
                        CPProblemLibraryID,
                        key});
        }
        
        public System.IAsyncResult BeginDeleteRecommendation(int EpisodeID, int CPProblemLibraryID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRecommendation", new object[] {
                        EpisodeID,
                        CPProblemLibraryID,
                        key}, callback, asyncState);
        }
        
        public void EndDeleteRecommendation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteRecommendationAsync(int EpisodeID, int CPProblemLibraryID, string key) {
            this.DeleteRecommendationAsync(EpisodeID, CPProblemLibraryID, key, null);
        }
        
        public void DeleteRecommendationAsync(int EpisodeID, int CPProblemLibraryID, string key, object userState) {
            if ((this.DeleteRecommendationOperationCompleted == null)) {
                this.DeleteRecommendationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecommendationOperationCompleted);
            }
            this.InvokeAsync("DeleteRecommendation", new object[] {
                        EpisodeID,
                        CPProblemLibraryID,
                        key}, this.DeleteRecommendationOperationCompleted, userState);
        }
        
        private void OnDeleteRecommendationOperationCompleted(object arg) {
            if ((this.DeleteRecommendationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecommendationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMeeting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMeeting(int MeetingID, string key) {
            object[] results = this.Invoke("DeleteMeeting", new object[] {
                        MeetingID,
                        key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteMeeting(int MeetingID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteMeeting", new object[] {
                        MeetingID,
                        key}, callback, asyncState);
        }
        
        public int EndDeleteMeeting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DeleteMeetingAsync(int MeetingID, string key) {
            this.DeleteMeetingAsync(MeetingID, key, null);
        }
        
        public void DeleteMeetingAsync(int MeetingID, string key, object userState) {
            if ((this.DeleteMeetingOperationCompleted == null)) {
                this.DeleteMeetingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMeetingOperationCompleted);
            }
            this.InvokeAsync("DeleteMeeting", new object[] {
                        MeetingID,
                        key}, this.DeleteMeetingOperationCompleted, userState);
        }
        
        private void OnDeleteMeetingOperationCompleted(object arg) {
            if ((this.DeleteMeetingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMeetingCompleted(this, new DeleteMeetingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPWorksheetSelect_ReadOnly", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPWorksheetSelect_ReadOnly(int EpisodeID, int IncludeClosed, string key) {
            object[] results = this.Invoke("CPWorksheetSelect_ReadOnly", new object[] {
                        EpisodeID,
                        IncludeClosed,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPWorksheetSelect_ReadOnly(int EpisodeID, int IncludeClosed, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPWorksheetSelect_ReadOnly", new object[] {
                        EpisodeID,
                        IncludeClosed,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPWorksheetSelect_ReadOnly(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPWorksheetSelect_ReadOnlyAsync(int EpisodeID, int IncludeClosed, string key) {
            this.CPWorksheetSelect_ReadOnlyAsync(EpisodeID, IncludeClosed, key, null);
        }
        
        public void CPWorksheetSelect_ReadOnlyAsync(int EpisodeID, int IncludeClosed, string key, object userState) {
            if ((this.CPWorksheetSelect_ReadOnlyOperationCompleted == null)) {
                this.CPWorksheetSelect_ReadOnlyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPWorksheetSelect_ReadOnlyOperationCompleted);
            }
            this.InvokeAsync("CPWorksheetSelect_ReadOnly", new object[] {
                        EpisodeID,
                        IncludeClosed,
                        key}, this.CPWorksheetSelect_ReadOnlyOperationCompleted, userState);
        }
        
        private void OnCPWorksheetSelect_ReadOnlyOperationCompleted(object arg) {
            if ((this.CPWorksheetSelect_ReadOnlyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPWorksheetSelect_ReadOnlyCompleted(this, new CPWorksheetSelect_ReadOnlyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownloadLetters", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] DownloadLetters(DataSet ds, int FacilityID, string key) {
            object[] results = this.Invoke("DownloadLetters", new object[] {
                        ds,
                        FacilityID,
                        key});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginDownloadLetters(DataSet ds, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadLetters", new object[] {
                        ds,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public string[] EndDownloadLetters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void DownloadLettersAsync(DataSet ds, int FacilityID, string key) {
            this.DownloadLettersAsync(ds, FacilityID, key, null);
        }
        
        public void DownloadLettersAsync(DataSet ds, int FacilityID, string key, object userState) {
            if ((this.DownloadLettersOperationCompleted == null)) {
                this.DownloadLettersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadLettersOperationCompleted);
            }
            this.InvokeAsync("DownloadLetters", new object[] {
                        ds,
                        FacilityID,
                        key}, this.DownloadLettersOperationCompleted, userState);
        }
        
        private void OnDownloadLettersOperationCompleted(object arg) {
            if ((this.DownloadLettersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadLettersCompleted(this, new DownloadLettersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPRecommendSourceSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPRecommendSourceSelect(int CPRuleSetID, string key) {
            object[] results = this.Invoke("CPRecommendSourceSelect", new object[] {
                        CPRuleSetID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPRecommendSourceSelect(int CPRuleSetID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPRecommendSourceSelect", new object[] {
                        CPRuleSetID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPRecommendSourceSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPRecommendSourceSelectAsync(int CPRuleSetID, string key) {
            this.CPRecommendSourceSelectAsync(CPRuleSetID, key, null);
        }
        
        public void CPRecommendSourceSelectAsync(int CPRuleSetID, string key, object userState) {
            if ((this.CPRecommendSourceSelectOperationCompleted == null)) {
                this.CPRecommendSourceSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPRecommendSourceSelectOperationCompleted);
            }
            this.InvokeAsync("CPRecommendSourceSelect", new object[] {
                        CPRuleSetID,
                        key}, this.CPRecommendSourceSelectOperationCompleted, userState);
        }
        
        private void OnCPRecommendSourceSelectOperationCompleted(object arg) {
            if ((this.CPRecommendSourceSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPRecommendSourceSelectCompleted(this, new CPRecommendSourceSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPHistorySelect(int EpisodeID, int CPSetID, int TypeID, int IncludeClosed, string key) {
            object[] results = this.Invoke("CPHistorySelect", new object[] {
                        EpisodeID,
                        CPSetID,
                        TypeID,
                        IncludeClosed,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPHistorySelect(int EpisodeID, int CPSetID, int TypeID, int IncludeClosed, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPHistorySelect", new object[] {
                        EpisodeID,
                        CPSetID,
                        TypeID,
                        IncludeClosed,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPHistorySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPHistorySelectAsync(int EpisodeID, int CPSetID, int TypeID, int IncludeClosed, string key) {
            this.CPHistorySelectAsync(EpisodeID, CPSetID, TypeID, IncludeClosed, key, null);
        }
        
        public void CPHistorySelectAsync(int EpisodeID, int CPSetID, int TypeID, int IncludeClosed, string key, object userState) {
            if ((this.CPHistorySelectOperationCompleted == null)) {
                this.CPHistorySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPHistorySelectOperationCompleted);
            }
            this.InvokeAsync("CPHistorySelect", new object[] {
                        EpisodeID,
                        CPSetID,
                        TypeID,
                        IncludeClosed,
                        key}, this.CPHistorySelectOperationCompleted, userState);
        }
        
        private void OnCPHistorySelectOperationCompleted(object arg) {
            if ((this.CPHistorySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPHistorySelectCompleted(this, new CPHistorySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPDescriptionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet CPDescriptionSelect(int CPSetID, int TypeID, string key) {
            object[] results = this.Invoke("CPDescriptionSelect", new object[] {
                        CPSetID,
                        TypeID,
                        key});
            return ((DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCPDescriptionSelect(int CPSetID, int TypeID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CPDescriptionSelect", new object[] {
                        CPSetID,
                        TypeID,
                        key}, callback, asyncState);
        }
        
        public DataSet EndCPDescriptionSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSet)(results[0]));
        }
        
        public void CPDescriptionSelectAsync(int CPSetID, int TypeID, string key) {
            this.CPDescriptionSelectAsync(CPSetID, TypeID, key, null);
        }
        
        public void CPDescriptionSelectAsync(int CPSetID, int TypeID, string key, object userState) {
            if ((this.CPDescriptionSelectOperationCompleted == null)) {
                this.CPDescriptionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCPDescriptionSelectOperationCompleted);
            }
            this.InvokeAsync("CPDescriptionSelect", new object[] {
                        CPSetID,
                        TypeID,
                        key}, this.CPDescriptionSelectOperationCompleted, userState);
        }
        
        private void OnCPDescriptionSelectOperationCompleted(object arg) {
            if ((this.CPDescriptionSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CPDescriptionSelectCompleted(this, new CPDescriptionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
