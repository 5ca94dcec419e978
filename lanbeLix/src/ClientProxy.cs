/*
 * Routes named requests to IClientHandler implementations and exposes per-page client settings
 * built on them. Handlers are found through MEF in every assembly loaded in the current AppDomain,
 * or added one at a time, and are stored under the name each handler reports. The page-setting
 * methods get the settings file path from the handler registered under
 * HandlerNames.LaunchpadSettingsFile. They then load a fresh ClientLaunchpadSettings on every
 * call, and each write saves at once. Without that handler, or with an empty path, reads give 0 or
 * an empty string and writes do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    public class ClientProxy : IClientProxy
    {
        [ImportMany(typeof(IClientHandler))]
        private IEnumerable<IClientHandler> _handlers { get; set; }

        /// <summary>
        /// Keyed by IClientHandler.GetName() with the default case-sensitive comparer, so
        /// registering a second handler with the same name replaces the first.
        /// </summary>
        private readonly Dictionary<string, IClientHandler> _clientHandlers = new Dictionary<string, IClientHandler>();

        public int RegisteredHandlerCount => _clientHandlers.Count;

        public void RegisterHandler(IClientHandler handler)
        {
            _clientHandlers[handler.GetName()] = handler;
        }

        public void RegisterHandlersFromAssemblies()
        {
            var aggregateCatalog = new AggregateCatalog();

            foreach (var dllFile in AppDomain.CurrentDomain.GetAssemblies())
            {
                var assCatalog = new AssemblyCatalog(dllFile);

                try
                {
                    // Enumerating Parts makes the catalog reflect over the assembly. An assembly
                    // that throws here is left out of the aggregate rather than stopping
                    // composition.
                    var temp = assCatalog.Parts.ToArray();
                    aggregateCatalog.Catalogs.Add(assCatalog);
                }
                catch (Exception)
                {
                }
            }

            var catalog = new CompositionContainer(aggregateCatalog);
            catalog.ComposeParts(this);

            foreach (var handler in _handlers)
            {
                RegisterHandler(handler);
            }
        }

        public bool Handles(string item)
        {
            return GetHandler(item) != null;
        }

        public object Handle(string item, string args = "")
        {
            var handler = GetHandler(item);
            if (handler != null)
            {
                return handler.Handle(args);
            }
            // Returns boxed false rather than null when no handler matches, so a caller that casts
            // the result to bool gets false.
            return false;
        }

        public string GetValue(string item)
        {
            var handler = GetHandler(item);
            if (handler != null)
            {
                return handler.GetValue();
            }
            return string.Empty;
        }

        public int GetPageVersion(int pageID)
        {
            int version = 0;
            var settings = PageSettings;
            if (settings != null)
            {
                settings.TryGetPageVersion(pageID, out version);
            }
            return version;
        }

        public void SetPageVersion(int pageID, int version)
        {
            var settings = PageSettings;
            if (settings != null)
            {
                // Writes only when the version changes. The new version is stored and
                // DoNotShowAgain is reset to False, so a dismissed page whose version changed can
                // show again. Each GetPageVersion call and each PageSettings access rereads the
                // file.
                if (GetPageVersion(pageID) != version)
                {
                    settings.SetPageVersion(pageID, version);
                    settings.SetSetting(pageID, HandlerNames.DontShowAgain, bool.FalseString);
                    settings.Save();
                }
            }
        }

        public void SetSnoozeDate(int pageId, int day, int month, int year)
        {
            var settings = PageSettings;
            if (settings != null)
            {
                // Fields are zero-padded and joined by hyphens: day 5 and month 3 give 05-03-
                // followed by a four-digit year. This matches the dd-MM-yyyy format that
                // LaunchpadManager parses.
                string snoozeUntilDate = string.Format("{0}-{1}-{2}", day.ToString("D2"), month.ToString("D2"), year.ToString("D4"));
                settings.SetSetting(pageId, HandlerNames.SnoozeUntil, snoozeUntilDate);
                settings.Save();
            }
        }

        public string GetSnoozeDate(int pageId)
        {
            return GetSetting(pageId, HandlerNames.SnoozeUntil);
        }

        public string GetSetting(int pageID, string name)
        {
            string returnValue = string.Empty;
            var settings = PageSettings;
            if (settings != null)
            {
                returnValue = settings.GetSetting(pageID, name);
            }
            return returnValue;
        }

        public void SetSetting(int pageID, string name, string value)
        {
            var settings = PageSettings;
            if (settings != null)
            {
                settings.SetSetting(pageID, name, value);
                settings.Save();
            }
        }

        /// <summary>
        /// Creates and loads a new settings object on each access, so every caller sees the file as
        /// it is now. Returns null when no settings path is available.
        /// </summary>
        private ClientLaunchpadSettings PageSettings
        {
            get
            {
                ClientLaunchpadSettings settings = null;

                if (!string.IsNullOrEmpty(LaunchpadSettingsFile))
                {
                    settings = new ClientLaunchpadSettings(LaunchpadSettingsFile);
                    settings.Load();
                }
                return settings;
            }
        }

        private IClientHandler GetHandler(string item)
        {
            _clientHandlers.TryGetValue(item, out IClientHandler handler);
            return handler;
        }

        /// <summary>
        /// Resolved through the handler registry rather than stored, so the path stays empty until
        /// a handler with the LaunchpadSettingsFile name is registered.
        /// </summary>
        private string LaunchpadSettingsFile
        {
            get
            {
                string file = string.Empty;
                if (Handles(HandlerNames.LaunchpadSettingsFile))
                {
                    file = GetValue(HandlerNames.LaunchpadSettingsFile);
                }
                return file;
            }
        }
    }
}
