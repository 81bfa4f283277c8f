/*
 * Client calls for the ResidentFundReport service covering balance, limit, transaction and
 * statement reports. Each is a synchronous SOAP request that forwards its arguments in signature
 * order to Invoke and casts the first result element. Most of them return a DataSet, while
 * SetResidentFundStatement returns a string array. The class keeps no state of its own, so every
 * filter the server needs must be passed on each call.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class ResidentFundReport {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundBalanceReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundBalanceReport(int OrgUnitID, int FacilityID, int ResidentStatusID, int FundID, System.DateTime AsOfDate, int OnlyNegativeBalances, int SortOrder, string key) {
            // OnlyNegativeBalances and SortOrder are ints passed through unchanged, and the client
            // does not validate them, so any value reaches the server.
            object[] results = this.Invoke("GetResidentFundBalanceReport", new object[] {
                        OrgUnitID,
                        FacilityID,
                        ResidentStatusID,
                        FundID,
                        AsOfDate,
                        OnlyNegativeBalances,
                        SortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundLimit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundLimit(int OrgUnitID, int FacilityID, System.DateTime AsOfDate, int FundID, int PayorID, int PrimaryPayor, decimal WithinLimit, int LimitTypeID, int SortOrder, string key) {
            // Ten arguments mix int, DateTime and decimal, with WithinLimit sent as a decimal.
            // Their order in the array must match the signature exactly, because the untyped array
            // accepts any misplacement at compile time.
            object[] results = this.Invoke("GetResidentFundLimit", new object[] {
                        OrgUnitID,
                        FacilityID,
                        AsOfDate,
                        FundID,
                        PayorID,
                        PrimaryPayor,
                        WithinLimit,
                        LimitTypeID,
                        SortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFundStatement", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetResidentFundStatement(System.Data.DataSet ds, int OrgUnitID, bool ByEpisode, int InHouse, int LOA, int Hospital, int Referral, int Preadmit, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, System.DateTime StatementBeginDate, System.DateTime StatementEndDate, System.DateTime StatementDate, int FundID, int FacilityID, int BalanceOnly, int ActivityOnly, int UserID, string key) {
            // Twenty arguments are sent in signature order. ByEpisode is the only bool, and the
            // status selectors from InHouse through Discharged are ints. The DateTime values are
            // serialized as XML dateTime, so their Kind decides whether an offset is sent.
            object[] results = this.Invoke("SetResidentFundStatement", new object[] {
                        ds,
                        OrgUnitID,
                        ByEpisode,
                        InHouse,
                        LOA,
                        Hospital,
                        Referral,
                        Preadmit,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        StatementBeginDate,
                        StatementEndDate,
                        StatementDate,
                        FundID,
                        FacilityID,
                        BalanceOnly,
                        ActivityOnly,
                        UserID,
                        key});
            // The reply is cast to string[], and a null result passes through as null.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundTransactionReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundTransactionReport(System.Data.DataSet ds, string key) {
            // Only a DataSet and key are sent, so any report criteria must travel inside ds rather
            // than as separate parameters.
            object[] results = this.Invoke("GetResidentFundTransactionReport", new object[] {
                        ds,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundTransactionSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundTransactionSummary(int OrgUnitID, int FacilityID, int FundID, System.DateTime BeginDate, System.DateTime EndDate, int TransactionID, string key) {
            // BeginDate and EndDate are sent in that order and are not checked against each other
            // here, so a reversed range reaches the server unchanged.
            object[] results = this.Invoke("GetResidentFundTransactionSummary", new object[] {
                        OrgUnitID,
                        FacilityID,
                        FundID,
                        BeginDate,
                        EndDate,
                        TransactionID,
                        key});
            // A null first element yields a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
