/*
 * Provides application settings through a lazily loaded static instance. That instance is read
 * from a JSON file on the user's desktop when one exists, and otherwise is a default-constructed
 * object whose WebHelp section holds a default base URL.
 */
using System;
using System.IO;

namespace Common.UI.WebHelp.Settings
{
    public class Settings
    {
        private static Settings _instance;
        public Settings()
        {
            WebHelp = new WebHelp();
        }

        public WebHelp WebHelp { get; set; }

        public static Settings Instance
        {
            get
            {
                // If the file is missing or fails to parse, _instance stays null. Every later
                // access then checks the file again and returns a new default Settings, so changes
                // made to that returned object are not kept.
                if (_instance == null)
                {
                    var debugSettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), @"Payroll.json");
                    if (File.Exists(debugSettingsFile))
                    {
                        try
                        {
                            _instance =
                                Common.Services.Convert.FromJson<Settings>(
                                    File.ReadAllText(debugSettingsFile));
                        }
                        catch (Exception e)
                        {
                            // Parse or read errors are only written to the console, and loading
                            // falls back to defaults.
                            Console.WriteLine(e);
                        }
                    }
                }

                return _instance ?? new Settings();
            }
        }
    }

    public class WebHelp
    {
        public string BaseUrl { get; set; } = "https://desktophelp.sage.co.uk/50payroll/v21/help/data/alias.xml?ts=";
        public bool ShowToolTip { get; set; }
    }

}
