/*
 * A plain settings holder for ISLSConfig, in which every property reads and writes its own backing
 * field with no validation. String settings start as empty rather than null.
 */
using System;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSConfig : ISLSConfig
    {
        private string _sourceID = String.Empty;
        private string _sourceVersion = String.Empty;
        private string _locale = String.Empty;
        private string _path = String.Empty;
        private string _logConfig = String.Empty;
        /// <summary>
        /// The default 0x7530 is 30000 milliseconds, or 30 seconds, which ServiceTimeoutMilliSecs
        /// returns until a caller sets it.
        /// </summary>
        private int _timeout = 0x7530;
        /// <summary>
        /// Holds -1 until a caller sets Port; this class does no range check, so it stores any int.
        /// </summary>
        private int _port = -1;

        public SLSConfig()
        {
        }

        public int ServiceTimeoutMilliSecs
        {
            get{ return _timeout; }
            set{ _timeout = value; }
        }

        public string SourceID
        {
            get{ return _sourceID; }
            set{ _sourceID = value; }
        }

        public string SourceVersion
        {
            get{ return _sourceVersion; }
            set{ _sourceVersion = value; }
        }

        public string Locale
        {
            get { return _locale; }
            set { _locale = value; }
        }

        public string RepositoryPath
        {
            get{ return _path; }
            set{ _path = value; }
        }

        public string LoggingConfigFile
        {
            get { return _logConfig; }
            set { _logConfig = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
    }
}
