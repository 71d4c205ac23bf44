using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ValsaFen.Common;
using ValsaFen.Implementations.Common;

namespace ValsaFen.Implementations.Local
{
    /// <summary>
    /// Wraps one share connection made through mpr.dll and the file operations on it. Each failing
    /// call leaves its last network code, Status and NativeErrorMessage behind, and no success
    /// clears them, so read them only right after a call that returned false.
    /// </summary>
    public class FileSystemHelper : IDisposable
    {

        #region Constants

        /// <summary>
        /// These mirror the Windows networking header values. Initialize uses only
        /// RESOURCE_GLOBALNET, RESOURCE_CONNECTED, RESOURCEUSAGE_CONNECTABLE,
        /// RESOURCEDISPLAYTYPE_SHARE and CONNECT_INTERACTIVE.
        /// </summary>
        private const int RESOURCE_CONNECTED = 0x00000001;
        private const int RESOURCE_GLOBALNET = 0x00000002;
        private const int RESOURCE_REMEMBERED = 0x00000003;

        private const int REconnectionType_ANY = 0x00000000;
        private const int REconnectionType_DISK = 0x00000001;
        private const int REconnectionType_PRINT = 0x00000002;

        private const int RESOURCEUSAGE_CONNECTABLE = 0x00000001;
        private const int RESOURCEUSAGE_CONTAINER = 0x00000002;

        private const int RESOURCEDISPLAYTYPE_GENERIC = 0x00000000;
        private const int RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001;
        private const int RESOURCEDISPLAYTYPE_SERVER = 0x00000002;
        private const int RESOURCEDISPLAYTYPE_SHARE = 0x00000003;
        private const int RESOURCEDISPLAYTYPE_FILE = 0x00000004;
        private const int RESOURCEDISPLAYTYPE_GROUP = 0x00000005;

        private const int CONNECT_UPDATE_PROFILE = 0x00000001;
        private const int CONNECT_UPDATE_RECENT = 0x00000002;
        private const int CONNECT_TEMPORARY = 0x00000004;
        private const int CONNECT_INTERACTIVE = 0x00000008;
        private const int CONNECT_PROMPT = 0x00000010;
        private const int CONNECT_NEED_DRIVE = 0x00000020;

        /// <summary>
        /// Some codes here are written in hex and some in decimal. For example, 0x00000035 is 53
        /// and 0x000004B8 is 1208. These values must match what the native call returns, because
        /// connectionSuccessful and LastErrorAsString compare against them exactly.
        /// </summary>
        private const int ERROR_ACCESS_DENIED = 0x00000005;
        private const int ERROR_ALREADY_ASSIGNED = 85;
        private const int ERROR_BAD_DEV_TYPE = 0x00000042;
        private const int ERROR_BAD_DEVICE = 0x000004B0;
        private const int ERROR_BAD_NET_NAME = 0x00000043;
        private const int ERROR_BAD_PROFILE = 0x000004B6;
        private const int ERROR_BAD_PROVIDER = 0x000004B4;
        private const int ERROR_BUSY = 0x000000AA;
        private const int ERROR_CANCELLED = 0x000004C7;
        private const int ERROR_CANNOT_OPEN_PROFILE = 0x000004B5;
        private const int ERROR_DEVICE_ALREADY_REMEMBERED = 0x000004B2;
        private const int ERROR_EXTENDED_ERROR = 0x000004B8;
        private const int ERROR_INVALID_PASSWORD = 0x00000056;
        private const int ERROR_NO_NET_OR_BAD_PATH = 0x000004B3;
        private const int ERROR_NO_NETWORK = 0x000004C6;
        private const int ERROR_TOO_MANY_CMDS = 0x00000038;
        private const int ERROR_BAD_NETPATH = 0x00000035;
        private const int ERROR_INVALID_USERNAME_OR_PASSWORD = 0x00000546;

        #endregion

