/*
 * XML-serializable data shapes for the Amazon S3 SOAP namespace: requests and responses for
 * buckets, object listings, object reads and writes, access control and logging. XmlSerializer
 * maps each public field, in declaration order, to a child element of the same name, so reordering
 * fields changes the element order on the wire. The XmlInclude attributes on the abstract bases
 * let a field typed as a base class hold any listed subclass, which is written with an xsi:type
 * marker.
 */
namespace ValsaFen.Implementations.Common.WSDLProxies {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class Grant {
        
        /// <summary>
        /// Typed as the abstract Grantee, so the concrete element type is chosen at runtime from
        /// the XmlInclude list on Grantee.
        /// </summary>
        public Grantee Grantee;
        
        public Permission Permission;
    }
    
    /// <summary>
    /// Without these XmlInclude entries, XmlSerializer throws when asked to serialize a Grantee
    /// field holding a subclass instance it was not told about.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CanonicalUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AmazonCustomerByEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public abstract class Grantee {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class LoggingSettings {
        
        public string TargetBucket;
        
        public string TargetPrefix;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class BucketLoggingStatus {
        
        public LoggingSettings LoggingEnabled;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListAllMyBucketsEntry {
        
        public string Name;
        
        public string CreationDate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListAllMyBucketsResult {
        
        public CanonicalUser Owner;
        
        /// <summary>
        /// Serialized as a Buckets wrapper element whose children are each named Bucket; null
        /// entries in the array are skipped rather than written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bucket", IsNullable=false)]
        public ListAllMyBucketsEntry[] Buckets;
    }
    
    /// <summary>
    /// Lists only the two concrete subclasses, so a User-typed field can round-trip just
    /// CanonicalUser and AmazonCustomerByEmail, while Group is reachable only through Grantee.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AmazonCustomerByEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CanonicalUser))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public abstract class User : Grantee {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class CanonicalUser : User {
        
        public string ID;
        
        public string DisplayName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class AmazonCustomerByEmail : User {
        
        public string EmailAddress;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class PrefixEntry {
        
        public string Prefix;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListEntry {
        
        public string Key;
        
        /// <summary>
        /// Kept as the raw text from the XML, not parsed into a DateTime; callers must parse it
        /// themselves.
        /// </summary>
        public string LastModified;
        
        public string ETag;
        
        /// <summary>
        /// A long, so object sizes above the int range, about 2 GB, deserialize without overflow.
        /// </summary>
        public long Size;
        
        public CanonicalUser Owner;
        
        public StorageClass StorageClass;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListBucketResult {
        
        /// <summary>
        /// XmlElement on an array flattens it, so each entry is written as a repeated Metadata
        /// element directly under the parent, with no wrapper; when no such elements arrive, the
        /// field stays null rather than becoming an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Metadata")]
        public MetadataEntry[] Metadata;
        
        public string Name;
        
        public string Prefix;
        
        public string Marker;
        
        public string NextMarker;
        
        /// <summary>
        /// A value type: if the element is absent on deserialization, it keeps the default of zero.
        /// </summary>
        public int MaxKeys;
        
        public string Delimiter;
        
        public bool IsTruncated;
        
        [System.Xml.Serialization.XmlElementAttribute("Contents")]
        public ListEntry[] Contents;
        
        [System.Xml.Serialization.XmlElementAttribute("CommonPrefixes")]
        public PrefixEntry[] CommonPrefixes;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class MetadataEntry {
        
        public string Name;
        
        public string Value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class PutObjectResult {
        
        public string ETag;
        
        public string LastModified;
    }
    
    /// <summary>
    /// Lets a Result-typed reference carry a GetObjectResult, which adds object data to the shared
    /// Status.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetObjectResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class Result {
        
        public Status Status;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class Status {
        
        public int Code;
        
        public string Description;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetObjectResult : Result {
        
        [System.Xml.Serialization.XmlElementAttribute("Metadata")]
        public MetadataEntry[] Metadata;
        
        /// <summary>
        /// The bytes are carried as base64 text; because IsNullable is true, a null array is
        /// written as an element marked xsi:nil instead of being left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] Data;
        
        public string LastModified;
        
        public string ETag;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class AccessControlPolicy {
        
        public CanonicalUser Owner;
        
        /// <summary>
        /// No element name is given, so each entry inside the AccessControlList wrapper takes the
        /// type name, Grant.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Grant[] AccessControlList;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class CreateBucketResult {
        
        public string BucketName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public class Group : Grantee {
        
        public string URI;
    }
}
