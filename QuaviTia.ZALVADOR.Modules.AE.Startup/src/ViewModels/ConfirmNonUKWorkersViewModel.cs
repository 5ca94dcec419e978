/*
 * Lets the user mark each employee as a UK or non-UK worker in a filterable, searchable grid, then
 * saves the changes. The base grid view model runs the load function, and the loaded action caches
 * the wrapped results in AllItems; filtering and search then work over those wrappers. Changing a
 * wrapper's NonUKWorker flag refreshes the two counts and the footer built from them. Saving
 * copies the edits into the DTOs, sends every changed DTO to the service in one call, and closes
 * the screen only if that call succeeds.
 */
using Autoenrolment.AppServices.Interfaces;
using AE.HillValley.Filters;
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
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// A grid of employee wrappers over EmployeeNonUKWorkerDTO, filtered by UKWorkerFilterTypes;
    /// its name is the task name plus "ViewModel", which is how TaskViewModelTypeProvider finds it.
    /// </summary>
    public class ConfirmNonUKWorkersViewModel : HillValleyGridViewModel<EmployeesConfirmNonUKWorkersCollection, EmployeeNonUKWorkerWrapper, EmployeeNonUKWorkerDTO, UKWorkerFilterTypes>
    {
        #region Fields
        private IAppServiceAE _aeService;
        /// <summary>
        /// Created once in the constructor and refilled on each read of ExtraFooterInfo, so every
        /// read hands back the same object.
        /// </summary>
        private GridFooterInfo _footerInfo;
        /// <summary>
        /// Null until HelpId is first read, which then loads it from resources; a value assigned
        /// through the setter skips that lookup.
        /// </summary>
        private int? _helpId = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ConfirmNonUKWorkersViewModel class.
        /// </summary>
        /// <param name="ns"></param>
        /// <param name="aeService"></param>
        /// <param name="ds"></param>
        public ConfirmNonUKWorkersViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService ds)
            : base(ns, ds, false)
        {
            _aeService = aeService;
            _footerInfo = new GridFooterInfo();
        }
        #endregion

        #region HillValleyGridViewModel Overrides

        protected override Func<DataServiceResult<IEnumerable<EmployeeNonUKWorkerWrapper>>> InitialiseDataLoadFunction()
        {
            // Deferred: the service is called only when the returned function runs, and its
            // validation is passed on with the wrapped data.
            return () =>
            {
                // make service call
                var result = _aeService.EmployeeOperations.GetEmployeeNonUKWorkerDetails(false);

                // Each returned DTO gets its own wrapper, so edits can be tracked per employee
                // through HasChanged and Save.
                var wrappers = WrapperFactory.WrapObjects<EmployeeNonUKWorkerWrapper, EmployeeNonUKWorkerDTO>(result.Data, (dto => { return new EmployeeNonUKWorkerWrapper(dto); }));

                return new DataServiceResult<IEnumerable<EmployeeNonUKWorkerWrapper>>(result.Validation, wrappers);
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<EmployeeNonUKWorkerWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                // Only a successful load replaces AllItems, and a null result gives an empty
                // collection; any other state leaves the previous items in place.
                if (r.State == AsyncProcessorState.Successful)
                {
                    // cache the results
                    AllItems =
                        r.Result != null
                            ? new ObservableCollection<EmployeeNonUKWorkerWrapper>(r.Result.Data)
                            : new ObservableCollection<EmployeeNonUKWorkerWrapper>();
                }
            };
        }

        #region Filter
        
        protected override Func<IEnumerable<EmployeeNonUKWorkerWrapper>, IEnumerable<EmployeeNonUKWorkerWrapper>> Filter(
                                                                                            UKWorkerFilterTypes filter,
                                                                                            object tag = null)
        {
            // Returns a function over the item sequence, not filtered items; NonUKWorkers keeps
            // wrappers whose flag is true, UKWorkers keeps those whose flag is false, and All or
            // any other value keeps everything.
            switch (filter)
            {
                case UKWorkerFilterTypes.All:
                    return l => l;
                case UKWorkerFilterTypes.NonUKWorkers:
                    return l => l.Where(e => e.NonUKWorker);
                case UKWorkerFilterTypes.UKWorkers:
                    return l => l.Where(e => !e.NonUKWorker);
                default:
                    return l => l;
            }
        }
        #endregion
        #region GetSearchTerms
        protected override string[] GetSearchTerms()
        {
            // The wrapper's reference, forename, surname and NI number are the properties named as
            // search terms.
            return
                new[]
                {
                    GetTypePropertyName<int>(x => x.Reference),
                    GetTypePropertyName<string>(x => x.Forename),
                    GetTypePropertyName<string>(x => x.Surname),
                    GetTypePropertyName<string>(x => x.NINumber)
                };
        }

        
        #endregion


        #region OnSave
        protected override void OnSave()
        {
            // The screen stays busy and not cancellable until the service call ends, whichever way
            // it ends.
            IsBusy = true;

            IsCancellable = false;


            var itemsToUpdate = AllItems.Where(i => i.HasChanged).ToList();
            // Taken before Save, so each entry holds the DTO flag as it was before the edit; for
            // example, an employee switched to non-UK is stored as false while the DTO that is
            // sent carries true.
            var storedFlags = itemsToUpdate.ToDictionary(i => i, i => i.DTO.NonUKWorker);

            itemsToUpdate.ForEach(i => i.Save());

            // All changed DTOs go in a single call; with no changes the list is empty, but the
            // call is still made.
            var dtos = itemsToUpdate.Select(i => i.DTO).ToList();

            try
            {
                _aeService.EmployeeOperations.UpdateNonUKWorkerStatus(CommandOperation.Execute, dtos);
            }
            catch (Exception)
            {
                // The DTOs take back their stored flags, so the edits still count as changed and
                // a later save sends them again; the screen is no longer busy.
                foreach (var stored in storedFlags)
                    stored.Key.DTO.NonUKWorker = stored.Value;
                IsBusy = false;
                IsCancellable = true;
                throw;
            }

            // Reached only when the update did not throw, so base.OnSave and the close request
            // follow a successful save only.
            IsBusy = false;

            IsCancellable = true;

            //we do not want navigation to occur as we are in wizard mode and handle the flow there.
            base.OnSave();

            RequestCloseAction(r => { });

        }
        #endregion
        #region ExtraFooterInfo
        public override object ExtraFooterInfo
        {
            get
            {
                // Each heading is a format string that StringCountAppender picks from a resource
                // key and the count, with the count then formatted into it; the counts are
                // recomputed on every read.
                _footerInfo.FirstLineHeading = string.Format(StringCountAppender.AppendString("UKWorkerCount", this.UKWorkers), this.UKWorkers);
                _footerInfo.SecondLineHeading = string.Format(StringCountAppender.AppendString("NonUKWorkerCount", this.NonUKWorkers), this.NonUKWorkers);
                return _footerInfo;
            }
        }
        #endregion

        #region ItemPropertyChanged
        protected override void ItemPropertyChanged(EmployeeNonUKWorkerWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // The match ignores case, and only a change to the NonUKWorker flag refreshes the
            // counts and the footer; other property changes stop after the base handling.
            if (string.Compare(propertyName, "NonUKWorker", true) == 0)
            {
                RaisePropertyChanged(() => UKWorkers);
                RaisePropertyChanged(() => NonUKWorkers);
                RaisePropertyChanged(() => ExtraFooterInfo);
            }

        }

        #endregion
        #region NoContentMessage
        public override string NoContentMessage
        {
            get
            {
                return ResourceHelper.GetString("NonUKWorkerNoContent");
            }
        }
        #endregion
        /// <summary>
        /// The enum member name, "ConfirmNonUKWorkers", is used as the resource id.
        /// </summary>
        protected override string StringResourceId
        {
            get { return TaskEnum.ConfirmNonUKWorkers.ToString(); }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Counted over FilteredItems rather than AllItems, and worked out afresh on each read.
        /// </summary>
        public int UKWorkers
        {
            get
            {
                return this.FilteredItems.Count(e => !e.NonUKWorker);
            }
        }

        public int NonUKWorkers
        {
            get
            {
                return this.FilteredItems.Count(e => e.NonUKWorker);
            }
        }

        public int HelpId
        {
            get
            {
                if (_helpId == null)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.ConfirmNonUkWorker");
                }
                return (int)_helpId;
            }
            set { Set("HelpId", ref _helpId, value); }

        }
        #endregion


    }
}
