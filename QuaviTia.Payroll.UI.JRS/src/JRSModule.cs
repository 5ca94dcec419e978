// Prism Module class for the JRS application

using Prism;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.JRS.Views;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaviTia.Payroll.UI.JRS
{
    /// <summary>
    /// The JRS module class
    /// </summary>
    /// <seealso cref="ISageModule" />
    public class JRSModule : ISageModule, IModule
    {
        /// <summary>
        /// Gets a list of resource dictionary paths this module depends upon.
        /// </summary>
        /// <value>The resource dictionary paths.</value>
        public static IEnumerable<string> ResourceDictionaryPaths
        {
            // A new list is built on every read, so callers may modify the result without
            // affecting later reads.
            get
            {
                return new List<string>
                {
                    "pack://application:,,,/QuaviTia.Payroll.UI.JRS;component/Resources/JRSStrings.xaml"
                };
            }
        }

        /// <summary>
        /// Gets or sets the list of modules that this module depends upon.
        /// </summary>
        /// <value>The dependent modules.</value>
        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        /// <summary>
        /// Called when [initialized].
        /// </summary>
        /// <param name="containerProvider">The container provider.</param>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            
        }

        /// <summary>
        /// Registers the types.
        /// </summary>
        /// <param name="containerRegistry">The container registry.</param>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // ClaimSubmissionDetailView is registered both as a dialog and for region navigation,
            // so it can be opened either way.
            containerRegistry.RegisterDialog<ClaimSubmissionsView>();
            containerRegistry.RegisterDialog<ClaimSubmissionDetailView>();
            containerRegistry.RegisterForNavigation<ClaimSubmissionDetailView>();
            // Resources are merged during type registration, so the strings exist before any
            // registered view is created.
            InitialiseResources(ResourceDictionaryPaths);
        }

        /// <summary>
        /// Initialises the resources.
        /// </summary>
        /// <param name="resourcePaths">The resource paths.</param>
        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            if (resourcePaths != null)
            {
                foreach (string resource in resourcePaths)
                {
                    // A dictionary is skipped when one with the same absolute URI is already
                    // merged, so loading the module twice adds no duplicate entries.
                    if (Application.Current.Resources.MergedDictionaries.All(r => r?.Source?.AbsoluteUri != resource))
                    {
                        // Application.Current must exist at this point; a null application would
                        // throw here.
                        Application.Current.Resources.MergedDictionaries.Add(
                            new Sage.DesignSystem.Theme.SharedResourceDictionary()
                            {
                                Source = new System.Uri(
                                    resource,
                                    System.UriKind.Absolute
                                    )
                            }
                        );
                    }
                }
            }
        }
    }
}
