/*
 * Shows a preview of how employees' pension contributions would change under phasing, for the
 * pension schemes passed in at initialisation. Initialise stores the schemes, and LoadData always
 * asks the base class for a refreshed load. The load function turns the schemes into DTOs and asks
 * the auto enrolment service for the preview. The loaded action then fills AllItems and rebuilds
 * the filters from it. Filters and printing both read AllItems, so they only have content after a
 * successful load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;
using AE.UI.Wrappers;
using System.Diagnostics.CodeAnalysis;
using AE.UI.Helpers;
using System.Collections.ObjectModel;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// ViewModel for the Phasing Report screen
    /// </summary>
    public class PhasingPreviewViewModel : Common.UI.ViewModel.SingleGridViewModel<PhasedEmployeeWrapper, PhasedEmployeeDTO, PhasedPensionSchemeFilterTypes>
    {
        /// <summary>
        /// Auto enrolment service that produces the preview; the constructor supplies it once.
        /// </summary>
        private readonly IAppServiceAE _aeService;
        /// <summary>
        /// Created on the first read of MoreDetailsCommand and reused afterwards.
        /// </summary>
        private RelayCommand _moreDetailsCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingPreviewViewModel"/> class.
        /// </summary>
        /// <param name="ns">The navigation service.</param>
        /// <param name="aeService">The auto enrolment service.</param>
        public PhasingPreviewViewModel(INavigationService ns, IAppServiceAE aeService)
            : base(ns, false)
        {
            _aeService = aeService;

            HeaderText = ResourceHelper.GetString(@"ModuleName");
            ShowInTaskbar = true;
            // Stays false until the loaded action runs and sets it to true.
            IsInitialised = false;
            // Print does nothing unless CanPrint finds at least one item in AllItems.
            PrintCommand = new RelayCommand(Print, CanPrint);
        }

        [ExcludeFromCodeCoverage]
        public ICommand PrintCommand { get; private set; }

        public override void Initialise<A>(IView view, A args)
        {
            // Any argument that is an IEnumerable of PhasedPensionSchemeWrapper, such as a List of
            // them, is copied into PensionSchemes before the base initialisation runs. Other
            // arguments leave PensionSchemes unchanged.
            if (args as IEnumerable<PhasedPensionSchemeWrapper>!= null)
            {
                PensionSchemes = new ObservableCollection<PhasedPensionSchemeWrapper>(args as IEnumerable<PhasedPensionSchemeWrapper>);
            }
            base.Initialise(view, args);
        }

        protected override void LoadData(bool refresh = false)
        {
            // The refresh argument is ignored, and true is always passed to the base.
            base.LoadData(true);
        }

        protected override Func<DataServiceResult<IEnumerable<PhasedEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                try
                {
                    // IsBusy is cleared in the finally block, so it resets on every return path
                    // and also when the service call throws.
                    IsBusy = true;

                    // With no schemes, a failed validation or no data, the function returns null,
                    // which the loaded action turns into an empty grid on a successful load.
                    if (PensionSchemes != null && PensionSchemes.Any())
                    {
                        var schemes = new List<PhasedPensionSchemeDTO>();

                        foreach (var scheme in PensionSchemes)
                        {
                            var currentSchemes = new PhasedPensionSchemeDTO();
                            // Each wrapper copies its values into a fresh DTO, so the service gets
                            // one plain DTO per scheme, in the same order.
                            scheme.CopyValues(currentSchemes);

                            schemes.Add(currentSchemes);
                        }

                        var result = _aeService.PhasingOperations.PreviewEmployeePensionChanges(schemes);

                        if (result.Validation.Succeeded)
                        {
                            if (result.Data != null)
                            {
                                var data = WrapperFactory.WrapObjects<PhasedEmployeeWrapper, PhasedEmployeeDTO>(
                                    result.Data);
                                return new DataServiceResult<IEnumerable<PhasedEmployeeWrapper>>(result.Validation, data);
                            }
                        }
                    }

                    return null;
                }
                finally
                {
                    IsBusy = false;
                }
            };
        }
        
        public ObservableCollection<PhasedPensionSchemeWrapper> PensionSchemes { get; set; }

        [ExcludeFromCodeCoverage]
        public ICommand MoreDetailsCommand => _moreDetailsCommand ?? (_moreDetailsCommand =
            new RelayCommand(() => AEWebRedirectHelper.Launch($@"{ResourceHelper.GetString(@"RedirectUriPrefix")}{ResourceHelper.GetString(@"Help.PensionCentre.Phasing")}", ResourceHelper.GetString(@"ModuleTitle"))));

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PhasedEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return args =>
            {
                if (args.State == AsyncProcessorState.Successful)
                {
                    // A successful load with a null result gives an empty collection; any other
                    // state keeps the previous AllItems.
                    AllItems = args.Result != null ? new ObservableCollection<PhasedEmployeeWrapper>(args.Result.Data) : new ObservableCollection<PhasedEmployeeWrapper>();
                }

                // These run whatever the state, so filters are rebuilt and the screen is marked
                // initialised even after a failed load.
                EnableValidation(true);
                RebuildFilters();
                IsInitialised = true;
            };
        }

        // we want to rebuild the filters if we refresh the grid
        internal void RebuildFilters()
        {
            // Clearing first stops repeated loads from stacking duplicate filters, because
            // CreateFilters only appends.
            Filters.Clear();
            CreateFilters(Filters);
        }
        
        public override bool Validate(bool force = false)
        {
            return base.Validate( force);
        }

        /// <summary>
        /// Adds four fixed filters, then one filter per distinct SchemeDescription in AllItems.
        /// Example: items in schemes A, B, A give All employees, Contributions Changed,
        /// Contributions Unchanged, Unable to change, A and B.
        /// </summary>
        protected override void CreateFilters(List<FilterDTO<PhasedEmployeeWrapper>> filters)
        {
            filters.Add(new FilterDTO<PhasedEmployeeWrapper>
            {
                Name = "All employees",
                Filter = l => l
            });

            filters.Add(new FilterDTO<PhasedEmployeeWrapper>
            {
                Name = "Contributions Changed",
                Filter = l => l.Where(e => e.ContributionsChanged)
            });
            
            filters.Add(new FilterDTO<PhasedEmployeeWrapper>
            {
                Name = "Contributions Unchanged",
                Filter = l => l.Where(e => !e.ContributionsChanged)
            });

            filters.Add(new FilterDTO<PhasedEmployeeWrapper>
            {
                Name = "Unable to change",
                Filter = l => l.Where(e => e.UnableToUpdate)
            });

            // Before the first load AllItems can be null or empty, and then only the four fixed
            // filters are added.
            if (AllItems != null && AllItems.Any())
            {
                var groups = AllItems.GroupBy(e => e.SchemeDescription);

                foreach (var group in groups)
                {
                    // Each lambda captures its own group, so its key stays bound to that scheme.
                    filters.Add(new FilterDTO<PhasedEmployeeWrapper>
                    {
                        Name = group.Key,
                        Filter = l => l.Where(e =>
                            string.Compare(e.SchemeDescription, group.Key, StringComparison.InvariantCulture) == 0)
                    });
                }
            }
        }

        protected override Func<IEnumerable<PhasedEmployeeWrapper>, IEnumerable<PhasedEmployeeWrapper>>
            Filter(PhasedPensionSchemeFilterTypes filter, object tag = null)
        {
            // Every filter type and tag return the list unchanged.
            return l => l;
        }

        public string GuidanceText => ResourceHelper.GetString(@"Phasing.Preview.Guidance");

        /// <summary>
        /// Calls the print command
        /// </summary>
        internal void Print()
        {
            if (!CanPrint()) return;
            
            // New lists are built with ToList, so later adds or removals in AllItems or
            // PensionSchemes do not change the print screen's arguments.
            ShowViewModel<PrintPhasingPreviewViewModel, PrintPhasingPreviewArguments>(new PrintPhasingPreviewArguments()
                {Employees = AllItems.ToList(), PensionSchemes = PensionSchemes.ToList()}, true,
            false);
        }
        
        protected override bool CanPrint()
        {
            // True only when the grid has at least one item.
            return AllItems != null && AllItems.Any();
        }
    }
}
