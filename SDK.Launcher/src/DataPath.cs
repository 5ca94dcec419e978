namespace SDK.Launcher
{
    using System;
    using System.IO;
    using System.Reflection;

    using SDK.Launcher.Properties;

    /// <summary>
    /// Data path information
    /// </summary>
    public class DataPath
    {
        /// <summary>
        /// Name of file containing data path information
        /// </summary>
        private const string AppDataTxt = @"appdata.txt";

        /// <summary>
        /// Name of file containing local data path information
        /// </summary>
        private const string DataPathTxt = @"PayData.txt";

        /// <summary>
        /// Name of the login file
        /// </summary>
        private const string PayUsrTxt = @"PAY.USR";

        /// <summary>
        /// Gets the write time stamp of the PAY.USR file
        /// </summary>
        public static DateTime PayUSRLastModifiedTime
        {
            get
            {
                // DetermineFilePath throws when PAY.USR is missing, so this fails instead of
                // giving DateTime.MinValue. The exception is when the DataPath setting is set.
                return GetLastWriteTime(DetermineFilePath(PayUsrTxt));
            }
        }

        /// <summary>
        /// Gets the write time stamp for the PayData.txt file
        /// </summary>
        public static DateTime DataPathLastModifiedTime
        {
            get
            { 
                // PayData.txt is looked for in the folder appdata.txt resolves to, where it is read.
                var dataPath = GetDataPath(GetInstallFilesFolder(), AppDataTxt);
                if (!dataPath.EndsWith(@"\"))
                {
                    dataPath += @"\";
                }

                return GetLastWriteTime(dataPath + DataPathTxt);
            }
        }

        /// <summary>
        /// Gets the last write time for a file (or min date time)
        /// </summary>
        /// <param name="filename">File name</param>
        /// <returns>Last write time</returns>
        private static DateTime GetLastWriteTime(string filename)
        {
            // A missing file gives DateTime.MinValue, which never counts as newer than a stored
            // stamp.
            var writeTime = DateTime.MinValue;
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                var watcher = new FileInfo(filename);
                writeTime = watcher.LastWriteTime;
            }

            return writeTime;
        }

        /// <summary>
        /// Determines the data path
        /// </summary>
        /// <returns>Path</returns>
        public static string DetermineDataPath()
        {
            // Two redirections apply. appdata.txt in the assembly's folder may name a folder, and
            // PayData.txt there may name another. Each step keeps its input folder when the file
            // is missing, empty or names a folder that does not exist.
            var installFilePath = GetInstallFilesFolder();
            if (string.IsNullOrEmpty(installFilePath))
            {
                throw new InvalidDataException("Payroll doesn't appear to be installed on this machine.");
            }

            return GetDataPath(GetDataPath(installFilePath, AppDataTxt), DataPathTxt);
        }
        
        /// <summary>
        /// Determines the data path
        /// </summary>
        /// <param name="fileName">File name to home in on</param>
        /// <returns>Path</returns>
        public static string DetermineFilePath(string fileName)
        {
            // The setting is prefixed as it stands, so it must end with a separator. This branch
            // does not check that the file exists.
            if (!string.IsNullOrEmpty(Settings.Default.DataPath))
            {
                return Settings.Default.DataPath + fileName;
            }

            var installFilePath = GetInstallFilesFolder();
            if (string.IsNullOrEmpty(installFilePath))
            {
                throw new InvalidDataException("Payroll doesn't appear to be installed on this machine.");
            }

            // Only appdata.txt is followed here, not PayData.txt.
            var filePath = GetDataPath(installFilePath, AppDataTxt) + fileName;

            // An empty file name returns the folder without an existence check.
            if (!string.IsNullOrEmpty(fileName) && !File.Exists(filePath))
            {
                throw new InvalidDataException("Payroll doesn't appear to be installed on this machine.");
            }

            return filePath;
        }

        /// <summary>
        /// Gets the install files folder
        /// </summary>
        /// <returns>Install folder</returns>
        private static string GetInstallFilesFolder()
        {
            return Path.GetDirectoryName(
                  Assembly.GetExecutingAssembly().Location) + @"\";
        }

        /// <summary>
        /// Gets the data path for a path and filename
        /// </summary>
        /// <param name="path">Installation path</param>
        /// <param name="filename">File name</param>
        /// <returns>Full file path</returns>
        private static string GetDataPath(string path, string filename)
        {
            var appdataFile = path + filename;
            if (File.Exists(appdataFile))
            {
                var dataPath = ReadTxtFile(appdataFile);
                if (string.IsNullOrEmpty(dataPath))
                {
                    return path;
                }

                return dataPath;
            }

            return path;
        }

        /// <summary>
        /// Reads a data path from a Txt file
        /// </summary>
        /// <param name="appdataFile">File name</param>
        /// <returns>Path</returns>
        private static string ReadTxtFile(string appdataFile)
        {
            if (!File.Exists(appdataFile))
            {
                return string.Empty;
            }

            string path;
            using (var streamReader = new StreamReader(appdataFile))
            {
                path = streamReader.ReadToEnd();
                streamReader.Close();
            }

            // Surrounding whitespace and line breaks are ignored: a file holding D:\Pay and a line
            // break gives D:\Pay\.
            path = path.Trim();

            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }

            if (Directory.Exists(path))
            {
                return path;
            }

            return string.Empty;
        }
    }
}
