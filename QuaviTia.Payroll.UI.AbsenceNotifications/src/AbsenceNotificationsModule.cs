/*
 * Registers the absence notifications view for navigation and merges the module's string
 * dictionary into the application's resources, both during RegisterTypes and in that order.
 * InitialiseResources adds a path only when no merged dictionary already reports a source whose
 * AbsoluteUri equals that path string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prism.Ioc;
using QuaviTia.Payroll.UI.AbsenceNotifications.Views;
using QuaviTia.Payroll.UI.Common.Interfaces;
using Sage.DesignSystem.Theme;

namespace QuaviTia.Payroll.UI.AbsenceNotifications
{
    /// <summary>
    /// The absence notifications screen, which the landing screen and the host navigate to.
    /// </summary>
    public class AbsenceNotificationsModule : ISageModule
    {
        public static IEnumerable<string> ResourceDictionaryPaths => new List<string>
        {
            "pack://application:,,,/QuaviTia.Payroll.UI.AbsenceNotifications;component/Resources/AbsenceNotificationsStrings.xaml"
        };

        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<AbsenceNotificationsView>();
            InitialiseResources(ResourceDictionaryPaths);
        }

        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            foreach (var resource in resourcePaths)
            {
                // The null-conditional reads let merged dictionaries without a source pass the
                // test. All is true on an empty collection, so the first path is added whenever
                // nothing is merged yet.
                if (Application.Current.Resources.MergedDictionaries.All(r => r?.Source?.AbsoluteUri != resource))
                {
                    Application.Current.Resources.MergedDictionaries.Add(new SharedResourceDictionary { Source = new System.Uri(resource, System.UriKind.Absolute) });
                }
            }
        }
    }
}
