using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DryIoc;
using Prism.DryIoc;
using Prism.Ioc;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Model;
using QuaviTia.Payroll.UI.ExportDocuments.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Views;
using QuaviTia.Payroll.UI.ExportDocuments.Views.Employees;
using QuaviTia.Payroll.UI.ExportDocuments.Views.PrintSummary;
using QuaviTia.Payroll.UI.ExportDocuments.Views.UploadHistoricalPayslips;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments
{
    /// <summary>
    /// Online documents module: the services its screens take, built for the company and payroll
    /// user of the export documents parameters the host passed, the steps of the historical
    /// payslips upload, the manage users and manage employees screens, the upload warning, upload
    /// error, P60 success and print summary dialogs, and the module's texts.
    /// </summary>
    public class ExportDocumentsModule : ISageModule
    {
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                List<string> result = new List<string>();
                result.Add("pack://application:,,,/QuaviTia.Payroll.UI.ExportDocuments;component/Resources/ExportDocumentsStrings.xaml");

                return result;
            }
        }

        public ISageModule[] DependentModules { get; set; }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            var container = containerRegistry.GetContainer();

            // One API per screen, built from a copy of the host's API parameters as the landing
            // screen builds its own, and disposed with the container.
            container.RegisterDelegate<IPayrollApi>(r => PayrollApiBuilder.CreateBuilder().Configure(r.Resolve<IExportDocumentsUIParameters>().ApiParameters.Copy()).Build(), Reuse.Singleton);
            container.RegisterDelegate<IExportDocumentsContext>(r => new ExportDocumentsContextFactory().GetContext(r.Resolve<IExportDocumentsUIParameters>().PayrollUserId), Reuse.Singleton);
            container.RegisterDelegate<ISolviVanHelper>(r => new SolviVanHelper(r.Resolve<IExportDocumentsContext>().SolviVanContext));
            container.Register<ILaunchUrlInBrowserHelper, LaunchUrlInBrowserHelper>();
            container.RegisterDelegate<QuaviTia.Payroll.UI.Common.ViewModels.LaunchPortal>(r =>
            {
                var launchUrlHelper = r.Resolve<ILaunchUrlInBrowserHelper>();
                var dialogService = r.Resolve<SageDialogService>();
                return url => launchUrlHelper.LaunchUrlInBrowser(null, dialogService, url);
            });
            container.Register<IPayslipPublishService, PayslipPublishService>();

            containerRegistry.RegisterForNavigation<UploadHistoricalPayslipsView>();
            containerRegistry.RegisterForNavigation<UploadHistoricalEmployeeSelectionView>();
            containerRegistry.RegisterForNavigation<UploadHistoricalEmployeeConfirmationView>();
            containerRegistry.RegisterForNavigation<ManageAccessRightsView>();
            containerRegistry.RegisterForNavigation<ManageEmployeesView>();
            containerRegistry.RegisterDialog<WarningOnUploadView, QuaviTia.Payroll.UI.Common.ViewModels.WarningOnUploadViewModel>();
            containerRegistry.RegisterDialog<ErrorOnUploadView, QuaviTia.Payroll.UI.Common.ViewModels.ErrorOnUploadViewModel>();
            containerRegistry.RegisterDialog<SuccessfullyUploadedP60sView, QuaviTia.Payroll.UI.Common.ViewModels.SuccessfullyUploadedP60sViewModel>();
            containerRegistry.RegisterDialog<PrintSummaryDialogView, QuaviTia.Payroll.UI.Common.ViewModels.PrintSummaryDialogViewModel>();

            InitialiseResources(this.ResourceDictionaryPaths);
        }

        /// <summary>
        /// Merges each path into the application resources unless a dictionary with the same
        /// absolute URI is already there, so repeated registration adds no duplicate. Requires
        /// Application.Current to exist.
        /// </summary>
        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            if (resourcePaths != null)
            {
                foreach (string resource in resourcePaths)
                {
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
