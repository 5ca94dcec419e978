/*
 * Defines setup task number 2, with text from resources. Running it shows SyncSchemesMainViewModel
 * in the navigation service's main view and then copies the launcher arguments' IsComplete into
 * IsSaved.
 */
using DataServices.UI.ViewModels;
using Druid.MVVM.WPF.Services;
using PensionProviders.AppServices.Interfaces;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;
using System;

namespace DataServices.UI.Helpers
{
    public class SyncDataServicesTask : DataServicesTask
    {
        INavigationService _localNavService;

        public SyncDataServicesTask(INavigationService ns)
        {
            Number = 2;
            Title = ResourceHelper.GetString("SetupPDXStep2Title");
            Description = ResourceHelper.GetString("SetupPDXStep2Description");
            TooltipText = ResourceHelper.GetString("SetupPDXStep2Tooltip");
            CanReEnterOnceSaved = false;
            IsEnabled = true;
            IsDone = false;
            IsSaved = false;
            MustBeSavedToAllowDone = true;

            _localNavService = ns;

            // Created once in the constructor and captured by the action, so every run of the task
            // passes this same LauncherArgs instance.
            LauncherArgs la = new LauncherArgs();
            DoItNowAction = new System.Action<DataServicesTask>(a =>
            {
                _localNavService.ShowViewModel<SyncSchemesMainViewModel, LauncherArgs>(la, _localNavService.MainView, true, false);
                // IsSaved takes la.IsComplete as it stands when ShowViewModel returns.
                IsSaved = la.IsComplete;
            });
        }

        public override bool IsTestable { get { return true; } }

        public override bool IsAvailable { get { return true; } }
    }
}
