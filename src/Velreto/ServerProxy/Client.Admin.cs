/*
 * Wraps three remote operations as typed methods. Each packs its arguments into an object array in
 * declared order, hands that array and the operation name to Invoke, and casts the first reply
 * element to its return type. Key is always sent as the last element.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // Client proxy.
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentFlagSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentFlagSelect(int ResidentFlagID, string Key) {
            // The array order must follow the parameter order. ResidentFlagUpdate is the risky
            // case: its three int IDs would still compile if swapped but would send each value
            // under another's name.
            object[] results = this.Invoke("ResidentFlagSelect", new object[] {
                        ResidentFlagID,
                        Key});
            // A null reply returns null, since a reference cast of null succeeds.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentFlagUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResidentFlagUpdate(int ResidentFlagID, string Description, string ShortDesc, int ClassificationID, int ShapeID, int ColorID, string Key) {
            object[] results = this.Invoke("ResidentFlagUpdate", new object[] {
                        ResidentFlagID,
                        Description,
                        ShortDesc,
                        ClassificationID,
                        ShapeID,
                        ColorID,
                        Key});
            // Unboxing needs a boxed int exactly. A null reply throws NullReferenceException
            // rather than giving 0, and a boxed long throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateBillingClinicalCodeFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateBillingClinicalCodeFile(string Description, string Key) {
            object[] results = this.Invoke("CreateBillingClinicalCodeFile", new object[] {
                        Description,
                        Key});
            // Same unboxing rule as ResidentFlagUpdate: a boxed 7 comes back as 7.
            return ((int)(results[0]));
        }
        
    }
}
