// Stand-in for the SKCLNET licence-file library: a licence file of "name=value" lines on disk,
// signed with the file's password, so that an edited file no longer opens. It accepts no
// activation code: nothing here turns a trial into a licence. Not the vendor's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SKCLNET
{
	public class LFile
	{
		public delegate void __Delegate_Trigger(int event_num, int event_data);
		public delegate void __Delegate_StatusChanged(bool startup);
		public delegate void __Delegate_Error();

		/// <summary>Raised for an accepted trigger code; this stand-in accepts none.</summary>
		public event __Delegate_Trigger Trigger;
		public event __Delegate_StatusChanged StatusChanged;
		public event __Delegate_Error Error;

		private const string cSignature = "Signature";
		private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();
		private string mLFName;
		private readonly int mSessionCode = new Random().Next(100000, int.MaxValue);

		public int CPAlgorithm { get; set; }
		public int CPTolerance { get; set; }
		public bool EZTrial { get; set; }
		public bool UseEZTrigger { get; set; }
		public SKLFTYPES LFType { get; set; }
		public int TCSeed { get; set; }
		public int TCRegKey2Seed { get; set; }
		public string LFPassword { get; set; }
		/// <summary>The format of the expiry dates, e.g. "M/d/yyyy".</summary>
		public string DateFormat { get; set; }
		/// <summary>Keeps the last day the file was opened, so a clock set back gains no days.</summary>
		public bool UseLastUsedTime { get; set; }
		public SKLFOPENFLAGS LFOpenFlags { get; set; }
		public int LastErrorNumber { get; private set; }
		public string LastErrorString { get; private set; }

		/// <summary>
		/// Opens the licence file: creates it with the values set so far (skLFOpenCreate) or reads
		/// it (skLFOpenMemory). Values set afterwards are written to it.
		/// </summary>
		public string LFName
		{
			get { return mLFName; }
			set
			{
				mLFName = value;
				if (LFOpenFlags == SKLFOPENFLAGS.skLFOpenMemory && !read())
				{
					return;
				}
				if (UseLastUsedTime && today() == DateTime.Today)
				{
					mValues["LastUsed"] = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
				}
				write();
				StatusChanged?.Invoke(true);
			}
		}

		/// <summary>"N" no expiry (licensed), "D" demo (trial), "P" paid for a period.</summary>
		public string ExpireMode
		{
			get { return get("ExpireMode"); }
			set { set("ExpireMode", value); }
		}

		public string ExpireDateSoft
		{
			get { return get("ExpireDateSoft"); }
			set { set("ExpireDateSoft", value); }
		}

		public string ExpireDateHard
		{
			get { return get("ExpireDateHard"); }
			set { set("ExpireDateHard", value); }
		}

		public bool IsDemo
		{
			get { return ExpireMode == "D"; }
		}

		/// <summary>Days from today to the soft expiry date; 0 without one.</summary>
		public int DaysLeft
		{
			get
			{
				DateTime soft;
				if (!DateTime.TryParseExact(ExpireDateSoft, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out soft))
				{
					return 0;
				}
				return (int)(soft.Date - today()).TotalDays;
			}
		}

		/// <summary>A number made for each opening, shown to the user with the computer number.</summary>
		public int TCSessionCode
		{
			get { return mSessionCode; }
		}

		/// <summary>This computer's number, from its name and the user's.</summary>
		public int CPCompNo
		{
			get
			{
				int number = CPAlgorithm;
				foreach (char c in Environment.MachineName + "\\" + Environment.UserName)
				{
					number = unchecked(number * 31 + c);
				}
				return number & int.MaxValue;
			}
		}

		/// <summary>Records this computer in the licence file.</summary>
		public void CPAdd(int flags, int number)
		{
			string computers = get("Computers");
			string computer = CPCompNo.ToString(CultureInfo.InvariantCulture);
			if (Array.IndexOf(computers.Split(','), computer) < 0)
			{
				set("Computers", computers.Length == 0 ? computer : computers + "," + computer);
			}
		}

		/// <summary>
		/// Takes an activation code typed by the user. This stand-in accepts none: it reports the
		/// code as not accepted and changes nothing.
		/// </summary>
		public bool EnterActivationCode(string code)
		{
			fail(3, "The activation code '" + code + "' is not accepted.");
			return false;
		}

		private DateTime today()
		{
			DateTime lastUsed;
			if (UseLastUsedTime && DateTime.TryParseExact(get("LastUsed"), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastUsed) && lastUsed > DateTime.Today)
			{
				return lastUsed;
			}
			return DateTime.Today;
		}

		private string get(string name)
		{
			string value;
			return mValues.TryGetValue(name, out value) ? value : "";
		}

		private void set(string name, string value)
		{
			mValues[name] = value ?? "";
			if (mLFName != null)
			{
				write();
			}
		}

		private string sign(string text)
		{
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(LFPassword ?? "")))
			{
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
			}
		}

		private string text()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in mValues)
			{
				sb.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
			}
			return sb.ToString();
		}

		private bool read()
		{
			mValues.Clear();
			try
			{
				string content = File.ReadAllText(mLFName, Encoding.UTF8);
				int at = content.LastIndexOf(cSignature + "=", StringComparison.Ordinal);
				if (at < 0 || content.Substring(at + cSignature.Length + 1).Trim() != sign(content.Substring(0, at)))
				{
					fail(2, "The licence file " + mLFName + " is damaged or its password is wrong.");
					return false;
				}
				foreach (string line in content.Substring(0, at).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = line.IndexOf('=');
					mValues[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				fail(1, e.Message);
				return false;
			}
		}

		private void write()
		{
			string content = text();
			try
			{
				File.WriteAllText(mLFName, content + cSignature + "=" + sign(content) + "\n", Encoding.UTF8);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				fail(1, e.Message);
			}
		}

		private void fail(int number, string message)
		{
			LastErrorNumber = number;
			LastErrorString = message;
			Error?.Invoke();
		}
	}
}
