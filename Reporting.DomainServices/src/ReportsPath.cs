/*
 * Builds the reports folder path. By default the base is the folder of the running assembly. If an
 * appdata.txt beside the assembly names an existing folder, that folder is used instead. Reports\
 * is appended in either case.
 */
using System.Reflection;
using System.IO;

namespace Reporting.DomainServices
{
    public class ReportsPath
    {
        private const string AppDataTxt = "appdata.txt";

        /// <summary>
        /// The returned folder is built as text only; nothing here checks that the Reports
        /// subfolder exists.
        /// </summary>
        public static string DetermineReportsPath()
        {
            return GetDataPath(GetInstallFilesFolder(), AppDataTxt) + "Reports\\";
        }

        private static string GetInstallFilesFolder()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// A trailing backslash is added first so the file name joins correctly. Example: with the
        /// install folder C:\App and appdata.txt holding " D:\Data ", the result is D:\Data\ if
        /// that folder exists. It is C:\App\ if the folder is missing, if the file is blank, or if
        /// there is no appdata.txt at all.
        /// </summary>
        private static string GetDataPath(string path, string filename)
        {
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            string appdataFile = path + filename;
            if (File.Exists(appdataFile))
            {
                //Open file and use path value
                string dataPath = ReadTxtFile(appdataFile);
                //If no value then use standard data path
                if (string.IsNullOrEmpty(dataPath))
                    return path;
                return dataPath;
            }
            return path;
        }

        /// <summary>
        /// Returns empty when the file is missing, blank after trimming, or names a folder that
        /// does not exist. Otherwise it returns the trimmed text with a trailing backslash, so the
        /// caller can append Reports\ directly.
        /// </summary>
        private static string ReadTxtFile(string appdataFile)
        {
            if (!File.Exists(appdataFile))
            {
                return string.Empty;
            }
            string fileText;
            using (StreamReader r = new StreamReader(appdataFile))
            {
                fileText = r.ReadToEnd();
                r.Close();
            }
            fileText = fileText.Trim();
            if (fileText.Length > 0)
            {
                if (!fileText.EndsWith("\\"))
                {
                    fileText = fileText + "\\";
                }
                if (Directory.Exists(fileText))
                    return fileText;
            }
            return string.Empty;
        }
    }
}
