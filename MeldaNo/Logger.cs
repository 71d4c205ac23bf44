/*
 * Writes a plain-text diagnostic log through one writer held in static fields. Initialize must run
 * first: it overwrites any earlier log file and records the configuration directories as the first
 * entries. Before it succeeds and after Shutdown, every logging call does nothing. Only Log adds a
 * timestamp; the other calls write raw lines, and the method-trace calls name their caller from
 * the call stack.
 */
namespace MeldaNo
{
	using System;
	using System.IO;
	using System.Text;
	using System.Diagnostics;
	using System.Reflection;
	using GaldaBex;

	//==========================================================
	/// <summary>
	/// This class posts messages to an IntelliGantt log file.
	/// </summary>
	public sealed class Logger
	{
		/// <summary>
		/// Starts true so the first Initialize tries to open the file; it is set false only when
		/// that attempt fails, after which Initialize returns at once and logging stays off.
		/// </summary>
		private static bool sLogActive = true;
		private static string sPath = null;
		/// <summary>
		/// Null until Initialize opens the file and again after Shutdown; every write method checks
		/// it so calls made outside that window are ignored.
		/// </summary>
		private static TextWriter sTextWriter = null;

		//-----------------------------------------------------
		public static string Path
		{
			get { return sPath; }
		}

		//-----------------------------------------------------
		public static void Initialize()
		{
			if (sLogActive)
			{
				sPath = GaldaBex.BaseConfiguration.LocalDataDirectory;
				Directory.CreateDirectory(sPath);
				// The file name is joined to the directory string with no separator, so the log
				// lands inside the directory only when LocalDataDirectory ends with one.
				sPath += "IntelliGantt.log";

				try
				{
					// File.Create truncates an earlier log. The writer does not flush
					// automatically, so lines stay buffered until Shutdown flushes them.
					FileStream fs = File.Create(sPath);
					sTextWriter = new System.IO.StreamWriter(fs);
					sLogActive = true;
				}
				catch (System.Exception)
				{
					// A failed open switches logging off rather than throwing; the
					// Directory.CreateDirectory call above lies outside this try, so its errors
					// still reach the caller.
					sLogActive = false;
				}
				ShowEnvironment();	// Moved here so that the first entry at the top of the log file is the date/time when the log was started.
			}
		}

		//-----------------------------------------------------
		public static void Shutdown()
		{
			// The null check makes a second Shutdown, or one without Initialize, do nothing;
			// resetting the field afterwards stops later Log calls from writing to a closed
			// writer.
			if (sTextWriter != null)
			{
				sTextWriter.Flush();
				sTextWriter.Close();
				sTextWriter.Dispose();
				sTextWriter = null;
			}
		}

		//-----------------------------------------------------
		public static void ShowEnvironment()
		{
			Log("LocalDataDirectory: " + GaldaBex.BaseConfiguration.LocalDataDirectory);
			Log("LocalConfigurationDirectory: " + GaldaBex.BaseConfiguration.LocalConfigurationDirectory);
			Log("LocalDataStoreWorkspaces: " + GaldaBex.DomainConfiguration.LocalDataStoreWorkspaces);
			Log("LocalDataStoreTemplates: " + GaldaBex.DomainConfiguration.LocalDataStoreTemplates);
			Log("LocalDataStorePeople: " + GaldaBex.DomainConfiguration.LocalDataStorePeople);
		}

		//-----------------------------------------------------
		public static void Log(string message)
		{
			if (sLogActive && sTextWriter != null)
			{
				// The timestamp is the local clock converted to UTC and formatted with the current
				// culture's default DateTime format, so its layout varies with machine settings.
				sTextWriter.WriteLine(System.DateTime.Now.ToUniversalTime() + " " + message);
			}
		}

		//-----------------------------------------------------
		public static void LogAssert(bool check, string message)
		{
			// Writes only when check is false, the way an assertion reports only its failures; the
			// message has no timestamp.
			if (sLogActive && sTextWriter != null && !check)
			{
				sTextWriter.WriteLine(message);
			}
		}