        #region Windows Networking Calls
        /// <summary>
        /// The WNetAddConnection2 function creates a connection to a network resource and can redirect a local
        /// device to the network resource. 
        /// </summary>
        /// <param name="lpNetResource">Pointer to a NETRESOURCE structure that specifies details of the proposed connection, such as information about the network resource, the local device, and the network resource provider.</param>
        /// <param name="lpPassword">Pointer to a string that specifies the password to be used in making the connection. This string should not be stored or displayed in clear text. To specify a null password, set this parameter to Null or to an empty string.</param>
        /// <param name="lpUserName">Pointer to a string that specifies the user name with which to make the connection. To specify the current user, set this parameter to Null. If the lpRemoteName parameter contains a share that a system administrator previously connected the user to, the user's actual user name must then be specified. Otherwise, the call will fail.</param>
        /// <param name="dwFlags">Connection options. This parameter can be one or more of the following values</param>
        /// <returns>If the function succeeds, the return value is NO_ERROR. If the function fails, the return value is one of the following error codes. </returns>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int WNetAddConnection2A(
            ref NetResource lpNetResource
            , [MarshalAs(UnmanagedType.LPStr)]string lpPassword
            , [MarshalAs(UnmanagedType.LPStr)]string lpUserName
            , int dwFlags);

