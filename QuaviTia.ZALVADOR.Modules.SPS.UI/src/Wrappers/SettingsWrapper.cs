/*
 * Wraps a SettingsDTO for binding, exposing whether payments are enabled, whether HMRC is paid
 * with payments, and the dataset identifier as properties that update through the base class Set
 * helper.
 */
using Druid.MVVM.WPF.Wrappers;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace SPS.UI.Wrappers
{
    public class SettingsWrapper : WrapperBase<SettingsDTO>
    {
        public SettingsWrapper(SettingsDTO dto, IAppServicePayments paymentsService)
           : base(dto)
        {
            _paymentsService = paymentsService;
            // Called during construction with the same DTO given to the base constructor, so every
            // new wrapper makes this call before any property is assigned.
            _paymentsService.GetValidators(dto);
        }

        private IAppServicePayments _paymentsService;
        private bool _paymentsEnabled;
        public bool PaymentsEnabled
        {
            get => _paymentsEnabled;
            set => Set(() => PaymentsEnabled, ref _paymentsEnabled, value);
        }

        private bool _payHMRCWithPayments;
        public bool PayHMRCWithPayments
        {
            get => _payHMRCWithPayments;
            set => Set(() => PayHMRCWithPayments, ref _payHMRCWithPayments, value);
        }

        private string _datasetIdentifier;
        public string DatasetIdentifier
        {
            get => _datasetIdentifier;
            set => Set(() => DatasetIdentifier, ref _datasetIdentifier, value);
        }
    }
}