		//-----------------------------------------------------
		public static void LogError(String message)
		{
			if (sLogActive && sTextWriter != null)
			{
				sTextWriter.WriteLine(message);
			}
		}

		//-----------------------------------------------------
		public static void LogException(System.Exception sysex)
		{
			if (sLogActive && sTextWriter != null)
			{
				StringBuilder ss = new StringBuilder("Exception Message:  ");
				ss.Append(sysex.Message);
				ss.Append("\r\n\r\nStack Trace:\r\n\r\n");
				ss.Append(sysex.StackTrace);
				sTextWriter.WriteLine(ss.ToString());
			}
		}

		//-----------------------------------------------------
		public static void LogException(String message, System.Exception sysex)
		{
			if (sLogActive && sTextWriter != null)
			{
				StringBuilder ss = new StringBuilder("IntelliGantt Message:  ");
				ss.Append(message);
				ss.Append("\r\n\r\nException Message:  ");
				ss.Append(sysex.Message);
				ss.Append("\r\n\r\nStack Trace:\r\n\r\n");
				ss.Append(sysex.StackTrace);
				sTextWriter.WriteLine(ss.ToString());
			}
		}

		//-----------------------------------------------------
		public static void EnteringMethod()
		{
			if (sLogActive && sTextWriter != null)
			{
				StackTrace stackTrace = new StackTrace();		// Get call stack
				// Frame 0 is this method, so frame 1 is the method that called EnteringMethod;
				// each ExitingMethod overload uses the same index.
				StackFrame stackFrame = stackTrace.GetFrame(1);	// Get calling method 
				MethodBase methodBase = stackFrame.GetMethod();
				sTextWriter.WriteLine("Entering Method: " + methodBase.DeclaringType.Name + "." + methodBase.Name);
			}
		}

		//-----------------------------------------------------
		public static void ExitingMethod()
		{
			if (sLogActive && sTextWriter != null)
			{
				StackTrace stackTrace = new StackTrace();		// Get call stack
				StackFrame stackFrame = stackTrace.GetFrame(1);	// Get calling method 
				MethodBase methodBase = stackFrame.GetMethod();
				sTextWriter.WriteLine("Exiting Method: " + methodBase.DeclaringType.Name + "." + methodBase.Name);
			}
		}

		//-----------------------------------------------------
		public static bool ExitingMethod(bool returnValue)
		{
			if (sLogActive && sTextWriter != null)
			{
				StackTrace stackTrace = new StackTrace();		// Get call stack
				StackFrame stackFrame = stackTrace.GetFrame(1);	// Get calling method 
				MethodBase methodBase = stackFrame.GetMethod();
				sTextWriter.WriteLine("Exiting Method: " + methodBase.DeclaringType.Name + "." + methodBase.Name + " " + returnValue.ToString());
			}
			// Returning the argument lets a caller write "return Logger.ExitingMethod(result);",
			// and the value is returned whether or not logging is active.
			return returnValue;
		}

		//-----------------------------------------------------
		public static void ExitingMethod(string message)
		{
			if (sLogActive && sTextWriter != null)
			{
				StackTrace stackTrace = new StackTrace();		// Get call stack
				StackFrame stackFrame = stackTrace.GetFrame(1);	// Get calling method 
				MethodBase methodBase = stackFrame.GetMethod();
				sTextWriter.WriteLine("Exiting Method: " + methodBase.DeclaringType.Name + "." + methodBase.Name + " [" + message + "]");
			}
		}

		//-----------------------------------------------------
		public static bool ExitingMethod(bool returnValue, string message)
		{
			if (sLogActive && sTextWriter != null)
			{
				StackTrace stackTrace = new StackTrace();		// Get call stack
				StackFrame stackFrame = stackTrace.GetFrame(1);	// Get calling method 
				MethodBase methodBase = stackFrame.GetMethod();
				sTextWriter.WriteLine("Exiting Method: " + methodBase.DeclaringType.Name + "." + methodBase.Name + " " + returnValue.ToString() + " [" + message + "]");
			}
			return returnValue;
		}
	}
}
