/*
 * Renames the pending and processed log files saved under the ProviderNames.TPP_INCORRECT name,
 * once a folder path and a repository have been supplied. ProcessFix first checks that at least
 * one of those files exists. It then asks the SQLite data proxy whether any table already holds
 * TPP rows: if so the files get the backup name, otherwise they get the TPP name. Each move
 * deletes any file already at the destination, moves the source, and waits through FileReady until
 * the file can be opened. Every step is logged through the nested Debug class.
 */
using Autoenrolment.DataProvision;
using PensionProviders.LogService;
using System;
using System.IO;
using System.Threading;

namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// This migration process exists to fix a typo from the initial TPP creation, where filenames were created as TTP, not TPP.
    /// </summary>
    class TPPFilenameFix
    {
        /// <summary>
        /// Never null after construction, because the constructor substitutes an empty Properties,
        /// whose Valid is false.
        /// </summary>
        private Properties _properties = null;

        internal TPPFilenameFix(Properties properties)
        {
            this._properties = properties ?? new Properties();
        }

        internal void ProcessFix()
        {
            // Guards every later step, which reads FolderPath and Repository.DataProxy without
            // checking them again.
            if (!_properties.Valid)
            {
                Debug.Log("ProcessFix", "Not starting due to invalid parameters");
                return;
            }

            Debug.Log("ProcessFix");

            // Nothing is queried or moved when neither old-named log file is present.
            if (DoXmlLogsExist(_properties.FolderPath))
            {
                // MoveFile deletes whatever sits at the destination before moving. So when TPP
                // data is already stored, the old-named files go to the backup name, and a TPP log
                // at the TPP name is not deleted.
                if (IsTPPPopulatedInSqlite())
                {
                    TPPFileMove(_properties.FolderPath, ProviderNames.TPP_INCORRECT_BACKUP);
                }
                else
                {
                    TPPFileMove(_properties.FolderPath, ProviderNames.TPP);
                }
            }

            Debug.Log("ProcessFix", "Completed");
        }

        /// <summary>
        /// Pending is moved before processed, and each is handled on its own, so a missing pending
        /// file does not stop the processed one from moving.
        /// </summary>
        private void TPPFileMove(string folderPath, string newName)
        {
            Debug.Log("TPPFileMove", newName);

            Debug.Log("Moving Pending");
            MoveFile(ProviderNames.TPP_INCORRECT, newName, folderPath, LogFileType.Pending);

            Debug.Log("Moving Processed");
            MoveFile(ProviderNames.TPP_INCORRECT, newName, folderPath, LogFileType.Processed);

            Debug.Log("TPPFileMove", "Completed");
        }

        private bool IsTPPPopulatedInSqlite()
        {
            Debug.Log("IsTPPPopulatedInSqlite");

            bool isPopulated = false;
            var dp = _properties.Repository.DataProxy;

            var pName = ProviderNames.TPP;

            // The || chain stops at the first of the six checks that finds TPP rows, so the
            // remaining tables are not queried once one matches.
            isPopulated = dp.ExportSubmissionsAny(pName) || dp.AdditionalDataAny(pName) || dp.EmployeeImportHistoryAny(pName) || dp.ExportEventAny(pName) || dp.ImportWatermarkAny(pName) || dp.SyncedSchemesAny(pName);

            Debug.Log("IsTPPPopulatedInSqlite", isPopulated);
            return isPopulated;
        }

        private bool DoXmlLogsExist(string folderPath)
        {
            Debug.Log("DoXmlLogsExist");

            // True when at least one of the two old-named files is present, since FileExists
            // returns the path or null.
            bool doExist = (FileExists(folderPath, LogFileType.Pending, ProviderNames.TPP_INCORRECT) != null || FileExists(folderPath, LogFileType.Processed, ProviderNames.TPP_INCORRECT) != null);

            Debug.Log("DoXmlLogsExist", doExist);
            return doExist;
        }

        /// <summary>
        /// Polls until the file can be opened for read/write with no sharing and one byte can be
        /// read. Trace: attempts 1 to 10 each fail and sleep 500 ms, and the 11th failure has i =
        /// 11 &gt; 10 and returns false. A locked or missing file therefore costs about five
        /// seconds before false is returned.
        /// </summary>
        private static bool FileReady(string fullPath)
        {
            int i = 0;

            while (true)
            {
                i++;
                try
                {
                    using (FileStream fileStream = new FileStream(fullPath, System.IO.FileMode.Open, FileAccess.ReadWrite, FileShare.None, 100))
                    {
                        fileStream.ReadByte();
                        // The using block disposes the stream before the loop exits, releasing the
                        // exclusive lock before the caller deletes or moves the file.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (i > 10)
                    {
                        Debug.Log(ex.ToString());
                        return false;
                    }

                    Thread.Sleep(500);
                }
            }

            return true;
        }

        private static void DeleteIfExists(string file)
        {
            try
            {
                // A destination that stays locked is left in place. Any exception is logged and
                // swallowed, so MoveFile goes on to Move either way.
                if (System.IO.File.Exists(file) && FileReady(file))
                {
                    System.IO.File.Delete(file);
                    Thread.Sleep(100);
                    Debug.Log("Deleted destination: " + file);
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }

        private static void Move(string oldFile, string newFile)
        {
            try
            {
                // If the source stays locked, or File.Move throws (for example because the
                // destination still exists), the file keeps its old name and only a log entry
                // records it.
                if (FileReady(oldFile))
                {
                    System.IO.File.Move(oldFile, newFile);
                    Debug.Log("Moved from to: " + oldFile + ", " + newFile);
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the full path LogManager builds for this folder, type and name when that file
        /// exists, or null otherwise.
        /// </summary>
        private static string FileExists(string folderPath, LogFileType logfileType, string name)
        {
            string file = LogManager.GetLogFilename(folderPath, logfileType, name);

            if (System.IO.File.Exists(file))
            {
                Debug.Log(string.Format("File exists: {0} ({1})", name, logfileType));
                return file;
            }

            Debug.Log(string.Format("File does not exist: {0} ({1})", name, logfileType));
            return null;
        }

        private static void MoveFile(string originalName, string newName, string folderPath, LogFileType logfileType)
        {
            string fileFrom = FileExists(folderPath, logfileType, originalName);

            if (fileFrom != null)
            {
                Debug.Log("Old location:" + fileFrom);

                string fileTo = LogManager.GetLogFilename(folderPath, logfileType, newName);
                Debug.Log("New location:" + fileTo);
                // The destination is cleared first because File.Move does not overwrite an
                // existing file.
                DeleteIfExists(fileTo);

                Move(fileFrom, fileTo);

                Thread.Sleep(100);

                // Only logs whether the moved file can be opened; the result does not change what
                // ProcessFix does next.
                if (FileReady(fileTo))
                {
                    Debug.Log("File is ready: " + fileTo);
                }
                else
                {
                    Debug.Log("File is NOT ready: " + fileTo);
                }

            }
        }

        internal class Properties
        {
            internal PensionProvidersRepository Repository { get; set; }
            internal string FolderPath { get; set; }
            /// <summary>
            /// FolderPath, Repository and its DataProxy must all be non-null before ProcessFix does
            /// any work.
            /// </summary>
            internal bool Valid => (FolderPath != null && Repository != null && Repository.DataProxy != null);
        }

        internal class Debug
        {
            /// <summary>
            /// With Enabled false, every Log overload returns without writing anything.
            /// </summary>
            static internal readonly bool Enabled = false;
            /// <summary>
            /// Lines go to a text file on the current user's desktop, each followed by the UTC time
            /// in universal sortable form.
            /// </summary>
            static internal readonly string Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\FilenameFixLog.txt";

            static internal void Log(string value)
            {
                if (Enabled == true)
                {
                    // Write failures are swallowed so that logging can never interrupt the file
                    // moves.
                    try
                    {
                        string dt = " - " + DateTime.UtcNow.ToString("u");
                        System.IO.File.AppendAllText(Path, value + dt + Environment.NewLine);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            static internal void Log(string value, bool result)
            {
                if (Enabled == true)
                {
                    Log(value + " - " + (result ? "true" : "false"));
                }
            }

            static internal void Log(string value, string result)
            {
                if (Enabled == true)
                {
                    Log(value + " - " + result);
                }
            }
        }
    }
}
