/*
 * Wraps an UpdateRecordSummaryDTO as a selectable item, exposing its reference, surname, initials,
 * bank account priority and amount as properties that update through the base class Set helper.
 */
using Payments.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace SPS.UI.Wrappers
{
    public class UpdateRecordSummaryWrapper
        : SelectableWrapperBase<UpdateRecordSummaryDTO>
    {
        /// <summary>
        /// Assigns none of the fields itself; each keeps its type's default (0, null, the enum's
        /// default value or 0.0) until its setter runs.
        /// </summary>
        public UpdateRecordSummaryWrapper(UpdateRecordSummaryDTO dto) : base(dto)
        {
        }

        private int _reference;
        public int Reference
        {
            get => _reference;
            set => Set(() => Reference, ref _reference, value);
        }

        private string _surname;
        public string Surname
        {
            get => _surname;
            set => Set(() => Surname, ref _surname, value);
        }

        private string _initials;
        public string Initials
        {
            get => _initials;
            set => Set(() => Initials, ref _initials, value);
        }

        private BankAccountPriority _accountPriority;
        public BankAccountPriority AccountPriority
        {
            get => _accountPriority;
            set => Set(() => AccountPriority, ref _accountPriority, value);
        }

        private double _amount;
        public double Amount
        {
            get => _amount;
            set => Set(() => Amount, ref _amount, value);
        }
    }
}
