/*
 * Registers the import screens for navigation and two absence dialogs with the Prism container,
 * then merges the module's string resource dictionary into the application resources. Both happen
 * in RegisterTypes, so Application.Current must exist by then. OnInitialized does nothing.
 * InitialiseResources skips a path whose absolute URI is already merged, so a second registration
 * does not add the dictionary twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prism.Ioc;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Import.Views;

namespace QuaviTia.Payroll.UI.Import
{
    /// <summary>
    /// The import screens the landing screen navigates to (starters and leavers, absences) and the
    /// dialogs they show, and their texts.
    /// </summary>
    public class ImportModule : ISageModule
    {
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                // A new list is built on each read, so a caller changing it does not affect later
                // reads.
                List<string> result = new List<string>();
                result.Add("pack://application:,,,/QuaviTia.Payroll.UI.Import;component/Resources/ImportStrings.xaml");

                return result;
            }
        }

        /// <summary>
        /// Starts as an empty array: this module declares no other modules it needs.
        /// </summary>
        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<ImportView>(ViewKeys.View_Landing_ImportView);
            containerRegistry.RegisterForNavigation<ImportAbsenceView>(ViewKeys.View_Landing_ImportAbsenceView);
            containerRegistry.RegisterDialog<AdditionalAbsencesFilterView, QuaviTia.Payroll.UI.Common.ViewModels.AdditionalAbsencesFilterViewModel<QuaviTia.Payroll.Absence.Application.Types.EmployeeAbsenceStatus>>();
            containerRegistry.RegisterDialog<ImportAbsenceResultsView, QuaviTia.Payroll.UI.Common.ViewModels.ImportAbsenceResultsViewModel>();

            // Runs last, after every view and dialog is registered, and reads the same path list
            // the property exposes.
            InitialiseResources(this.ResourceDictionaryPaths);
        }

        /// <summary>
        /// Merges each path into the application resources unless a dictionary with the same
        /// absolute URI is already there. Requires Application.Current to exist.
        /// </summary>
        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            if (resourcePaths != null)
            {
                foreach (string resource in resourcePaths)
                {
                    // All returns true on an empty collection, so the first dictionary is always
                    // added. Dictionaries with no Source are passed over by the null-conditional.
                    // A match needs the stored string to equal the dictionary's Uri.AbsoluteUri
                    // exactly.
                    if (Application.Current.Resources.MergedDictionaries.All(r => r?.Source?.AbsoluteUri != resource))
                    {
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
