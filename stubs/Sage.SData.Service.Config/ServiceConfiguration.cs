// Stand-in for the SData 2.0 service configuration library (Sage.SData.Service.Config, installed
// with the SData service, not served by any registry here): the service's settings file and the
// start, stop and is-running controls of the service process that CalbeTro.Platform.SharedData's
// options pages use.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Sage.SData.Service.Config
{
    /// <summary>
    /// The settings the SData service reads from its configuration file.
    /// </summary>
    public enum Setting
    {
        Port,
        HostPort,
        UseHTTPS
    }

    /// <summary>
    /// The SData service's configuration file (SData\Sage.SData.Service.config under the common
    /// application data folder) and its process (Sage.SData.Service.exe beside the file's
    /// installation).
    /// </summary>
    public class ServiceConfiguration
    {
        public const string SERVICE_PROCESS_NAME = "Sage.SData.Service";
        public const string DEFAULT_PORT = "5493";

        private readonly Dictionary<Setting, string> _values = new Dictionary<Setting, string>();

        public ServiceConfiguration()
        {
            Filename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SData"), "Sage.SData.Service.config");
        }

        public string Filename { get; protected set; }

        /// <summary>
        /// Reads the file; settings it does not hold take their defaults (port 5493, HTTP).
        /// </summary>
        public void Load()
        {
            _values.Clear();
            _values[Setting.Port] = DEFAULT_PORT;
            _values[Setting.HostPort] = DEFAULT_PORT;
            _values[Setting.UseHTTPS] = bool.FalseString;

            if (File.Exists(Filename))
            {
                XmlDocument document = new XmlDocument();
                document.Load(Filename);
                foreach (XmlElement element in document.SelectNodes("/configuration/setting"))
                {
                    Setting setting;
                    if (Enum.TryParse(element.GetAttribute("name"), out setting))
                    {
                        _values[setting] = element.GetAttribute("value");
                    }
                }
            }
        }

        public void Save()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("configuration");
            document.AppendChild(root);
            foreach (KeyValuePair<Setting, string> value in _values)
            {
                XmlElement element = document.CreateElement("setting");
                element.SetAttribute("name", value.Key.ToString());
                element.SetAttribute("value", value.Value);
                root.AppendChild(element);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Filename));
            document.Save(Filename);
        }

        public string GetValue(Setting setting)
        {
            string value;
            return _values.TryGetValue(setting, out value) ? value : string.Empty;
        }

        public void SetValue(Setting setting, string value)
        {
            _values[setting] = value;
        }

        public bool IsServiceRunning
        {
            get { return Process.GetProcessesByName(SERVICE_PROCESS_NAME).Length > 0; }
        }

        /// <summary>
        /// Starts the service program from the folder of this library; wait blocks until it has
        /// started.
        /// </summary>
        public void StartService(bool wait)
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(ServiceConfiguration).Assembly.Location), SERVICE_PROCESS_NAME + ".exe");
            Process process = Process.Start(program);
            if (wait && process != null)
            {
                process.WaitForInputIdle(5000);
            }
        }

        /// <summary>
        /// Ends the running service processes; wait blocks until they have exited.
        /// </summary>
        public void StopService(bool wait)
        {
            foreach (Process process in Process.GetProcessesByName(SERVICE_PROCESS_NAME))
            {
                process.Kill();
                if (wait)
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
