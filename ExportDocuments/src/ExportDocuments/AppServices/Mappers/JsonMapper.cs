/*
 * Writes any object as JSON to a new timestamped file in a folder on the user's desktop, but only
 * when the runtime LogJson setting is on. Both Log overloads hand off to the nested Logger, which
 * creates the folder if needed and ignores any failure while serialising or writing.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace ExportDocuments.AppServices.Mappers
{
    internal class JsonMapper
    {
        /// <summary>
        /// Same as the named overload with an empty name, so the file name gets no name prefix.
        /// </summary>
        internal static void Log(Object data)
        {
            Logger.Log(string.Empty, data);
        }

        internal static void Log(string name, Object data)
        {
            Logger.Log(name, data);
        }

        private class Logger
        {
            private static readonly string ProductName = "ExportDocumentsDebugData";

            private static string ProductFolder
            {
                get
                {
                    // Desktop path, separator, product folder name and a trailing separator.
                    return string.Format("{0}{2}{1}{2}", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ProductName, Path.DirectorySeparatorChar);
                }
            }

            private static string NewFileName(string name)
            {
                if (!string.IsNullOrEmpty(name))
                {
                    name += "-";
                }
                // A name of Payslip gives Payslip- followed by the local time as
                // yyyy-MM-dd_hh-mm-ss-tt and then .json; hh is the 12-hour clock with AM or PM
                // from tt, and two logs with the same name in the same second share a path, so the
                // later one overwrites the earlier.
                return string.Format("{0}{1}{2}{3:yyyy-MM-dd_hh-mm-ss-tt}.json", ProductFolder, Path.DirectorySeparatorChar, name, DateTime.Now);
            }

            internal static void Log(string name, Object data)
            {
                // The setting is read on each call and outside the try, so only folder,
                // serialising and writing failures are swallowed.
                if (Settings.RuntimeSettings.Instance.LogJson)
                {
                    try
                    {
                        if (!Directory.Exists(ProductFolder))
                        {
                            Directory.CreateDirectory(ProductFolder);
                        }
                        string json = JsonConvert.SerializeObject(data);
                        File.WriteAllText(NewFileName(name), json);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
