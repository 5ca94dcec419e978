/*
 * Base for a provider's pension log files. Subclasses decide how ToFile writes a log. FromFile
 * reads through XmlScrambler with the shared key, and GetLogFileName maps a log type and provider
 * to the file name inside the folder.
 */
using System.IO;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;

namespace Autoenrolment.DataProvision
{
    internal abstract class PensionLogFileHandler : IPensionLogFileHandler
    {
        public const string ScrambleKey = "SCRAMBLE_KEY_PLACEHOLDER";

        public abstract bool ToFile(PensionLog log, LogFileType logType, string folderPath, string providerName);

        public PensionLog FromFile(LogFileType logType, string folderPath, string providerName)
        {
            var fileName = GetLogFileName(logType, providerName);
            var log = new PensionLog();
            // A blank folder path skips the read and yields an empty log, and a null result from
            // the scrambler is also replaced, so callers never receive null.
            if (!string.IsNullOrWhiteSpace(folderPath))
            {
                log = XmlScrambler.FromFile<PensionLog>(Path.Combine(folderPath, fileName), ScrambleKey);
                if (log == null)
                    log = new PensionLog();
            }

            return log;
        }

       /// <summary>
       /// For provider ABC, the processed log is PensionLog_ABC.xml and the pending log is
       /// PensionLog_ABC_pending.xml.
       /// </summary>
       public static string GetLogFileName(LogFileType logType, string providerName)
       {
           string fileName = string.Empty;

           if (logType == LogFileType.Processed)
           {
               fileName = string.Format("PensionLog_{0}.xml", providerName);
           }
           else if (logType == LogFileType.Pending)
           {
               fileName = string.Format("PensionLog_{0}_pending.xml", providerName);
           }

           return fileName;
       }
    }
}
