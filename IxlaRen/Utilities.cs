using System;
using System.Collections;
using System.Text;

namespace IxlaRen
{
	/// <summary>
	/// String helpers of the model layer: escaping of stored values, the id maps stored in a
	/// model's record, display initials and URI paths.
	/// </summary>
	public class Utilities
	{
		public const string SlashForwardChar = "/";
		public const string SlashBackChar = "\\";
		public const string CarriageReturnLineFeed = "\r\n";

		// separators of the id map string: "id=serverID;id=serverID"
		private const char cEntrySeparator = ';';
		private const char cValueSeparator = '=';

		/// <summary>
		/// Percent-encodes (UTF-8) every character but letters, digits and "-_.~", so the value
		/// holds no separator or markup character. Unescape reverses it.
		/// </summary>
		public static string Escape(string s)
		{
			return percentEncode(s, false);
		}

		/// <summary>
		/// Percent-encodes only what XML can't hold as it is (markup, control and non-ASCII
		/// characters) and the percent sign itself, so rich text stays readable. Unescape reverses
		/// it.
		/// </summary>
		public static string XMLEscape(string s)
		{
			return percentEncode(s, true);
		}

		/// <summary>
		/// Decodes percent-encoded text, as written by Escape and XMLEscape or found in a URI path.
		/// </summary>
		public static string Unescape(string s)
		{
			if (s == null)
				return null;
			return Uri.UnescapeDataString(s);
		}

		/// <summary>
		/// Writes an id map (id to server id) as one string; idHashFromString reads it back.
		/// </summary>
		public static string stringFromIDHash(Hashtable idHash)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DictionaryEntry de in idHash)
			{
				if (sb.Length > 0)
					sb.Append(cEntrySeparator);
				sb.Append(Escape((string)de.Key));
				sb.Append(cValueSeparator);
				sb.Append(Escape((string)de.Value));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Reads an id map written by stringFromIDHash; null or empty gives an empty map.
		/// </summary>
		public static Hashtable idHashFromString(string s)
		{
			Hashtable idHash = new Hashtable();
			if (s == null || s.Length == 0)
				return idHash;
			foreach (string entry in s.Split(cEntrySeparator))
			{
				int i = entry.IndexOf(cValueSeparator);
				if (i < 0)
					idHash[Unescape(entry)] = "";
				else
					idHash[Unescape(entry.Substring(0, i))] = Unescape(entry.Substring(i + 1));
			}
			return idHash;
		}

		/// <summary>
		/// The first letter or digit of each word of the name, upper case: "John Smith" gives "JS".
		/// </summary>
		public static string ComputeDisplayInitials(string displayName)
		{
			if (displayName == null)
				return "";
			StringBuilder sb = new StringBuilder();
			foreach (string word in displayName.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			{
				foreach (char c in word)
				{
					if (Char.IsLetterOrDigit(c))
					{
						sb.Append(Char.ToUpper(c));
						break;
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The same URI with every backslash turned into a forward slash.
		/// </summary>
		public static Uri SlashesForward(Uri uri)
		{
			return new Uri(uri.OriginalString.Replace(SlashBackChar, SlashForwardChar));
		}

		/// <summary>
		/// The URI without its last path segment, ending with a slash: ".../a/b.xml" gives ".../a/".
		/// </summary>
		public static Uri ChopLastSegment(Uri uri)
		{
			string s = uri.AbsoluteUri.TrimEnd('/');
			return new Uri(s.Substring(0, s.LastIndexOf('/') + 1));
		}

		private static string percentEncode(string s, bool markupOnly)
		{
			if (s == null)
				return null;
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (byte b in Encoding.UTF8.GetBytes(s))
			{
				char c = (char)b;
				bool keep;
				if (markupOnly)
					keep = b >= 0x20 && b < 0x80 && c != '%' && c != '<' && c != '>' && c != '&' && c != '"' && c != '\'';
				else
					keep = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~';
				if (keep)
					sb.Append(c);
				else
					sb.Append('%').Append(((int)b).ToString("X2"));
			}
			return sb.ToString();
		}
	}
}
