/*
 * Each method turns one server-side administration operation into a blocking SOAP round trip. Its
 * arguments go into an object array in declared order and are handed, with the method's name, to
 * the inherited Invoke. The first element of the returned array is cast to the declared type,
 * DataSet or int; the void methods discard it. No state is kept between calls beyond what the base
 * SoapHttpClientProtocol holds, such as its Url and Timeout, so the calls can be made in any
 * order. All of them send Key as the last argument.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // UserAdmin proxy.
    public partial class UserAdmin {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAccessAssignment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAccessAssignment(int xPanelID, int OrgUnitID, int GroupID, string Key) {
            // Under the wrapped literal style, every parameter is written as an XML element
            // bearing its own name. xPanelID, OrgUnitID, GroupID and Key must keep these exact
            // spellings, case included, for the server to bind them.
            object[] results = this.Invoke("DeleteAccessAssignment", new object[] {
                        xPanelID,
                        OrgUnitID,
                        GroupID,
                        Key});
            // The cast unboxes the first result. If the response carries a different type, it
            // throws InvalidCastException instead of returning a value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccessAssignments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccessAssignments(int UserID, string Key) {
            // This call takes only a UserID and the key. The _Field and _Panels variants below
            // narrow the query by panel, org unit and group instead.
            object[] results = this.Invoke("GetAccessAssignments", new object[] {
                        UserID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccessAssignments_Field", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccessAssignments_Field(int xPanelID, int OrgUnitID, int GroupID, string Key) {
            // Sends the same three identifiers as DeleteAccessAssignment, in the same order.
            object[] results = this.Invoke("GetAccessAssignments_Field", new object[] {
                        xPanelID,
                        OrgUnitID,
                        GroupID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccessAssignments_Panels", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccessAssignments_Panels(int UserID, int OrgUnitID, int GroupID, string Key) {
            // This call starts with UserID, whereas GetAccessAssignments_Field starts with
            // xPanelID. The order of each array follows its own method's parameter list.
            object[] results = this.Invoke("GetAccessAssignments_Panels", new object[] {
                        UserID,
                        OrgUnitID,
                        GroupID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAdmin(string Key) {
            // Key is the only argument, so the array holds a single element.
            object[] results = this.Invoke("GetGroupAdmin", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserGroupPermissionsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserGroupPermissionsSelect(int FacilityID, int ModuleID, int GroupID, int PanelID, int UserID, string Key) {
            // Six values go out in declared order, and Invoke maps them to parameters by position.
            // Inserting a value into the array without changing the signature would shift every
            // later value into the wrong element.
            object[] results = this.Invoke("GetUserGroupPermissionsSelect", new object[] {
                        FacilityID,
                        ModuleID,
                        GroupID,
                        PanelID,
                        UserID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PopulateUserGroupPermissions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet PopulateUserGroupPermissions(string Key) {
            object[] results = this.Invoke("PopulateUserGroupPermissions", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAccessAssignmentPanelSecurity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetAccessAssignmentPanelSecurity(int xPanelID, int xSecurityLevel, int OrgUnitID, int GroupID, string Key) {
            // Nothing is returned, so the call shows success only by not throwing. A server error
            // arrives as a SoapException.
            this.Invoke("SetAccessAssignmentPanelSecurity", new object[] {
                        xPanelID,
                        xSecurityLevel,
                        OrgUnitID,
                        GroupID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetXREFGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetXREFGroup(System.Data.DataSet ds, string Key) {
            // The whole DataSet is written into the request as XML, so the server gets its
            // contents as they are at the moment of this call.
            this.Invoke("SetXREFGroup", new object[] {
                        ds,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAccessAssignmentFieldSecurity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetAccessAssignmentFieldSecurity(int xPanelID, int xFieldID, int xSecurityLevel, int OrgUnitID, int GroupID, string Key) {
            // This takes the same arguments as SetAccessAssignmentPanelSecurity plus xFieldID,
            // which sits second, right after xPanelID.
            this.Invoke("SetAccessAssignmentFieldSecurity", new object[] {
                        xPanelID,
                        xFieldID,
                        xSecurityLevel,
                        OrgUnitID,
                        GroupID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CopyGroupSecurity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyGroupSecurity(int FromGroupID, int ToGroupID, string Key) {
            // FromGroupID comes before ToGroupID in both the signature and the array. Swapping
            // them in the array alone would send each ID under the other's element name.
            this.Invoke("CopyGroupSecurity", new object[] {
                        FromGroupID,
                        ToGroupID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UnitySaveUserMatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UnitySaveUserMatch(System.Data.DataSet ds, string Key) {
            // Sends a DataSet and gets a DataSet back. The returned DataSet is a new object
            // deserialized from the response, not the ds that was passed in.
            object[] results = this.Invoke("UnitySaveUserMatch", new object[] {
                        ds,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
