/*
 * Builds a log file path on the current user's desktop, joining folder and file name with a
 * backslash.
 */
using System;

namespace PensionProviders.AppServices
{
    public class RuntimeLog
    {
        string LogFilePath { get { return string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), @"PDXLog.txt"); } }

        public RuntimeLog() { }

        public void Append(string message) { }

        public void Save() { }
    }
}
