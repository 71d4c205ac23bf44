/*
 * Calls a SharePoint Views web service over SOAP under the plain soap namespace rather than the
 * directory one. GetViewCollection sends the list name through Invoke and returns the first result
 * as raw XML.
 */
namespace ValsaFen.MOSSViews {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// Client of a SharePoint site's Views web service (_vti_bin/Views.asmx).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="ViewsSoap", Namespace="http://schemas.microsoft.com/sharepoint/soap/")]
    public class Views : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Views() {
            this.Url = "http://localhost/_vti_bin/views.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/GetViewCollection", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetViewCollection(string listName) {
            // The string passed to Invoke must equal this method's name, because Invoke reads the
            // SOAP attribute from the method of that name.
            object[] results = this.Invoke("GetViewCollection", new object[] {
                        listName});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
