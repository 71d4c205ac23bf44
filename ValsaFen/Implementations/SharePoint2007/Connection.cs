/*
 * Connects a project workspace to a SharePoint site through the site's list and DWS web services
 * and the Windows internet API. A connection built from a Uri normalizes the address to a folder
 * ending in "/", and each web-service URL is formed by appending "_vti_bin/..." to it.
 * TestConnection probes the host, then fetches the list collection in an Unauthorized retry loop
 * that tries a cached credential and then login prompts, and finally records the client/server
 * clock skew. AcquireModels and AcquireListInformation sort the list collection into task and
 * report requestors. Import, Export and Synchronize compute the server time zone, push both time
 * offsets into the requestors, then drive the member and task requestors in a fixed order before
 * binding the project and workspace to the server list; Subscribe and Publish reach the first two.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Xml;
using System.Xml.Serialization;
using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using ValsaFen.Interfaces;
using GaldaBex;
using DrataVia;
using ValtaTix;
using ElteNo;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using SymeRix;
using FenvoVan;
using MeldaNo;
using DorveNex;

namespace ValsaFen.Implementations.SharePoint2007
{
	public class Connection : Common.Connection
    {
        /// <summary>
        /// Compared with a list's ServerTemplate attribute by hasDashboardTemplate; a list whose
        /// template equals one of these two values gets a report requestor of the matching
        /// ReportTypes value instead of being skipped.
        /// </summary>
        const string cMSProjectDashboard = "7140";
		const string cBambooDashboard    = "100";

        [DllImport("wininet.dll")]
        static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        /// <summary>
        /// TestConnection calls this with the site URL, flag 1 and reserved 0 before any
        /// web-service request, and treats false as server not found.
        /// </summary>
        [DllImport("wininet.dll")]
        static extern bool InternetCheckConnection(String uri, int flags, int reservedValue);

        protected const string s_sharedDocumentsFolder = "Shared%20Documents";
        protected const string s_brinetixFolder   = "BrineTix";

        /// <summary>
        /// Set to null by MyDispose before the base disposal runs.
        /// </summary>
        Hashtable m_sharePointListCollection = new Hashtable();

        string m_taskListID;
        public string TaskListID
        {
            set { m_taskListID = value; }
            get { return m_taskListID; }
        }

        /// <summary>
        /// Local clock minus server clock, cut to whole seconds by getDateTimeOffset after each
        /// successful TestConnection and copied into the requestors by pushTimeOffsets.
        /// </summary>
        TimeSpan mDateTimeOffset;
        /// <summary>
        /// Server offset from GMT in minutes, set by getServerTimeZone from the workspace's manual
        /// setting or from the task list's regional settings; it is 0 when neither yields a value.
        /// </summary>
        int mServerMinutesFromGMT;

        const string s_stripRichText = "stripRichText";

        bool m_stripRichText = true;        // must be on for now

        /// <summary>
        /// Setting this also hands the same credentials to each member, task, content, discussion
        /// and hyperlink requestor that already exists; requestors created later get credentials
        /// only where the method creating them assigns them.
        /// </summary>
        public override ICredentials Credentials 
        { 
            set
            {
                base.Credentials = value;

                if (mMemberRequestor != null)
                    mMemberRequestor.Credentials = value;
                if (mTaskRequestor != null)
                    mTaskRequestor.Credentials = value;
                if (mContentRequestor != null)
                    mContentRequestor.Credentials = value;
                if (mDiscussionRequestor != null)
                    mDiscussionRequestor.Credentials = value;
                if (mHyperlinkRequestor != null)
                    mHyperlinkRequestor.Credentials = value;
            }
            get { return base.Credentials; }
        }

        //---------------------
        //--- CONSTRUCTOR,

        public Connection(IWorkspace iw)
            : base(iw)
        {
            // The task requestor is bound to the project's existing server list ID; this
            // constructor uses URI as the base constructor leaves it and does not run validateURI.
            mServerType = ServerTypes.SharePoint2007;

            mMemberRequestor = new MemberRequestor(URI);
            mMemberRequestor.ActivityReporter = ActivityReporter;

            mTaskRequestor = new TaskRequestor(URI, iw.Project.ServerID);
            mTaskRequestor.ActivityReporter = ActivityReporter;
        }

        public Connection(Uri uri)
            : base(uri)
        {
            // validateURI must run before the requestors are created so they receive the
            // normalized, slash-terminated address; the task requestor starts with a null list ID.
            mServerType = ServerTypes.SharePoint2007;

            validateURI();

            mMemberRequestor = new MemberRequestor(mURI);
            mMemberRequestor.ActivityReporter = ActivityReporter;
            mTaskRequestor = new TaskRequestor(mURI, null);
            mTaskRequestor.ActivityReporter = ActivityReporter;
        }

        protected override void MyDispose()
        {
            // Drops the list hashtable reference before the base disposal, with Logger calls
            // bracketing the work.
            Logger.EnteringMethod();
            m_sharePointListCollection = null;
            base.MyDispose();
            Logger.ExitingMethod();
        }
        //---------------------
        //---
        // Fix up any potentially-bad SharePoint characters
        public override String EnsureStringForService(String s)
        {
            // Each listed path, wildcard and markup character becomes '_', and only the first 100
            // characters are kept: "a/b:c" becomes "a_b_c", and a 150-character name keeps its
            // first 100. An empty string yields an empty result; a null string throws on s.Length.
            char[] newChars = new char[s.Length+1];
			for ( int i = 0; i < s.Length && i < 100; i++ )
			{
　　　　　　  if (s[i] == '\\') newChars[i] = '_';
　　　　　　  else if(s[i] == '/') newChars[i] = '_';
　　　　　　  else if(s[i] == ':') newChars[i] = '_';
　　　　　　  else if(s[i] == '*') newChars[i] = '_';
　　　　　　  else if(s[i] == '?') newChars[i] = '_';
　　　　　　  else if(s[i] == '\"') newChars[i] = '_';
　　　　　　  else if(s[i] == '<') newChars[i] = '_';
　　　　　　  else if(s[i] == '>') newChars[i] = '_';
　　　　　　  else if(s[i] == '|') newChars[i] = '_';
　　　　　　  else if(s[i] == '#') newChars[i] = '_';
　　　　　　  else if(s[i] == '\t') newChars[i] = '_';
　　　　　　  else if(s[i] == '{') newChars[i] = '_';
　　　　　　  else if(s[i] == '}') newChars[i] = '_';
　　　　　　  else if(s[i] == '%') newChars[i] = '_';
　　　　　　  else if(s[i] == '~') newChars[i] = '_';
　　　　　　  else if(s[i] == '&') newChars[i] = '_';
　　　　　　  else newChars[i] = s[i];
			}
            // Math.Min limits the copy to the slots the loop filled, so the extra buffer slot and
            // anything past 100 are never returned.
            return new string(newChars,0,Math.Min(s.Length, 100));
        }

        //---------------------
        //---

        public override bool Connect(Uri uri)
        {
            Logger.EnteringMethod();

            // The member requestor gets the new address before the test, the task requestor only
            // after it passes, so a failed test leaves the task requestor on its previous URI. Any
            // exception from the test is logged and reported as false.
            mURI = uri;
            mMemberRequestor.URI = uri;

            try
            {
                if (TestConnection())
                {
                    if (mTaskRequestor != null)
                    {
                        mTaskRequestor.URI = mURI;
                    }

                    return true;
                }
                else
                    return false;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
            finally
            {
                Logger.ExitingMethod();
            }
        }

        //---------------------
        //---
        
        public override bool Publish(bool clearTaskList)
		{
			// The base check gates everything; Before/AfterPublish then bracket the export, and
			// mSuppressExportFire stops Export from raising its own Before/AfterExport events
			// inside that bracket.
			if (!base.Publish(clearTaskList))
				return false;

            mWorkspace.FireBeforePublish(this);
            mSuppressExportFire = true;
            bool publishSucceeded = Export(true, clearTaskList, mWorkspace.MemberFieldSwitches, mWorkspace.ServerTaskFilter);
            mSuppressExportFire = false;
            mWorkspace.FireAfterPublish(this);
            // The list is added to the site's quick launch only after a successful export.
            if (publishSucceeded)
            {
                ((TaskRequestor)mTaskRequestor).AddToQuickLaunch();
            }
            return publishSucceeded;
        }

        //---------------------
        //---
		
		// Synchronize with the SharePoint server (Member and Task)
        public override bool Subscribe()
		{
			// Mirrors Publish: Import always runs here with stayConnected true, and
			// mSuppressImportFire keeps Import from firing Before/AfterImport inside the subscribe
			// events.
			if (!base.Subscribe())
				return false;

            mWorkspace.FireBeforeSubscribe(this);
            mSuppressImportFire = true;
            bool importSucceeded = Import(true, mWorkspace.MemberFieldSwitches);
            mSuppressImportFire = false;
            mWorkspace.FireAfterSubscribe(this);
            return importSucceeded;
        }
		
		// Synchronize with the SharePoint server (Member and Task)
		public override bool Synchronize()
		{
			// Order matters: filters and the requestor null checks come first, then the base
			// check, then the time zone and offsets are pushed so every later requestor call works
			// with current values.
			updateActivityReporter();
            // The progress total is set before the first step is added.
            mActivityReporter.Steps = 9;
            mActivityReporter.AddStep("Applying Filters");
            applyServerFilters();
			
			if (mMemberRequestor == null)
				return false;
			if (mTaskRequestor == null)
				return false;

            mTaskRequestor.MemberFieldSwitches = mWorkspace.MemberFieldSwitches;

			if (!base.Synchronize())
				return false;
			getServerTimeZone();
			pushTimeOffsets();
			
			// View and layout are ensured on the server list before any member or task data is
			// read.
			if (!mTaskRequestor.EnsureView(mWorkspace))
				return false;
			
			if (!mTaskRequestor.EnsureLayout(mWorkspace))
				return false;

            mActivityReporter.AddStep("Retrieving Member Data");
            if(!mMemberRequestor.Get())
				return false;
			memberRequestorToMemberModel();
			memberModelToProjectModel();
            mActivityReporter.AddStep("Retrieving Task Data");
            if(!mTaskRequestor.Get())
				return false;

            mActivityReporter.AddStep("Synchronizing Member Data");
            if(!mMemberRequestor.Synchronize(mWorkspace))
				return false;
										
            mActivityReporter.AddStep("Synchronizing Task Data");
            // AfterSynchronize fires on both outcomes of the task synchronize, so listeners always
            // see a matched pair; failures in the later Post steps return without further events.
            mWorkspace.FireBeforeSynchronize(this);
            if(!mTaskRequestor.Synchronize(mWorkspace))
				{ mWorkspace.FireAfterSynchronize(this); return false; }
			mWorkspace.FireAfterSynchronize(this);

            mActivityReporter.AddStep("Updating SharePoint Members");
            if(!mMemberRequestor.Post(mWorkspace))
				return false;
            mActivityReporter.AddStep("Updating SharePoint Tasks");
            if (!mTaskRequestor.Post(mWorkspace))
                return false;

            // ComputeAll runs only when both the member and task posts succeeded.
            mActivityReporter.Message = "Computing updated project values...";
			mWorkspace.Project.ComputeAll();
            mActivityReporter.AddStep("Complete!");
			
			return true;
		}

        // Report
		public override bool Report()
        {
            // Dispatches on the report requestor's type; Logger.EnteringMethod is called only
            // after the guard checks, so those early returns leave no entering log. A type other
            // than Bamboo or MSProjects yields false.
            if (mReportRequestor == null)
                return false;
            if (!base.Report())
                return false;

            if (!mReportRequestor.EnsureView(mWorkspace))
                return false;

            Logger.EnteringMethod();
            if (mReportRequestor.ReportType == ReportTypes.Bamboo)
                return Logger.ExitingMethod(((ReportRequestor)mReportRequestor).BambooReport(mWorkspace));
            else if (mReportRequestor.ReportType == ReportTypes.MSProjects)
                return Logger.ExitingMethod(((ReportRequestor)mReportRequestor).MSProjectsReport(mWorkspace));
            else
                return Logger.ExitingMethod(false);
        }
        
		#region Acquire Models
		//---------------------
        //---

        public override bool AcquireModels()
        {
			// All five requestor collections are emptied first, so a call never mixes lists from
			// an earlier fetch with the new ones.
			mTaskRequestors.Clear();
            mContentRequestors.Clear();
			mDiscussionRequestors.Clear();
            mHyperlinkRequestors.Clear();
            mReportRequestors.Clear();
			
			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI + "_vti_bin/Lists.asmx";
			WSSlists.Proxy = generateProxy();

			XmlNode collection = null;
            try
			{
				collection = WSSlists.GetListCollection();
				parseListCollectionToRequestors(collection);
                return true;
			}
			catch(System.Exception e)
			{
                // Any failure is reported as SystemException with the raw message and returns
                // false.
                mActivityReporter.ReportError(ErrorCodes.SystemException, e.Message);
                return false;
			}
			finally
			{
				if (WSSlists != null)
				{
                    WSSlists.Dispose();
					WSSlists = null;
				}	
			}
		}

		public bool AcquireListInformation()
		{
			// Same rebuild as AcquireModels, but TestConnection runs first, which can prompt for
			// login, and errors are only classified through ErrorInterpreter rather than reported;
			// true comes back only when the code stays Success. The collections are cleared even
			// when the test fails.
			mTaskRequestors.Clear();
			mContentRequestors.Clear();
			mDiscussionRequestors.Clear();
            mHyperlinkRequestors.Clear();
            mReportRequestors.Clear();

			if (!TestConnection())
				return false;

			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI + "_vti_bin/lists.asmx";
			WSSlists.Proxy = generateProxy();

			ErrorCodes errorCode = ErrorCodes.Success;
			XmlNode collection = null;
			try
			{
                collection = WSSlists.GetListCollection();
                parseListCollectionToRequestors(collection);		
			}
            catch (WebException webe)
			{
                errorCode = ErrorInterpreter.InterpretException(webe);
			}
			catch (System.Exception e)
			{
                errorCode = ErrorInterpreter.InterpretException(e);
			}
			finally
			{
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
			}
			return errorCode == ErrorCodes.Success;
		}
		
		public bool BuildWorkspace()
		{
			// Creates the server task list only when the task requestor has no server ID yet; an
			// already bound requestor returns true without a server call.
			if (!mTaskRequestor.HasServerID)
			{
				if (!mTaskRequestor.Create())
					return false;
			}
			return true;
		}
		
		//---------------------
		//---

        void validateURI()
        {
            Logger.EnteringMethod();

            // A URI naming a page, ending in .aspx, .asmx, .asp, .htm or .html, has its last
            // segment handed to ChopLastSegment.
            string uri = mURI.AbsoluteUri;
            if (uri.EndsWith(".aspx") || uri.EndsWith(".asmx") || uri.EndsWith(".asp") || uri.EndsWith(".htm") || uri.EndsWith(".html"))
                mURI = IxlaRen.Utilities.ChopLastSegment(mURI);

            if (mURI != null)
            {
                if (!mURI.AbsoluteUri.EndsWith("/"))
                    mURI = new Uri(mURI.AbsoluteUri + "/");
            }
            Logger.ExitingMethod();
        }

        private void createTemporaryCredentials(String name, String password, String domain)
        {
            Logger.EnteringMethod();
            // When the entered domain equals the site host name, e.g. host "srv01" and domain
            // "srv01", the credential is built with an empty domain.
            String provisionalDomain = domain;
            if (mURI.Host == domain)
                provisionalDomain = "";

            NetworkCredential nc = new NetworkCredential(name, password, provisionalDomain);
            // The credential is cached by site URI in sCredentialsHashtable, where TestConnection
            // looks before prompting, and assigning Credentials pushes it to the existing
            // requestors.
            sCredentialsHashtable[mURI] = nc;
            Credentials = nc;
            Logger.ExitingMethod();
        }

        public override bool Login(Uri uri)
		{
            // In silent mode no dialog is shown; Unauthorized is reported and false returned,
            // which ends TestConnection's retry loop.
            if (mSilentMode)
            {
                mActivityReporter.ReportError(ErrorCodes.Unauthorized, "");
                return false;
            }

            else
            {
                // The dialog is built from mURI; the uri argument is not read.
                ValsaFen.Common.WindowsLogin windowsLoginForm = new ValsaFen.Common.WindowsLogin(mURI);
                DialogResult result = windowsLoginForm.Show(mCallingForm);
                if (result != DialogResult.OK)
                {
                    mActivityReporter.ReportError(ErrorCodes.UserCanceledAuthentication, null);
                    return false;
                }
                else
                {
                    // Both branches build the same temporary credential; SaveChecked only decides
                    // whether SaveCredentialsToSystem receives true or false, and that call
                    // happens only when the form reports it can save.
                    if (windowsLoginForm.SaveChecked)
                    {
                        if (windowsLoginForm.CanSaveCredentialsToSystem)
                            windowsLoginForm.SaveCredentialsToSystem(true);
                        createTemporaryCredentials(windowsLoginForm.Name, windowsLoginForm.Password, windowsLoginForm.Domain);
                    }
                    else
                    {
                        if (windowsLoginForm.CanSaveCredentialsToSystem)
                            windowsLoginForm.SaveCredentialsToSystem(false);
                        createTemporaryCredentials(windowsLoginForm.Name, windowsLoginForm.Password, windowsLoginForm.Domain);
                    }
                }
            }
			return true;
		}
		
		//---------------------
		//--- 
		
		String buildLocation(Uri uri)
		{
			return "";
		}

		//---------------------
		//---
		
        public override bool Lock()
		{
			// No server-side locking is done; Lock and Unlock both report success.
			return true;
		}
		public override bool Unlock()
        {
            return true;
		}
		
        //---------------------
        //---

        private ErrorCodes getListCollection(Uri uri)
        {
            // Fetches the site's list collection at the given uri to refresh the task requestor's
            // DisplayUrl. Unauthorized web errors are returned without being reported, so
            // TestConnection can retry with other credentials quietly; every other failure is
            // reported and its code returned.
            MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
            WSSlists.Credentials = Credentials;
            WSSlists.Url = uri + "_vti_bin/lists.asmx";
            WSSlists.Proxy = generateProxy();

            XmlNode collection = null;
            ErrorCodes errorCode = ErrorCodes.Success;
            try
            {
                collection = WSSlists.GetListCollection();
                parseListCollectionForDefaultViewUrl(collection);
            }
            catch (WebException webe)
            {
                errorCode = ErrorInterpreter.InterpretException(webe);
                if (errorCode != ErrorCodes.Unauthorized)
                    mActivityReporter.ReportError(errorCode, webe.Message);
            }
            catch (System.Exception e)
            {
                errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
            }
            finally
            {
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
            }
            return errorCode;
        }

        private ErrorCodes getDateTimeOffset()
        {
            ErrorCodes errorCode = ErrorCodes.Success;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            string serverDateTimeString = null;

            try
            {
                // A HEAD request for the site's default.aspx is sent only to read the HTTP Date
                // header.
                request = (HttpWebRequest)WebRequest.Create(mURI + "default.aspx");
                request.Method = "HEAD";
                request.Credentials = Credentials;
                response = request.GetResponse() as HttpWebResponse;

                if (response != null)
                {
                    serverDateTimeString = response.Headers["Date"];
                }
                else
                    Logger.Log("response == null");
            }
            catch (WebException webe)
            {
                errorCode = ErrorInterpreter.InterpretException(webe);
                string s = webe.Message;

                // An error response such as a 401 still carries a Date header, so the offset is
                // computed even when authentication fails; the interpreted error code is returned.
                if (webe.Response != null)
                {
                    serverDateTimeString = webe.Response.Headers["Date"];
                }
                else
                    Logger.Log("webex.Response == null");
            }
            catch (System.Exception e)
            {
                // Other exceptions leave serverDateTimeString null, so the previous offset is
                // kept.
                string s = e.Message;
            }
            finally
            {
                if (request != null)
                    request = null;

                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }

            if (serverDateTimeString != null)
            {
                DateTime serverDateTime = Convert.ToDateTime(serverDateTimeString);
                // Offset is local now minus server time. Example: local 10:00:05.300 and server
                // 10:00:00 give 5.3 s; Milliseconds is 300, so the span is rebuilt from days,
                // hours, minutes and seconds as 5 s. Each component carries the span's sign, so
                // -5.3 s becomes -5 s.
                mDateTimeOffset = DateTime.Now - serverDateTime;
                if (mDateTimeOffset.Milliseconds != 0)
                    mDateTimeOffset = new TimeSpan(mDateTimeOffset.Days, mDateTimeOffset.Hours, mDateTimeOffset.Minutes, mDateTimeOffset.Seconds);
                Logger.Log("Client/Server time offset: " + mDateTimeOffset.Days.ToString() + " days, " + mDateTimeOffset.Hours.ToString() + " hours, " + mDateTimeOffset.Minutes.ToString() + " minutes, " + mDateTimeOffset.Seconds.ToString() + " seconds");
            }
            else
                Logger.Log("serverDateTimeString == null");

            return errorCode;
        }
        
		// Get UTC Offset
		private void getServerTimeZone()
		{
            // With automatic time zone off, the workspace supplies hours, e.g. ServerTimezone -5
            // gives -300 minutes, and no server call is made.
            if (mWorkspace != null && !mWorkspace.ServerAutoTimezone)
            {
                mServerMinutesFromGMT = mWorkspace.ServerTimezone * 60;
                return;
            }

            // Reset to 0 before the lookup, so a missing task requestor or a call that fails
            // before parsing leaves 0 rather than an older value.
            mServerMinutesFromGMT = 0;
            if (mTaskRequestor == null)
                return;

			ErrorCodes errorCode = ErrorCodes.Success;			
			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI + "_vti_bin/lists.asmx";
			WSSlists.Proxy = generateProxy();
			XmlNode node = null;

			try
			{
				// Get the list of TimeZoneInfo
                node = WSSlists.GetList(mTaskRequestor.ServerID);
				// The task list's schema carries RegionalSettings/TimeZone; its value is parsed
				// and negated, e.g. "300" becomes -300. An unparsable or empty value makes
				// TryParse store 0.
				string minutesFromGMT = parseNodeForTimeZoneVal(node);
				Int32.TryParse(minutesFromGMT, out mServerMinutesFromGMT);
				mServerMinutesFromGMT = -mServerMinutesFromGMT;
                // One hour is added when the client machine's clock is in daylight saving time,
                // e.g. -300 becomes -240; the server's own daylight state is not queried.
                if (DateTime.Now.IsDaylightSavingTime())
                {
                    mServerMinutesFromGMT += 60;
                    Logger.Log("Server minutes (Daylight Savings) from GMT: " + mServerMinutesFromGMT);
                }
                else
                {
                    Logger.Log("Server minutes from GMT: " + mServerMinutesFromGMT);
                }
			}
			catch(WebException webe)
			{
				// Failures are only reported; the method returns nothing, so Import, Export and
				// Synchronize continue with whatever value is set.
				errorCode = ErrorInterpreter.InterpretException(webe);
                mActivityReporter.ReportError(errorCode, webe.Message);
			}
			catch(System.Exception xe)
			{
				errorCode = ErrorInterpreter.InterpretException(xe);
                mActivityReporter.ReportError(errorCode, xe.Message);
			}
			finally
			{
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
			}			
		}
		
		private string parseNodeForTimeZoneVal(XmlNode nd)
		{
			// Only the first RegionalSettings child is searched and only its first TimeZone child
			// is read; an empty string comes back when either is missing.
			string val = "";
			foreach (XmlNode node in nd.ChildNodes)
			{
				if (node.Name == "RegionalSettings")
				{
					foreach (XmlNode name in node.ChildNodes)
					{
						if (name.Name == "TimeZone")
						{
							val = name.InnerText;
							break;
						}
					}
					break;
				}
			}
			return val;
		}

        //---------------------
        //---

        public override bool TestConnection()
        {
            Logger.EnteringMethod();
            // A cancelled activity stops the test before any network call or progress step.
            if (mActivityReporter.Cancel)
                return Logger.ExitingMethod(false, "mActivityReporter.Cancel == true");

            mActivityReporter.AddStep("Testing connection...");
            if (mURI == null)
            {
                mActivityReporter.Message = "Server URL is null: aborting";
                return Logger.ExitingMethod(false, "mURI == null");
            }

            mActivityReporter.Message = "... wake up " + mURI.ToString(); ;
            // The host is probed before any service call, so an unreachable server gives
            // ServerNotFound instead of a web-service exception.
            bool checkConnection = InternetCheckConnection(mURI.ToString(), 1, 0);
            if (!checkConnection)
            {
                mActivityReporter.ReportError(ErrorCodes.ServerNotFound, "The server was not found: " + mURI.ToString() + "\r\n\r\nYou may also want to check your security settings. If your computer restricts applications from communicating on the network you may have to add this process to its 'allowed' list.");
                return Logger.ExitingMethod(false, "CloudCheckConnection == false");
            }

            ErrorCodes errorCode = ErrorCodes.Success;
            // On Unauthorized, a credential cached for this URI is tried once without counting;
            // after that each accepted login prompt adds one to retry. The loop ends when retry
            // reaches 4, when a login is refused or cancelled, or on any other result. Example: if
            // the cached credential and every entered one get Unauthorized, getListCollection runs
            // four times and three dialogs are shown.
            int retry = 1;
            bool usedSavedCredentials = false;

            while (retry < 4)
            {
                errorCode = getListCollection(mURI);
                if (errorCode != ErrorCodes.Unauthorized)
                    break;

                if (!usedSavedCredentials)
                {
                    usedSavedCredentials = true;
                    if (sCredentialsHashtable.ContainsKey(mURI))
                    {
                        NetworkCredential nc = (NetworkCredential)sCredentialsHashtable[mURI];
                        Credentials = nc;
                        continue;
                    }
                }

                bool result = Login(mURI);
                if (!result)
                    break;
                else
                    retry++;
            }

            if (errorCode == ErrorCodes.Success)
            {
                // The clock offset is measured only here, after a successful test, so
                // mDateTimeOffset reflects the last successful test; the returned code is not
                // checked.
                getDateTimeOffset();

                mActivityReporter.Message = SharepointConfiguration.SharepointCredentialsVerifiedAndAuthenticated;
                return Logger.ExitingMethod(true);
            }

            else if (errorCode == ErrorCodes.Unauthorized)
            {
                mActivityReporter.Message = SharepointConfiguration.SharepointCredentialsNeeded;
                return Logger.ExitingMethod(false, "Unauthorized");
            }

            return Logger.ExitingMethod(false);
        }
        
        //---------------------
        //---

        public override IConnection CreateWorkspace(String displayName, String description)
		{
			// Both CreateWorkspace overloads return null after the base call, whether or not the
			// activity was cancelled.
			base.CreateWorkspace(displayName, description);
            if (mActivityReporter.Cancel)
                return null;
			displayName = EnsureStringForService(displayName);

			return null;
		}

		public override IConnection CreateWorkspace(String displayName, String description, String templateID)
        {
            base.CreateWorkspace(displayName, description, templateID);
            if (mActivityReporter.Cancel)
                return null;

			return null;
        }

		public override bool DeleteWorkspace()
		{
            Logger.EnteringMethod();
			updateActivityReporter();
            if (!base.DeleteWorkspace())
				return Logger.ExitingMethod(false);
			
			// Deletes the whole site through the DWS service at mURI; any exception is logged and
			// reported as ServiceRefusedAction.
			MOSSDWS.Dws dws = new ValsaFen.MOSSDWS.Dws();
			dws.Credentials = Credentials;
			dws.Url = mURI + "_vti_bin/dws.asmx";
			dws.Proxy = generateProxy();
			
			try
			{
				dws.DeleteDws();
                return Logger.ExitingMethod(true);
			}
			catch(System.Exception e)
			{
				Logger.LogException(e);
                mActivityReporter.ReportError(ErrorCodes.ServiceRefusedAction, "Failed to remove the SharePoint site.");
				return Logger.ExitingMethod(false);
			}
			finally
			{
				if (dws != null)
				{
					dws.Dispose();
					dws = null;
				}	
			}
		}

		//---------------------
		//---
		
		public override bool AddMember(Member member)
		{
			if (!base.AddMember(member))
				return false;

			// The server is updated first; the channel's member list and the project's resources
			// change only when the server add succeeds, so a server failure leaves both untouched.
			if (mMemberRequestor.AddMember(mWorkspace, member))
			{
				MembersController.AddMember(mWorkspace.Channel, member);
				ProjectController.AddMember(mWorkspace.Project, member);
				return true;
			}
			return false;
		}

        public override bool RemoveMember(Member member)
        {
			if (!base.RemoveMember(member))
				return false;

			// Same order for removal: the server first, then the local channel and project entries
			// keyed by the member's ID.
			if (mMemberRequestor.RemoveMember(mWorkspace, member))
			{
				MembersController.RemoveMember(mWorkspace.Channel, member.ID);
				ProjectController.Remove(mWorkspace.Project, member.ID);
				return true;
			}
			return false;
		}

		//---------------------
        //---
        
		public override bool Import(bool stayConnected, String memberFieldSwitches)
        {
			updateActivityReporter();

            // Before/AfterImport fire only when Subscribe has not suppressed them; an early false
            // return skips AfterImport.
            if (!mSuppressImportFire)
                mWorkspace.FireBeforeImport(this);

            // Time consuming so do this before we start the importing into the project
            getServerTimeZone();
			pushTimeOffsets();

            if (mMemberRequestor == null)
				return false;
			// Called for its side effect of setting the task requestor's DisplayUrl, which the
			// project's ServerURL uses below; its error code is ignored.
			getListCollection(mURI);
			if(!mMemberRequestor.Get())
				return false;
			// Conversion order: member model, current member, project model, current resource.
			memberRequestorToMemberModel();
			setCurrentMember();
			memberModelToProjectModel();
			setCurrentResource();
						
			if (mTaskRequestor == null)
				return false;
            mTaskRequestor.MemberFieldSwitches = memberFieldSwitches;
			// Only a connected import makes sure the server view and layout exist.
			if (stayConnected)
			{
				if (!mTaskRequestor.EnsureView(mWorkspace))
					return false;
				if (!mTaskRequestor.EnsureLayout(mWorkspace))
					return false;
			}
			if(!mTaskRequestor.Get())
                return false;

            mWorkspace.Project.OpenTransaction("SharePoint2007.Connection.Import");
            // First pass creates every task directly under the root at ordinal -1, because a
            // parent may come after its child in NativeTasks; parentage is fixed in the second
            // pass.
            foreach (PartialTaskData nativeTask in ((TaskRequestor)mTaskRequestor).NativeTasks)
            {
                string createdBy = ((TaskRequestor)mTaskRequestor).GetModifiedBy(mWorkspace, nativeTask);
                string parentID = mWorkspace.Project.TaskRoot.ID;
                Task newTask = ProjectController.AddTask(mWorkspace.Project, parentID, -1);
                // In connected mode the local task keeps its server ID and display URL, and both
                // the created and modified stamps take the server task's ModifiedBy and
                // ModifiedOn.
                if (stayConnected)
                {
                    newTask.ServerID = nativeTask.ServerID;
                    newTask.ServerURL = mTaskRequestor.GetTaskDisplayUrl(newTask);
                    newTask.CreatedBy = nativeTask.ModifiedBy;
                    newTask.CreatedOn = nativeTask.ModifiedOn;
                    newTask.ModifiedBy = nativeTask.ModifiedBy;
                    newTask.ModifiedOn = nativeTask.ModifiedOn;
                }
                ((TaskRequestor)mTaskRequestor).UpdateLocalTask(mWorkspace, createdBy, newTask, nativeTask, true);
            }

            // Now that all of the tasks are in the project, set the parentage...
            foreach (PartialTaskData nativeTask in ((TaskRequestor)mTaskRequestor).NativeTasks)
            {
                // Tasks with a null or empty ServerParentID stay at the root, as does a child
                // whose parent is not found by server ID; all moves happen inside the same
                // transaction as the creates.
                if (nativeTask.ServerParentID != null && nativeTask.ServerParentID.Length > 0)
                {
                    Task child = mWorkspace.Project.FindTaskByServerID(nativeTask.ServerID);
                    Task parent = mWorkspace.Project.FindTaskByServerID(nativeTask.ServerParentID);
                    if (child != null && parent != null)
                    {
                        child.ChangeParentAndOrdinal(parent, -1);
                    }
                }
            }
            mWorkspace.Project.CommitTransaction();

            if (stayConnected)
			{
                mWorkspace.Project.OpenTransaction("SharePoint2007.Import");
                mWorkspace.Project.ServerType = ServerTypes.SharePoint2007;
                mWorkspace.Project.ServerID = mTaskRequestor.ServerID;
				mWorkspace.Project.ServerURL = mTaskRequestor.URI.ToString() + ((TaskRequestor)mTaskRequestor).DisplayUrl;
                mWorkspace.Project.CommitTransaction();

                mWorkspace.ServerType = ServerTypes.SharePoint2007;
                mWorkspace.ServerID = mServerID;
				mWorkspace.ServerURL = mURI.ToString();
			}
			mActivityReporter.Message = "Import Complete";				
			
			if (!mSuppressImportFire)
				mWorkspace.FireAfterImport(this);

			return true;
		}
		
		public override bool Export(bool stayConnected, bool clearTaskList, String memberFieldSwitches, ProjectConfiguration.TaskFilters taskFilter)
		{
			updateActivityReporter();

            // Before/AfterExport fire only when Publish has not suppressed them; early false
            // returns skip AfterExport.
            if (!mSuppressExportFire)
                mWorkspace.FireBeforeExport(this);

            // Time consuming so do this before we start the importing into the project
            getServerTimeZone();
			pushTimeOffsets();

            // The progress total is set before the first step is added.
            mActivityReporter.Steps = 9;
            mActivityReporter.AddStep("Applying Filters");
            applyServerFilters();
						
			if (mMemberRequestor == null)
            {
                mActivityReporter.Message = "Member list not found";
                return false;
            }
            mActivityReporter.AddStep("Getting SharePoint Members");
			if(!mMemberRequestor.Get())
            {
                mActivityReporter.Message = "Error Getting SharePoint Members";
                return false;
            }
			memberRequestorToMemberModel();
			setCurrentMember();
            mActivityReporter.AddStep("Adding IntelliGantt Members");
            // A failed UpdateMembers ends the export before the project model is rebuilt from the
            // member model.
            if (!((MemberRequestor)mMemberRequestor).UpdateMembers(mWorkspace))
				return false;
			memberModelToProjectModel();
			setCurrentResource();
			
			if (mTaskRequestor == null)
            {
                mActivityReporter.Message = "Task List not found";
                return false;
            }
            mTaskRequestor.MemberFieldSwitches = memberFieldSwitches;
            mActivityReporter.AddStep("Validating View");
            if (!this.TaskRequestor.EnsureView(mWorkspace))
				return false;
            mActivityReporter.AddStep("Ensuring Task Layout");
            if (!mTaskRequestor.EnsureLayout(mWorkspace))
				return false;
            // With clearTaskList, ClearList runs with a null workspace before any new task is
            // added.
            if (clearTaskList)
            {
                mActivityReporter.AddStep("Clearing current task list");
                if (!((TaskRequestor)mTaskRequestor).ClearList(null))
                    return false;
            }
			mActivityReporter.AddStep("Adding Tasks");
			bool addTasksSucceeded = ((TaskRequestor)mTaskRequestor).AddTasks(mWorkspace, stayConnected, memberFieldSwitches, taskFilter);

			// Binding happens only when AddTasks succeeded in connected mode; the task filter is
			// also stored on the workspace, and Publish passes that stored filter back to Export.
			if (addTasksSucceeded && stayConnected)
			{
                mWorkspace.Project.OpenTransaction("SharePoint2007.Export");
                mWorkspace.Project.ServerType = ServerTypes.SharePoint2007;
                mWorkspace.Project.ServerID = mTaskRequestor.ServerID;
				mWorkspace.Project.ServerURL = mTaskRequestor.URI.ToString() + ((TaskRequestor)mTaskRequestor).DisplayUrl;
                mWorkspace.Project.CommitTransaction();

                mWorkspace.ServerType = ServerTypes.SharePoint2007;
                mWorkspace.ServerID = mServerID;
				mWorkspace.ServerURL = mURI.ToString();
                mWorkspace.ServerTaskFilter = taskFilter;
			}

            mActivityReporter.Message = "Export Complete";							

            // AfterExport fires whatever AddTasks returned.
            if (!mSuppressExportFire)
                mWorkspace.FireAfterExport(this);
						
			return addTasksSucceeded;
		}

		private string findListByTemplateID(String templateID)
		{
			// Returns the ID of the first list whose ServerTemplate equals templateID, or null
			// when none matches or the fetch fails; collection is read only when the code stayed
			// Success, since it is null otherwise.
			ErrorCodes errorCode = ErrorCodes.Success;
			
			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI.AbsoluteUri + "_vti_bin/lists.asmx";
			WSSlists.Proxy = generateProxy();

			XmlNode collection = null;
			try
			{
				collection = WSSlists.GetListCollection();
				mActivityReporter.Message = SharepointConfiguration.SharepointReceivedListCollection;
			}
			catch(WebException webe)
			{
				errorCode = ErrorInterpreter.InterpretException(webe);
                mActivityReporter.ReportError(errorCode, webe.Message);
			}
			catch(System.Exception e)
			{
				errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
			}
			finally
			{
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
			}
			if (errorCode == ErrorCodes.Success)
			{	
				foreach (XmlNode nd in collection.ChildNodes)
				{
					string id = parseForID(nd, templateID);
					if (id != null)
						return id;
				}
			}
			return null;
		}

        /// <summary>
        /// These helpers make no server call: the tool lookups return an empty string,
        /// ensureLinkTool through ensureProjectTool, and the view check returns true.
        /// </summary>
        private String ensureProjectTool()
        {
            String calendarID = "";
            return calendarID;
        }
		
		private String ensureTaskTool()
		{
			return "";
        }
		
		private String ensureLinkTool()
		{
			return ensureProjectTool();
		}

		private String ensureHyperlinkTool()
		{
            String hyperlinkViewID = "";
			return hyperlinkViewID;
		}
		
		private bool ensureHyperlinkToolView(String hyperlinkToolID)
		{
			return true;  
		}

		//---------------------
		//---

        public override ITaskRequestor CreateProject(String displayName, String description)
		{
            // Uses the first default template switch; with none configured, null is returned.
            List<SharePointTemplateSwitch> spts = SharePointTemplateSwitch.ToList(SharePointTemplateSwitch.DefaultSharePointTemplateSwitches);
            if (spts.Count > 0)
                return CreateProject(displayName, description, spts[0].TemplateID);

            else
                return null;
        }

        public override ITaskRequestor CreateProject(String displayName, String description, String templateID)
		{
            Logger.EnteringMethod();
			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI.AbsoluteUri + "_vti_bin/lists.asmx";
			WSSlists.Proxy = generateProxy();

			try
            {
                // templateID must be numeric: a FormatException from Convert.ToInt32 lands in the
                // catch, is reported as SystemException, and null is returned. The new list's node
                // goes through parseForID, so an ID is taken only when the returned ServerTemplate
                // equals templateID.
                XmlNode newNode = WSSlists.AddList(displayName, description, Convert.ToInt32(templateID));
                string id = parseForID(newNode, templateID);
                if (id != null)
                {
                    TaskRequestor taskRequestor = new TaskRequestor(mURI, id);
                    taskRequestor.DisplayName = displayName;
                    taskRequestor.Description = description;
                    taskRequestor.Credentials = Credentials;
                    // The new requestor gets the display name, description and credentials, has
                    // its layout ensured and is appended to mTaskRequestors before being returned.
                    taskRequestor.EnsureLayout(mWorkspace);
                    mTaskRequestors.Add(taskRequestor);
                    return taskRequestor;
                }
                else
                    return null;
            }
            catch (System.Exception e)
            {
                mActivityReporter.ReportError(ErrorCodes.SystemException, e.Message);
                return null;
            }
            finally
            {
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
            }
		}
		
		public override bool DeleteTasks()
        {
            Logger.EnteringMethod();
			updateActivityReporter();
            if (!base.DeleteTasks())
                return Logger.ExitingMethod(false);

            if (mTaskRequestor == null)
            {
                Logger.LogError("No task requestor to support DeleteTasks");
                return Logger.ExitingMethod(false);
            }

            mActivityReporter.AddStep("Clearing Task List");
			// The workspace is passed to ClearList here, where Export passes null.
			if (!((TaskRequestor)mTaskRequestor).ClearList(mWorkspace))
                return Logger.ExitingMethod(false);

			return Logger.ExitingMethod(true);
		}

		public override bool DeleteProject()
        {
            Logger.EnteringMethod();
			updateActivityReporter();
            if (!base.DeleteProject())
                return Logger.ExitingMethod(false);

            mActivityReporter.AddStep("Removing Task List");
			MOSSLists.Lists WSSlists = new ValsaFen.MOSSLists.Lists();
			WSSlists.Credentials = Credentials;
			WSSlists.Url = mURI.AbsoluteUri + "_vti_bin/lists.asmx";
			WSSlists.Proxy = generateProxy();
			try
			{
				// Removes the task list itself by its server ID; a missing task requestor or any
				// service error ends in the catch, is reported as SystemException and gives false.
				WSSlists.DeleteList(mTaskRequestor.ServerID);
                return Logger.ExitingMethod(true);
			}
			catch(System.Exception e)
			{
                mActivityReporter.ReportError(ErrorCodes.SystemException, e.Message);
				return Logger.ExitingMethod(false);
			}
			finally
			{
                if (WSSlists != null)
                {
                    WSSlists.Dispose();
                    WSSlists = null;
                }
			}

		}
        
		//---------------------
		//---

		private String parseForID(XmlNode xmlNode, String templateID)
		{
			// Matches on ServerTemplate only: when it equals templateID the ID attribute is
			// returned, or an empty string if ID is missing; any other template gives null.
			// Missing attributes read as empty strings.
			XmlAttributeCollection attrCollection = xmlNode.Attributes;
			XmlNode idNode = attrCollection.GetNamedItem("ID");
			XmlNode baseTypeNode = attrCollection.GetNamedItem("BaseType");
			XmlNode serverTemplateNode = attrCollection.GetNamedItem("ServerTemplate");
						
			String idString = (idNode == null) ? "" : idNode.Value;
			String baseTypeString = (baseTypeNode == null) ? "" : baseTypeNode.Value;
			String serverTemplateString = (serverTemplateNode == null) ? "" : serverTemplateNode.Value;

			if (templateID == serverTemplateString)
				return idString;

			return null;
		}

		private void addTaskRequestor(XmlNode nd, String id, String displayName, String description)
		{
            Logger.EnteringMethod();
			// Task and report requestors are built as (mURI, id) and given credentials and the
			// activity reporter; the content, discussion and hyperlink requestors below take (id,
			// mURI) and receive only a name and description.
			TaskRequestor tr = new TaskRequestor(mURI, id);
			tr.DisplayName = displayName;
			tr.Description = description;
			tr.Credentials = Credentials;
            tr.ActivityReporter = ActivityReporter;
			mTaskRequestors.Add(tr);
            Logger.ExitingMethod();
		}

        private void addReportRequestor(XmlNode nd, String id, String displayName, String description, ReportTypes reportType)
        {
            Logger.EnteringMethod();
            ReportRequestor rr = new ReportRequestor(mURI, id);
            rr.DisplayName = displayName;
            rr.Description = description;
            rr.ReportType = reportType;
            rr.Credentials = Credentials;
            rr.ActivityReporter = ActivityReporter;
            mReportRequestors.Add(rr);
            Logger.ExitingMethod();
        }

		private void addContentRequestor(XmlNode nd, String id, String displayName, String description)
		{
            Logger.EnteringMethod();
			ContentRequestor cr = new ContentRequestor(id, mURI);
			cr.DisplayName = displayName;
			cr.Description = description;
			mContentRequestors.Add(cr);
            Logger.ExitingMethod();
		}

		private void addDiscussionRequestor(XmlNode nd, String id, String displayName, String description)
		{
            Logger.EnteringMethod();
			DiscussionRequestor dr = new DiscussionRequestor(id, mURI);
			dr.DisplayName = displayName;
			dr.Description = description;
			mDiscussionRequestors.Add(dr);
            Logger.ExitingMethod();
		}

		private void addHyperlinkRequestor(XmlNode nd, String id, String displayName, String description)
		{
            Logger.EnteringMethod();
			HyperlinkRequestor hr = new HyperlinkRequestor(id, mURI);
			hr.DisplayName = displayName;
			hr.Description = description;
			mHyperlinkRequestors.Add(hr);
            Logger.ExitingMethod();
		}

        private bool hasTaskTemplate(List<SharePointTemplateSwitch> spts, string serverTemplate)
        {
            // Exact, case-sensitive string match against each switch's TemplateID.
            foreach (SharePointTemplateSwitch spt in spts)
            {
                if (spt.TemplateID == serverTemplate)
                    return true;
            }
            return false;
        }

        private ReportTypes hasDashboardTemplate(String serverTemplate)
        {
            // Maps the two dashboard constants to report types; any other template gives None.
            if (serverTemplate == cMSProjectDashboard)
                return ReportTypes.MSProjects;
            if (serverTemplate == cBambooDashboard)
                return ReportTypes.Bamboo;
            return ReportTypes.None;
        }

        private void parseListCollectionForDefaultViewUrl(XmlNode nd)
        {
            Logger.EnteringMethod();
            foreach (XmlNode curNode in nd)
			{
				XmlAttributeCollection attrCollection = curNode.Attributes;
				XmlNode idNode = attrCollection.GetNamedItem("ID");
				XmlNode defaultViewUrlNode = attrCollection.GetNamedItem("DefaultViewUrl");
						
				String idString = (idNode == null) ? "" : idNode.Value;
				String defaultViewUrlString = (defaultViewUrlNode == null) ? "" : defaultViewUrlNode.Value;
				
				// Only the list whose ID equals the task requestor's server ID is used, and the
				// loop stops once it is found.
				if (idString == mTaskRequestor.ServerID)
				{
					// The site path is unescaped so it lines up with DefaultViewUrl's raw
					// characters, then that many leading characters are cut by length, not
					// compared. Example: "/sites/My%20Team/" unescapes to "/sites/My Team/" (15
					// characters), so "/sites/My Team/Lists/Tasks/AllItems.aspx" leaves
					// "Lists/Tasks/AllItems.aspx".
					string escapedURIPath = Uri.UnescapeDataString(mURI.AbsolutePath);
					if (escapedURIPath.Length < defaultViewUrlString.Length)
					{
						((TaskRequestor)mTaskRequestor).DisplayUrl = defaultViewUrlString.Substring(escapedURIPath.Length);
					}
                    else
                    {
                        // A view URL no longer than the site path leaves DisplayUrl unchanged and
                        // shows both strings.
                        this.mActivityReporter.Message = escapedURIPath + " >= " + defaultViewUrlString;
                        Logger.LogError(escapedURIPath + " >= " + defaultViewUrlString);
                    }
					break;
				}
			}
            Logger.ExitingMethod();
		}
        
        private void parseListCollectionToRequestors(XmlNode nd)
		{
            Logger.EnteringMethod();
            // The default template switches are read once per call rather than per list.
            List<SharePointTemplateSwitch> taskTemplateIDs = SharePointTemplateSwitch.ToList(SharePointTemplateSwitch.DefaultSharePointTemplateSwitches);

            foreach (XmlNode curNode in nd)
			{
				XmlAttributeCollection attrCollection = curNode.Attributes;
				XmlNode idNode = attrCollection.GetNamedItem("ID");
				XmlNode titleNode = attrCollection.GetNamedItem("Title");
				XmlNode descriptionNode = attrCollection.GetNamedItem("Description");
				XmlNode baseTypeNode = attrCollection.GetNamedItem("BaseType");
				XmlNode serverTemplateNode = attrCollection.GetNamedItem("ServerTemplate");
				XmlNode versionNode = attrCollection.GetNamedItem("Version");

				String idString = (idNode == null) ? "" : idNode.Value;
				String titleString = (titleNode == null) ? "" : titleNode.Value;
				String descriptionString = (descriptionNode == null) ? "" : descriptionNode.Value;
				String baseTypeString = (baseTypeNode == null) ? "" : baseTypeNode.Value;
				String serverTemplateString = (serverTemplateNode == null) ? "" : serverTemplateNode.Value;
				String versionString = (versionNode == null) ? "" : versionNode.Value;

                // Task templates take precedence; other lists become report requestors only for
                // the two dashboard templates, and all remaining lists are skipped.
                if (hasTaskTemplate(taskTemplateIDs, serverTemplateString))
                    addTaskRequestor(curNode, idString, titleString, descriptionString);
                else
                {
                    ReportTypes reportType = hasDashboardTemplate(serverTemplateString);
                    if (reportType == ReportTypes.MSProjects)
                        addReportRequestor(curNode, idString, titleString, descriptionString, ReportTypes.MSProjects);
                    else if (reportType == ReportTypes.Bamboo)
                        addReportRequestor(curNode, idString, titleString, descriptionString, ReportTypes.Bamboo);
                }
            }

            Logger.ExitingMethod();
		}

		private void parseLinkViewCollection(XmlNode nd)
		{
            Logger.EnteringMethod();
			foreach (XmlNode curNode in nd)
			{
				XmlAttributeCollection attrCollection = curNode.Attributes;
				XmlNode displayNameNode = attrCollection.GetNamedItem("DisplayName");
				XmlNode nameNode = attrCollection.GetNamedItem("Name");
				XmlNode urlNode = attrCollection.GetNamedItem("Url");

				String displayNameString = (displayNameNode == null) ? "" : displayNameNode.Value;
				String nameString = (nameNode == null) ? "" : nameNode.Value;
				String urlString = (urlNode == null) ? "" : urlNode.Value;
				
				// Each view whose Url contains "AllItems", matched case-sensitively, sets the
				// hyperlink requestor's ViewID to its Name, so with several matches the last one
				// wins.
				if (urlString.IndexOf("AllItems") != -1)
				{
					((HyperlinkRequestor)mHyperlinkRequestor).ViewID = nameString;
				}
			}
            Logger.ExitingMethod();
		}
		
		private void parseSubConnections(XmlNode nd)
		{
            Logger.EnteringMethod();
			foreach (XmlNode curNode in nd)
			{
				XmlAttributeCollection attrCollection = curNode.Attributes;
                XmlNode titleNode = attrCollection.GetNamedItem("Title");
				XmlNode urlNode = attrCollection.GetNamedItem("Url");
				String titleString = (titleNode == null) ? "" : titleNode.Value;
				String urlString = (urlNode == null) ? "" : urlNode.Value;
			}
            Logger.ExitingMethod();
		}

        // Push the time stamp info to all the other models
		private void pushTimeOffsetsToRequestor(Requestor requestor)
		{
            // The cast to Requestor throws InvalidCastException for any other implementation; both
            // values are copied as they stand.
            requestor.DateTimeOffset = mDateTimeOffset;
            requestor.ServerMinutesFromGMT = mServerMinutesFromGMT;
		}

		//---------------------
		//---

		private void pushTimeOffsets()
		{
            Logger.EnteringMethod();
			// Must follow getServerTimeZone, as Import, Export and Synchronize ensure, so each
			// requestor gets the fresh minutes value; null requestors are skipped.
			if (mMemberRequestor != null)
				pushTimeOffsetsToRequestor((Requestor)mMemberRequestor);
			if (mTaskRequestor != null)
                pushTimeOffsetsToRequestor((Requestor)mTaskRequestor);
			if (mHyperlinkRequestor != null)
				pushTimeOffsetsToRequestor((Requestor)mHyperlinkRequestor);
			if (mContentRequestor != null)
				pushTimeOffsetsToRequestor((Requestor)mContentRequestor);
			if (mDiscussionRequestor != null)
				pushTimeOffsetsToRequestor((Requestor)mDiscussionRequestor);
            Logger.ExitingMethod();
		}
		#endregion
	}
}
