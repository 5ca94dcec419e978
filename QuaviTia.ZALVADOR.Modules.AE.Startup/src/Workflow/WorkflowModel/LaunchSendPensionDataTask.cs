/*
 * Task that is available only when some employees are linked to a pension provider scheme, and
 * that changes those employees' pay value AE status around its command. Every read of IsAvailable
 * queries the services. Under SmallBusinessAE with PDX access, it gathers employees for every
 * provider whose name lacks "tpp"; otherwise it asks for the employees of the single Provider.
 * PreDoItNowAction stores the statuses returned by ChangePayValueAEStatus, and PostDoItNowAction
 * hands them back to ResetPayValueAEStatus, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Helpers;

namespace AE.HillValley.Workflow.WorkflowModel
{
    public class LaunchSendPensionDataTask : LaunchExternalCommandTask
    {
        public AEProvider Provider { get; set; }
        readonly IAppServiceAE _appServiceAE;
        readonly IAppServiceProviders _appServicePdx;
        /// <summary>
        /// Statuses returned by ChangePayValueAEStatus, held from PreDoItNowAction until
        /// PostDoItNowAction restores them.
        /// </summary>
        ICollection<EmployeeAEStatusChangedDTO> _originalAEStatus;
        private IResult<ICollection<HillValleyEmployeeDTO>> _result;
        /// <summary>
        /// The provider list is fetched once and cached, so later reads of IsAvailable reuse it for
        /// the life of the task.
        /// </summary>
        private IResult<ICollection<PensionProviders.AppServices.Interfaces.ProviderDTO>> _providers;
        public LaunchSendPensionDataTask()
        {
            _appServiceAE = ServiceContainer.Instance.Resolve<IAppServiceAE>();
            _appServicePdx = ServiceContainer.Instance.Resolve<IAppServiceProviders>();
        }

        public override bool IsAvailable
        {
            get
            {
                if (ProductIdentifier.Instance.ProgramId == SDK.API.Interfaces.Enumerations.ProgramIdentifier.SmallBusinessAE &&
                    ProductIdentifier.Instance.AccessToPDX)
                {
                    // This command is never available under this program and access mode, whatever
                    // the employee data.
                    if (CommandName == "ShowTransferPensionDataView")
                    {
                        IsAvailable = false;
                        return _isAvailable;
                    }

                    // If any of the employees are all via the same Pension Provider then enable this task. No need to check other providers
                    if (ProductIdentifier.Instance.AccessToPDX)
                    {
                        if (_providers == null)
                        {
                            _providers = _appServicePdx.ProviderOperations.GetProviders();
                        }

                        _result = null;
                        if (_providers.Validation.Succeeded)
                        {
                            // Names are compared after ToLower, so a provider whose name contains
                            // "tpp" in any letter case is skipped.
                            foreach (var provider in _providers.Data.Where(p => !p.name.ToLower().Contains("tpp")))
                            {
                                // The first provider's result becomes the list, and later
                                // providers' employees are appended to it. _result is cleared before
                                // each read, so every read builds a fresh list.
                                if (_result == null || _result.Data == null)
                                {
                                    _result = _appServiceAE.ExportOperations.GetEmployeesWithProviderScheme(provider.name);
                                }
                                else
                                {
                                    var provCable = _appServiceAE.ExportOperations.GetEmployeesWithProviderScheme(provider.name);
                                    // A later provider's lookup adds employees only when it
                                    // succeeded; a failed one adds nothing.
                                    if (provCable.Validation.Succeeded)
                                    {
                                        provCable.Data.ToList()
                                            .ForEach(e =>
                                            {
                                                _result.Data.Add(e);
                                            });
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside that program and access combination, only the employees of Provider
                    // count.
                    _result = _appServiceAE.ExportOperations.GetEmployeesWithProviderScheme(Provider);
                }

                // Available when the gathered list holds at least one employee; if the provider
                // fetch failed, _result stays null and the task is unavailable. The setter is
                // called only when this differs from _isAvailable.
                var available = _result != null && _result.Data != null && _result.Data.Any();
                if (available != _isAvailable) {
                    IsAvailable = available;
                }
                return _isAvailable;
            }
            set
            {
                base.IsAvailable = value;
            }
        }       

        protected override void PreDoItNowAction(IRunCommandArgs rca)
        {   
            // Re-queries the employees of Provider when the command runs rather than reusing the
            // list built by IsAvailable.
            var allEmployees = _appServiceAE.ExportOperations.GetEmployeesWithProviderScheme(Provider);
            var changeAEStatus = _appServiceAE.ExportOperations.ChangePayValueAEStatus(allEmployees.Data);
            _originalAEStatus = changeAEStatus.Data;
        }

        protected override void PostDoItNowAction()
        {
            // Restores the statuses saved by PreDoItNowAction; without that earlier call,
            // _originalAEStatus is still null.
            _appServiceAE.ExportOperations.ResetPayValueAEStatus(_originalAEStatus);
        }

    }
}
