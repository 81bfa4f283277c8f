#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MDSReportSoap", Namespace="http://tempuri.org/")]
    public partial class MDSReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetMDSRugsSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSAcuityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSAcuityByAcuityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSAnswerEvaluationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSAnswerEvaluationDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSAssessmentByFormTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSignaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDSCaseMixOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDS3RugsSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback rptMDS3Schedule_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback rptMDS3Incomplete_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3AnswerEvaluation_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3Acuity_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3AcuityByResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3NYSCaseMixOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3AnswerEvaluationDetail_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3CaseMixOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3AssessmentXFormTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3TherapyGapOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMDS3ReimbursementTherapyMinutesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public MDSReport() {
            this.Url = "http://reports.example/reportservice/MDSReport.asmx";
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
        
        /// <remarks/>
        public event GetMDSRugsSummaryCompletedEventHandler GetMDSRugsSummaryCompleted;
        
        /// <remarks/>
        public event GetMDSAcuityCompletedEventHandler GetMDSAcuityCompleted;
        
        /// <remarks/>
        public event GetMDSAcuityByAcuityCompletedEventHandler GetMDSAcuityByAcuityCompleted;
        
        /// <remarks/>
        public event GetMDSScheduleCompletedEventHandler GetMDSScheduleCompleted;
        
        /// <remarks/>
        public event GetMDSAnswerEvaluationCompletedEventHandler GetMDSAnswerEvaluationCompleted;
        
        /// <remarks/>
        public event GetMDSAnswerEvaluationDetailCompletedEventHandler GetMDSAnswerEvaluationDetailCompleted;
        
        /// <remarks/>
        public event GetMDSAssessmentByFormTypeCompletedEventHandler GetMDSAssessmentByFormTypeCompleted;
        
        /// <remarks/>
        public event GetMDSSignaturesCompletedEventHandler GetMDSSignaturesCompleted;
        
        /// <remarks/>
        public event RptMDSCaseMixCompletedEventHandler RptMDSCaseMixCompleted;
        
        /// <remarks/>
        public event GetMDS3RugsSummaryCompletedEventHandler GetMDS3RugsSummaryCompleted;
        
        /// <remarks/>
        public event rptMDS3Schedule_SelectCompletedEventHandler rptMDS3Schedule_SelectCompleted;
        
        /// <remarks/>
        public event rptMDS3Incomplete_SelectCompletedEventHandler rptMDS3Incomplete_SelectCompleted;
        
        /// <remarks/>
        public event RptMDS3AnswerEvaluation_SelectCompletedEventHandler RptMDS3AnswerEvaluation_SelectCompleted;
        
        /// <remarks/>
        public event RptMDS3Acuity_SelectCompletedEventHandler RptMDS3Acuity_SelectCompleted;
        
        /// <remarks/>
        public event RptMDS3AcuityByResidentCompletedEventHandler RptMDS3AcuityByResidentCompleted;
        
        /// <remarks/>
        public event RptMDS3NYSCaseMixCompletedEventHandler RptMDS3NYSCaseMixCompleted;
        
        /// <remarks/>
        public event RptMDS3AnswerEvaluationDetail_SelectCompletedEventHandler RptMDS3AnswerEvaluationDetail_SelectCompleted;
        
        /// <remarks/>
        public event RptMDS3CaseMixCompletedEventHandler RptMDS3CaseMixCompleted;
        
        /// <remarks/>
        public event RptMDS3AssessmentXFormTypeCompletedEventHandler RptMDS3AssessmentXFormTypeCompleted;
        
        /// <remarks/>
        public event RptMDS3TherapyGapCompletedEventHandler RptMDS3TherapyGapCompleted;
        
        /// <remarks/>
        public event RptMDS3ReimbursementTherapyMinutesCompletedEventHandler RptMDS3ReimbursementTherapyMinutesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSRugsSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSRugsSummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key) {
            object[] results = this.Invoke("GetMDSRugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSRugsSummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSRugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSRugsSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSRugsSummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key) {
            this.GetMDSRugsSummaryAsync(OrgUnit, BeginDate, EndDate, VELLABEX, FacilityID, xLevelOfCareID, ExcludeFromSubmission, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSRugsSummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key, object userState) {
            if ((this.GetMDSRugsSummaryOperationCompleted == null)) {
                this.GetMDSRugsSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSRugsSummaryOperationCompleted);
            }
            this.InvokeAsync("GetMDSRugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key}, this.GetMDSRugsSummaryOperationCompleted, userState);
        }
        
        private void OnGetMDSRugsSummaryOperationCompleted(object arg) {
            if ((this.GetMDSRugsSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSRugsSummaryCompleted(this, new GetMDSRugsSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSAcuity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSAcuity(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            object[] results = this.Invoke("GetMDSAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSAcuity(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSAcuity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSAcuityAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            this.GetMDSAcuityAsync(OrgUnit, FacilityID, BeginDate, EndDate, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSAcuityAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, object userState) {
            if ((this.GetMDSAcuityOperationCompleted == null)) {
                this.GetMDSAcuityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSAcuityOperationCompleted);
            }
            this.InvokeAsync("GetMDSAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, this.GetMDSAcuityOperationCompleted, userState);
        }
        
        private void OnGetMDSAcuityOperationCompleted(object arg) {
            if ((this.GetMDSAcuityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSAcuityCompleted(this, new GetMDSAcuityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSAcuityByAcuity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSAcuityByAcuity(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            object[] results = this.Invoke("GetMDSAcuityByAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSAcuityByAcuity(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSAcuityByAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSAcuityByAcuity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSAcuityByAcuityAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            this.GetMDSAcuityByAcuityAsync(OrgUnit, FacilityID, BeginDate, EndDate, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSAcuityByAcuityAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, object userState) {
            if ((this.GetMDSAcuityByAcuityOperationCompleted == null)) {
                this.GetMDSAcuityByAcuityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSAcuityByAcuityOperationCompleted);
            }
            this.InvokeAsync("GetMDSAcuityByAcuity", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, this.GetMDSAcuityByAcuityOperationCompleted, userState);
        }
        
        private void OnGetMDSAcuityByAcuityOperationCompleted(object arg) {
            if ((this.GetMDSAcuityByAcuityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSAcuityByAcuityCompleted(this, new GetMDSAcuityByAcuityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSchedule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSchedule(int OrgUnit, int FacilityID, int Status, string Key) {
            object[] results = this.Invoke("GetMDSSchedule", new object[] {
                        OrgUnit,
                        FacilityID,
                        Status,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSSchedule(int OrgUnit, int FacilityID, int Status, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSSchedule", new object[] {
                        OrgUnit,
                        FacilityID,
                        Status,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSSchedule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSScheduleAsync(int OrgUnit, int FacilityID, int Status, string Key) {
            this.GetMDSScheduleAsync(OrgUnit, FacilityID, Status, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSScheduleAsync(int OrgUnit, int FacilityID, int Status, string Key, object userState) {
            if ((this.GetMDSScheduleOperationCompleted == null)) {
                this.GetMDSScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSScheduleOperationCompleted);
            }
            this.InvokeAsync("GetMDSSchedule", new object[] {
                        OrgUnit,
                        FacilityID,
                        Status,
                        Key}, this.GetMDSScheduleOperationCompleted, userState);
        }
        
        private void OnGetMDSScheduleOperationCompleted(object arg) {
            if ((this.GetMDSScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSScheduleCompleted(this, new GetMDSScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSAnswerEvaluation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSAnswerEvaluation(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key) {
            object[] results = this.Invoke("GetMDSAnswerEvaluation", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSAnswerEvaluation(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSAnswerEvaluation", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSAnswerEvaluation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSAnswerEvaluationAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key) {
            this.GetMDSAnswerEvaluationAsync(OrgUnit, FacilityID, BeginDate, EndDate, SubmissionStatus, xMDSPrimaryReasonID, xMDSAssessmentTypeID, Field1, Type1, Value1, Question1, Answer1, Field2, Type2, Value2, Question2, Answer2, Field3, Type3, Value3, Question3, Answer3, Field4, Type4, Value4, Question4, Answer4, Field5, Type5, Value5, Question5, Answer5, Field6, Type6, Value6, Question6, Answer6, Field7, Type7, Value7, Question7, Answer7, Field8, Type8, Value8, Question8, Answer8, Field9, Type9, Value9, Question9, Answer9, Field10, Type10, Value10, Question10, Answer10, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSAnswerEvaluationAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key, object userState) {
            if ((this.GetMDSAnswerEvaluationOperationCompleted == null)) {
                this.GetMDSAnswerEvaluationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSAnswerEvaluationOperationCompleted);
            }
            this.InvokeAsync("GetMDSAnswerEvaluation", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key}, this.GetMDSAnswerEvaluationOperationCompleted, userState);
        }
        
        private void OnGetMDSAnswerEvaluationOperationCompleted(object arg) {
            if ((this.GetMDSAnswerEvaluationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSAnswerEvaluationCompleted(this, new GetMDSAnswerEvaluationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSAnswerEvaluationDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSAnswerEvaluationDetail(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key) {
            object[] results = this.Invoke("GetMDSAnswerEvaluationDetail", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSAnswerEvaluationDetail(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSAnswerEvaluationDetail", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSAnswerEvaluationDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSAnswerEvaluationDetailAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key) {
            this.GetMDSAnswerEvaluationDetailAsync(OrgUnit, FacilityID, BeginDate, EndDate, SubmissionStatus, xMDSPrimaryReasonID, xMDSAssessmentTypeID, Field1, Type1, Value1, Question1, Answer1, Field2, Type2, Value2, Question2, Answer2, Field3, Type3, Value3, Question3, Answer3, Field4, Type4, Value4, Question4, Answer4, Field5, Type5, Value5, Question5, Answer5, Field6, Type6, Value6, Question6, Answer6, Field7, Type7, Value7, Question7, Answer7, Field8, Type8, Value8, Question8, Answer8, Field9, Type9, Value9, Question9, Answer9, Field10, Type10, Value10, Question10, Answer10, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSAnswerEvaluationDetailAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SubmissionStatus, int xMDSPrimaryReasonID, int xMDSAssessmentTypeID, string Field1, int Type1, string Value1, int Question1, int Answer1, string Field2, int Type2, string Value2, int Question2, int Answer2, string Field3, int Type3, string Value3, int Question3, int Answer3, string Field4, int Type4, string Value4, int Question4, int Answer4, string Field5, int Type5, string Value5, int Question5, int Answer5, string Field6, int Type6, string Value6, int Question6, int Answer6, string Field7, int Type7, string Value7, int Question7, int Answer7, string Field8, int Type8, string Value8, int Question8, int Answer8, string Field9, int Type9, string Value9, int Question9, int Answer9, string Field10, int Type10, string Value10, int Question10, int Answer10, string Key, object userState) {
            if ((this.GetMDSAnswerEvaluationDetailOperationCompleted == null)) {
                this.GetMDSAnswerEvaluationDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSAnswerEvaluationDetailOperationCompleted);
            }
            this.InvokeAsync("GetMDSAnswerEvaluationDetail", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SubmissionStatus,
                        xMDSPrimaryReasonID,
                        xMDSAssessmentTypeID,
                        Field1,
                        Type1,
                        Value1,
                        Question1,
                        Answer1,
                        Field2,
                        Type2,
                        Value2,
                        Question2,
                        Answer2,
                        Field3,
                        Type3,
                        Value3,
                        Question3,
                        Answer3,
                        Field4,
                        Type4,
                        Value4,
                        Question4,
                        Answer4,
                        Field5,
                        Type5,
                        Value5,
                        Question5,
                        Answer5,
                        Field6,
                        Type6,
                        Value6,
                        Question6,
                        Answer6,
                        Field7,
                        Type7,
                        Value7,
                        Question7,
                        Answer7,
                        Field8,
                        Type8,
                        Value8,
                        Question8,
                        Answer8,
                        Field9,
                        Type9,
                        Value9,
                        Question9,
                        Answer9,
                        Field10,
                        Type10,
                        Value10,
                        Question10,
                        Answer10,
                        Key}, this.GetMDSAnswerEvaluationDetailOperationCompleted, userState);
        }
        
        private void OnGetMDSAnswerEvaluationDetailOperationCompleted(object arg) {
            if ((this.GetMDSAnswerEvaluationDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSAnswerEvaluationDetailCompleted(this, new GetMDSAnswerEvaluationDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSAssessmentByFormType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSAssessmentByFormType(int orgUnit, System.DateTime assessmentBeginDate, System.DateTime assessmentEndDate, int formType, int showProcessedOnly, int sortOrder, int facilityID, string Key) {
            object[] results = this.Invoke("GetMDSAssessmentByFormType", new object[] {
                        orgUnit,
                        assessmentBeginDate,
                        assessmentEndDate,
                        formType,
                        showProcessedOnly,
                        sortOrder,
                        facilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSAssessmentByFormType(int orgUnit, System.DateTime assessmentBeginDate, System.DateTime assessmentEndDate, int formType, int showProcessedOnly, int sortOrder, int facilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSAssessmentByFormType", new object[] {
                        orgUnit,
                        assessmentBeginDate,
                        assessmentEndDate,
                        formType,
                        showProcessedOnly,
                        sortOrder,
                        facilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSAssessmentByFormType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSAssessmentByFormTypeAsync(int orgUnit, System.DateTime assessmentBeginDate, System.DateTime assessmentEndDate, int formType, int showProcessedOnly, int sortOrder, int facilityID, string Key) {
            this.GetMDSAssessmentByFormTypeAsync(orgUnit, assessmentBeginDate, assessmentEndDate, formType, showProcessedOnly, sortOrder, facilityID, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSAssessmentByFormTypeAsync(int orgUnit, System.DateTime assessmentBeginDate, System.DateTime assessmentEndDate, int formType, int showProcessedOnly, int sortOrder, int facilityID, string Key, object userState) {
            if ((this.GetMDSAssessmentByFormTypeOperationCompleted == null)) {
                this.GetMDSAssessmentByFormTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSAssessmentByFormTypeOperationCompleted);
            }
            this.InvokeAsync("GetMDSAssessmentByFormType", new object[] {
                        orgUnit,
                        assessmentBeginDate,
                        assessmentEndDate,
                        formType,
                        showProcessedOnly,
                        sortOrder,
                        facilityID,
                        Key}, this.GetMDSAssessmentByFormTypeOperationCompleted, userState);
        }
        
        private void OnGetMDSAssessmentByFormTypeOperationCompleted(object arg) {
            if ((this.GetMDSAssessmentByFormTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSAssessmentByFormTypeCompleted(this, new GetMDSAssessmentByFormTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSignatures", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSignatures(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int MDSAssessmentType, int ProcessingStatus, int IncludeComments, int SortOrder, string Key) {
            object[] results = this.Invoke("GetMDSSignatures", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        MDSAssessmentType,
                        ProcessingStatus,
                        IncludeComments,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDSSignatures(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int MDSAssessmentType, int ProcessingStatus, int IncludeComments, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDSSignatures", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        MDSAssessmentType,
                        ProcessingStatus,
                        IncludeComments,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDSSignatures(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDSSignaturesAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int MDSAssessmentType, int ProcessingStatus, int IncludeComments, int SortOrder, string Key) {
            this.GetMDSSignaturesAsync(OrgUnit, FacilityID, BeginDate, EndDate, MDSAssessmentType, ProcessingStatus, IncludeComments, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void GetMDSSignaturesAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int MDSAssessmentType, int ProcessingStatus, int IncludeComments, int SortOrder, string Key, object userState) {
            if ((this.GetMDSSignaturesOperationCompleted == null)) {
                this.GetMDSSignaturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDSSignaturesOperationCompleted);
            }
            this.InvokeAsync("GetMDSSignatures", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        MDSAssessmentType,
                        ProcessingStatus,
                        IncludeComments,
                        SortOrder,
                        Key}, this.GetMDSSignaturesOperationCompleted, userState);
        }
        
        private void OnGetMDSSignaturesOperationCompleted(object arg) {
            if ((this.GetMDSSignaturesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDSSignaturesCompleted(this, new GetMDSSignaturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDSCaseMix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDSCaseMix(System.Data.DataSet dsData, string Key) {
            object[] results = this.Invoke("RptMDSCaseMix", new object[] {
                        dsData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDSCaseMix(System.Data.DataSet dsData, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDSCaseMix", new object[] {
                        dsData,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDSCaseMix(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDSCaseMixAsync(System.Data.DataSet dsData, string Key) {
            this.RptMDSCaseMixAsync(dsData, Key, null);
        }
        
        /// <remarks/>
        public void RptMDSCaseMixAsync(System.Data.DataSet dsData, string Key, object userState) {
            if ((this.RptMDSCaseMixOperationCompleted == null)) {
                this.RptMDSCaseMixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDSCaseMixOperationCompleted);
            }
            this.InvokeAsync("RptMDSCaseMix", new object[] {
                        dsData,
                        Key}, this.RptMDSCaseMixOperationCompleted, userState);
        }
        
        private void OnRptMDSCaseMixOperationCompleted(object arg) {
            if ((this.RptMDSCaseMixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDSCaseMixCompleted(this, new RptMDSCaseMixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDS3RugsSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDS3RugsSummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key) {
            object[] results = this.Invoke("GetMDS3RugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMDS3RugsSummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMDS3RugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMDS3RugsSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMDS3RugsSummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key) {
            this.GetMDS3RugsSummaryAsync(OrgUnit, BeginDate, EndDate, VELLABEX, FacilityID, xLevelOfCareID, ExcludeFromSubmission, Key, null);
        }
        
        /// <remarks/>
        public void GetMDS3RugsSummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int VELLABEX, int FacilityID, int xLevelOfCareID, int ExcludeFromSubmission, string Key, object userState) {
            if ((this.GetMDS3RugsSummaryOperationCompleted == null)) {
                this.GetMDS3RugsSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMDS3RugsSummaryOperationCompleted);
            }
            this.InvokeAsync("GetMDS3RugsSummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        VELLABEX,
                        FacilityID,
                        xLevelOfCareID,
                        ExcludeFromSubmission,
                        Key}, this.GetMDS3RugsSummaryOperationCompleted, userState);
        }
        
        private void OnGetMDS3RugsSummaryOperationCompleted(object arg) {
            if ((this.GetMDS3RugsSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMDS3RugsSummaryCompleted(this, new GetMDS3RugsSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/rptMDS3Schedule_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet rptMDS3Schedule_Select(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pScheduleType, bool pOmitProcessedAssessments, int pSortOrder, string Key) {
            object[] results = this.Invoke("rptMDS3Schedule_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pScheduleType,
                        pOmitProcessedAssessments,
                        pSortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrptMDS3Schedule_Select(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pScheduleType, bool pOmitProcessedAssessments, int pSortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("rptMDS3Schedule_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pScheduleType,
                        pOmitProcessedAssessments,
                        pSortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndrptMDS3Schedule_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void rptMDS3Schedule_SelectAsync(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pScheduleType, bool pOmitProcessedAssessments, int pSortOrder, string Key) {
            this.rptMDS3Schedule_SelectAsync(pFacilityID, pOrgUnit, pBeginDate, pEndDate, pScheduleType, pOmitProcessedAssessments, pSortOrder, Key, null);
        }
        
        /// <remarks/>
        public void rptMDS3Schedule_SelectAsync(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pScheduleType, bool pOmitProcessedAssessments, int pSortOrder, string Key, object userState) {
            if ((this.rptMDS3Schedule_SelectOperationCompleted == null)) {
                this.rptMDS3Schedule_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrptMDS3Schedule_SelectOperationCompleted);
            }
            this.InvokeAsync("rptMDS3Schedule_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pScheduleType,
                        pOmitProcessedAssessments,
                        pSortOrder,
                        Key}, this.rptMDS3Schedule_SelectOperationCompleted, userState);
        }
        
        private void OnrptMDS3Schedule_SelectOperationCompleted(object arg) {
            if ((this.rptMDS3Schedule_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rptMDS3Schedule_SelectCompleted(this, new rptMDS3Schedule_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/rptMDS3Incomplete_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet rptMDS3Incomplete_Select(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pAssessmentTypes, int pSortOrder, bool pIncludeValidationDetails, string Key) {
            object[] results = this.Invoke("rptMDS3Incomplete_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pAssessmentTypes,
                        pSortOrder,
                        pIncludeValidationDetails,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrptMDS3Incomplete_Select(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pAssessmentTypes, int pSortOrder, bool pIncludeValidationDetails, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("rptMDS3Incomplete_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pAssessmentTypes,
                        pSortOrder,
                        pIncludeValidationDetails,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndrptMDS3Incomplete_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void rptMDS3Incomplete_SelectAsync(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pAssessmentTypes, int pSortOrder, bool pIncludeValidationDetails, string Key) {
            this.rptMDS3Incomplete_SelectAsync(pFacilityID, pOrgUnit, pBeginDate, pEndDate, pAssessmentTypes, pSortOrder, pIncludeValidationDetails, Key, null);
        }
        
        /// <remarks/>
        public void rptMDS3Incomplete_SelectAsync(int pFacilityID, int pOrgUnit, System.DateTime pBeginDate, System.DateTime pEndDate, int pAssessmentTypes, int pSortOrder, bool pIncludeValidationDetails, string Key, object userState) {
            if ((this.rptMDS3Incomplete_SelectOperationCompleted == null)) {
                this.rptMDS3Incomplete_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrptMDS3Incomplete_SelectOperationCompleted);
            }
            this.InvokeAsync("rptMDS3Incomplete_Select", new object[] {
                        pFacilityID,
                        pOrgUnit,
                        pBeginDate,
                        pEndDate,
                        pAssessmentTypes,
                        pSortOrder,
                        pIncludeValidationDetails,
                        Key}, this.rptMDS3Incomplete_SelectOperationCompleted, userState);
        }
        
        private void OnrptMDS3Incomplete_SelectOperationCompleted(object arg) {
            if ((this.rptMDS3Incomplete_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rptMDS3Incomplete_SelectCompleted(this, new rptMDS3Incomplete_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3AnswerEvaluation_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3AnswerEvaluation_Select(System.Data.DataSet dsData, string Key) {
            object[] results = this.Invoke("RptMDS3AnswerEvaluation_Select", new object[] {
                        dsData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3AnswerEvaluation_Select(System.Data.DataSet dsData, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3AnswerEvaluation_Select", new object[] {
                        dsData,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3AnswerEvaluation_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3AnswerEvaluation_SelectAsync(System.Data.DataSet dsData, string Key) {
            this.RptMDS3AnswerEvaluation_SelectAsync(dsData, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3AnswerEvaluation_SelectAsync(System.Data.DataSet dsData, string Key, object userState) {
            if ((this.RptMDS3AnswerEvaluation_SelectOperationCompleted == null)) {
                this.RptMDS3AnswerEvaluation_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3AnswerEvaluation_SelectOperationCompleted);
            }
            this.InvokeAsync("RptMDS3AnswerEvaluation_Select", new object[] {
                        dsData,
                        Key}, this.RptMDS3AnswerEvaluation_SelectOperationCompleted, userState);
        }
        
        private void OnRptMDS3AnswerEvaluation_SelectOperationCompleted(object arg) {
            if ((this.RptMDS3AnswerEvaluation_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3AnswerEvaluation_SelectCompleted(this, new RptMDS3AnswerEvaluation_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3Acuity_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3Acuity_Select(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMDS3Acuity_Select", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3Acuity_Select(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3Acuity_Select", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3Acuity_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3Acuity_SelectAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int SortOrder, string Key) {
            this.RptMDS3Acuity_SelectAsync(OrgUnit, FacilityID, BeginDate, EndDate, PayorID, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3Acuity_SelectAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int SortOrder, string Key, object userState) {
            if ((this.RptMDS3Acuity_SelectOperationCompleted == null)) {
                this.RptMDS3Acuity_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3Acuity_SelectOperationCompleted);
            }
            this.InvokeAsync("RptMDS3Acuity_Select", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        SortOrder,
                        Key}, this.RptMDS3Acuity_SelectOperationCompleted, userState);
        }
        
        private void OnRptMDS3Acuity_SelectOperationCompleted(object arg) {
            if ((this.RptMDS3Acuity_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3Acuity_SelectCompleted(this, new RptMDS3Acuity_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3AcuityByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3AcuityByResident(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMDS3AcuityByResident", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3AcuityByResident(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3AcuityByResident", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3AcuityByResident(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3AcuityByResidentAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            this.RptMDS3AcuityByResidentAsync(OrgUnit, FacilityID, BeginDate, EndDate, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3AcuityByResidentAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key, object userState) {
            if ((this.RptMDS3AcuityByResidentOperationCompleted == null)) {
                this.RptMDS3AcuityByResidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3AcuityByResidentOperationCompleted);
            }
            this.InvokeAsync("RptMDS3AcuityByResident", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key}, this.RptMDS3AcuityByResidentOperationCompleted, userState);
        }
        
        private void OnRptMDS3AcuityByResidentOperationCompleted(object arg) {
            if ((this.RptMDS3AcuityByResidentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3AcuityByResidentCompleted(this, new RptMDS3AcuityByResidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3NYSCaseMix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3NYSCaseMix(System.Data.DataSet dsData, string Key) {
            object[] results = this.Invoke("RptMDS3NYSCaseMix", new object[] {
                        dsData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3NYSCaseMix(System.Data.DataSet dsData, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3NYSCaseMix", new object[] {
                        dsData,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3NYSCaseMix(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3NYSCaseMixAsync(System.Data.DataSet dsData, string Key) {
            this.RptMDS3NYSCaseMixAsync(dsData, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3NYSCaseMixAsync(System.Data.DataSet dsData, string Key, object userState) {
            if ((this.RptMDS3NYSCaseMixOperationCompleted == null)) {
                this.RptMDS3NYSCaseMixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3NYSCaseMixOperationCompleted);
            }
            this.InvokeAsync("RptMDS3NYSCaseMix", new object[] {
                        dsData,
                        Key}, this.RptMDS3NYSCaseMixOperationCompleted, userState);
        }
        
        private void OnRptMDS3NYSCaseMixOperationCompleted(object arg) {
            if ((this.RptMDS3NYSCaseMixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3NYSCaseMixCompleted(this, new RptMDS3NYSCaseMixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3AnswerEvaluationDetail_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3AnswerEvaluationDetail_Select(System.Data.DataSet dsData, string Key) {
            object[] results = this.Invoke("RptMDS3AnswerEvaluationDetail_Select", new object[] {
                        dsData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3AnswerEvaluationDetail_Select(System.Data.DataSet dsData, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3AnswerEvaluationDetail_Select", new object[] {
                        dsData,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3AnswerEvaluationDetail_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3AnswerEvaluationDetail_SelectAsync(System.Data.DataSet dsData, string Key) {
            this.RptMDS3AnswerEvaluationDetail_SelectAsync(dsData, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3AnswerEvaluationDetail_SelectAsync(System.Data.DataSet dsData, string Key, object userState) {
            if ((this.RptMDS3AnswerEvaluationDetail_SelectOperationCompleted == null)) {
                this.RptMDS3AnswerEvaluationDetail_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3AnswerEvaluationDetail_SelectOperationCompleted);
            }
            this.InvokeAsync("RptMDS3AnswerEvaluationDetail_Select", new object[] {
                        dsData,
                        Key}, this.RptMDS3AnswerEvaluationDetail_SelectOperationCompleted, userState);
        }
        
        private void OnRptMDS3AnswerEvaluationDetail_SelectOperationCompleted(object arg) {
            if ((this.RptMDS3AnswerEvaluationDetail_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3AnswerEvaluationDetail_SelectCompleted(this, new RptMDS3AnswerEvaluationDetail_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3CaseMix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3CaseMix(System.Data.DataSet dsData, string Key) {
            object[] results = this.Invoke("RptMDS3CaseMix", new object[] {
                        dsData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3CaseMix(System.Data.DataSet dsData, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3CaseMix", new object[] {
                        dsData,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3CaseMix(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3CaseMixAsync(System.Data.DataSet dsData, string Key) {
            this.RptMDS3CaseMixAsync(dsData, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3CaseMixAsync(System.Data.DataSet dsData, string Key, object userState) {
            if ((this.RptMDS3CaseMixOperationCompleted == null)) {
                this.RptMDS3CaseMixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3CaseMixOperationCompleted);
            }
            this.InvokeAsync("RptMDS3CaseMix", new object[] {
                        dsData,
                        Key}, this.RptMDS3CaseMixOperationCompleted, userState);
        }
        
        private void OnRptMDS3CaseMixOperationCompleted(object arg) {
            if ((this.RptMDS3CaseMixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3CaseMixCompleted(this, new RptMDS3CaseMixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3AssessmentXFormType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3AssessmentXFormType(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AssessmentCode, int Processed, int ReadyToProcess, int ExcludeFromProcessing, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMDS3AssessmentXFormType", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AssessmentCode,
                        Processed,
                        ReadyToProcess,
                        ExcludeFromProcessing,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3AssessmentXFormType(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AssessmentCode, int Processed, int ReadyToProcess, int ExcludeFromProcessing, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3AssessmentXFormType", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AssessmentCode,
                        Processed,
                        ReadyToProcess,
                        ExcludeFromProcessing,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3AssessmentXFormType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3AssessmentXFormTypeAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AssessmentCode, int Processed, int ReadyToProcess, int ExcludeFromProcessing, int SortOrder, string Key) {
            this.RptMDS3AssessmentXFormTypeAsync(OrgUnit, FacilityID, BeginDate, EndDate, AssessmentCode, Processed, ReadyToProcess, ExcludeFromProcessing, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3AssessmentXFormTypeAsync(int OrgUnit, int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AssessmentCode, int Processed, int ReadyToProcess, int ExcludeFromProcessing, int SortOrder, string Key, object userState) {
            if ((this.RptMDS3AssessmentXFormTypeOperationCompleted == null)) {
                this.RptMDS3AssessmentXFormTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3AssessmentXFormTypeOperationCompleted);
            }
            this.InvokeAsync("RptMDS3AssessmentXFormType", new object[] {
                        OrgUnit,
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AssessmentCode,
                        Processed,
                        ReadyToProcess,
                        ExcludeFromProcessing,
                        SortOrder,
                        Key}, this.RptMDS3AssessmentXFormTypeOperationCompleted, userState);
        }
        
        private void OnRptMDS3AssessmentXFormTypeOperationCompleted(object arg) {
            if ((this.RptMDS3AssessmentXFormTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3AssessmentXFormTypeCompleted(this, new RptMDS3AssessmentXFormTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3TherapyGap", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3TherapyGap(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int TherapyGap, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMDS3TherapyGap", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        TherapyGap,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3TherapyGap(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int TherapyGap, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3TherapyGap", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        TherapyGap,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3TherapyGap(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3TherapyGapAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int TherapyGap, int SortOrder, string Key) {
            this.RptMDS3TherapyGapAsync(FacilityID, OrgUnit, BeginDate, EndDate, TherapyGap, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3TherapyGapAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int TherapyGap, int SortOrder, string Key, object userState) {
            if ((this.RptMDS3TherapyGapOperationCompleted == null)) {
                this.RptMDS3TherapyGapOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3TherapyGapOperationCompleted);
            }
            this.InvokeAsync("RptMDS3TherapyGap", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        TherapyGap,
                        SortOrder,
                        Key}, this.RptMDS3TherapyGapOperationCompleted, userState);
        }
        
        private void OnRptMDS3TherapyGapOperationCompleted(object arg) {
            if ((this.RptMDS3TherapyGapCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3TherapyGapCompleted(this, new RptMDS3TherapyGapCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMDS3ReimbursementTherapyMinutes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMDS3ReimbursementTherapyMinutes(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int RugsChange, string Key) {
            object[] results = this.Invoke("RptMDS3ReimbursementTherapyMinutes", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        RugsChange,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMDS3ReimbursementTherapyMinutes(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int RugsChange, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMDS3ReimbursementTherapyMinutes", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        RugsChange,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMDS3ReimbursementTherapyMinutes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMDS3ReimbursementTherapyMinutesAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int RugsChange, string Key) {
            this.RptMDS3ReimbursementTherapyMinutesAsync(FacilityID, OrgUnit, BeginDate, EndDate, SortOrder, RugsChange, Key, null);
        }
        
        /// <remarks/>
        public void RptMDS3ReimbursementTherapyMinutesAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int RugsChange, string Key, object userState) {
            if ((this.RptMDS3ReimbursementTherapyMinutesOperationCompleted == null)) {
                this.RptMDS3ReimbursementTherapyMinutesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMDS3ReimbursementTherapyMinutesOperationCompleted);
            }
            this.InvokeAsync("RptMDS3ReimbursementTherapyMinutes", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        RugsChange,
                        Key}, this.RptMDS3ReimbursementTherapyMinutesOperationCompleted, userState);
        }
        
        private void OnRptMDS3ReimbursementTherapyMinutesOperationCompleted(object arg) {
            if ((this.RptMDS3ReimbursementTherapyMinutesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMDS3ReimbursementTherapyMinutesCompleted(this, new RptMDS3ReimbursementTherapyMinutesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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

#pragma warning restore 1591
