/*
 * Finds pension provider plugins with MEF in a folder under a resolved base folder and composes
 * them when the manager is built. Each plugin is held lazily with its metadata; Providers drops
 * those marked disabled and creates the rest, and Provider picks one by name. If composition
 * fails, the error is logged and the plugin list is left empty instead of failing construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public class PensionProviderManager: IProviderManager
    {
        readonly IFolderResolution _folderResolution;
        
        public PensionProviderManager(string folderName = "plugins") : this (new ExecutingAssemblyFolderResolution(), folderName) {}

        public PensionProviderManager(IFolderResolution folderResolution, string folderName = "plugins")
        {
            _folderResolution = folderResolution;
            FolderName = folderName;
            // Plugins are composed during construction; later changes to the folder's contents are
            // picked up only by calling LoadPlugins again.
            LoadPlugins();
        }

        public string FolderName { get; private set; }

        public string GetPluginsPath()
        {
            return Path.Combine(_folderResolution.GetFolderPath(), FolderName);
        }

        public void LoadPlugins()
        {
            string pluginsPath = GetPluginsPath();

            var container = new CompositionContainer(new AggregateCatalog
            {
                Catalogs = { new DirectoryCatalog(pluginsPath) }
            });

            try
            {
                container.ComposeParts(this);
            }
            catch (System.Exception e)
            {
                Logger.Log(e, string.Format("Unable to load plugins from folder {0}.", pluginsPath));
                // Resetting to an empty sequence keeps Providers usable after a failed load.
                ProviderData = Enumerable.Empty<Lazy<IProvider, IDictionary<string, object>>>();
            }
        }

        [ImportMany(typeof(IProvider))]
        IEnumerable<Lazy<IProvider, IDictionary<string, object>>> ProviderData { get; set; }

        public IEnumerable<IProvider> Providers
        {
            get
            {
                //Filter to only those pensions which are enabled in the meta data
                var data = new List<Lazy<IProvider, IDictionary<string, object>>>(ProviderData);
                // Only an explicit false removes a plugin: metadata with no "enabled" key, or with
                // true, keeps it.
                data.RemoveAll(p => p.Metadata.ContainsKey("enabled") && (bool)p.Metadata["enabled"] == false);

                // Reading Value creates each enabled provider instance, and the list is rebuilt on
                // every access.
                return data.ConvertAll(pr => pr.Value);
            }
        }

        public IProvider Provider(string name)
        {
            // Returns null when no provider has the name, and throws if two providers share it.
            return Providers.SingleOrDefault(p => p.ProviderName == name);
        }
    }
}
