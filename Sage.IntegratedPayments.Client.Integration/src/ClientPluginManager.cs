/*
 * Loads and caches plugin instances from the .dll files at the top level of one folder. The first
 * GetPlugins call (or GetPluginsAsync, which runs it on a task) scans the folder under a lock,
 * creates each exported type that implements the client plugin interface, and keeps the array. A
 * file watcher started on that first scan clears the cache when a matching file raises a Changed
 * event, so the next call scans again. Dispose stops and releases the watcher.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ISIPS = Sage.IntegratedPayments.Client.Model.Plugin;

namespace Sage.IntegratedPayments.Client.Integration
{
    public class ClientPluginManager : IDisposable
    {
        #region Public Members

        /// <summary>
        /// Throws ArgumentException when the folder does not exist; the cache starts empty so the
        /// first GetPlugins call scans.
        /// </summary>
        public ClientPluginManager(string pluginPath)
        {
            if (!Directory.Exists(pluginPath))
            { 
                throw new ArgumentException("pluginPath"); 
            }
            _pluginPath = pluginPath;
            _plugins = null;
        }

        public Task<ISIPS.ISIPSClientPlugIn[]> GetPluginsAsync(CancellationToken cancelToken)
        {
            // The cancellation token reaches only the scan itself; it is not passed to StartNew.
            return Task.Factory.StartNew(() => { return GetPlugins(cancelToken); });
        }

        public ISIPS.ISIPSClientPlugIn[] GetPlugins(CancellationToken cancelToken)
        {
            // Serializes callers so they share one scan and one cached array.
            lock(this)
            {
                if (_plugins==null)
                {
                    // The watcher outlives cache resets, so later rescans reuse it.
                    if (_watcher == null)
                    {
                        _watcher = new FileSystemWatcher(_pluginPath, MatchPattern);
                        _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                        _watcher.Changed += _watcher_Changed;
                        _watcher.EnableRaisingEvents = true;
                    }
                    // A cancelled scan still returns whatever it found before stopping.
                    // That partial list is not cached, so a later call scans the folder again.
                    ISIPS.ISIPSClientPlugIn[] found = GetPluginsWorker(cancelToken);
                    if (cancelToken.IsCancellationRequested)
                    {
                        return found;
                    }
                    _plugins = found;
                }
                return _plugins;
            }
        }

        #endregion

        #region Private Members

        private ISIPS.ISIPSClientPlugIn[] GetPluginsWorker(CancellationToken cancelToken)
        {
            List<ISIPS.ISIPSClientPlugIn> plugins = new List<ISIPS.ISIPSClientPlugIn>();

            // get all qualifying files
            foreach(string f in Directory.EnumerateFiles(_pluginPath, MatchPattern, SearchOption.TopDirectoryOnly))
            {
                // Cancellation is checked only between files, so a file already being loaded is
                // finished first.
                if (cancelToken.IsCancellationRequested)
                {
                    break;
                }
                // An exception from loading a file, reading its types or constructing one skips
                // the rest of that file; instances already added from it stay in the list.
                try
                {
                    // get all exported types
                    foreach(Type t in Assembly.LoadFile(f).GetExportedTypes())
                    {
                        // see if they are assignable
                        if (typeof(ISIPS.ISIPSClientPlugIn).IsAssignableFrom(t))
                        {
                            // create instance
                            ISIPS.ISIPSClientPlugIn instance = Activator.CreateInstance(t) as ISIPS.ISIPSClientPlugIn;
                            if (instance != null)
                            {
                                plugins.Add(instance);
                            }
                        }
                    }
                }
                catch 
                {
                    continue;
                }
            }

            // done
            return plugins.ToArray();
        }

        private void _watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Clearing the field makes the next GetPlugins call rescan the folder.
            _plugins = null;
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The null check makes repeated calls harmless; a later GetPlugins that finds the
            // cache empty creates a new watcher.
            if (_watcher != null)
            {
                _watcher.Changed -= _watcher_Changed;
                _watcher.EnableRaisingEvents = false;
                _watcher.Dispose();
                _watcher = null;
            }
        }

        #endregion

        #region  Member Variables

        private const string MatchPattern = "*.dll";
        private string _pluginPath;
        private ISIPS.ISIPSClientPlugIn[] _plugins;
        private FileSystemWatcher _watcher;

        #endregion
    }
}
