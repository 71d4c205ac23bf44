/*
 * Empty XML-serializable type tied by its attribute to the service's XML namespace.
 */
namespace ValsaFen.Implementations.Common.WSDLProxies {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class Location {
    }
}
