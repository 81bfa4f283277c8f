/*
 * Each method turns one administration operation of a SOAP service into a blocking call. All of
 * them follow the same path. The arguments go into an object array in declaration order, with Key
 * always last. That array and the operation name go to Invoke, which returns the reply parts as an
 * object array. Element 0 holds the web method's return value and is unboxed or cast to the
 * declared type. Methods declared void drop the reply. The class keeps no state of its own between
 * calls, so these methods can be called in any order. The method name, the string passed to Invoke
 * and the parameter names must stay in step, because the wrapped literal binding uses them as the
 * XML element names.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // Maintenance proxy.
    public partial class Maintenance {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddCoinsurance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddCoinsurance(System.DateTime DtCoinsurance, decimal Amount, int InsuranceID, string Key) {
            // The four values go out in parameter order because Invoke matches array positions to
            // this method's parameters. Reordering the array would put the DateTime where the
            // decimal Amount is expected. Amount travels as an exact decimal, so cents are not
            // rounded in transit.
            object[] results = this.Invoke("AddCoinsurance", new object[] {
                        DtCoinsurance,
                        Amount,
                        InsuranceID,
                        Key});
            // Element 0 is the service's return value. The (int) unboxing throws
            // NullReferenceException if that element is null, and InvalidCastException if it holds
            // any other boxed type. A change in the service's return type therefore fails here
            // rather than in the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CFT_GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CFT_GetData(int FacilityID, string Key) {
            // The string must equal this method's name, because Invoke uses it to find the SOAP
            // metadata on the proxy type. FacilityID and Key become child elements named exactly
            // like the parameters.
            object[] results = this.Invoke("CFT_GetData", new object[] {
                        FacilityID,
                        Key});
            // This is a reference cast, not unboxing. A null element 0 comes back as a null
            // DataSet instead of throwing, so callers of CFT_GetData must allow for null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CFT_SetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CFT_SetData(int FacilityID, int NxClaimFormID, string Version, string Category, string Type, string ModuleName, int RuleType, string Params, int NxClaimFormPreviewID, string Key) {
            // There are ten elements, indexes 0 to 9, with Key at 9. The int identifiers
            // FacilityID, NxClaimFormID and NxClaimFormPreviewID sit at 0, 1 and 8. Swapping two
            // of them would compile and serialize without error and yet address different records.
            // The reply is dropped, so success shows only as the absence of an exception.
            this.Invoke("CFT_SetData", new object[] {
                        FacilityID,
                        NxClaimFormID,
                        Version,
                        Category,
                        Type,
                        ModuleName,
                        RuleType,
                        Params,
                        NxClaimFormPreviewID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CPAdminSelect(int FacilityID, string Key) {
            // This has the same two-element shape as CFT_GetData. Only the operation name differs,
            // and that name alone decides which server routine runs.
            object[] results = this.Invoke("CPAdminSelect", new object[] {
                        FacilityID,
                        Key});
            // The DataSet returned here is the type CPAdminUpdate accepts, so it can be edited and
            // passed straight back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CPAdminUpdate(System.Data.DataSet ds, string Key) {
            // A DataSet is serialized with its schema and per-row states. Rows added, modified or
            // deleted since the last AcceptChanges are marked as such in the request. Calling
            // AcceptChanges before this call would strip those marks and delete removed rows
            // locally.
            this.Invoke("CPAdminUpdate", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClaimFormPayorOverride_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ClaimFormPayorOverride_Select(int PayorID, string Key) {
            // Unlike the facility-scoped reads in this class, this read is keyed only by PayorID,
            // and no FacilityID is sent.
            object[] results = this.Invoke("ClaimFormPayorOverride_Select", new object[] {
                        PayorID,
                        Key});
            // A reply of any type other than DataSet throws InvalidCastException at this cast. A
            // null reply passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClaimFormPayorOverride_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClaimFormPayorOverride_Update(int ClaimFormPayorOverrideID, int XClaimFormID, int PayorID, string Params, string Key) {
            // There are five elements: ClaimFormPayorOverrideID at 0, XClaimFormID at 1, PayorID
            // at 2, Params at 3 and Key at 4. Params is a plain string sent as is, so any
            // structure inside it is parsed, if at all, by the service.
            object[] results = this.Invoke("ClaimFormPayorOverride_Update", new object[] {
                        ClaimFormPayorOverrideID,
                        XClaimFormID,
                        PayorID,
                        Params,
                        Key});
            // The int goes back to the caller uninterpreted. The proxy draws no conclusion from
            // its value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteFacilityContact", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFacilityContact(int ID, string Type, string Key) {
            // Type is a free-form string sent alongside the ID. The proxy does not restrict its
            // values, so a misspelt value reaches the server unchanged.
            object[] results = this.Invoke("DeleteFacilityContact", new object[] {
                        ID,
                        Type,
                        Key});
            // Whatever int the service reports for the delete is returned untouched, with no
            // mapping to success or failure here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteFund", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFund(int FundID, string Key) {
            // Only one identifier plus Key is sent. The calling thread blocks until the reply
            // arrives or the underlying web request fails or times out.
            object[] results = this.Invoke("DeleteFund", new object[] {
                        FundID,
                        Key});
            // DeleteFund and EditFundCheck both take a FundID and return an int, so their results
            // for the same fund can be compared directly. Neither value is interpreted here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteFundLimit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFundLimit(int FundLimitID, string Key) {
            // FundLimitID is the only identifier sent. Calling DeleteFund sends no limit IDs, so
            // any cleanup of a fund's limits depends on this call or on the server.
            object[] results = this.Invoke("DeleteFundLimit", new object[] {
                        FundLimitID,
                        Key});
            // If the response carried no return element, element 0 would be null and this unboxing
            // would throw NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteFundTransaction", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFundTransaction(int FundTransactionID, string Key) {
            // FundTransactionID is a 32-bit int, so identifiers beyond Int32.MaxValue cannot be
            // sent through this proxy.
            object[] results = this.Invoke("DeleteFundTransaction", new object[] {
                        FundTransactionID,
                        Key});
            // The result has the same shape as EditFundTransactionCheck for the same
            // FundTransactionID, so callers can treat both alike.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteInsurance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteInsurance(int InsuranceID, int XInsuranceID, string Key) {
            // InsuranceID and XInsuranceID are both ints, at positions 0 and 1. Passing them the
            // other way round still compiles and serializes, so the position in the array is the
            // only thing that tells them apart.
            object[] results = this.Invoke("DeleteInsurance", new object[] {
                        InsuranceID,
                        XInsuranceID,
                        Key});
            // The value is returned without translation. Any meaning of particular values belongs
            // to the server.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMDSTrigger", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMDSTrigger(int xRAPSTriggerID, string Key) {
            // The parameter is spelled xRAPSTriggerID with a lower-case x. Under the wrapped
            // literal style that exact spelling is the request element name, so renaming the
            // parameter would change the message the server receives.
            object[] results = this.Invoke("DeleteMDSTrigger", new object[] {
                        xRAPSTriggerID,
                        Key});
            // Unboxing needs an exactly boxed int. A reply deserialized as another numeric type,
            // such as long, would throw InvalidCastException even when the value fits.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteService(int ServiceID, int XServiceID, string Key) {
            // This has the same ID-plus-X-ID layout as DeleteInsurance: ServiceID at 0, XServiceID
            // at 1 and Key at 2.
            object[] results = this.Invoke("DeleteService", new object[] {
                        ServiceID,
                        XServiceID,
                        Key});
            // Element 0 is the only reply value this operation carries. DeleteServiceCode, by
            // contrast, drops its reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteServiceCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteServiceCode(int ServiceCodeID, string Key) {
            // Unlike DeleteService, this call drops the reply. A failed delete reaches the caller
            // only as an exception thrown by Invoke, for example a SOAP fault.
            this.Invoke("DeleteServiceCode", new object[] {
                        ServiceCodeID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditFundCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditFundCheck(int FundID, string Key) {
            // The request sends only FundID and Key and carries no change data, so whatever this
            // reports about the fund is worked out on the server.
            object[] results = this.Invoke("EditFundCheck", new object[] {
                        FundID,
                        Key});
            // The int is handed back raw. The caller decides what a given value permits.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditFundTransactionCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditFundTransactionCheck(int FundTransactionID, string Key) {
            // This follows EditFundCheck one level down, keyed by FundTransactionID instead of
            // FundID.
            object[] results = this.Invoke("EditFundTransactionCheck", new object[] {
                        FundTransactionID,
                        Key});
            // A network failure or timeout throws from Invoke before this line runs. No default
            // value is ever returned in place of a real reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityAdmin_CheckFacilityContacts_Clinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FacilityAdmin_CheckFacilityContacts_Clinician(int ID, int FacilityID, string Key) {
            // ID at 0 and FacilityID at 1 let the service scope the clinician check to one
            // facility. The MedicalFacility variant below sends the same three-element layout
            // under another operation name.
            object[] results = this.Invoke("FacilityAdmin_CheckFacilityContacts_Clinician", new object[] {
                        ID,
                        FacilityID,
                        Key});
            // The int reply keeps the meaning the service gives it. The proxy adds no threshold
            // and no conversion to bool.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityAdmin_CheckFacilityContacts_MedicalFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FacilityAdmin_CheckFacilityContacts_MedicalFacility(int ID, int FacilityID, string Key) {
            // The layout is identical to the clinician check. Only the operation string tells the
            // two apart, and Invoke also uses that string to locate this method's metadata.
            object[] results = this.Invoke("FacilityAdmin_CheckFacilityContacts_MedicalFacility", new object[] {
                        ID,
                        FacilityID,
                        Key});
            // The same unboxing applies. A caller comparing clinician and medical-facility checks
            // gets two independent ints from two separate round trips.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityAdmin_CheckLevelOfCare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FacilityAdmin_CheckLevelOfCare(int xLevelOfCareID, int FacilityID, string Key) {
            // xLevelOfCareID goes first and FacilityID second, as in the signature. The element
            // name keeps its lower-case x.
            object[] results = this.Invoke("FacilityAdmin_CheckLevelOfCare", new object[] {
                        xLevelOfCareID,
                        FacilityID,
                        Key});
            // The reply is returned as is. A missing return element would surface as
            // NullReferenceException from the unboxing.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityAdmin_DeletePRIAssessor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FacilityAdmin_DeletePRIAssessor(int AssessorID, string Key) {
            // No FacilityID is sent, so the assessor is identified by AssessorID alone. The
            // matching read, GetFacilityAdmin_PRIAssessor, is facility-scoped instead.
            object[] results = this.Invoke("FacilityAdmin_DeletePRIAssessor", new object[] {
                        AssessorID,
                        Key});
            // The int result is passed back unchanged for the caller to inspect.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminBillingDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GLAdminBillingDelete(int GLAdminBillingID, string Key) {
            // This is void, so the reply is dropped. Unlike GLAdminBillingUpdate, nothing confirms
            // which row was affected, and only an exception signals failure.
            this.Invoke("GLAdminBillingDelete", new object[] {
                        GLAdminBillingID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminBillingUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLAdminBillingUpdate(int GLAdminBillingID, int InsuranceID, int UnitID, int ServiceID, string RevenueAccount, string ARAccount, string AllowanceAccount, string CashAccount, string WriteOffAccount, string BadDebtAccount, string UnappliedCashAccount, string StatAccount, int RevenueAccountID, int ARAccountID, int AllowanceAccountID, int CashAccountID, int WriteOffAccountID, int BadDebtAccountID, int UnappliedCashAccountID, int StatAccountID, int FacilityID, string Key) {
            // There are 22 elements: the 21 parameters at 0 to 20 and Key at 21. Each text account
            // sits exactly eight places before its ID. For example, RevenueAccount is at 4 and
            // RevenueAccountID at 12, and StatAccount is at 11 and StatAccountID at 19. Keep that
            // pairing when adding an account, or the text and the ID of different accounts will go
            // out together.
            object[] results = this.Invoke("GLAdminBillingUpdate", new object[] {
                        GLAdminBillingID,
                        InsuranceID,
                        UnitID,
                        ServiceID,
                        RevenueAccount,
                        ARAccount,
                        AllowanceAccount,
                        CashAccount,
                        WriteOffAccount,
                        BadDebtAccount,
                        UnappliedCashAccount,
                        StatAccount,
                        RevenueAccountID,
                        ARAccountID,
                        AllowanceAccountID,
                        CashAccountID,
                        WriteOffAccountID,
                        BadDebtAccountID,
                        UnappliedCashAccountID,
                        StatAccountID,
                        FacilityID,
                        Key});
            // The int comes back from element 0 unchecked. The proxy does not compare it with the
            // GLAdminBillingID that was sent.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminResidentFundDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GLAdminResidentFundDelete(int GLAdminResidentFundID, string Key) {
            // This is the void counterpart of GLAdminResidentFundUpdate for one row ID. Failure is
            // reported only by an exception.
            this.Invoke("GLAdminResidentFundDelete", new object[] {
                        GLAdminResidentFundID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminResidentFundUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLAdminResidentFundUpdate(int GLAdminResidentFundID, int UnitID, int TransactionCode, string AssetAccount, string LiabilityAccount, int AssetAccountID, int LiabilityAccountID, int FacilityID, string Key) {
            // There are nine elements: GLAdminResidentFundID 0, UnitID 1, TransactionCode 2,
            // AssetAccount 3, LiabilityAccount 4, AssetAccountID 5, LiabilityAccountID 6,
            // FacilityID 7 and Key 8. TransactionCode is an int, so any code outside that type
            // cannot be sent.
            object[] results = this.Invoke("GLAdminResidentFundUpdate", new object[] {
                        GLAdminResidentFundID,
                        UnitID,
                        TransactionCode,
                        AssetAccount,
                        LiabilityAccount,
                        AssetAccountID,
                        LiabilityAccountID,
                        FacilityID,
                        Key});
            // The result is returned raw, just as GLAdminBillingUpdate returns its own.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLAdminSelect(int FacilityID, string Key) {
            // A single facility-scoped read. Both GL update methods above take a FacilityID as
            // well, so the rows shown and the rows saved can be scoped alike.
            object[] results = this.Invoke("GLAdminSelect", new object[] {
                        FacilityID,
                        Key});
            // The DataSet is deserialized from the reply together with its schema, so its tables
            // and columns are those the service sent, not a fixed client-side shape.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLMappingVerification", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLMappingVerification(int FacilityID, System.DateTime AsOfDate, string Key) {
            // AsOfDate is serialized as an xs:dateTime. Time-zone handling follows the
            // serializer's rules for the value's DateTimeKind, so a Local value and an Unspecified
            // value with the same clock time can reach the server differently.
            object[] results = this.Invoke("GLMappingVerification", new object[] {
                        FacilityID,
                        AsOfDate,
                        Key});
            // The verification output arrives as a DataSet, with null passed through if the reply
            // element is empty.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusAdmin(string Key) {
            // Key is the only argument, so this read has no facility or ID filter on the client
            // side.
            object[] results = this.Invoke("GetCensusAdmin", new object[] {
                        Key});
            // A non-DataSet reply would throw InvalidCastException here. Null is returned as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusAdmin_Payor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusAdmin_Payor(string Key) {
            // This is the payor-side companion to GetCensusAdmin, equally unfiltered apart from
            // Key.
            object[] results = this.Invoke("GetCensusAdmin_Payor", new object[] {
                        Key});
            // SetCensusAdmin_PayorAssociation writes individual associations by ID rather than by
            // sending back this DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClinician(int ClinicianID, string Key) {
            // This read is keyed by ClinicianID alone, with no FacilityID. It is unlike the
            // facility-scoped contact reads further down.
            object[] results = this.Invoke("GetClinician", new object[] {
                        ClinicianID,
                        Key});
            // The reply DataSet is a new object built from the response, so later edits to it do
            // not reach the server unless it is sent by a write method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Billing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Billing(int FacilityID, string Key) {
            // This is the first of a run of GetFacilityAdmin_ reads that share one layout:
            // FacilityID at 0 and Key at 1. Only the operation name selects which settings come
            // back.
            object[] results = this.Invoke("GetFacilityAdmin_Billing", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_Billing takes a DataSet of this type and returns nothing, so saving
            // billing settings gives no int result to check.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Census", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Census(int FacilityID, string Key) {
            // FacilityID scopes the census settings. An ID with no matching facility is sent
            // anyway, because the proxy checks nothing.
            object[] results = this.Invoke("GetFacilityAdmin_Census", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_Census accepts this DataSet type and returns an int, unlike the
            // void billing save.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Collections", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Collections(int FacilityID, string Key) {
            // The reply feeds the collections screens. The writes for this area are split across
            // SetFacilityAdmin_CollectionsGroup, _CollectionsStatus and _CollectionsTasks.
            object[] results = this.Invoke("GetFacilityAdmin_Collections", new object[] {
                        FacilityID,
                        Key});
            // One DataSet comes back even though three separate collections write methods exist.
            // Which tables it holds is decided by the service.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_County", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_County(int FacilityID, string Key) {
            // County settings are read per facility. SetFacilityAdmin_County, the save, is void.
            object[] results = this.Invoke("GetFacilityAdmin_County", new object[] {
                        FacilityID,
                        Key});
            // Null is passed through when the reply element is absent, so code that reads tables
            // from the result must allow for it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_FacilityContacts_Clinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_FacilityContacts_Clinician(int FacilityID, string Key) {
            // Clinician contacts are listed per facility. Adding or removing them goes through
            // SetFacilityAdmin_FacilityContacts_Clinician and DeleteFacilityContact.
            object[] results = this.Invoke("GetFacilityAdmin_FacilityContacts_Clinician", new object[] {
                        FacilityID,
                        Key});
            // The returned rows can be passed back through
            // SetFacilityAdmin_FacilityContacts_Clinician, which takes the same DataSet type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_FacilityContacts_MedicalFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_FacilityContacts_MedicalFacility(int FacilityID, string Key) {
            // This is the medical-facility twin of the clinician contacts read, with an identical
            // request layout.
            object[] results = this.Invoke("GetFacilityAdmin_FacilityContacts_MedicalFacility", new object[] {
                        FacilityID,
                        Key});
            // The save counterpart SetFacilityAdmin_FacilityContacts_MedicalFacility takes a
            // DataSet and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_FacilityInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_FacilityInfo(int FacilityID, string Key) {
            // The general facility record is read per FacilityID.
            object[] results = this.Invoke("GetFacilityAdmin_FacilityInfo", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_FacilityInfo returns an int when this DataSet is saved back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_FundCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_FundCodes(int FacilityID, string Key) {
            // Fund codes are read per facility, and SetFacilityAdmin_FundCodes sends them back.
            object[] results = this.Invoke("GetFacilityAdmin_FundCodes", new object[] {
                        FacilityID,
                        Key});
            // The DataSet is cast, not copied, so the caller receives the deserialized object
            // itself.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_FundLimit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_FundLimit(int FacilityID, string Key) {
            // Fund limits are read per facility. Single limits are removed with DeleteFundLimit,
            // by ID, rather than by saving this set.
            object[] results = this.Invoke("GetFacilityAdmin_FundLimit", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_FundLimit saves a DataSet of this type and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_HardClose", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_HardClose(int FacilityID, string Key) {
            // The hard-close settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_HardClose", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_HardClose returns a DataSet, not an int, so a save there hands back
            // fresh data instead of a count or code.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_LevelOfCare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_LevelOfCare(int FacilityID, string Key) {
            // The level-of-care rows are read per facility. FacilityAdmin_CheckLevelOfCare takes
            // the same FacilityID along with one xLevelOfCareID.
            object[] results = this.Invoke("GetFacilityAdmin_LevelOfCare", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_LevelOfCare saves this DataSet type and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_MDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_MDS(int FacilityID, string Key) {
            // The MDS settings are read per facility. Trigger rows have their own reads and writes
            // in GetMDSTriggers_Admin and SetMDSTriggers_Admin.
            object[] results = this.Invoke("GetFacilityAdmin_MDS", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_MDS takes this DataSet type back and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_MDSMaritalStatusMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_MDSMaritalStatusMapping(int FacilityID, string Key) {
            // The marital status mapping is read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_MDSMaritalStatusMapping", new object[] {
                        FacilityID,
                        Key});
            // Its save, SetFacilityAdmin_MDSMaritalStatusMapping, is void, so no int confirms the
            // write.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Medicaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Medicaid(int FacilityID, string Key) {
            // The Medicaid settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_Medicaid", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_Medicaid returns an int after saving this DataSet type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Medicare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Medicare(int FacilityID, string Key) {
            // The Medicare settings are read per facility, with the same two-element request.
            object[] results = this.Invoke("GetFacilityAdmin_Medicare", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_Medicare is the matching save and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_NAMI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_NAMI(int FacilityID, string Key) {
            // The NAMI settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_NAMI", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_NAMI takes this DataSet type and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_PRI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_PRI(int FacilityID, string Key) {
            // The PRI settings are read per facility. Assessors are a separate read, just below.
            object[] results = this.Invoke("GetFacilityAdmin_PRI", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_PRI is the matching save and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_PRIAssessor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_PRIAssessor(int FacilityID, string Key) {
            // The PRI assessors are read per facility. Deleting one uses
            // FacilityAdmin_DeletePRIAssessor with the AssessorID alone.
            object[] results = this.Invoke("GetFacilityAdmin_PRIAssessor", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_PRIAssessor saves a DataSet of this type and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_PrintBills", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_PrintBills(int FacilityID, string Key) {
            // The bill-printing settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_PrintBills", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_PrintBills returns an int when given this DataSet back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Private", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Private(int FacilityID, string Key) {
            // The private-pay settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_Private", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_Private is the matching save and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_Report", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_Report(int FacilityID, string Key) {
            // The report settings are read as a DataSet. The save, SetFacilityAdmin_Report, takes
            // two strings instead of a DataSet.
            object[] results = this.Invoke("GetFacilityAdmin_Report", new object[] {
                        FacilityID,
                        Key});
            // Because the save takes AgingRanges and ReportXML as strings, the caller must pull
            // those values out of this DataSet before saving.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_ResidentFund", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_ResidentFund(int FacilityID, string Key) {
            // The resident fund settings are read per facility.
            object[] results = this.Invoke("GetFacilityAdmin_ResidentFund", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_ResidentFund saves this DataSet type and returns an int.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityContacts2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityContacts2(int FacilityID, string Key) {
            // This is facility-scoped like the contact reads above. Its save, SetFacilityContacts,
            // takes a DataSet and returns an int.
            object[] results = this.Invoke("GetFacilityContacts2", new object[] {
                        FacilityID,
                        Key});
            // The DataSet is returned as deserialized. A null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInsurancesAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInsurancesAll(string Key) {
            // Key is the only argument, so every insurance row the service chooses to return comes
            // back with no client-side filter.
            object[] results = this.Invoke("GetInsurancesAll", new object[] {
                        Key});
            // SetInsurancesAll sends a DataSet of this type back and is void.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInsurancesOne", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInsurancesOne(int InsuranceID, int FacilityID, string Key) {
            // InsuranceID at 0 and FacilityID at 1 narrow the read to one insurance as seen by one
            // facility. Swapping them would still serialize.
            object[] results = this.Invoke("GetInsurancesOne", new object[] {
                        InsuranceID,
                        FacilityID,
                        Key});
            // The single-insurance result is a full DataSet rather than a row, so the caller
            // indexes into its tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListBed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListBed(int FacilityID, string Key) {
            // The bed list is read per facility. Prices are changed through SetBedListPrice as a
            // DataSet, or one entry at a time through UpdateBedListPrice.
            object[] results = this.Invoke("GetListBed", new object[] {
                        FacilityID,
                        Key});
            // The returned DataSet has the type SetBedListPrice accepts.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSTriggers_Admin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSTriggers_Admin(int FacilityID, string Key) {
            // The MDS trigger rows are read for one facility.
            object[] results = this.Invoke("GetMDSTriggers_Admin", new object[] {
                        FacilityID,
                        Key});
            // Saving goes through SetMDSTriggers_Admin. Single rows are removed with
            // DeleteMDSTrigger by xRAPSTriggerID.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMedicalFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMedicalFacility(int MedicalFacilityID, string Key) {
            // This is keyed by MedicalFacilityID alone, the counterpart of GetClinician for the
            // other contact type.
            object[] results = this.Invoke("GetMedicalFacility", new object[] {
                        MedicalFacilityID,
                        Key});
            // The DataSet is cast from element 0. A mismatched reply type throws
            // InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPendingDenialCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPendingDenialCode(string Key) {
            // Key is the only argument. SetPendingDenialCode is the write for the same data.
            object[] results = this.Invoke("GetPendingDenialCode", new object[] {
                        Key});
            // SetPendingDenialCode returns an int when this DataSet type is saved back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSeedValue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSeedValue(int SeedType, string Key) {
            // SeedType is a plain int with no enum on the proxy side. The values it accepts are
            // defined by the service.
            object[] results = this.Invoke("GetSeedValue", new object[] {
                        SeedType,
                        Key});
            // The seed comes back as an int. Each call is a separate round trip, and the proxy
            // caches nothing, so two calls can return different values.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceCode(int ServiceID, int PayorID, string Key) {
            // ServiceID at 0 and PayorID at 1 select the codes for one service and payor pair.
            object[] results = this.Invoke("GetServiceCode", new object[] {
                        ServiceID,
                        PayorID,
                        Key});
            // SetServiceCode saves a DataSet of this type, and DeleteServiceCode removes one by
            // ServiceCodeID.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceSummarizationGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceSummarizationGroup(int GroupID, string Key) {
            // One summarization group is read by GroupID. GetSummarizationGroups below returns all
            // of them with Key alone.
            object[] results = this.Invoke("GetServiceSummarizationGroup", new object[] {
                        GroupID,
                        Key});
            // SetServiceSummarizationGroup returns an int when this DataSet type is sent back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServices(string Key) {
            // The services list is read with no filter other than Key.
            object[] results = this.Invoke("GetServices", new object[] {
                        Key});
            // SetServices takes this DataSet type back and is void.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStateLOCMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStateLOCMapping(int XMedicaidTypeID, string Key) {
            // XMedicaidTypeID selects which mapping set is read. Its upper-case X is kept as the
            // element name.
            object[] results = this.Invoke("GetStateLOCMapping", new object[] {
                        XMedicaidTypeID,
                        Key});
            // SetStateLOCMapping saves this DataSet type and drops the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSummarizationGroups", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSummarizationGroups(string Key) {
            // All summarization groups are read, with only Key sent.
            object[] results = this.Invoke("GetSummarizationGroups", new object[] {
                        Key});
            // SetSummarizationGroup is the void save for this DataSet type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MergeFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MergeFacility(int FacilityID1, int FacilityID2, string Key) {
            // FacilityID1 and FacilityID2 are told apart only by their position. Swapping them
            // compiles and sends a different request, and passing the same ID twice is not
            // rejected here.
            object[] results = this.Invoke("MergeFacility", new object[] {
                        FacilityID1,
                        FacilityID2,
                        Key});
            // The int is returned raw. The proxy does not check it before the caller goes on.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PayorFlatRateDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PayorFlatRateDelete(int PayorFlatRateID, string Key) {
            // This is void. Removing a flat rate gives no confirmation beyond the absence of an
            // exception.
            this.Invoke("PayorFlatRateDelete", new object[] {
                        PayorFlatRateID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PayorFlatRateSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet PayorFlatRateSelect(int PayorID, string Key) {
            // Flat rates are read per PayorID, with no FacilityID.
            object[] results = this.Invoke("PayorFlatRateSelect", new object[] {
                        PayorID,
                        Key});
            // PayorFlatRateUpdate writes single rates field by field rather than taking this
            // DataSet back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PayorFlatRateUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PayorFlatRateUpdate(int PayorFlatRateID, int PayorID, System.DateTime StartDate, System.DateTime EndDate, int ServiceID, decimal Rate, string RevenueCode, int AcuityID, string Key) {
            // There are nine elements: PayorFlatRateID 0, PayorID 1, StartDate 2, EndDate 3,
            // ServiceID 4, Rate 5, RevenueCode 6, AcuityID 7 and Key 8. Nothing here checks that
            // StartDate is on or before EndDate, so swapping the two dates sends a reversed range
            // unchanged.
            object[] results = this.Invoke("PayorFlatRateUpdate", new object[] {
                        PayorFlatRateID,
                        PayorID,
                        StartDate,
                        EndDate,
                        ServiceID,
                        Rate,
                        RevenueCode,
                        AcuityID,
                        Key});
            // The int from element 0 is handed back, whatever PayorFlatRateID was sent.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostImportPrices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostImportPrices(System.Data.DataSet ds, int FacilityID, string Key) {
            // This takes a DataSet of the type ProcessImportPrices returns, so a caller can
            // process, review, then post. The proxy does not enforce that order.
            this.Invoke("PostImportPrices", new object[] {
                        ds,
                        FacilityID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostImportPricesCSV", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostImportPricesCSV(System.Data.DataSet ds, int FacilityID, string Key) {
            // This is the CSV variant of PostImportPrices with the same three-element layout. It
            // pairs by type with ProcessImportPricesCSV.
            this.Invoke("PostImportPricesCSV", new object[] {
                        ds,
                        FacilityID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessImportPrices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessImportPrices(string Contents, int FacilityID, string Key) {
            // The whole Contents string travels as the text of one XML element. Markup characters
            // inside it are escaped, not embedded, and a large input makes a large request.
            object[] results = this.Invoke("ProcessImportPrices", new object[] {
                        Contents,
                        FacilityID,
                        Key});
            // The returned DataSet has the type PostImportPrices accepts.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessImportPricesCSV", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessImportPricesCSV(string Contents, int FacilityID, string Key) {
            // This matches ProcessImportPrices in layout. Only the operation name tells the
            // service to treat Contents as CSV.
            object[] results = this.Invoke("ProcessImportPricesCSV", new object[] {
                        Contents,
                        FacilityID,
                        Key});
            // The result is the DataSet type PostImportPricesCSV takes.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceCheckCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceCheckCodes(string[] Revenue, string Key) {
            // Each string in Revenue becomes its own child element, in array order. The service
            // receives the codes in the same sequence as the array.
            object[] results = this.Invoke("ServiceCheckCodes", new object[] {
                        Revenue,
                        Key});
            // One int is returned for the whole array, not one per code.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceGroupDefaultSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ServiceGroupDefaultSelect(string Key) {
            // Key is the only argument. ServiceGroupDefaultSet writes the same data back.
            object[] results = this.Invoke("ServiceGroupDefaultSelect", new object[] {
                        Key});
            // The reply DataSet has the type ServiceGroupDefaultSet accepts.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceGroupDefaultSet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ServiceGroupDefaultSet(System.Data.DataSet ds, string Key) {
            // This is a void save. Row states in ds are sent as they stand and are left unchanged
            // on the client afterwards.
            this.Invoke("ServiceGroupDefaultSet", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetBedListPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetBedListPrice(System.Data.DataSet ds, string Key) {
            // Serializing ds only reads it, so its rows keep their Added or Modified states after
            // the call until the caller runs AcceptChanges.
            this.Invoke("SetBedListPrice", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCensusAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetCensusAdmin(System.Data.DataSet ds, string Key) {
            // This saves the DataSet read by GetCensusAdmin. It is unfiltered like that read, and
            // the service decides what the rows mean.
            object[] results = this.Invoke("SetCensusAdmin", new object[] {
                        ds,
                        Key});
            // An int is returned, unlike some other saves in this class that are void.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCensusAdmin_PayorAssociation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetCensusAdmin_PayorAssociation(int PayorID, int ParentID, int XREFValueID, int ValueID, int FieldIndex, string Key) {
            // There are six elements: PayorID 0, ParentID 1, XREFValueID 2, ValueID 3, FieldIndex
            // 4 and Key 5. All five values are ints, so the compiler cannot catch a misplaced one.
            object[] results = this.Invoke("SetCensusAdmin_PayorAssociation", new object[] {
                        PayorID,
                        ParentID,
                        XREFValueID,
                        ValueID,
                        FieldIndex,
                        Key});
            // The int reply goes back unchanged. Any new association ID or status code is defined
            // by the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Billing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_Billing(System.Data.DataSet ds, string Key) {
            // The billing save is void. Compare the other SetFacilityAdmin_ saves, which mostly
            // return an int.
            this.Invoke("SetFacilityAdmin_Billing", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Census", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_Census(System.Data.DataSet ds, string Key) {
            // This sends the census DataSet read by GetFacilityAdmin_Census.
            object[] results = this.Invoke("SetFacilityAdmin_Census", new object[] {
                        ds,
                        Key});
            // The int comes back from element 0 and is not interpreted here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_CollectionsGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_CollectionsGroup(int GroupID, int FacilityID, string Key) {
            // GroupID at 0 and FacilityID at 1 are sent without a DataSet. This is the one
            // collections write that passes plain IDs.
            this.Invoke("SetFacilityAdmin_CollectionsGroup", new object[] {
                        GroupID,
                        FacilityID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_CollectionsStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_CollectionsStatus(System.Data.DataSet ds, string Key) {
            // This saves status rows as a DataSet and returns an int.
            object[] results = this.Invoke("SetFacilityAdmin_CollectionsStatus", new object[] {
                        ds,
                        Key});
            // A null element 0 would make this unboxing throw NullReferenceException rather than
            // return zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_CollectionsTasks", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_CollectionsTasks(System.Data.DataSet ds, string Key) {
            // This saves task rows as a DataSet, separately from the status rows.
            object[] results = this.Invoke("SetFacilityAdmin_CollectionsTasks", new object[] {
                        ds,
                        Key});
            // The int is returned raw for the caller to check.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_County", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_County(System.Data.DataSet ds, string Key) {
            // The county save is void, so it has no result to inspect.
            this.Invoke("SetFacilityAdmin_County", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_FacilityContacts_Clinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_FacilityContacts_Clinician(System.Data.DataSet ds, string Key) {
            // This sends the clinician contact rows read by
            // GetFacilityAdmin_FacilityContacts_Clinician.
            object[] results = this.Invoke("SetFacilityAdmin_FacilityContacts_Clinician", new object[] {
                        ds,
                        Key});
            // The result is an int, unlike DeleteFacilityContact's path, which takes an ID and a
            // Type string.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_FacilityContacts_MedicalFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_FacilityContacts_MedicalFacility(System.Data.DataSet ds, string Key) {
            // This sends the medical-facility contact rows, in the same shape as the clinician
            // save.
            object[] results = this.Invoke("SetFacilityAdmin_FacilityContacts_MedicalFacility", new object[] {
                        ds,
                        Key});
            // The int is passed back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_FacilityInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_FacilityInfo(System.Data.DataSet ds, string Key) {
            // This saves the general facility record read by GetFacilityAdmin_FacilityInfo.
            object[] results = this.Invoke("SetFacilityAdmin_FacilityInfo", new object[] {
                        ds,
                        Key});
            // An exception from Invoke, such as a SOAP fault, escapes before this return, so a
            // failed save never yields an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_FundCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_FundCodes(System.Data.DataSet ds, string Key) {
            // This saves the fund code rows.
            object[] results = this.Invoke("SetFacilityAdmin_FundCodes", new object[] {
                        ds,
                        Key});
            // The int is returned without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_FundLimit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_FundLimit(System.Data.DataSet ds, string Key) {
            // This saves the fund limit rows.
            object[] results = this.Invoke("SetFacilityAdmin_FundLimit", new object[] {
                        ds,
                        Key});
            // The int result is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_GLExport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_GLExport(System.Data.DataSet ds, string Key) {
            // The GL export save is void and has no read method in this class with a matching
            // name.
            this.Invoke("SetFacilityAdmin_GLExport", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_HardClose", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SetFacilityAdmin_HardClose(System.Data.DataSet ds, string Key) {
            // The ds argument is only serialized. The returned DataSet is a separate object built
            // from the reply, so the caller must use the return value to see the server's version.
            object[] results = this.Invoke("SetFacilityAdmin_HardClose", new object[] {
                        ds,
                        Key});
            // A null reply is returned as null. Callers that replace their copy with this result
            // must check for it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_InsuranceLevel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_InsuranceLevel(System.Data.DataSet ds, string Key) {
            // The insurance-level save has no matching GetFacilityAdmin_ read here.
            object[] results = this.Invoke("SetFacilityAdmin_InsuranceLevel", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_LevelOfCare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_LevelOfCare(System.Data.DataSet ds, string Key) {
            // This saves the level-of-care rows.
            object[] results = this.Invoke("SetFacilityAdmin_LevelOfCare", new object[] {
                        ds,
                        Key});
            // The result comes from element 0 as an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_MDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_MDS(System.Data.DataSet ds, string Key) {
            // This saves the MDS settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_MDS", new object[] {
                        ds,
                        Key});
            // The int is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_MDSMaritalStatusMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_MDSMaritalStatusMapping(System.Data.DataSet ds, string Key) {
            // The marital status mapping save is void.
            this.Invoke("SetFacilityAdmin_MDSMaritalStatusMapping", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Medicaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_Medicaid(System.Data.DataSet ds, string Key) {
            // This saves the Medicaid settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_Medicaid", new object[] {
                        ds,
                        Key});
            // The int result is returned without checks.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Medicare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_Medicare(System.Data.DataSet ds, string Key) {
            // This saves the Medicare settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_Medicare", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_NAMI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_NAMI(System.Data.DataSet ds, string Key) {
            // This saves the NAMI settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_NAMI", new object[] {
                        ds,
                        Key});
            // The int comes back from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_PRI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_PRI(System.Data.DataSet ds, string Key) {
            // This saves the PRI settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_PRI", new object[] {
                        ds,
                        Key});
            // The int result goes back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_PRIAssessor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_PRIAssessor(System.Data.DataSet ds, string Key) {
            // This saves assessor rows as a DataSet, whereas FacilityAdmin_DeletePRIAssessor
            // removes one by ID.
            object[] results = this.Invoke("SetFacilityAdmin_PRIAssessor", new object[] {
                        ds,
                        Key});
            // The int is passed back without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_PrintBills", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_PrintBills(System.Data.DataSet ds, string Key) {
            // This saves the bill-printing settings.
            object[] results = this.Invoke("SetFacilityAdmin_PrintBills", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Private", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_Private(System.Data.DataSet ds, string Key) {
            // This saves the private-pay settings rows.
            object[] results = this.Invoke("SetFacilityAdmin_Private", new object[] {
                        ds,
                        Key});
            // The int is returned from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_Report", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFacilityAdmin_Report(int FacilityID, string AgingRanges, string ReportXML, string Key) {
            // There are four elements: FacilityID 0, AgingRanges 1, ReportXML 2 and Key 3.
            // ReportXML is sent as escaped text, not as nested markup, so the service receives it
            // as a string.
            this.Invoke("SetFacilityAdmin_Report", new object[] {
                        FacilityID,
                        AgingRanges,
                        ReportXML,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_ResidentFund", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_ResidentFund(System.Data.DataSet ds, string Key) {
            // This saves the resident fund rows.
            object[] results = this.Invoke("SetFacilityAdmin_ResidentFund", new object[] {
                        ds,
                        Key});
            // The int is returned without checks.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityContacts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityContacts(System.Data.DataSet ds, string Key) {
            // This saves the contacts read by GetFacilityContacts2.
            object[] results = this.Invoke("SetFacilityContacts", new object[] {
                        ds,
                        Key});
            // The int result is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSTriggers_Admin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSTriggers_Admin(System.Data.DataSet ds, string Key) {
            // This saves the MDS trigger rows read by GetMDSTriggers_Admin.
            object[] results = this.Invoke("SetMDSTriggers_Admin", new object[] {
                        ds,
                        Key});
            // The int is passed back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPendingDenialCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPendingDenialCode(System.Data.DataSet ds, string Key) {
            // This saves the pending denial code rows from GetPendingDenialCode.
            object[] results = this.Invoke("SetPendingDenialCode", new object[] {
                        ds,
                        Key});
            // The int is returned from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetServiceCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetServiceCode(System.Data.DataSet ds, string Key) {
            // This saves service code rows for the pair chosen in GetServiceCode.
            object[] results = this.Invoke("SetServiceCode", new object[] {
                        ds,
                        Key});
            // The int result is returned without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetServiceSummarizationGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetServiceSummarizationGroup(System.Data.DataSet ds, string Key) {
            // This saves one summarization group's service rows.
            object[] results = this.Invoke("SetServiceSummarizationGroup", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetServices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetServices(System.Data.DataSet ds, string Key) {
            // The services save is void, so a failed save shows only as an exception.
            this.Invoke("SetServices", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetStateLOCMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetStateLOCMapping(System.Data.DataSet ds, string Key) {
            // The state level-of-care mapping save is void.
            this.Invoke("SetStateLOCMapping", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSummarizationGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetSummarizationGroup(System.Data.DataSet ds, string Key) {
            // The summarization group save is void, unlike SetServiceSummarizationGroup, which
            // returns an int.
            this.Invoke("SetSummarizationGroup", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetxREFSubplanOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetxREFSubplanOrgUnit(int XREFSubplanOrgUnit, int OrgUnitID, int SubplanID, int RevenueCodeID, string Key) {
            // There are five elements: XREFSubplanOrgUnit 0, OrgUnitID 1, SubplanID 2,
            // RevenueCodeID 3 and Key 4. The first parameter has no ID suffix, and that exact name
            // is the element sent.
            this.Invoke("SetxREFSubplanOrgUnit", new object[] {
                        XREFSubplanOrgUnit,
                        OrgUnitID,
                        SubplanID,
                        RevenueCodeID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleBedSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TripleBedSelect(int FacilityID, int InsuranceID, int ServiceID, string Key) {
            // FacilityID, InsuranceID and ServiceID at 0 to 2 narrow the read most.
            // TripleInsSelect takes none of them, and TripleServiceSelect takes the first two.
            object[] results = this.Invoke("TripleBedSelect", new object[] {
                        FacilityID,
                        InsuranceID,
                        ServiceID,
                        Key});
            // The DataSet is cast from element 0, with null passed through.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleInsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TripleInsSelect(string Key) {
            // Key is the only argument. This is the broadest of the Triple reads.
            object[] results = this.Invoke("TripleInsSelect", new object[] {
                        Key});
            // The reply is cast to DataSet. A mismatched reply type throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleServiceSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TripleServiceSelect(int FacilityID, int InsuranceID, string Key) {
            // FacilityID and InsuranceID narrow the read to one pair. Adding ServiceID gives
            // TripleBedSelect.
            object[] results = this.Invoke("TripleServiceSelect", new object[] {
                        FacilityID,
                        InsuranceID,
                        Key});
            // The DataSet is returned as deserialized.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleSingleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TripleSingleSelect(int XREFInsuranceServiceLocationID, string Key) {
            // A single XREFInsuranceServiceLocationID replaces the three-ID combination used by
            // TripleBedSelect.
            object[] results = this.Invoke("TripleSingleSelect", new object[] {
                        XREFInsuranceServiceLocationID,
                        Key});
            // The result is returned as a DataSet, even for a single cross-reference ID.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBedListPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBedListPrice(int BigTripleID, decimal Price, string Key) {
            // BigTripleID at 0 and Price at 1 change one entry. Price is sent as an exact decimal,
            // and the reply is dropped.
            this.Invoke("UpdateBedListPrice", new object[] {
                        BigTripleID,
                        Price,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCoinsurance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCoinsurance(System.DateTime DtCoinsurance, decimal Amount, int CoinsuranceID, string Key) {
            // The order matches AddCoinsurance except that position 2 holds CoinsuranceID, not
            // InsuranceID. Passing an insurance ID here would target the wrong kind of record
            // without any error from the proxy.
            this.Invoke("UpdateCoinsurance", new object[] {
                        DtCoinsurance,
                        Amount,
                        CoinsuranceID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityAdmin_CollectionCopy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FacilityAdmin_CollectionCopy(int FromFacilityID, int ToFacilityID, string Key) {
            // FromFacilityID at 0 and ToFacilityID at 1. Swapping them reverses the copy, and
            // equal IDs are not rejected here.
            this.Invoke("FacilityAdmin_CollectionCopy", new object[] {
                        FromFacilityID,
                        ToFacilityID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMedicaidAverageStateRate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMedicaidAverageStateRate(int xStateID, string Key) {
            // xStateID keeps its lower-case x as the element name.
            object[] results = this.Invoke("GetMedicaidAverageStateRate", new object[] {
                        xStateID,
                        Key});
            // SetMedicaidAverageStateRate takes this DataSet type back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMedicaidAverageStateRate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMedicaidAverageStateRate(System.Data.DataSet ds, string Key) {
            // This saves the average state rate rows and returns an int.
            object[] results = this.Invoke("SetMedicaidAverageStateRate", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetListPricePlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetListPricePlan(int FacilityID, int ListPricePlanID, string Key) {
            // FacilityID at 0 and ListPricePlanID at 1. This is void, so no confirmation comes
            // back.
            this.Invoke("SetListPricePlan", new object[] {
                        FacilityID,
                        ListPricePlanID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QuickEntryTripleBedSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet QuickEntryTripleBedSelect(int FacilityID, int InsuranceID, int ServiceID, string Key) {
            // The arguments and their order match TripleBedSelect exactly. Only the operation name
            // tells the service which result to build.
            object[] results = this.Invoke("QuickEntryTripleBedSelect", new object[] {
                        FacilityID,
                        InsuranceID,
                        ServiceID,
                        Key});
            // The DataSet is returned as deserialized.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRevenueCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRevenueCodes(string Key) {
            // Key is the only argument.
            object[] results = this.Invoke("GetRevenueCodes", new object[] {
                        Key});
            // A null reply comes back as null from this cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteGroupAttendance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteGroupAttendance(int DeleteType, int ID, string Key) {
            // DeleteType is a plain int sent at position 0, ahead of ID. The proxy does not
            // restrict its values.
            object[] results = this.Invoke("DeleteGroupAttendance", new object[] {
                        DeleteType,
                        ID,
                        Key});
            // The int result is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdmin_Code", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAdmin_Code(int CodeType, string Key) {
            // CodeType is an int selector. SetAdmin_Code saves the resulting DataSet type.
            object[] results = this.Invoke("GetAdmin_Code", new object[] {
                        CodeType,
                        Key});
            // The returned DataSet matches what SetAdmin_Code accepts.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityAdmin_GroupAttendance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityAdmin_GroupAttendance(int FacilityID, string Key) {
            // Group attendance settings are read per facility. DeleteGroupAttendance removes
            // single entries.
            object[] results = this.Invoke("GetFacilityAdmin_GroupAttendance", new object[] {
                        FacilityID,
                        Key});
            // SetFacilityAdmin_GroupAttendance is the matching save.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAdmin_Code", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetAdmin_Code(System.Data.DataSet ds, string Key) {
            // This saves the code rows read by GetAdmin_Code. CodeType is not sent, so the rows
            // themselves must carry whatever the service needs.
            object[] results = this.Invoke("SetAdmin_Code", new object[] {
                        ds,
                        Key});
            // The int is returned without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFacilityAdmin_GroupAttendance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetFacilityAdmin_GroupAttendance(System.Data.DataSet ds, string Key) {
            // This saves the group attendance rows.
            object[] results = this.Invoke("SetFacilityAdmin_GroupAttendance", new object[] {
                        ds,
                        Key});
            // The int comes back from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetInsurancesAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetInsurancesAll(System.Data.DataSet ds, string Key) {
            // This void save pairs with GetInsurancesAll.
            this.Invoke("SetInsurancesAll", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SummarizationGroups_CheckDuplicateService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SummarizationGroups_CheckDuplicateService(string XML, string Key) {
            // XML is a string, so it is escaped as text inside the element rather than embedded as
            // markup.
            object[] results = this.Invoke("SummarizationGroups_CheckDuplicateService", new object[] {
                        XML,
                        Key});
            // One int comes back for the whole XML payload.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FormularyPlanSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FormularyPlanSelect(string Key) {
            // Key is the only argument.
            object[] results = this.Invoke("FormularyPlanSelect", new object[] {
                        Key});
            // The DataSet is returned as deserialized.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionPayorStatusTaskOverride_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionPayorStatusTaskOverride_Select(int PayorID, int ParentPayorID, string Key) {
            // PayorID at 0 and ParentPayorID at 1 are both ints and are told apart only by their
            // position.
            object[] results = this.Invoke("CollectionPayorStatusTaskOverride_Select", new object[] {
                        PayorID,
                        ParentPayorID,
                        Key});
            // CollectionPayorStatusTaskOverride_Update saves a DataSet of this type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionPayorStatusTaskOverride_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CollectionPayorStatusTaskOverride_Update(System.Data.DataSet ds, string Key) {
            // This saves the override rows read by the matching _Select.
            object[] results = this.Invoke("CollectionPayorStatusTaskOverride_Update", new object[] {
                        ds,
                        Key});
            // The int is returned raw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetXREFInsuranceServiceGroupGL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetXREFInsuranceServiceGroupGL(int InsuranceID, int PartB, string Key) {
            // PartB is an int, not a bool. Whatever int the caller passes is sent unchanged.
            object[] results = this.Invoke("GetXREFInsuranceServiceGroupGL", new object[] {
                        InsuranceID,
                        PartB,
                        Key});
            // SetXREFInsuranceServiceGroupGL takes this DataSet type back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetXREFInsuranceServiceGroupGL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetXREFInsuranceServiceGroupGL(System.Data.DataSet ds, string Key) {
            // This saves the cross-reference rows. Their row states travel with the DataSet.
            object[] results = this.Invoke("SetXREFInsuranceServiceGroupGL", new object[] {
                        ds,
                        Key});
            // The int is returned without checks.
            return ((int)(results[0]));
        }
        
    }
}
