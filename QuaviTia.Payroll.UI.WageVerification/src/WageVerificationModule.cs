using DryIoc;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.WageVerification.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaviTia.Payroll.UI.WageVerification
{
    /// <summary>
    /// Prism module initialisation file for the WageVerification package.
    /// </summary>
    public class WageVerificationModule : ISageModule
    {
        /// <inheritdoc/>
        public ISageModule[] DependentModules { get; set; } = Array.Empty<ISageModule>();

        /// <summary>
        /// A list of resource dictionaries to be loaded into the host application when the module is loaded at startup.
        /// </summary>
        public static IEnumerable<string> ResourceDictionaryPaths
        {
            // A new list is built on every read, so callers may modify the result without
            // affecting later reads.
            get =>
                new List<string>
                {
                    "pack://application:,,,/QuaviTia.Payroll.UI.Common;component/Resources/Images.xaml",
                    "pack://application:,,,/QuaviTia.Payroll.UI.Common;component/Resources/UICommonStrings.xaml",
                    "pack://application:,,,/QuaviTia.Payroll.UI.WageVerification;component/Resources/WageVerificationStrings.xaml"
                };
        }

        /// <inheritdoc/>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <inheritdoc/>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The view is registered directly on the DryIoc container rather than through the
            // Prism registry abstraction.
            containerRegistry.GetContainer().Register<RegistrationView>();

            // Resources are merged during type registration so the string and image keys exist
            // before any view from this module is created.
            InitialiseResources(ResourceDictionaryPaths);
        }

        /// <summary>
        /// Initialise any UI resources the WageVerification module needs that aren't included in the default startup dictionaries.
        /// </summary>
        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            // A null sequence is tolerated and simply adds nothing.
            if (resourcePaths is not null)
            {
                foreach (var resource in resourcePaths)
                {
                    // Skips any path whose absolute URI is already merged, so registering the
                    // module twice never duplicates a dictionary; null entries or sources count as
                    // non-matching.
                    if (Application.Current.Resources.MergedDictionaries.All(r => r?.Source?.AbsoluteUri != resource))
                    {
                        // Requires Application.Current to be set, so this must run inside a
                        // running WPF application.
                        Application.Current.Resources.MergedDictionaries.Add(new SharedResourceDictionary
                        {
                            Source = new Uri(resource, UriKind.Absolute)
                        });
                    }
                }
            }
        }
    }
}
