/*
 * Calls the users-and-groups operations of a SharePoint web service over SOAP. Every method
 * follows one path: Invoke, inherited from SoapHttpClientProtocol, finds the SOAP settings on the
 * C# method of the given name, wraps the arguments in an element named after the operation in the
 * directory namespace, posts it to Url and returns the decoded results, whose first entry is the
 * operation's return value. The read methods return that value as a raw XmlNode for the caller to
 * parse, while the two role-changing methods return nothing. The only state shared between calls
 * is what the base class holds, such as Url.
 */
namespace ValsaFen.MOSSUserGroup {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// Client of a SharePoint site's users and groups web service (_vti_bin/UserGroup.asmx).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="UserGroupSoap", Namespace="http://schemas.microsoft.com/sharepoint/soap/directory/")]
    public class UserGroup : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Beyond what the base class sets up, only the endpoint is set here. Every later call
        /// posts to whatever Url holds at that moment, so a caller working with another site
        /// replaces it before the first call.
        /// </summary>
        public UserGroup() {
            this.Url = "http://localhost/_vti_bin/usergroup.asmx";
        }
        
        /// <summary>
        /// The first string is the SOAPAction sent with the request. Literal use with Wrapped style
        /// sends the call as one element named after the operation, with each argument as a child
        /// element named after its parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetUserCollectionFromWeb", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetUserCollectionFromWeb() {
            // The name given to Invoke must match this C# method's name, because Invoke looks up
            // that method to read its attribute; renaming one without the other breaks the call.
            // The empty array makes the request element empty.
            object[] results = this.Invoke("GetUserCollectionFromWeb", new object[0]);
            // results[0] is the return value; with an XmlNode return type the response content
            // comes back as XML rather than as typed objects. A SOAP fault is raised by Invoke as
            // a SoapException, so this line is never reached in that case.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetAllUserCollectionFromWeb", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAllUserCollectionFromWeb() {
            object[] results = this.Invoke("GetAllUserCollectionFromWeb", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetGroupCollectionFromWeb", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetGroupCollectionFromWeb() {
            object[] results = this.Invoke("GetGroupCollectionFromWeb", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetRolesAndPermissionsForSite", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetRolesAndPermissionsForSite() {
            object[] results = this.Invoke("GetRolesAndPermissionsForSite", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetUserCollectionFromGroup", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetUserCollectionFromGroup(string groupName) {
            // Invoke pairs the values in this array with the method's parameters by position, so
            // their order must follow the parameter list.
            object[] results = this.Invoke("GetUserCollectionFromGroup", new object[] {
                        groupName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetUserCollectionFromRole", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetUserCollectionFromRole(string roleName) {
            object[] results = this.Invoke("GetUserCollectionFromRole", new object[] {
                        roleName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetGroupCollectionFromRole", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetGroupCollectionFromRole(string roleName) {
            object[] results = this.Invoke("GetGroupCollectionFromRole", new object[] {
                        roleName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/GetUserLoginFromEmail", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetUserLoginFromEmail(System.Xml.XmlNode emailXml) {
            // The XmlNode argument is written into the request as it stands, so the caller must
            // build the element structure the service expects.
            object[] results = this.Invoke("GetUserLoginFromEmail", new object[] {
                        emailXml});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/AddUserCollectionToRole", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddUserCollectionToRole(string roleName, System.Xml.XmlNode usersInfoXml) {
            // The results of Invoke are dropped. Success shows only as the absence of an
            // exception, and a SOAP fault arrives as a SoapException.
            this.Invoke("AddUserCollectionToRole", new object[] {
                        roleName,
                        usersInfoXml});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/directory/RemoveUserCollectionFromRole", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/directory/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveUserCollectionFromRole(string roleName, System.Xml.XmlNode userLoginNamesXml) {
            // This follows the same pattern as AddUserCollectionToRole: roleName and the
            // caller-built XmlNode go in that order, and no result is read.
            this.Invoke("RemoveUserCollectionFromRole", new object[] {
                        roleName,
                        userLoginNamesXml});
        }
    }
}
