/*
 * Changes credentials through the UserSecurity proxy: one call changes the password of a named
 * user and one changes the numeric PIN of a user ID. Each is a blocking SOAP round trip whose int
 * result comes from the first element Invoke returns.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class UserSecurity {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangePassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ChangePassword(string UserName, string OldPassword, string NewPassword, string key) {
            // The parameter names, case included, become the request's element names, so UserName
            // and the others must keep their spelling.
            object[] results = this.Invoke("ChangePassword", new object[] {
                        UserName,
                        OldPassword,
                        NewPassword,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangePIN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ChangePIN(int UserID, int OldPIN, int NewPIN, string key) {
            // OldPIN and NewPIN are ints, so a PIN with leading zeros cannot be told apart from
            // the same digits without them.
            object[] results = this.Invoke("ChangePIN", new object[] {
                        UserID,
                        OldPIN,
                        NewPIN,
                        key});
            return ((int)(results[0]));
        }
    }
}
