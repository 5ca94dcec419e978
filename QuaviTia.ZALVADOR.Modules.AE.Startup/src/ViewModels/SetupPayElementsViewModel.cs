/*
 * Lets the user review user-defined pay elements, set which ones count as qualifying earnings, and
 * save the changed ones. The load function fetches and wraps the elements, the loaded action
 * caches them in AllItems, and the filters pick qualifying elements, non-qualifying elements or a
 * single pay element type. Changing a QualifyingEarnings flag refreshes the two counts and the
 * footer. Under the FuturePipelines program, both the load request and the header description
 * differ.
 */
using AE.HillValley.Filters;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AECommon.Helpers;
using AE.HillValley.Helpers;
using AECommon.Wrappers;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// A grid of pay element wrappers filtered by PayElementFilterEnum; its name follows the
    /// task-name-plus-"ViewModel" pattern that TaskViewModelTypeProvider uses to locate it.
    /// </summary>
    public class SetupPayElementsViewModel : HillValleyGridViewModel<PayElementSetupCollection, PayElementWrapper, PayElementDTO, PayElementFilterEnum>
    {
        #region Fields
        private IAppServiceAE _aeService;
        /// <summary>
        /// Made once here and refilled on each read of ExtraFooterInfo.
        /// </summary>
        private GridFooterInfo _footerInfo;
        private int? _helpId = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SetupPayElementsViewModel class.
        /// </summary>
        /// <param name="ns"></param>
        /// <param name="ds"></param>
        /// <param name="aeService"></param>
        public SetupPayElementsViewModel(INavigationService ns, IDialogService ds, IAppServiceAE aeService)
            : base(ns, ds, false)
        {
            _aeService = aeService;
            _footerInfo = new GridFooterInfo();

            // In the designer the view model is marked initialised straight away.
            if (IsInDesignModeStatic)
            {
                this.IsInitialised = true;
            }
        }

        #endregion

        #region Override Methods
        
        protected override Func<DataServiceResult<IEnumerable<PayElementWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                // Evaluated when the load runs, so the first argument is true only if the current
                // program is FuturePipelines at that moment.
                Func<bool> futurePipelineAccess = () => ProductIdentifier.Instance.ProgramId == ProgramIdentifier.FuturePipelines;

                // make service call
                var result = _aeService.CompanySetupOperations.GetAllUserDefinedPayElements(futurePipelineAccess(), false);

                // Each DTO is wrapped so changes can be tracked through HasChanged and written
                // back through Save.
                var wrappers = WrapperFactory.WrapObjects<PayElementWrapper, PayElementDTO>(result.Data, (dto => { return new PayElementWrapper(dto); }));

                return new DataServiceResult<IEnumerable<PayElementWrapper>>(result.Validation, wrappers);
            };
        }
        
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PayElementWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
                        {
                            // A non-successful load leaves AllItems as it was; a null result
                            // yields an empty collection.
                            if (r.State == AsyncProcessorState.Successful)
                            {
                                // cache the results
                                AllItems =
                                    r.Result != null
                                        ? new ObservableCollection<PayElementWrapper>(r.Result.Data)
                                        : new ObservableCollection<PayElementWrapper>();
                            }
                        };
        }
        
        protected override Func<IEnumerable<PayElementWrapper>, IEnumerable<PayElementWrapper>> Filter(
                                                                                            PayElementFilterEnum filter,
                                                                                            object tag = null)
        {
            switch (filter)
            {
                case PayElementFilterEnum.All:
                    return l => l;
                case PayElementFilterEnum.NonQualifyingEarning:
                    return l => l.Where(e => !e.QualifyingEarnings);
                case PayElementFilterEnum.QualifyingEarnings:
                    return l => l.Where(e => e.QualifyingEarnings);
                default:
                    // Any other filter is matched by name against each element's PayElementType,
                    // ignoring case; a filter member spelled like a pay element type keeps that
                    // type's elements, and a filter whose name matches no type keeps nothing.
                    return l => l.Where(e => string.Compare(Enum.GetName(typeof(AppServicePayElementTypes), e.PayElementType),
                                               Enum.GetName(typeof(PayElementFilterEnum), filter),
                                               true) == 0);
            }
        }

        protected override string[] GetSearchTerms()
        {
            // Search covers each wrapper's reference, description, element type and both
            // calculation types.
            return
                new[]
                {
                    GetTypePropertyName<int>(x => x.Reference),
                    GetTypePropertyName<string>(x => x.Description),
                    GetTypePropertyName<AppServicePayElementTypes>(x => x.PayElementType),
                    GetTypePropertyName<AppServicePayElementCalculationType>(x => x.TaxCalculation),
                    GetTypePropertyName<AppServicePayElementCalculationType>(x => x.NICalculation)
                };
        }

        protected override string StringResourceId
        {
            get { return TaskEnum.SetupPayElements.ToString(); }
        }

        public override HeaderInfo HeaderInfo
        {
            get
            {
                // Outside FuturePipelines the base header is returned unchanged; inside it, only
                // the description is replaced.
                var headerInfo = base.HeaderInfo;

                if (ProductIdentifier.Instance.ProgramId == ProgramIdentifier.FuturePipelines)
                {
                    headerInfo.Description = ResourceHelper.GetString("HeaderInfo.InstantSetupPayElements.Description");
                }

                return headerInfo;
            }
        }
        

        protected override void OnSave()
        {
            IsBusy = true;
            IsCancellable = false;

            // Only wrappers reporting HasChanged are saved into their DTOs and sent, all in one
            // call.
            var itemsToUpdate = AllItems.Where(i => i.HasChanged).ToList();
            itemsToUpdate.ForEach(i => i.Save());

            var dtos = itemsToUpdate.Select(i => i.DTO).ToList();
            // The steps after this call run only if it returns without throwing.
            _aeService.CompanySetupOperations.UpdatePayElementQualifyingEarningsFlag(CommandOperation.Execute, dtos);

            // base.OnSave runs while the screen is still busy; the busy flags are cleared
            // afterwards.
            base.OnSave();

            IsBusy = false;
            IsCancellable = true;

            //we do not want navigation to occur as we are in wizard mode and handle the flow there.
            RequestCloseAction(r => { });
        }

        public override object ExtraFooterInfo
        {
            get
            {

                // Each heading is a format string picked from a resource key and the count, then
                // filled with that count; both counts are recomputed on every read.
                _footerInfo.FirstLineHeading = string.Format(StringCountAppender.AppendString("PayElementsQualifying", this.QualifyingCount), this.QualifyingCount);
                _footerInfo.SecondLineHeading = string.Format(StringCountAppender.AppendString("PayElementsNotQualifying", this.NonQualifyingCount), this.NonQualifyingCount);
                return _footerInfo;
            }
        }
        protected override void ItemPropertyChanged(PayElementWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // The match ignores case, and only changes to QualifyingEarnings refresh the counts
            // and the footer.
            if (string.Compare(propertyName, "QualifyingEarnings", true) == 0)
            {
                RaisePropertyChanged(() => QualifyingCount);
                RaisePropertyChanged(() => NonQualifyingCount);
                RaisePropertyChanged(() => ExtraFooterInfo);
            }

        }

        public override string NoContentMessage
        {
            get
            {
                return ResourceHelper.GetString("PayElementsNoContent");
            }
        }
        #endregion

        #region Properties

        public int QualifyingCount
        {
            get
            {
                // Counted over FilteredItems rather than AllItems.
                return this.FilteredItems.Count(e => e.QualifyingEarnings);
            }
        }

        public int NonQualifyingCount
        {
            get
            {
                return this.FilteredItems.Count(e => !e.QualifyingEarnings);
            }
        }

        public int HelpId
        {
            get
            {
                // Looked up once on first read and cached; a value assigned through the setter is
                // returned without any lookup.
                if (_helpId == null)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.SetupPayElements");
                }
                return (int)_helpId;
            }
            set { Set("HelpId", ref _helpId, value); }

            
        }
        #endregion
    }
}
