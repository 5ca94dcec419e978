/*
 * Defines setup task number 1, with its title, description and tooltip read from resources.
 * Running it opens the PDX management centre through its shared instance and sets IsSaved to true
 * straight away.
 */
using Druid.MVVM.WPF.Services;
using UK.Payroll.Common.Theme;
using System;

namespace DataServices.UI.Helpers
{
    public class RegisterDataServicesTask : DataServicesTask
    {
        public RegisterDataServicesTask()
        {
            Number = 1;
            Title = ResourceHelper.GetString("SetupPDXStep1Title");
            Description = ResourceHelper.GetString("SetupPDXStep1Description");
            TooltipText = ResourceHelper.GetString("SetupPDXStep1Tooltip");
            CanReEnterOnceSaved = true;
            IsEnabled = true;
            IsDone = false;
            MustBeSavedToAllowDone = true;
            // IsSaved is set as soon as LaunchManagementCentre returns, with nothing checked about
            // what happened in the centre.
            DoItNowAction = new Action<DataServicesTask>(a =>
            {
                AECommon.Helpers.PDXManagementCentre.Instance.LaunchManagementCentre();
                IsSaved = true;
            });
        }

        public override bool IsAvailable { get { return true; } }

        public override bool IsTestable { get { return true; } }
    }
}
