/*
 * Registers the HR screens' services, navigation targets and dialogs with the Prism container,
 * then merges this module's string dictionary into the application resources. All the work happens
 * in RegisterTypes; OnInitialized adds nothing. The service registrations resolve the screen's
 * parameters lazily, so those parameters must be in the container before any of these services is
 * first resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DryIoc;
using Prism.DryIoc;
using Prism.Ioc;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR
{
    /// <summary>
    /// The HR variant's screens, which the host opens through the Atlas launcher: the services
    /// their view models take, built from the screen's parameters as the program builds them (the
    /// payroll API from the API parameters, the sign-in and portal settings for the payroll user),
    /// the screens and dialogs they open by name, and their texts.
    /// </summary>
    public class EmployeesHRModule : ISageModule
    {
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                // A new list is built on every read; InitialiseResources reads it once, at the end
                // of RegisterTypes.
                List<string> result = new List<string>();
                result.Add("pack://application:,,,/QuaviTia.Payroll.UI.Employees.HR;component/Resources/EmployeesHRStrings.xaml");

                return result;
            }
        }

        /// <summary>
        /// Empty by default, so no other modules are asked for.
        /// </summary>
        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The DryIoc container is used directly for the delegate registrations and Reuse
            // options, which the Prism registry alone does not offer.
            var container = containerRegistry.GetContainer();

            // One API, sign-in and publishing state per screen: the screen's parameters (every HR
            // screen's derive from IEmployeesHRUIParameters) give the company and the payroll user.
            container.RegisterDelegate<IPayrollApi>(r => PayrollApiBuilder.CreateBuilder().Configure(r.Resolve<IEmployeesHRUIParameters>().ApiParameters.Copy()).Build(), Reuse.Singleton);
            // Built once, on first resolve, from the payroll user of the parameters registered at
            // that moment; later changes to the parameters do not reach it.
            container.RegisterDelegate<IExportDocumentsContext>(r => new ExportDocumentsContextFactory().GetContext(r.Resolve<IEmployeesHRUIParameters>().PayrollUserId), Reuse.Singleton);
            // No reuse is given, so the container's default applies, but every helper wraps the
            // same SolviVan context from the single export documents context.
            container.RegisterDelegate<ISolviVanHelper>(r => new SolviVanHelper(r.Resolve<IExportDocumentsContext>().SolviVanContext));
            container.Register<ILaunchUrlInBrowserHelper, LaunchUrlInBrowserHelper>();
            container.RegisterDelegate<QuaviTia.Payroll.UI.Common.ViewModels.LaunchPortal>(r =>
            {
                var launchUrlHelper = r.Resolve<ILaunchUrlInBrowserHelper>();
                var dialogService = r.Resolve<SageDialogService>();
                // The owner is null, so if the browser fails to start, the error dialog opens
                // without an owner window.
                return url => launchUrlHelper.LaunchUrlInBrowser(null, dialogService, url);
            });
            // As a singleton, its settable state (Employees, Token, publish date) is shared by
            // every view model that resolves it, so each caller sets it before publishing.
            container.Register<IPayslipPublishService, PayslipPublishService>(Reuse.Singleton);

            // These three are registered under ViewKeys names; the views below are registered
            // without a name and are reached by Prism's default name for the type.
            containerRegistry.RegisterForNavigation<ImportView>(ViewKeys.View_Landing_ImportView);
            containerRegistry.RegisterForNavigation<UpdateView>(ViewKeys.View_Landing_UpdateView);
            containerRegistry.RegisterForNavigation<ImportAbsenceView>(ViewKeys.View_Landing_ImportAbsenceView);
            containerRegistry.RegisterForNavigation<SettingsView>();
            containerRegistry.RegisterForNavigation<ManageAccessRightsView>();
            containerRegistry.RegisterForNavigation<ManageEmployeesView>();
            containerRegistry.RegisterForNavigation<UploadCurrentPayslipsView>();
            containerRegistry.RegisterForNavigation<EmailResolutionView>();
            containerRegistry.RegisterForNavigation<UploadHistoricalPayslipsView>();
            containerRegistry.RegisterForNavigation<UploadHistoricalEmployeeSelectionView>();
            containerRegistry.RegisterForNavigation<UploadHistoricalEmployeeConfirmationView>();
            containerRegistry.RegisterDialog<AdditionalAbsencesFilterView, QuaviTia.Payroll.UI.Common.ViewModels.AdditionalAbsencesFilterViewModel<QuaviTia.Payroll.Employees.HR.Domain.EmployeeAbsenceStatus>>();
            containerRegistry.RegisterDialog<ImportAbsenceResultsView, QuaviTia.Payroll.UI.Common.ViewModels.ImportAbsenceResultsViewModel>();
            containerRegistry.RegisterDialog<PrintSummaryDialogView, QuaviTia.Payroll.UI.Common.ViewModels.PrintSummaryDialogViewModel>();
            containerRegistry.RegisterDialog<ErrorOnUploadView, QuaviTia.Payroll.UI.Common.ViewModels.ErrorOnUploadViewModel>();
            containerRegistry.RegisterDialog<WarningOnUploadView, QuaviTia.Payroll.UI.Common.ViewModels.WarningOnUploadViewModel>();
            // No view model type is given for this dialog or the historical payslips one, so
            // Prism's default view model lookup applies.
            containerRegistry.RegisterDialog<SuccessfullyUploadedPayslipsView>();
            containerRegistry.RegisterDialog<SuccessfullyUploadedP60sView, QuaviTia.Payroll.UI.Common.ViewModels.SuccessfullyUploadedP60sViewModel>();
            containerRegistry.RegisterDialog<SuccessfullyUploadedHistoricalPayslipsView>();

            // Runs last and needs Application.Current, so registering outside a running WPF
            // application throws here.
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
                    // All is true for an empty collection, and null entries or entries without a
                    // Source never match, so they do not block a merge; a path that is already
                    // merged is skipped, which keeps a second registration from adding a duplicate
                    // dictionary.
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