        /// <summary>
        /// The WNetAddConnection3 function creates a connection to a network resource and can redirect a local device to the network resource. The function displays a dialog box if the user needs to enter connection information or if the caller can be prompted for additional access information.
        /// </summary>
        /// <param name="lpNetResource">Pointer to a NETRESOURCE structure that specifies details of the proposed connection, such as information about the network resource, the local device, and the network resource provider.</param>
        /// <param name="lpPassword">Pointer to a string that specifies the password to be used in making the connection. This string should not be stored or displayed in clear text. To specify a null password, set this parameter to Null or to an empty string.</param>
        /// <param name="lpUserName">Pointer to a string that specifies the user name with which to make the connection. To specify the current user, set this parameter to Null. If the lpRemoteName parameter contains a share that a system administrator previously connected the user to, the user's actual user name must then be specified. Otherwise, the call will fail.</param>
        /// <param name="dwFlags">Windows 7 and earlier: Connection options. This parameter can be one or more of the following values. Windows 8 and later: Do not use.</param>
        /// <returns>If the function succeeds, the return value is NO_ERROR. If the function fails, the return value is one of the following error codes. </returns>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection3", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int WNetAddConnection3(
            ref NetResource lpNetResource,
            [MarshalAs(UnmanagedType.LPStr)] string lpPassword,
            [MarshalAs(UnmanagedType.LPStr)] string lpUserName,
            int dwFlags);

        /// <summary>
        /// The WNetCancelConnection2 function cancels an existing network connection.
        /// You can also call the function to remove remembered network connections that are not currently connected.
        /// </summary>
        /// <param name="lpName">Pointer to a constant null-terminated string that specifies the name of either the redirected local device
        /// or the remote network resource to disconnect from.</param>
        /// <param name="dwFlags">Connection type. This parameter can be one of the following values. </param>
        /// <param name="fForce">Specifies whether the disconnection should occur if there are open files or jobs on the connection.
        /// If this parameter is FALSE, the function fails if there are open files or jobs.</param>
        /// <returns>If the function succeeds, the return value is NO_ERROR.
        /// If the function fails, the return value is a nonzero error code defined in Winerror.h and listed in the Return Value section.</returns>
        [DllImport("mpr.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int WNetCancelConnection2(
            [MarshalAs(UnmanagedType.LPStr)]string lpName,
            int dwFlags,
            bool fForce);

        /// <summary>
        /// The WNetGetLastError function retrieves extended error information for network providers.
        /// </summary>
        /// <param name="error">Pointer to a variable that receives a network-provider-specific status code.</param>
        /// <param name="buffer">Pointer to a buffer that receives the null-terminated error description string.</param>
        /// <param name="bufferSize">Size, in WCHARs, of the buffer.</param>
        /// <param name="nameBuffer">Pointer to a buffer that receives the name of the network provider.</param>
        /// <param name="nameBufferSize">Size, in WCHARs, of the name buffer.</param>
        /// <returns>If the function succeeds, the return value is NO_ERROR.
        /// If the function fails, the return value is one of the following error codes.</returns>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetLastError(
            out int error,
            StringBuilder buffer,
            int bufferSize,
            StringBuilder nameBuffer,
            int nameBufferSize);
        #endregion

        #region Member Functions - Public

        /// <summary>
        /// Get the Status of FileSystemHelper
        /// </summary>
        /// <remarks>
        /// If there is no well known TALLEVELErrorCode, SystemException will
        /// be returned, and NativeErrorMessage will be set to the message
        /// from the native side
        /// </remarks>
        public ErrorCodes Status { get { return mStatus; } }

        /// <summary>
        /// Get the message returned from the native (non-.NET) code, if any
        /// </summary>
        public string NativeErrorMessage { get { return mNativeErrorMessage; } }
        #endregion
        /// <summary>
        /// Convert a System.Uri into a UNC Path
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>uri as a UNC path</returns>
        public static string uriToUNC(Uri uri, bool quoteIfNeeded)
        {
            string sUNC = "";
            if (uri.IsUnc)
            {
                sUNC = @"\\" + uri.Host + uri.AbsolutePath;
            }
            else
            {
                sUNC = IxlaRen.Utilities.Unescape(uri.AbsolutePath);
            }
            sUNC = sUNC.Replace("/", @"\");   // convert forward slashes to back slashes

            // Drop a trailing back slash
            if (sUNC.EndsWith(@"\"))
            {
                // Only one trailing back slash is removed. A path ending in two of them keeps the
                // second.
                sUNC = sUNC.Substring(0, sUNC.Length - 1);
            }
            // This is a second Unescape. On the non-UNC branch the path is unescaped twice, so an
            // escaped percent sign such as %2541 ends up as A, not %41.
            sUNC = IxlaRen.Utilities.Unescape(sUNC);

            // Quoting is only for callers that pass the result on as a command-line argument. The
            // System.IO calls in this class would treat the quotes as part of the path, so a path
            // with a space fails unless the caller passes false.
            if (quoteIfNeeded && sUNC.IndexOf(" ") != -1)
            {
                sUNC = "'" + sUNC + "'";
            }            

            return sUNC;
        }
        /// <summary>
        /// <see cref="uriToUNC(Uri uri, bool quoteIfNeeded)"/>
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>uri as a UNC path</returns>
        public static string uriToUNC(Uri uri)
        {
            // The default is quoted. Ping, CreateDirectory, RemoveDirectory and RenameDirectory
            // all go through here, so any path containing a space reaches System.IO wrapped in
            // single quotes.
            return uriToUNC(uri, true);
        }
        /// <summary>
        /// Whether this object is properly Initialized for use
        /// </summary>
        public bool IsInitialized { get { return mIsInitialized; } }
        /// <summary>
        /// Return the last Network Error as a string
        /// </summary>
        public string LastErrorAsString
        {
            get
            {
                // This reflects only mLastErrorCode. Zero and any code not listed here give
                // "Unknown Windows Network Error", including after a successful call.
                if (mLastErrorCode == ERROR_ACCESS_DENIED)
                    return "The caller does not have access to the network resource.";
                else if (mLastErrorCode == ERROR_ALREADY_ASSIGNED)
                    return "The local device specified by the lpLocalName member is already connected to a network resource.";
                else if (mLastErrorCode == ERROR_BAD_DEV_TYPE)
                    return "The type of local device and the type of network resource do not match.";
                else if (mLastErrorCode == ERROR_BAD_DEVICE)
                    return "The value specified by lpLocalName is invalid.";
                else if (mLastErrorCode == ERROR_BAD_NET_NAME)
                    return "The value specified by the lpRemoteName member is not acceptable to any network resource provider, either because the resource name is invalid, or because the named resource cannot be located.";
                else if (mLastErrorCode == ERROR_BAD_PROFILE)
                    return "The user profile is in an incorrect format.";
                else if (mLastErrorCode == ERROR_BAD_PROVIDER)
                    return "The value specified by the lpProvider member does not match any provider.";
                else if (mLastErrorCode == ERROR_BUSY)
                    return "The router or provider is busy, possibly initializing. The caller should retry.";
                else if (mLastErrorCode == ERROR_CANCELLED)
                    return "The attempt to make the connection was canceled by the user through a dialog box from one of the network resource providers, or by a called resource.";
                else if (mLastErrorCode == ERROR_CANNOT_OPEN_PROFILE)
                    return "The system is unable to open the user profile to process persistent connections.";
                else if (mLastErrorCode == ERROR_DEVICE_ALREADY_REMEMBERED)
                    return "An entry for the device specified by lpLocalName is already in the user profile.";
                else if (mLastErrorCode == ERROR_EXTENDED_ERROR)
                    return "A network-specific error occurred. Call the WNetGetLastError function to obtain a description of the error.";
                else if (mLastErrorCode == ERROR_INVALID_PASSWORD)
                    return "The specified password is invalid and the CONNECT_INTERACTIVE flag is not set.";
                else if (mLastErrorCode == ERROR_NO_NET_OR_BAD_PATH)
                    return "The operation cannot be performed because a network component is not started or because a specified name cannot be used.";
                else if (mLastErrorCode == ERROR_NO_NETWORK)
                    return "The network is unavailable.";
                else if (mLastErrorCode == ERROR_TOO_MANY_CMDS)
                    return "The network BIOS command limit has been reached.";
                else if (mLastErrorCode == ERROR_BAD_NETPATH)
                    return "The network path was not found.";
                else if (mLastErrorCode == ERROR_INVALID_USERNAME_OR_PASSWORD)
                    return "The network username or password was invalid.";
                else return "Unknown Windows Network Error";
            }
        }

        public FileSystemHelper()
        {
        }

        /// <summary>
        /// Release the helper
        /// </summary>
        public void Dispose()
        {
            MeldaNo.Logger.EnteringMethod();
            MeldaNo.Logger.ExitingMethod();
        }

        #region Member Functions - Public Implementations

        /// <summary>
        /// Connect to a Project native resource, using the Uri as a UNC location,
        /// after the resource is connected to native resource URI is valid
        /// </summary>
        /// <param name="uri">Uri containing all of the attributes necessary to make the connection</param>
        /// <returns>success or failure</returns>
        /// <remarks>
        /// Because the native resource cannot 'connect' on demand, 
        /// it must already be available whenever we need it.  This
        /// method uses the URI (UNC path)
        /// to ensure that the native file/directory resources are available.
        /// This is a similar implementation to how network resources are accessed
        /// using Windows file system commands without persistent connections.
        /// </remarks>
        public bool Initialize(Uri uri)
        {
            // Only UNC locations can be connected. Local paths are refused before any native call,
            // with the bad-netpath code.
            if (!uri.IsUnc)
            {
                mLastErrorCode = ERROR_BAD_NETPATH;
                return false;
            }
            if (uri.Segments.Length < 2)
            {
                mLastErrorCode = ERROR_BAD_NETPATH;
                return false;
            }
            // The struct is rebuilt on every call, so a second Initialize never reuses a
            // RemoteName from an earlier attempt.
            mNetResource = new NetResource();
            mNetResource.Scope = RESOURCE_GLOBALNET;
            mNetResource.Type = RESOURCE_CONNECTED;
            mNetResource.Usage = RESOURCEUSAGE_CONNECTABLE;
            mNetResource.DisplayType = RESOURCEDISPLAYTYPE_SHARE;
            // A null LocalName means no drive letter is redirected. The connection is deviceless
            // and reached only by its UNC name.
            mNetResource.LocalName = null;

            mNetResource.Comment = "";
            mNetResource.Provider = "";

            Uri newUri = new Uri(uri.Scheme + "://" + uri.Host + "/" + uri.Segments[1]);
            if (initialize(newUri))
            {
                mIsInitialized = true;
                return true;
            }
            // A failed attempt clears IsInitialized even if an earlier call had succeeded.
            mIsInitialized = false;
            return false;
        }
        /// <summary>
        /// Ping a file or directory
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        /// <remarks>Ping only works on a directory or file, not a resource</remarks>
        public bool Ping(Uri uri)
        {
            if (!uri.IsUnc)
            {
                return false;
            }
            // The local name suggests a desktop.ini file, but any file path is tested. File.Exists
            // returns false for a directory, so pinging a folder Uri reports not found.
            string uncDesktopIni = uriToUNC(uri);
            bool ret = false;
            try
            {
                ret = System.IO.File.Exists(uncDesktopIni);
            }
            catch (System.Security.SecurityException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_ACCESS_DENIED;
                mStatus = ErrorCodes.Forbidden;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.PathTooLongException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_BAD_NETPATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.IOException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.NotSupportedException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_EXTENDED_ERROR;
                mStatus = ErrorCodes.UniqueToSystem;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.ArgumentException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_BAD_NETPATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.Exception e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NETWORK;
                mStatus = ErrorCodes.SystemException;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            // File.Exists usually returns false rather than throwing, so most failures arrive
            // here. This block also overwrites any code and message a catch above has just set.
            if (!ret)
            {
                MeldaNo.Logger.LogError("File not found: " + uncDesktopIni);

                mLastErrorCode = ERROR_BAD_NETPATH;
                mStatus = ErrorCodes.URINotFound;

                mNativeErrorMessage = "File not found: " + uncDesktopIni;
            }
            return ret;
        }
        /// <summary>
        /// Create a directory
        /// </summary>
        /// <param name="toCreateUri"></param>
        public bool CreateDirectory(Uri toCreateUri)
        {
            bool ret = false;
            string uncToCreate = uriToUNC(toCreateUri);
            try
            {
                // This also succeeds when the directory already exists, and it creates any missing
                // parents.
                System.IO.Directory.CreateDirectory(uncToCreate);
                ret = true;
            }
            catch (System.Security.SecurityException e)
            {
                mLastErrorCode = ERROR_ACCESS_DENIED;
                mStatus = ErrorCodes.Forbidden;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.PathTooLongException e)
            {
                mLastErrorCode = ERROR_BAD_NETPATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.IOException e)
            {
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.ArgumentException e)
            {
                mLastErrorCode = ERROR_BAD_NETPATH;
                mStatus = ErrorCodes.URINotFound;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.Exception e)
            {
                mLastErrorCode = ERROR_NO_NETWORK;
                mStatus = ErrorCodes.SystemException;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            return ret;
        }
        /// <summary>
        /// Remove a directory
        /// </summary>
        /// <param name="toRemoveUri"></param>
        /// <returns></returns>
        public bool RemoveDirectory(Uri toRemoveUri)
        {
            bool ret = false;
            string toRemove = uriToUNC(toRemoveUri);
            try
            {
                // The delete is recursive and removes every file and subfolder.
                System.IO.Directory.Delete(toRemove, true);
                ret = true;
            }
            catch (System.Security.SecurityException e)
            {
                mLastErrorCode = ERROR_ACCESS_DENIED;
                mStatus = ErrorCodes.Forbidden;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            catch (System.IO.PathTooLongException e)
            {
                // These catches set only the network code and leave Status and NativeErrorMessage
                // from an earlier failure. Only SecurityException and the general catch update
                // them.
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_BAD_NETPATH;
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
            }
            catch (System.IO.IOException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NET_OR_BAD_PATH;
            }
            catch (System.ArgumentException e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_BAD_NETPATH;
            }
            catch (System.Exception e)
            {
                MeldaNo.Logger.LogException(e);
                mLastErrorCode = ERROR_NO_NETWORK;
                mStatus = ErrorCodes.SystemException;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            return ret;
        }

        /// <summary>
        /// Rename a directory
        /// </summary>
        /// <param name="oldUri"></param>
        /// <param name="newUri"></param>
        /// <returns></returns>
        /// <remarks>
        /// Rename a file or directory, such as when a hyperlink is changed
        /// </remarks>
        public bool RenameDirectory(Uri oldUri, Uri newUri)
        {
            bool ret = false;
            string oldFile = uriToUNC(oldUri);
            string newFile = uriToUNC(newUri);
            try
            {
                // Directory.Move also moves files. It fails if the target exists, and on different
                // volumes. Every failure is reported as ERROR_NO_NETWORK whatever the real cause
                // was.
                System.IO.Directory.Move(oldFile, newFile);
                ret = true;
            }
            catch (System.Exception e)
            {
                mLastErrorCode = ERROR_NO_NETWORK;
                mStatus = ErrorCodes.SystemException;
                mNativeErrorMessage = e.Message + "\r\n\r\n" + e.StackTrace;
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Checks whether a native Windows Network error code means
        /// that the connection is usable
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns>Whether the error code means success</returns>
        private bool connectionSuccessful(int errorCode)
        {
            // Only 0, ERROR_ALREADY_ASSIGNED and ERROR_DEVICE_ALREADY_REMEMBERED count as usable.
            // The codes named here, and any code this class does not define, count as a failure.
            switch (errorCode)
            {
                case ERROR_ACCESS_DENIED:
                case ERROR_INVALID_PASSWORD:
                case ERROR_INVALID_USERNAME_OR_PASSWORD:
                case ERROR_BAD_NET_NAME:
                case ERROR_BAD_DEVICE:
                case ERROR_NO_NETWORK:
                case ERROR_BAD_PROFILE:
                case ERROR_CANNOT_OPEN_PROFILE:
                case ERROR_BAD_DEV_TYPE:
                case ERROR_BAD_PROVIDER:
                case ERROR_EXTENDED_ERROR:
                case ERROR_NO_NET_OR_BAD_PATH:
                case ERROR_TOO_MANY_CMDS:
                case ERROR_BAD_NETPATH:
                case ERROR_BUSY:
                case ERROR_CANCELLED:
                    return false;
                default: break;

            }
            return errorCode == 0 || errorCode == ERROR_ALREADY_ASSIGNED || errorCode == ERROR_DEVICE_ALREADY_REMEMBERED;
        }

        /// <summary>
        /// Initialize the native resource, share, mount point, etc.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>success or failure</returns>
        private bool initialize(Uri uri)
        {
            string uncString = uriToUNC(uri, false);
            mNetResource.RemoteName = uncString;
            // Null user name and password mean the current user's credentials. CONNECT_INTERACTIVE
            // allows Windows to show a credentials prompt, so this call can block on a dialog.
            mLastErrorCode = WNetAddConnection2A(ref mNetResource, null, null, CONNECT_INTERACTIVE); // Interactive is good for local
            return connectionSuccessful(mLastErrorCode);
        }
        /// <summary>
        /// Field order and types must match the native NETRESOURCE layout, because it is passed by
        /// ref to the ANSI entry point. Reordering these fields corrupts the call.
        /// </summary>
        private struct NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }
        private ValsaFen.Common.ErrorCodes mStatus = ValsaFen.Common.ErrorCodes.UnknownError;
        private string mNativeErrorMessage = "";

        private bool mIsInitialized;
        private int mLastErrorCode;

        private NetResource mNetResource;
    }
}
