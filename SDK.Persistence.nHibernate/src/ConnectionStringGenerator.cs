/*
 * Builds a Jet OLE DB connection string for an Access database that is secured by a workgroup file
 * named secure.mdw, and resolves the folders used for writable files and data. Generate checks
 * that the database exists, finds the workgroup file in the writable folder from
 * DetermineFolderPath, and adds credentials that are assembled character by character into
 * SecureStrings and then copied to plain strings. Folder resolution starts at the install path and
 * can be redirected first by appdata.txt and then by PayData.txt.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Data.Common;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    internal class ConnectionStringGenerator
    {
        #region Fields & Elements

        /// <summary>
        /// Each file, when present, holds a folder path that replaces the folder the file sits in,
        /// but only if that folder exists.
        /// </summary>
        const string AppDataTxt = "appdata.txt";
        const string DataPathTxt = "PayData.txt";

        #endregion

        #region Login Credentials

        /// <summary>
        /// Creates login credentials for the .mdw workgroup file
        /// </summary> 
        SecureString Username
        {
            get
            {
                // Each read builds a new SecureString; the loop count must match the cases in
                // GetUsernameElement, because any index past the last case yields character 0.
                SecureString secString = new SecureString();
                for (int i = 0; i < 7; i++)
                {
                    secString.InsertAt(i, (char)GetUsernameElement(i));
                }
                secString.MakeReadOnly();
                return secString;
            }
        }

        SecureString Password
        {
            get
            {
                SecureString secString = new SecureString();
                // The loop count must match the cases in GetPasswordElement for the same reason.
                for (int i = 0; i < 17; i++)
                {
                    secString.InsertAt(i, (char)GetPasswordElement(i));
                }
                secString.MakeReadOnly();
                return secString;
            }
        }

        /// <summary>
        /// Maps each position to one character code; any position without a case returns 0.
        /// </summary>
        int GetUsernameElement(int iVal)
        {
            switch (iVal)
            {
                case 0:
                    return 'P';
                case 1:
                    return 'a';
                case 2:
                    return 'y';
                case 3:
                    return 'r';
                case 4:
                    return 'o';
                case 5:
                    return 'l';
                case 6:
                    return 'l';
                default:
                    return 0;
            }
        }

        int GetPasswordElement(int iVal)
        {
            switch (iVal)
            {
                case 0:
                    return 'C';
                case 1:
                    return 'H';
                case 2:
                    return 'A';
                case 3:
                    return 'N';
                case 4:
                    return 'G';
                case 5:
                    return 'E';
                case 6:
                    return '_';
                case 7:
                    return 'M';
                case 8:
                    return 'E';
                case 9:
                    return '_';
                case 10:
                    return 'M';
                case 11:
                    return 'D';
                case 12:
                    return 'W';
                case 13:
                    return '_';
                case 14:
                    return 'P';
                case 15:
                    return 'W';
                case 16:
                    return 'D';
                default:
                    return 0;
            }
        }
        
        #endregion
        
        internal string Generate(string databasePath, string installPath)
        {
            // does the file even exist
            if (!File.Exists(databasePath))
            {
                // A missing database yields an empty string rather than an exception, so callers
                // must treat empty as no database.
                return string.Empty;
            }


            // The plain builder gives the same Jet OLE DB string; Mono's OleDb builder is not
            // implemented.
            DbConnectionStringBuilder oleDbConnectionBuilder = new DbConnectionStringBuilder
            {
                ["Data Source"] = databasePath,
                ["Provider"] = "Microsoft.Jet.OLEDB.4.0"
            };

            string writablePath = DetermineFolderPath(installPath, PayrollFolder.WritableFilesPath);
            // Plain concatenation works because both DetermineFolderPath branches return a path
            // that ends in a backslash.
            string mdwPath = string.Format("{0}secure.mdw", writablePath);
            if (File.Exists(mdwPath))
            {
                oleDbConnectionBuilder["Jet OLEDB:System Database"] = mdwPath;
            }
            else
            {
                // Unlike a missing database, a missing workgroup file throws.
                throw new InvalidOperationException("MDW not found");
            }

            // The builder holds plain text, so each SecureString is copied out here.
            oleDbConnectionBuilder["User Id"] = SecureStringToString(Username);
            oleDbConnectionBuilder["Password"] = SecureStringToString(Password);
            oleDbConnectionBuilder["OLE DB Services"] = -4;

            return oleDbConnectionBuilder.ConnectionString;
        }

        #region Helpers
        
        static string SecureStringToString(SecureString input)
        {
            string result = string.Empty;
            // The SecureString is copied into an unmanaged BSTR; a zero pointer leaves the result
            // empty.
            IntPtr ptr = SecureStringToBSTR(input);
            if (ptr != IntPtr.Zero) result = PtrToStringBSTR(ptr);
            return result;
        }

        static IntPtr SecureStringToBSTR(SecureString ss)
        {
            return Marshal.SecureStringToBSTR(ss);
        }

        static String PtrToStringBSTR(IntPtr ptr)
        {
            string ss = Marshal.PtrToStringBSTR(ptr);
            // The copy into a managed string must happen before the BSTR is zeroed and freed.
            Marshal.ZeroFreeBSTR(ptr);
            return ss;
        }

        #endregion

        #region Folder locations

        public enum PayrollFolder
        {
            WritableFilesPath,
            DataPath,
        }

        public static string DetermineFolderPath(string installationPath, PayrollFolder folder)
        {
            if (string.IsNullOrEmpty(installationPath))
            {
                // A null or empty install path throws rather than resolving to a relative folder.
                throw new InvalidDataException("Payroll doesn't appear to be installed on this machine.");
            }

            // Ensures a trailing backslash, so "C:\App" becomes "C:\App\" and the next lookup
            // reads "C:\App\appdata.txt".
            string writablePath = installationPath.EndsWith("\\") ? installationPath : installationPath + "\\";
            writablePath = GetDataPath(writablePath, AppDataTxt);

            if (folder == PayrollFolder.WritableFilesPath)
            {
                return writablePath;
            }

            // PayData.txt is looked for inside the folder already chosen through appdata.txt, so
            // the chain runs install folder, appdata.txt target, PayData.txt target.
            writablePath = GetDataPath(writablePath, DataPathTxt);
            return writablePath;
        }

        static string GetDataPath(string path, string filename)
        {
            string txtPath = path + filename;
            if (File.Exists(txtPath))
            {
                string replacedPath = ReadTxtFile(txtPath);
                // An empty result means that the folder in the file does not exist, so the current
                // path is kept.
                if (string.IsNullOrEmpty(replacedPath))
                {
                    return path;
                }

                return replacedPath;
            }

            return path;
        }

        static string ReadTxtFile(string appdataFile)
        {
            if (!File.Exists(appdataFile))
            {
                return string.Empty;
            }

            string path;
            using (StreamReader stream = new StreamReader(appdataFile))
            {
                path = stream.ReadToEnd();
                stream.Close();
            }

            // Trimming drops the line endings, so a file containing "D:\Data" plus a newline
            // becomes "D:\Data\" after the backslash is appended.
            path = path.Trim();

            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }

            // Only an existing directory is accepted; otherwise the empty result tells GetDataPath
            // to keep its path.
            if (Directory.Exists(path))
            {
                return path;
            }

            return string.Empty;
        }

        #endregion
    }
}
