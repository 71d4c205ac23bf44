// Stand-in for the Amazon S3 store, which can't be had: a small HTTP server on 127.0.0.1
// answering the S3 SOAP operations the program's proxy (AmazonS3) calls, written from those calls.
// Signatures are not checked.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Xml.Linq;

namespace S3StandIn
{
	/// <summary>
	/// Serves the store's SOAP service at http://127.0.0.1:port/soap: buckets of objects (data and
	/// metadata) kept in memory. Requests are handled one at a time.
	/// </summary>
	public class S3Server : StandIn.HttpServer
	{
		public const string S3Namespace = "http://s3.amazonaws.com/doc/2006-03-01/";
		private const string cSoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string cISODateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
		private static readonly XNamespace s3 = S3Namespace;
		private static readonly XNamespace soap = cSoapNamespace;

		/// <summary>Bucket name to its objects, by key in key order.</summary>
		public Dictionary<string, SortedDictionary<string, StoredObject>> Buckets { get; private set; }

		public class StoredObject
		{
			public byte[] Data;
			public List<KeyValuePair<string, string>> Metadata = new List<KeyValuePair<string, string>>();
			public DateTime LastModified;
			public string ETag;
		}

		private class Fault : Exception
		{
			public readonly string Code;
			public Fault(string code, string message) : base(message) { Code = code; }
		}

		/// <summary>
		/// A store whose address has no closing slash, as the program's S3URL setting takes it.
		/// </summary>
		public S3Server(int port) : base(port, "")
		{
			Buckets = new Dictionary<string, SortedDictionary<string, StoredObject>>(StringComparer.Ordinal);
		}

		/// <summary>
		/// S3StandIn.exe [port]: serves the store on http://127.0.0.1:port (8083 if none is given)
		/// until the process ends.
		/// </summary>
		public static void Main(string[] args)
		{
			S3Server server = new S3Server(args.Length > 0 ? Int32.Parse(args[0]) : 8083);
			server.Start();
			Console.WriteLine("S3 stand-in serving " + server.Url);
			Thread.Sleep(Timeout.Infinite);
		}

		protected override void Serve(HttpListenerContext context)
		{
			XElement body;
			try
			{
				XElement request = XDocument.Load(context.Request.InputStream).Root.Element(soap + "Body").Elements().First();
				lock (Buckets)
					body = call(request);
			}
			catch (Fault f)
			{
				context.Response.StatusCode = 500;
				body = new XElement(soap + "Fault", new XElement("faultcode", "soap:Client." + f.Code), new XElement("faultstring", f.Message));
			}
			catch (Exception e)
			{
				context.Response.StatusCode = 500;
				body = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server.InternalError"), new XElement("faultstring", e.Message));
			}
			context.Response.ContentType = "text/xml; charset=utf-8";
			XDocument response = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", cSoapNamespace), new XElement(soap + "Body", body)));
			using (StreamWriter writer = new StreamWriter(context.Response.OutputStream))
				response.Save(writer);
			context.Response.Close();
		}

