/*
 * Calls Amazon S3 over SOAP. Each public method packs its arguments, in the order they are
 * declared, into an object array and passes it with the operation name to
 * SoapHttpClientProtocol.Invoke, which serializes a wrapped, literal request, posts it to Url and
 * deserializes the reply. The first element of the returned array is then cast to that method's
 * result type. Callers supply the access key, timestamp, signature and, where taken, the
 * credential; the class computes none of them.
 */
namespace ValsaFen.Implementations.Common.WSDLProxies {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// XmlInclude for Grantee and Result tells the serializer about these types up front, so
    /// instances of derived types can be written or read where only the base type is declared.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="AmazonS3SoapBinding", Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grantee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Result))]
    public class AmazonS3 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Url is fixed when the proxy is built: S3URL is read once and "/soap" is appended, so a
        /// later change to that setting only affects proxies created afterwards.
        /// </summary>
        public AmazonS3() {
            this.Url = GaldaBex.CloudWorkGroupConfiguration.S3URL + "/soap";
        }
        
        /// <summary>
        /// The empty action sends an empty SOAPAction header. Wrapped places each parameter as a
        /// child element of an element named after the operation in the request namespace, and
        /// Literal writes them without SOAP encoding attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateBucketReturn")]
        public CreateBucketResult CreateBucket(string Bucket, Location Location, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature) {
            // Invoke matches array entries to parameters by position, so this order must follow
            // the method signature exactly; reordering either one misassigns values.
            object[] results = this.Invoke("CreateBucket", new object[] {
                        Bucket,
                        Location,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature});
            // results[0] holds the deserialized return value, read from the CreateBucketReturn
            // element named by the return attribute above.
            return ((CreateBucketResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteBucketResponse")]
        public Status DeleteBucket(string Bucket, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            object[] results = this.Invoke("DeleteBucket", new object[] {
                        Bucket,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((Status)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListAllMyBucketsResponse")]
        public ListAllMyBucketsResult ListAllMyBuckets(string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature) {
            object[] results = this.Invoke("ListAllMyBuckets", new object[] {
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature});
            return ((ListAllMyBucketsResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListBucketResponse")]
        public ListBucketResult ListBucket(string Bucket, string Prefix, string Marker, int MaxKeys, [System.Xml.Serialization.XmlIgnoreAttribute()] bool MaxKeysSpecified, string Delimiter, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            object[] results = this.Invoke("ListBucket", new object[] {
                        Bucket,
                        Prefix,
                        Marker,
                        MaxKeys,
                        MaxKeysSpecified,
                        Delimiter,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((ListBucketResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("PutObjectResponse")]
        public PutObjectResult PutObjectInline(string Bucket, string Key, [System.Xml.Serialization.XmlElementAttribute("Metadata")] MetadataEntry[] Metadata, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Data, long ContentLength, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] Grant[] AccessControlList, StorageClass StorageClass, [System.Xml.Serialization.XmlIgnoreAttribute()] bool StorageClassSpecified, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            // StorageClass is sent only when StorageClassSpecified is true; with false the request
            // carries no storage class at all.
            object[] results = this.Invoke("PutObjectInline", new object[] {
                        Bucket,
                        Key,
                        Metadata,
                        Data,
                        ContentLength,
                        AccessControlList,
                        StorageClass,
                        StorageClassSpecified,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((PutObjectResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetObjectResponse")]
        public GetObjectResult GetObject(string Bucket, string Key, bool GetMetadata, bool GetData, bool InlineData, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            object[] results = this.Invoke("GetObject", new object[] {
                        Bucket,
                        Key,
                        GetMetadata,
                        GetData,
                        InlineData,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((GetObjectResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetObjectResponse")]
        public GetObjectResult GetObjectExtended(string Bucket, string Key, bool GetMetadata, bool GetData, bool InlineData, long ByteRangeStart, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ByteRangeStartSpecified, long ByteRangeEnd, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ByteRangeEndSpecified, string IfModifiedSince, [System.Xml.Serialization.XmlIgnoreAttribute()] bool IfModifiedSinceSpecified, string IfUnmodifiedSince, [System.Xml.Serialization.XmlIgnoreAttribute()] bool IfUnmodifiedSinceSpecified, [System.Xml.Serialization.XmlElementAttribute("IfMatch")] string[] IfMatch, [System.Xml.Serialization.XmlElementAttribute("IfNoneMatch")] string[] IfNoneMatch, bool ReturnCompleteObjectOnConditionFailure, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ReturnCompleteObjectOnConditionFailureSpecified, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            // All 22 entries must keep the signature's order, each value immediately followed by
            // its Specified flag where it has one.
            object[] results = this.Invoke("GetObjectExtended", new object[] {
                        Bucket,
                        Key,
                        GetMetadata,
                        GetData,
                        InlineData,
                        ByteRangeStart,
                        ByteRangeStartSpecified,
                        ByteRangeEnd,
                        ByteRangeEndSpecified,
                        IfModifiedSince,
                        IfModifiedSinceSpecified,
                        IfUnmodifiedSince,
                        IfUnmodifiedSinceSpecified,
                        IfMatch,
                        IfNoneMatch,
                        ReturnCompleteObjectOnConditionFailure,
                        ReturnCompleteObjectOnConditionFailureSpecified,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((GetObjectResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteObjectResponse")]
        public Status DeleteObject(string Bucket, string Key, string AWSAccessKeyId, string Timestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimestampSpecified, string Signature, string Credential) {
            object[] results = this.Invoke("DeleteObject", new object[] {
                        Bucket,
                        Key,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            return ((Status)(results[0]));
        }
    }
}
