/*
 * Reads and writes a GARRADEX pension log, an XML document of scheme references with
 * intended-close flags and a bypass flag, kept under a fixed file name inside a configurable
 * folder. The manager delegates to a file handler, which reads through XmlScrambler with the class
 * key and writes through XmlUtilities. FolderPath must be set before ReadLog or WriteLog is
 * called.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SDK.DataProvision;

namespace GARRADEX.DomainServices
{
    public class Scheme
    {
        [XmlAttribute]
        public int Reference { get; set; }
        [XmlAttribute]
        public bool IntendedClose { get; set; }
    }

    public class GARRADEXPensionLog
    {
        /// <summary>
        /// Schemes starts as an empty list so callers can add schemes without a null check.
        /// </summary>
        public GARRADEXPensionLog()
        {
            Schemes = new List<Scheme>();
        }

        public bool BypassPensionCloseStep { get; set; }

        public List<Scheme> Schemes { get; set; }
    }

    internal interface INHSPensionLogFileHandler
    {
        GARRADEXPensionLog FromFile(string folderPath);
        bool ToFile(GARRADEXPensionLog log, string folderPath);
    }

    internal abstract class PensionLogFileHandler : INHSPensionLogFileHandler
    {
        public const string FileName = @"GARRADEXPensionLog.xml";
        
        public const string ScrambleKey = "SCRAMBLE_KEY_PLACEHOLDER";

        /// <summary>
        /// Never returns null: a blank folder path or a null read result both yield an empty log.
        /// </summary>
        public GARRADEXPensionLog FromFile(string folderPath)
        {
            GARRADEXPensionLog response = new GARRADEXPensionLog();
            if (!string.IsNullOrWhiteSpace(folderPath))
            {
                response = XmlScrambler.FromFile<GARRADEXPensionLog>(Path.Combine(folderPath, FileName), ScrambleKey);
                if (response == null)
                {
                    response = new GARRADEXPensionLog();
                }
            }
            return response;
        }

        public abstract bool ToFile(GARRADEXPensionLog log, string folderPath);
    }

    internal class PensionLogFileHandlerPlainText : PensionLogFileHandler
    {
        public override bool ToFile(GARRADEXPensionLog log, string folderPath)
        {
            // A blank folder path returns false without writing anything; otherwise the result of
            // XmlUtilities.ToFile is returned.
            return !string.IsNullOrWhiteSpace(folderPath) && XmlUtilities.ToFile(log, Path.Combine(folderPath, FileName));
        }
    }

    public class GARRADEXPensionLogManager : INHSPensionLogManager
    {
        readonly INHSPensionLogFileHandler _fileHandler;

        /// <summary>
        /// The handler is fixed here, so every manager writes with the plain-text handler.
        /// </summary>
        public GARRADEXPensionLogManager()
        {
            _fileHandler = new PensionLogFileHandlerPlainText();
        }
        
        public string FolderPath { get; set; }

        public GARRADEXPensionLog ReadLog()
        {
            return _fileHandler.FromFile(FolderPath);
        }

        public bool WriteLog(GARRADEXPensionLog log)
        {
            return _fileHandler.ToFile(log, FolderPath);
        }
    }
}
