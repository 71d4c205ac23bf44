/*
 * SOAP client for the document workspace service. Each method sends one document-literal, wrapped
 * call through Invoke and returns the first element of the reply as a string.
 */
namespace ValsaFen.MOSSDWS {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// Client of a SharePoint site's document workspace web service (_vti_bin/Dws.asmx).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="DwsSoap", Namespace="http://schemas.microsoft.com/sharepoint/soap/dws/")]
    public class Dws : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Dws() {
            // Default endpoint on the local host; Url is used as is, so it has to point at the
            // target site before any call.
            this.Url = "http://localhost/_vti_bin/dws.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/dws/GetDwsMetaData", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/dws/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/dws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDwsMetaData(string document, string id, bool minimal) {
            // Arguments go in the order of the method's parameters, and Invoke pairs them with
            // those parameters by name inside the wrapped request element.
            object[] results = this.Invoke("GetDwsMetaData", new object[] {
                        document,
                        id,
                        minimal});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/sharepoint/soap/dws/DeleteDws", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/dws/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/dws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteDws() {
            // DeleteDws takes no arguments, so an empty array is sent; the string reply is
            // results[0].
            object[] results = this.Invoke("DeleteDws", new object[0]);
            return ((string)(results[0]));
        }
    }
}
