/*
 * Resolves per-machine and per-user folders from Environment.SpecialFolder roots, creating each
 * folder on first request and returning its full path. Every overload that takes a subfolder name
 * first calls its parameterless twin, so the base folder exists before the subfolder is combined
 * and created. Only the program-files variant catches failures, turning them into an empty string
 * that its overload converts into a DirectoryNotFoundException; the data-folder methods let IO and
 * permission exceptions reach the caller. The three static fields are the folder names appended to
 * the roots, and as writable fields any change to them alters every path computed afterwards.
 */
using System;
using System.IO;

namespace Sage.Utils
{
    internal static class Folders
    {
        #region Constants
        /// <summary>
        /// Used only by GetSageDesktopFolder(); SageFolder serves both the user and the shared data
        /// roots.
        /// </summary>
        public static string SBDFolder = "CalbeTro";
        public static string SageFolder = "Sage";
        public static string CentralFolder = "Central";
        #endregion Constants

        #region Public Static Methods
        public static string GetSageDesktopFolder(string folder)
        {
            // An empty base means the shared folder is unavailable, so this fails rather than
            // resolving against the current working directory. A rooted folder also replaces the base entirely.
            string baseFolder = GetSageDesktopFolder();
            if (baseFolder.Length == 0)
            {
                throw new DirectoryNotFoundException("The shared desktop folder could not be found or created.");
            }
            string sageFolder = Path.Combine(baseFolder, folder);
            if (!Directory.Exists(sageFolder))
            {
                Directory.CreateDirectory(sageFolder);
            }
            return sageFolder;
        }
        public static string GetSageDesktopFolder()
        {
            string sageFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), SBDFolder);
            try
            {
                if (!Directory.Exists(sageFolder))
                {
                    Directory.CreateDirectory(sageFolder);
                }
            }
            catch (Exception)
            {
                // Any failure, from the root lookup or from creating the folder, yields an empty
                // string instead of an exception, so callers must test Length as the overload
                // does.
                sageFolder = string.Empty;
            }
            return sageFolder;
        }
        public static string GetUserDataFolder(string folder)
        {
            string userDataFolder = Path.Combine(GetUserDataFolder(), folder);
            if (!Directory.Exists(userDataFolder))
            {
                Directory.CreateDirectory(userDataFolder);
            }
            return userDataFolder;
        }
        public static string GetUserDataFolder()
        {
            // Unlike the program-files variant, creation failures here are not caught and
            // propagate to the caller.
            string userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), SageFolder);
            if (!Directory.Exists(userDataFolder))
            {
                Directory.CreateDirectory(userDataFolder);
            }
            return userDataFolder;
        }
        public static string GetSharedDataFolder(string folder)
        {
            string sharedDataFolder = Path.Combine(GetSharedDataFolder(), folder);
            if (!Directory.Exists(sharedDataFolder))
            {
                Directory.CreateDirectory(sharedDataFolder);
            }
            return sharedDataFolder;
        }
        public static string GetSharedDataFolder()
        {
            string sharedDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), SageFolder);
            if (!Directory.Exists(sharedDataFolder))
            {
                Directory.CreateDirectory(sharedDataFolder);
            }
            return sharedDataFolder;
        }
        public static string GetAppDomainFolder()
        {
            // Starting from an empty string keeps the result non-null even when the domain reports
            // no base directory.
            string appDomainFolder = string.Empty;
            if (AppDomain.CurrentDomain != null && AppDomain.CurrentDomain.BaseDirectory != null)
            {
                appDomainFolder = AppDomain.CurrentDomain.BaseDirectory;
            }
            return appDomainFolder;
        }
        #endregion Public Static Methods
    }
}