		private XElement call(XElement request)
		{
			string op = request.Name.LocalName;
			string bucketName = (string)request.Element(s3 + "Bucket");
			string key = (string)request.Element(s3 + "Key");
			switch (op)
			{
				case "CreateBucket":
					// Any bucket name is accepted here, while S3 refuses a name that breaks its
					// bucket naming rules with InvalidBucketName.
					if (!Buckets.ContainsKey(bucketName))
						Buckets[bucketName] = new SortedDictionary<string, StoredObject>(StringComparer.Ordinal);
					return result(op, "CreateBucketReturn", new XElement(s3 + "BucketName", bucketName));
				case "DeleteBucket":
					if (bucket(bucketName).Count > 0)
						throw new Fault("BucketNotEmpty", "The bucket you tried to delete is not empty.");
					Buckets.Remove(bucketName);
					return result(op, op + "Response", status(204, "No Content"));
				case "ListAllMyBuckets":
					// Each bucket here carries only its Name, and the result has no Owner; S3 also
					// sends the Owner and each bucket's CreationDate.
					return result(op, op + "Response", new XElement(s3 + "Buckets",
						Buckets.Keys.Select(name => new XElement(s3 + "Bucket", new XElement(s3 + "Name", name)))));
				case "ListBucket":
					return listBucket(request, bucketName);
				case "PutObjectInline":
					SortedDictionary<string, StoredObject> objects = bucket(bucketName);
					StoredObject stored = new StoredObject();
					stored.Data = Convert.FromBase64String((string)request.Element(s3 + "Data") ?? "");
					if ((long)request.Element(s3 + "ContentLength") != stored.Data.Length)
						throw new Fault("IncompleteBody", "The content length does not match the data sent.");
					foreach (XElement entry in request.Elements(s3 + "Metadata"))
						stored.Metadata.Add(new KeyValuePair<string, string>((string)entry.Element(s3 + "Name"), (string)entry.Element(s3 + "Value")));
					stored.LastModified = DateTime.ParseExact(DateTime.UtcNow.ToString(cISODateFormat), cISODateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
					using (MD5 md5 = MD5.Create())
						stored.ETag = "\"" + BitConverter.ToString(md5.ComputeHash(stored.Data)).Replace("-", "").ToLowerInvariant() + "\"";
					objects[key] = stored;
					return result(op, "PutObjectResponse", new XElement(s3 + "ETag", stored.ETag), new XElement(s3 + "LastModified", iso(stored.LastModified)));
				case "GetObject":
				case "GetObjectExtended":
					return getObject(request, op, bucketName, key);
				case "DeleteObject":
					if (!bucket(bucketName).Remove(key))
						throw new Fault("NoSuchKey", "The specified key does not exist.");
					return result(op, op + "Response", status(204, "No Content"));
			}
			throw new Fault("InvalidAction", "The store has no operation " + op + ".");
		}

		private XElement listBucket(XElement request, string bucketName)
		{
			SortedDictionary<string, StoredObject> objects = bucket(bucketName);
			string prefix = (string)request.Element(s3 + "Prefix") ?? "";
			string marker = (string)request.Element(s3 + "Marker") ?? "";
			string delimiter = (string)request.Element(s3 + "Delimiter");
			// A MaxKeys above 1000 is honored here, while S3 returns at most 1000 entries in one
			// page.
			int maxKeys = (int?)request.Element(s3 + "MaxKeys") ?? 1000;
			List<XElement> contents = new List<XElement>();
			List<string> prefixes = new List<string>();
			bool truncated = false;
			foreach (KeyValuePair<string, StoredObject> entry in objects)
			{
				if (!entry.Key.StartsWith(prefix, StringComparison.Ordinal) || String.CompareOrdinal(entry.Key, marker) <= 0)
					continue;
				string common = null;
				int at = String.IsNullOrEmpty(delimiter) ? -1 : entry.Key.IndexOf(delimiter, prefix.Length, StringComparison.Ordinal);
				if (at >= 0)
					common = entry.Key.Substring(0, at + delimiter.Length);
				// Keys rolled up into one prefix come one after another, and a marker that is a
				// prefix (the last of a page) skips the keys under it.
				if (common != null && (common == marker || prefixes.LastOrDefault() == common))
					continue;
				if (contents.Count + prefixes.Count == maxKeys)
				{
					truncated = true;
					break;
				}
				// A listed key here carries only Key, LastModified, ETag and Size; S3 also sends
				// its StorageClass and Owner.
				if (common != null)
					prefixes.Add(common);
				else
					contents.Add(new XElement(s3 + "Contents", new XElement(s3 + "Key", entry.Key), new XElement(s3 + "LastModified", iso(entry.Value.LastModified)),
						new XElement(s3 + "ETag", entry.Value.ETag), new XElement(s3 + "Size", entry.Value.Data.Length)));
			}
			return result("ListBucket", "ListBucketResponse", new XElement(s3 + "Name", bucketName), new XElement(s3 + "Prefix", prefix),
				new XElement(s3 + "Marker", marker), new XElement(s3 + "MaxKeys", maxKeys), delimiter == null ? null : new XElement(s3 + "Delimiter", delimiter),
				new XElement(s3 + "IsTruncated", truncated ? "true" : "false"), contents,
				prefixes.Select(p => new XElement(s3 + "CommonPrefixes", new XElement(s3 + "Prefix", p))));
		}

		private XElement getObject(XElement request, string op, string bucketName, string key)
		{
			StoredObject stored;
			if (!bucket(bucketName).TryGetValue(key, out stored))
				throw new Fault("NoSuchKey", "The specified key does not exist.");
			byte[] data = stored.Data;
			if (op == "GetObjectExtended")
			{
				string failure = null;
				XElement since = request.Element(s3 + "IfModifiedSince");
				XElement unmodifiedSince = request.Element(s3 + "IfUnmodifiedSince");
				List<string> ifMatch = request.Elements(s3 + "IfMatch").Select(e => e.Value).ToList();
				if (since != null && stored.LastModified <= date(since.Value))
					failure = "NotModified";
				if (request.Elements(s3 + "IfNoneMatch").Any(e => e.Value == stored.ETag))
					failure = "NotModified";
				if (unmodifiedSince != null && stored.LastModified > date(unmodifiedSince.Value))
					failure = "PreconditionFailed";
				if (ifMatch.Count > 0 && !ifMatch.Contains(stored.ETag))
					failure = "PreconditionFailed";
				bool whole = failure != null && ((bool?)request.Element(s3 + "ReturnCompleteObjectOnConditionFailure") ?? false);
				if (failure != null && !whole)
					throw new Fault(failure, "A condition of the request was not met.");
				XElement start = request.Element(s3 + "ByteRangeStart");
				XElement end = request.Element(s3 + "ByteRangeEnd");
				if (!whole && (start != null || end != null))
				{
					long first = start != null ? (long)start : 0;
					long last = Math.Min(end != null ? (long)end : data.Length - 1, data.Length - 1);
					if (first > last)
						throw new Fault("InvalidRange", "The requested range cannot be satisfied.");
					data = data.Skip((int)first).Take((int)(last - first + 1)).ToArray();
				}
			}
			return result(op, "GetObjectResponse", new XElement(s3 + "Status", status(200, "OK")),
				(bool)request.Element(s3 + "GetMetadata") ? stored.Metadata.Select(m => new XElement(s3 + "Metadata", new XElement(s3 + "Name", m.Key), new XElement(s3 + "Value", m.Value))) : null,
				(bool)request.Element(s3 + "GetData") ? new XElement(s3 + "Data", Convert.ToBase64String(data)) : null,
				new XElement(s3 + "LastModified", iso(stored.LastModified)), new XElement(s3 + "ETag", stored.ETag));
		}

		private SortedDictionary<string, StoredObject> bucket(string bucketName)
		{
			SortedDictionary<string, StoredObject> objects;
			if (bucketName == null || !Buckets.TryGetValue(bucketName, out objects))
				throw new Fault("NoSuchBucket", "The specified bucket does not exist.");
			return objects;
		}

		/// <summary>
		/// The operation's response element, holding its return element.
		/// </summary>
		private static XElement result(string op, string returnName, params object[] content)
		{
			return new XElement(s3 + (op + "Response"), new XElement(s3 + returnName, content));
		}

		/// <summary>
		/// The elements of a Status: the operations that return one send them as their return
		/// element's content, GetObject inside its Status element.
		/// </summary>
		private static XElement[] status(int code, string description)
		{
			return new XElement[] { new XElement(s3 + "Code", code), new XElement(s3 + "Description", description) };
		}

		private static string iso(DateTime utc)
		{
			return utc.ToString(cISODateFormat, CultureInfo.InvariantCulture);
		}

		private static DateTime date(string iso)
		{
			return DateTime.Parse(iso, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
		}
	}
}
