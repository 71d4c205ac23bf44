/*
 * Wraps an Amazon S3 SOAP proxy so that each bucket and object call is signed and its outcome
 * recorded. Each operation takes a timestamp from Aws_GetDatestamp and formats it as UTC ISO text.
 * It signs "AmazonS3" plus the operation name plus that same text with HMAC-SHA1, then passes key
 * id, timestamp text and signature to the matching proxy method. Every operation except
 * PutObjectInline catches SoapException, stores the message in shared error fields read through
 * ErrorMessage and ErrorReturned, and returns null. The current bucket name and the truncation
 * flag carry over between calls, and small helpers pick a MIME type, read a file into memory and
 * take the last common prefix of a listing.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
using System.Web.Services;
using ValsaFen.Implementations.Common.WSDLProxies;

namespace ValsaFen.Implementations.Common

{
    public class S3
    {
        /// <summary>
        /// The T and Z are literal characters, and the Z is only accurate because
        /// Aws_GetISOtimeStamp converts to UTC before formatting; fff keeps milliseconds.
        /// </summary>
        private const string c_sISODateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
        /// <summary>
        /// Serves both as the fixed prefix of every string to sign and as the value of Name.
        /// </summary>
        private const string c_sAmazonS3 = "AmazonS3";

        private string m_sAccessKeyId;
        private string m_sSecretAccessKey;
        private string m_bucketName;

        /// <summary>
        /// One proxy instance is shared by every operation on this object.
        /// </summary>
        private AmazonS3 m_objS3 = new AmazonS3();
        /// <summary>
        /// Set by each operation that catches SoapException: false with an empty message on
        /// success, true with the exception text on failure; PutObjectInline never touches it, so
        /// after a put it still describes the previous call.
        /// </summary>
        private bool m_bSoapError;
        private string m_sSoapErrorMessage;
        /// <summary>
        /// Written only by ListBucket and read through AllItemsListed; it starts false, so
        /// AllItemsListed is true before any listing.
        /// </summary>
        private bool m_IsTruncated;

        /// <summary>
        /// Only the credentials are set here; the current bucket stays null until a create or list
        /// call records one.
        /// </summary>
        public S3(string sAccessKeyId, string sSecretKey)
        {
            m_sAccessKeyId = sAccessKeyId;
            m_sSecretAccessKey = sSecretKey;
        }

        /// <summary>
        /// Rebuilds the current local time from its parts down to the millisecond, dropping finer
        /// ticks; the result has Unspecified kind, which ToUniversalTime treats as local, so the
        /// later UTC conversion still gives the right instant.
        /// </summary>
        public DateTime Aws_GetDatestamp()
        {
            DateTime dtmCallTime;
            DateTime dtmToSec;
            dtmCallTime = System.DateTime.Now;

            dtmToSec = new DateTime(dtmCallTime.Year, dtmCallTime.Month, dtmCallTime.Day,
                        dtmCallTime.Hour, dtmCallTime.Minute, dtmCallTime.Second, 
                        dtmCallTime.Millisecond);
            return dtmToSec;
        }

        public string Aws_GetISOtimeStamp(DateTime timeStamp)
        {
            // Invariant culture fixes digits and separators regardless of the machine; for example
            // a local time of 14:30:15.123 on a machine at UTC+2 yields text ending in
            // "T12:30:15.123Z".
            string sISOtimeStamp = timeStamp.ToUniversalTime().ToString(c_sISODateFormat, System.Globalization.CultureInfo.InvariantCulture);
            return sISOtimeStamp;
        }

        public string Aws_GetSignature(string operation, DateTime timeStamp)
        {
            string sSignature;
            // For operation "GetObject" this is "AmazonS3GetObject" followed by the timestamp
            // text; callers format the same DateTime for the request, so the text sent and the
            // text signed match exactly.
            string sStringToSign = c_sAmazonS3 + operation + Aws_GetISOtimeStamp(timeStamp);
            UTF8Encoding encoding = new System.Text.UTF8Encoding();
            HMACSHA1 signature = new HMACSHA1(encoding.GetBytes(m_sSecretAccessKey));

            // The 20-byte HMAC-SHA1 digest becomes a 28-character Base64 string.
            sSignature = Convert.ToBase64String(signature.ComputeHash(encoding.GetBytes(sStringToSign.ToCharArray())));

            return sSignature;
        }

        /// <summary>
        /// Sends no location, so the proxy gets a null location element; the result is null and the
        /// error fields are set when the service faults.
        /// </summary>
        public CreateBucketResult CreateBucket(string bucketName)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            Location location = null;

            CreateBucketResult jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("CreateBucket", dtmTimeStamp);

            try
            {
                jResult = m_objS3.CreateBucket(bucketName, location, this.AccessKeyId, sISOtimeStamp,
                    true, sSignature);

                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }

            // Recorded even when creation failed, so CurrentBucket alone does not prove the bucket
            // exists; check ErrorReturned.
            m_bucketName = bucketName;
            return jResult;
         }

        public Status DeleteBucket(string bucketName)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();
            
            string sSignature;
            Status jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("DeleteBucket", dtmTimeStamp);

            try
            {
                jResult = m_objS3.DeleteBucket(bucketName, this.AccessKeyId, sISOtimeStamp,
                    true, sSignature, null);

                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }
            // Cleared whatever the outcome and whichever bucket was named, so a failed delete of
            // another bucket still forgets the current one.
            m_bucketName = null;
            return jResult;
        }

        public ListAllMyBucketsResult ListAllMyBuckets()
        {

                        DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            ListAllMyBucketsResult jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("ListAllMyBuckets", dtmTimeStamp);

            try
            {
                jResult = m_objS3.ListAllMyBuckets(this.AccessKeyId, sISOtimeStamp,
                    true, sSignature);
                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }
            return jResult;
        }

        /// <summary>
        /// A maxKeys of zero or less is sent as unspecified through AreMaxKeysSpecified; on success
        /// the bucket and truncation state are remembered, on a fault both are reset.
        /// </summary>
        public ListBucketResult ListBucket(string bucketName, string prefix, string marker,
            string delimiter, int maxKeys)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            ListBucketResult jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("ListBucket", dtmTimeStamp);

            try
            {
                jResult = m_objS3.ListBucket(bucketName, prefix, marker, 
                    maxKeys, AreMaxKeysSpecified(maxKeys),
                    delimiter, this.AccessKeyId, sISOtimeStamp,
                    true, sSignature, null);
                // Updates the flag behind AllItemsListed; true here means the service returned
                // only part of the matching keys.
                m_IsTruncated = jResult.IsTruncated;
                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
                m_bucketName = bucketName;
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
                // A failed listing clears the current bucket and marks the listing complete, so
                // AllItemsListed reads true after an error.
                m_bucketName = null;
                m_IsTruncated = false;
            }
            return jResult;

        }

        /// <summary>
        /// Drives the proxy's specified flag for the key limit: 25 gives true and the limit is
        /// sent, while 0 or -1 gives false.
        /// </summary>
        private bool AreMaxKeysSpecified(int KeyCount)
        {
            if (KeyCount > 0) { return true; }
            else { return false; }
        }

        //Overloaded with no userID to maintain backward compatibility with existing code
        public PutObjectResult PutObjectInline(string bucketName, string keyName, byte[] abytAsciiEncodedValue, string contentType)
        {
            // Every PutObjectInline overload funnels into the ten-parameter version, which fills
            // the unsupplied values with 0, "0", 0, an empty status and no lock entry.
            return PutObjectInline(bucketName, keyName, null, abytAsciiEncodedValue, contentType);         
        }

        //Overloaded to prevent the lockpost stuff if it isn't absolutely necessary
        public PutObjectResult PutObjectInline(string bucketName, string keyName, string userID, byte[] abytAsciiEncodedValue, string contentType)
        {
            return PutObjectInline(bucketName, keyName, userID, abytAsciiEncodedValue, contentType, 0, "0", 0, "", false);
        }
        public PutObjectResult PutObjectInline(string bucketName, string keyName, string userID, byte[] abytAsciiEncodedValue, string contentType, bool lockPost)
        {
            return PutObjectInline(bucketName, keyName, userID, abytAsciiEncodedValue, contentType,0, "0", 0, "",lockPost);
        }
        //Overloaded to prevent the lockpost stuff if it isn't absolutely necessary
        public PutObjectResult PutObjectInline(string bucketName, string keyName, string userID, byte[] abytAsciiEncodedValue, string contentType,
            int BytesTransferredCount, string userLicenseID, int PostCount, string LicenseStatus)
        {
            return PutObjectInline(bucketName, keyName, userID, abytAsciiEncodedValue, contentType, BytesTransferredCount, userLicenseID, PostCount, LicenseStatus,false);
        }

        //This is best choice for use now
        public PutObjectResult PutObjectInline(string bucketName, string keyName, string userID, byte[] abytAsciiEncodedValue, string contentType,
            int BytesTransferredCount, string userLicenseID, int PostCount, string LicenseStatus, bool lockPost)
        {
            MetadataEntry jMetadata;
            // Seven fixed slots by position; slot 2 stays null when userID is null and slot 3
            // stays null unless lockPost is true, and the array is passed to the proxy with those
            // nulls in place.
            MetadataEntry[] objMetadata = new MetadataEntry[7];

            jMetadata = new MetadataEntry();
            jMetadata.Name = "filename";
            jMetadata.Value =IxlaRen.Utilities.Escape(keyName);
            objMetadata[0] = jMetadata;

            jMetadata = new MetadataEntry();
            jMetadata.Name = "UserLicenseID";
            jMetadata.Value = userLicenseID;
            objMetadata[1] = jMetadata;

            if (userID != null)
            {
                jMetadata = new MetadataEntry();
                jMetadata.Name = "UserID";
                jMetadata.Value = userID;
                objMetadata[2] = jMetadata;
            }

            if (lockPost)
            {
                jMetadata = new MetadataEntry();
                jMetadata.Name = "LockPosted";
                // Only the local time of day is stored, in the current culture's long time format,
                // with no date and no UTC conversion.
                jMetadata.Value = System.DateTime.Now.ToLongTimeString();
                objMetadata[3] = jMetadata;
            }


            jMetadata = new MetadataEntry();
            jMetadata.Name = "BytesTransferredCount";
            jMetadata.Value = BytesTransferredCount.ToString();
            objMetadata[4] = jMetadata;

            jMetadata = new MetadataEntry();
            jMetadata.Name = "PostCount";
            jMetadata.Value = PostCount.ToString();
            objMetadata[5] = jMetadata;

            jMetadata = new MetadataEntry();
            jMetadata.Name = "LicenseStatus";
            jMetadata.Value = LicenseStatus;
            objMetadata[6] = jMetadata;


            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("PutObjectInline", dtmTimeStamp);

            // This call is outside any try block, so a SoapException reaches the caller and the
            // error fields keep their previous values; the content length comes from the array, so
            // a null array fails here.
            PutObjectResult oPutResult = m_objS3.PutObjectInline(bucketName, keyName, objMetadata, 
                abytAsciiEncodedValue, abytAsciiEncodedValue.Length,
                null,
                StorageClass.TEMP,
                false,
                this.AccessKeyId, 
                sISOtimeStamp,
                true, sSignature, null);

            return oPutResult;
        } 

        /// <summary>
        /// Follows the same sign, call and record-error pattern as the bucket operations, with the
        /// proxy's option flags fixed to true.
        /// </summary>
        public GetObjectResult GetObject(string bucketName, string keyName)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            GetObjectResult jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("GetObject", dtmTimeStamp);

            try
            {
                jResult = m_objS3.GetObject(bucketName, keyName,true,true,true,
                    this.AccessKeyId, sISOtimeStamp, true, sSignature, null);
                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }
            return jResult;
        }

      /// <summary>
      /// Both condition dates are formatted unconditionally, so callers must pass some DateTime
      /// even when the matching Specified flag is false; the flags decide whether the service
      /// applies them.
      /// </summary>
      public GetObjectResult GetObjectExtended(string bucketName, string keyName, bool getMetadata,
            bool getData, bool inlineData, long byteRangeStart, bool byteRangeStartSpecified,
            long byteRangeEnd, bool byteRangeEndSpecified, DateTime ifModifiedSince,
            bool ifModifiedSinceSpecified, DateTime ifUnmodifiedSince, bool ifUnmodifedSinceSpecified,
            string[] ifMatch, string[] ifNoneMatch, bool returnCompleteObjectOnConditionFailure,
            bool returnCompleteObjectOnConditionFailureSpecified)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            GetObjectResult jResult;

            string sModifiedSinceISOtimeStamp = Aws_GetISOtimeStamp(ifModifiedSince);
            string sUnmodifiedSinceISOtimeStamp = Aws_GetISOtimeStamp(ifUnmodifiedSince);
            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            // Signed under the name "GetObjectExtended", which differs from GetObject, so each
            // operation name is part of what the signature covers.
            sSignature = this.Aws_GetSignature("GetObjectExtended", dtmTimeStamp);

            try
            {
                jResult = m_objS3.GetObjectExtended(bucketName, keyName, getMetadata, getData,
                    inlineData, byteRangeStart,
                    byteRangeStartSpecified, byteRangeEnd, byteRangeEndSpecified, 
                    sModifiedSinceISOtimeStamp,
                    ifModifiedSinceSpecified, sUnmodifiedSinceISOtimeStamp,
                    ifUnmodifedSinceSpecified, ifMatch, ifNoneMatch,
                    returnCompleteObjectOnConditionFailure,
                    returnCompleteObjectOnConditionFailureSpecified,
                    this.AccessKeyId, sISOtimeStamp, true, sSignature, null);
                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }
            return jResult;
        }

        public Status DeleteObject(string bucketName, string keyName)
        {
            DateTime dtmTimeStamp;
            dtmTimeStamp = Aws_GetDatestamp();

            string sSignature;
            Status jResult;

            string sISOtimeStamp = Aws_GetISOtimeStamp(dtmTimeStamp);
            sSignature = this.Aws_GetSignature("DeleteObject", dtmTimeStamp);

            try
            {
                jResult = m_objS3.DeleteObject(bucketName, keyName,
                    this.AccessKeyId, sISOtimeStamp,
                    true, sSignature, null);
                //Successful execution
                m_bSoapError = false;
                m_sSoapErrorMessage = "";
            }
            catch (SoapException ex)
            {
                m_sSoapErrorMessage = ex.Message.ToString();
                m_bSoapError = true;
                jResult = null;
            }
            return jResult;
        }

        #region Public Properties

        public string Name { get { return c_sAmazonS3; } }

        public string AccessKeyId
        {
            get { return m_sAccessKeyId; }
            set { m_sAccessKeyId = value; }
        }

        public string SecretAccessKey
        {
            get { return m_sSecretAccessKey; }
            set { m_sSecretAccessKey = value; }
        }

        /// <summary>
        /// Matches the fallback value returned by MimeTypeFromFileExtension.
        /// </summary>
        public string DefaultMimeType
        {
            get { return "application/octet-stream"; }
        }

        public string ErrorMessage
        {
            get { return m_sSoapErrorMessage; }
        }

        public bool ErrorReturned
        {
            get { return m_bSoapError; }
        }

        public string CurrentBucket
        {
            get { return m_bucketName; }
            set { m_bucketName = value; }
        }
        /// <summary>
        /// Inverts the flag saved by the last successful ListBucket: false when that listing was
        /// truncated and more keys remain, true otherwise or after a failed listing.
        /// </summary>
        public bool AllItemsListed
        {
            get { if (m_IsTruncated) { return false; } else { return true; } }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// The result is discarded; success or failure is visible only through ErrorReturned and
        /// ErrorMessage, and CurrentBucket is set either way.
        /// </summary>
        public void EnsureBucketIsCreated(string bucketName)
        {
            CreateBucket(bucketName);
        }

        public string MimeTypeFromFileExtension (string fileName)
        {
            string strMimeType = "";
            string strFileExtension = "";
           
            // The extension is taken from the last dot: "photo.JPG" gives ".JPG", lowered to
            // ".jpg" and mapped to image/jpeg; "archive.tar.gz" gives ".gz" and a name with no dot
            // goes to the else branch, both yielding application/octet-stream.
            if (fileName != null && fileName.LastIndexOf(".") >= 0)
            {
                //Parse the file extension from the full path to the file
                strFileExtension = fileName.Substring(fileName.LastIndexOf("."));

                // Lowering uses the current culture, so under some cultures letters may map
                // differently before the case labels are compared.
                switch (strFileExtension.ToLower(System.Globalization.CultureInfo.CurrentCulture))
                {
                    case ".jpg":
                    case ".jpeg":
                        strMimeType = "image/jpeg";
                        break;
                    default:
                        strMimeType = "application/octet-stream";
                        break;
                }
            }
            else
            {
                strMimeType = "application/octet-stream";
            }
            
            return strMimeType;
        }

        public byte[] FileContentsAsByteArray(string path)
        {
            // The whole file is buffered in one array sized from the stream length at open time.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] bytFile = new byte[fs.Length];

            int nOffset = 0;
            int nRemaining = (int)fs.Length;

            while (nRemaining > 0)
            {
                // Read can return fewer bytes than requested, so the loop advances the offset and
                // shrinks the remainder until every byte is filled.
                int nRead = fs.Read(bytFile, nOffset, nRemaining);
                // A zero return before the buffer is full means the file ended early, for example
                // if it shrank after opening, and the exception reports how many bytes were still
                // missing.
                if (nRead <= 0)
                    throw new EndOfStreamException(string.Format("End of stream reached. Aborted with {0} bytes left to read", nRemaining));
                nRemaining -= nRead;
                nOffset += nRead;
            }
            fs.Close();
            fs = null;
            return bytFile;
        }

        /// <summary>
        /// Returns the prefix of the final entry in CommonPrefixes, or null when the result carries
        /// no common prefixes array.
        /// </summary>
        public string LastCommonPrefixInCollection(ListBucketResult objS3BucketResult)
        {
            string prefix = null;
            
            if (objS3BucketResult.CommonPrefixes != null)
            {
                int idx = objS3BucketResult.CommonPrefixes.Length - 1;
                prefix = objS3BucketResult.CommonPrefixes[idx].Prefix.ToString();
            }
            return prefix;

        }
        #endregion
    }
}
