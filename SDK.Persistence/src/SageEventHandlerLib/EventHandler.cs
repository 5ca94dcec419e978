// Stands in for the coclass of the native COM audit logger, which is a piece
// of the native payroll host and is not rebuilt here. Log appends each event as one tab-separated
// line to the file that the "LogFile" parameter names; ViewLog (the logger's own viewer window)
// shows nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SageEventHandlerLib
{
    public class EventHandler : IEventHandler2
    {
        private readonly Dictionary<string, string> _parameters = new Dictionary<string, string>();

        public bool IsAuditLog { get; set; }

        public string Title { get; set; }

        public void SetParameter(string component, string name, string value, string root)
        {
            _parameters[name] = value;
        }

        public void Log(string eventID, Array eventData)
        {
            string logFile;
            if (!_parameters.TryGetValue("LogFile", out logFile) || string.IsNullOrEmpty(logFile))
            {
                return;
            }

            var line = new StringBuilder(DateTime.Now.ToString("s")).Append('\t').Append(eventID);
            for (int row = 0; row < eventData.GetLength(0); row++)
            {
                line.Append('\t').Append(eventData.GetValue(row, 0)).Append('=').Append(eventData.GetValue(row, 1));
            }
            File.AppendAllText(logFile, line.Append(Environment.NewLine).ToString());
        }

        public void ViewLog(int parent, string root, string query, Array columns)
        {
        }
    }
}
