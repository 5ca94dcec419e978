/*
 * A Prism module for the landing screen. It lists three dependent modules: import, absence
 * notifications and update. During type registration it registers the landing view with the DryIoc
 * container and merges the module's string resources into the application's resources. Because
 * merging happens in RegisterTypes, Application.Current must already exist at that point.
 * OnInitialized does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DryIoc;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.UI.AbsenceNotifications;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Import;
using QuaviTia.Payroll.UI.Landing.Views;
using QuaviTia.Payroll.UI.Update;

namespace QuaviTia.Payroll.UI.Landing
{
    public class LandingModule : ISageModule
    {
        /// <summary>
        /// Builds a new list on each read, holding a single pack URI for the string dictionary.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                List<string> result = new List<string>();
                result.Add("pack://application:,,,/QuaviTia.Payroll.UI.Landing;component/Resources/LandingStrings.xaml");

                return result;
            }
        }

        /// <summary>
        /// The three module instances are created when this module is constructed; the setter lets
        /// callers replace the array.
        /// </summary>
        public ISageModule[] DependentModules { get; set; } =
        {
            new Import.ImportModule(),
            new AbsenceNotifications.AbsenceNotificationsModule(),
            new Update.UpdateModule()
        };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            var container = containerRegistry.GetContainer();

            // Registered with DryIoc's default transient reuse, so each resolve creates a new
            // view.
            container.Register<LandingView>();

            InitialiseResources(this.ResourceDictionaryPaths);
            var moduleManager = container.Resolve<IModuleManager>();
        }

        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            // A null path list is ignored.
            if (resourcePaths != null)
            {
                foreach (string resource in resourcePaths)
                {
                    // Adds a path only if no merged dictionary has that exact absolute URI as its
                    // source. Null dictionaries and null sources never match. Repeated calls
                    // therefore add no duplicates.
                    if (Application.Current.Resources.MergedDictionaries.All(r => r?.Source?.AbsoluteUri != resource))
                    {
                        // The path must be an absolute URI; otherwise the Uri constructor throws
                        // UriFormatException.
                        Application.Current.Resources.MergedDictionaries.Add(
                            new SharedResourceDictionary
                            {
                                Source = new Uri(resource, UriKind.Absolute)
                            });
                    }
                }
            }
        }
    }
}
