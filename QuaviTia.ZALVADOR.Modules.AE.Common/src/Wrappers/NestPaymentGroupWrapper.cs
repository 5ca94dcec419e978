/*
 * Holds one payment group's answers for a view and checks them: a payment date, and whether the
 * group's pay frequency maps to a tax period, must both be filled in. IsPropertyValid returns a
 * message for an unanswered PaymentDate or MapPayFrequencyToTaxPeriod and an empty string
 * otherwise. Turning ContainsPossibleTaxableFrequency off forces the mapping answer to false,
 * which also satisfies its check.
 */
using System;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.ViewModel;

namespace AECommon.Wrappers
{
    public class NestPaymentGroupWrapper : ViewModelBase
    {
        private DateTime? _paymentDate;
        public bool _containsPossibleTaxableFrequency = true;
        /// <summary>
        /// Starts null, so the group fails validation until the question is answered or
        /// ContainsPossibleTaxableFrequency is turned off.
        /// </summary>
        private bool? _mapPayFreqencyToTaxPeriod;
        public DateTime PeriodStartDate { get; set; }

        public string Name { get; set; }

        [MethodValidation]
        public DateTime? PaymentDate
        {
            get { return _paymentDate; }
            set { Set(() => PaymentDate, ref _paymentDate, value);}
        }

        [MethodValidation]
        public bool? MapPayFrequencyToTaxPeriod
        {
            get { return _mapPayFreqencyToTaxPeriod; }
            set { Set(() => MapPayFrequencyToTaxPeriod, ref _mapPayFreqencyToTaxPeriod, value); }
        }

        public override string IsPropertyValid(string propertyName)
        {
            var result = string.Empty;

            if (propertyName == "PaymentDate")
            {
                if (!PaymentDate.HasValue)
                {
                    result = "A payment date is required for this group";
                }
            }
            else if(propertyName == "MapPayFrequencyToTaxPeriod")
            {
                if (!MapPayFrequencyToTaxPeriod.HasValue)
                {
                    result = "Does this worker group use Tax Weekly / Tax Monthly?";
                }
            }
            return result;
        }

        public bool ContainsPossibleTaxableFrequency
        {
            get { return _containsPossibleTaxableFrequency; }
            set
            {
                // The mapping is overwritten only when Set reports a real change to false; setting
                // true, or setting the same value again, leaves the answer as it is.
                if (Set(() => ContainsPossibleTaxableFrequency, ref _containsPossibleTaxableFrequency, value))
                {
                    if (_containsPossibleTaxableFrequency == false)
                        MapPayFrequencyToTaxPeriod = false;
                }
            }
        }
    }
}
