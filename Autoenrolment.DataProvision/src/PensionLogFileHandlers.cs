/*
 * Two handlers turn a PensionLog into a file at folderPath joined with the name from
 * GetLogFileName. One writes it scrambled with ScrambleKey and the other writes plain XML. Both
 * return false, without touching the disk, when folderPath is null, empty or whitespace.
 */
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;
using System;
using System.IO;

namespace Autoenrolment.DataProvision
{
    internal class PensionLogFileHandlerScrambled : PensionLogFileHandler
    {
        public override bool ToFile(PensionLog log, LogFileType logType, string folderPath, string providerName)
        {
            var fileName = GetLogFileName(logType, providerName);
            if (!string.IsNullOrWhiteSpace(folderPath))
            {
                var fileFullPath = Path.Combine(folderPath, fileName);
                try
                {
                    if (!string.IsNullOrEmpty(fileFullPath))
                    {
                        // The result of ScrambleToFile is passed straight back as the success
                        // flag.
                        return XmlScrambler.ScrambleToFile(log, fileFullPath, ScrambleKey);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "Failed to write encrypted file to path : " + fileFullPath);
                }
            }

            return false;
        }
    }

    internal class PensionLogFileHandlerPlainText : PensionLogFileHandler
    {
        public override bool ToFile(PensionLog log, LogFileType logType, string folderPath, string providerName)
        {
            var fileName = GetLogFileName(logType, providerName);
            // There is no catch here, so an exception from XmlUtilities.ToFile reaches the caller,
            // unlike the scrambled handler.
            return !string.IsNullOrWhiteSpace(folderPath) && XmlUtilities.ToFile(log, Path.Combine(folderPath, fileName));
        }
    }
}
