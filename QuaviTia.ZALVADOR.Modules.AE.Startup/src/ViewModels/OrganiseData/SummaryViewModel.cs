namespace AE.HillValley.ViewModels.OrganiseData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AE.HillValley.Wrappers;
    using AECommon.Wrappers;
    using Druid.MVVM.WPF.Services;
    using UK.Payroll.Common.Theme;
    using AE.HillValley.Filters;

    /// <summary>
    /// Last step of the journey to organise employee data: the employees handed on by the earlier
    /// steps, grouped as the summary report prints them (need assessment, in a scheme, no longer in
    /// a scheme, postponed). Nothing is edited here.
    /// </summary>
    public class SummaryViewModel : OrganiseDataStepViewModelBase<SummaryCollection>
    {
        public SummaryViewModel(INavigationService ns, IDialogService ds)
            : base(ns, ds, false)
        {
            HelpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.Summary");
        }

        protected override string StringResourceId
        {
            get { return OrganiseDataEnum.Summary.ToString(); }
        }

        protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
        {
            // The summary has no completion state: every filter shows every employee.
            return l => l;
        }

        private IEnumerable<HillValleyEmployeeWrapper> Employees => AllItems ?? Enumerable.Empty<HillValleyEmployeeWrapper>();

        /// <summary>Employees in a qualifying scheme (how they joined was recorded).</summary>
        public IEnumerable<HillValleyEmployeeWrapper> InScheme =>
            Employees.Where(e => e.EmployeeQualifyingSchemeWrappers != null && e.EmployeeQualifyingSchemeWrappers.Any()).ToList();

        /// <summary>Employees not in a pension who previously opted out or left.</summary>
        public IEnumerable<HillValleyEmployeeWrapper> NotInScheme =>
            Employees.Except(InScheme).Where(e => e.NotEnrolledStatus == NotEnrolledStatusEnum.PreviouslyOptionOutOrLeft).ToList();

        /// <summary>Employees not in a pension who are postponed.</summary>
        public IEnumerable<HillValleyEmployeeWrapper> Postponed =>
            Employees.Except(InScheme).Where(e => e.NotEnrolledStatus == NotEnrolledStatusEnum.Postponed).ToList();

        /// <summary>Everyone else: employees the assessment has still to look at.</summary>
        public IEnumerable<HillValleyEmployeeWrapper> NeedAssessment =>
            Employees.Except(InScheme).Except(NotInScheme).Except(Postponed).ToList();

        /// <summary>The groups as the summary screen lists them.</summary>
        public IEnumerable<SummarySection> Sections => new[]
        {
            new SummarySection { Title = ResourceHelper.GetString("Summary.NeedAssessment.Title"), Caption = ResourceHelper.GetString("Summary.NeedAssessment.Caption"), Employees = NeedAssessment },
            new SummarySection { Title = ResourceHelper.GetString("Summary.InScheme.Title"), Caption = ResourceHelper.GetString("Summary.InScheme.Caption"), Employees = InScheme },
            new SummarySection { Title = ResourceHelper.GetString("Summary.NotInScheme.Title"), Caption = ResourceHelper.GetString("Summary.NotInScheme.Caption"), Employees = NotInScheme },
            new SummarySection { Title = ResourceHelper.GetString("Summary.Postponed.Title"), Caption = ResourceHelper.GetString("Summary.Postponed.Caption"), Employees = Postponed }
        };
    }
}
