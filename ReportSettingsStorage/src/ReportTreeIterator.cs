/*
 * Walks a folder tree and collects the report and form files whose settings are worth capturing.
 * Folders are visited depth-first through an explicit stack. Each folder's .report and .form files
 * are queried through a ReportDesignerIntegration, and qualifying files are appended to FileList
 * as long, uppercased paths. Access errors are logged and the affected folder's files are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Reporting.Engine.Integration;

namespace ReportSettingsStorage
{
    public class ReportTreeIterator : ITreeIterator
    {
        /// <summary>
        /// Filled by ProcessReportFile. Nothing here clears it, so a second IterateTree call on the
        /// same instance appends to the earlier results.
        /// </summary>
        private List<string> _fileList;

        public ReportTreeIterator()
        {
            _fileList = new List<string>();
        }

        public List<string> FileList
        {
            get { return _fileList; }
        }

        public void IterateTree(string rootPath)
        {
            Stack<string> dirStack = new Stack<string>();
            // A missing root is logged and leaves FileList unchanged.
            if(!Directory.Exists(rootPath))
            {
                Logger.Log(LogEntryType.Error, "Path to root Reports folder doesn't exist.  Path given is\n\n" + rootPath);
                return;
            }

            dirStack.Push(rootPath);
            while(dirStack.Count > 0)
            {
                string currDir = dirStack.Pop();
                string[] subDirectories;
                try
                {
                    subDirectories = Directory.GetDirectories(currDir);
                }
                catch(Exception fileException)
                {
                    Logger.Log(fileException, "Failed to access folder " + currDir);
                    continue;
                }
                
                // Subfolders are pushed before the current folder's files are processed, and
                // because pops come from the top, the last subfolder listed is walked first.
                foreach(string folder in subDirectories)
                {
                    dirStack.Push(folder);
                }

                List<string> reportList = new List<string>();
                GetReportFilesFromFolder(currDir, reportList);

                foreach(string file in reportList)
                {
                    ProcessReportFile(file);
                }
            }
        }

        /// <summary>
        /// Adds .report files first, then .form files, from this folder only. If either listing
        /// throws, the error is logged and nothing from this folder is added.
        /// </summary>
        private void GetReportFilesFromFolder(string folder, List<string> fileList)
        {
            try
            {
                // Get all .report and .form files in this folder.
                string[] reportsInFolder = Directory.GetFiles(folder, "*.report", SearchOption.TopDirectoryOnly);
                string[] customsInFolder = Directory.GetFiles(folder, "*.form", SearchOption.TopDirectoryOnly);

                // Add each to the fileList.
                foreach(string filename in reportsInFolder)
                {
                    fileList.Add(filename);
                }

                foreach(string filename in customsInFolder)
                {
                    fileList.Add(filename);
                }
            }
            catch(Exception fileException)
            {
                Logger.Log(fileException,"Failed to access report file located in " + folder);
            }
        }

        private void ProcessReportFile(string file)
        {
            try
            {
                // A fresh engine host is created for every file.
                ReportDesignerIntegration integration = new ReportDesignerIntegration();
                IReportInformation info = integration.GetReportInformation(file);
                IStorageUtilities utilities = new ReportSettingsStorageUtilities();

                if(info != null)
                {
                    // Both attributes are unboxed directly. Any failure other than
                    // FileNotFoundException escapes to the caller of IterateTree.
                    DateTime lastRunTime = (DateTime) info.GetAttribute("LastRunDate");
                    bool reportFixed = (bool) info.GetAttribute("Fixed");
                    // If a report has never been run, it's never had a setting change - no need to include it in the list.
                    // Same for Fixed Layout
                    if((lastRunTime > new DateTime(1900, 12, 31)) && reportFixed)
                    {
                        // A file is kept only when it was run after 31 December 1900 and is also
                        // marked Fixed. It is stored in the long uppercase form the catalog uses.
                        FileList.Add(utilities.ConvertToLongPathName(file));
                    }
                }
            }
            catch(FileNotFoundException exc)
            {
                Logger.Log(exc, file + " not found.  It may have been deleted by another process.");
            }
        }
    }
}
