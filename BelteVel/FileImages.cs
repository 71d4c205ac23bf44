using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.CodeDom.Compiler;
using System.IO;


namespace BelteVel
{
    /// <summary>
    /// Thin interop wrapper over shell32; the flags below are combined with bitwise OR.
    /// </summary>
    class Win32
    {
        #region Win32 Constants
        public const uint SHGFI_ICON = 0x000000100;   // get icon 
        public const uint SHGFI_LARGEICON = 0x000000000;   // get large icon 
        public const uint SHGFI_SMALLICON = 0x000000001;   // get small icon
        #endregion

        #region API Functions
        // Get/Copy files or Folder Icons, large and small
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);
        #endregion
    }

    /// <summary>
    /// Class provides accesss to the windows functions used to get file and directory
    /// icons.
    /// </summary>
    public sealed class FileImages
    {
        #region File Constants
        // Directory attribute passed to SHGetFileInfo.
        private const uint conFILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        #endregion

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        // Returns an Icon that owns its own copy of the shell handle, then destroys the shell handle.
        private static Icon TakeShellIcon(IntPtr hIcon)
        {
            if (hIcon == IntPtr.Zero)
                return Icon.FromHandle(hIcon);
            try
            {
                using (Icon shellIcon = Icon.FromHandle(hIcon))
                {
                    return (Icon)shellIcon.Clone();
                }
            }
            finally
            {
                DestroyIcon(hIcon);
            }
        }

        #region Constructor

        /// <summary>
        /// Constructor for the FileImages Object.
        /// </summary>
        public FileImages()
        {
        } // End FileImages public constructor
        
        #endregion

        #region Public Functions
        /// <summary>
        /// Function returns an icon for a given file extension.
        /// </summary>
        /// <param name="extension">extension to get icon for</param>
        /// <returns>the icon for the given extension.</returns>
        public static Icon getIconForExtension(string extension)
        {
            TempFileCollection tmpCol = new TempFileCollection();
            // Passing false marks the name as not to keep, so the collection may delete it; here
            // it only supplies a unique path ending in the given extension.
            string strExt = tmpCol.AddExtension(extension, false);
            if (strExt.Length > 0)
            {

                // The shell picks the icon from a file that exists on disk, so an empty file is
                // written at the temporary path first. Close releases it at once.
                File.Create(strExt).Close();

                SHFILEINFO fileinfo = new SHFILEINFO();

                Win32.SHGetFileInfo(
                        strExt, 0, ref fileinfo,
                        (uint)Marshal.SizeOf(fileinfo),
                        (uint)(Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON));
                // Icon.FromHandle does not own the handle, so disposing the Icon does not destroy
                // it; TakeShellIcon copies it and then frees it. If the shell call failed, hIcon stays
                // zero.
                return TakeShellIcon(fileinfo.hIcon);
            }
            return null;
        } // End getIconForExtension()

            // Function to get the ICON handle for Folders/Directories
        /// <summary>
        /// Function gets the icon for a given folder path.
        /// </summary>
        /// <param name="folderPath">folder to get the icon for.</param>
        /// <returns></returns>
        public static Icon GetFolderIcon(string folderPath)
        {
            SHFILEINFO fileinfo = new SHFILEINFO();

            // The directory attribute tells the shell to treat the path as a folder.
            Win32.SHGetFileInfo(
                folderPath, conFILE_ATTRIBUTE_DIRECTORY, ref fileinfo,
                (uint)Marshal.SizeOf(fileinfo),
                (uint)(Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON));

            // The shell handle is copied and then freed, as in getIconForExtension.
            return TakeShellIcon(fileinfo.hIcon);
        } // End GetFolderIcon()
        #endregion
    } // End FileImages Class
} // End BelteVel Namespace
