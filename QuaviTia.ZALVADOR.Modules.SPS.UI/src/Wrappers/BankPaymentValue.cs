/*
 * Holds one amount and pay date entered against a bank account, and reports an error through
 * IsPropertyValid when the pair is incomplete. Changing either value recomputes IsComplete, the
 * one property checked by the validation here.
 */
using System;
using System.Linq.Expressions;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.ViewModel;
using UK.Payroll.Common.Theme;


namespace SPS.UI.Wrappers
{
    public class BankPaymentValue : ViewModelBase
    {
        private decimal _amount;
        private DateTime? _dateToPay;
        /// <summary>
        /// Starts true because a zero amount with no date counts as complete.
        /// </summary>
        private bool _isComplete = true;

        public BankPaymentValue()
        {
            // have to enable this so the IDataErrorInfo error messages interface works
            EnableValidation(false);
        }

        public decimal Amount
        {
            get { return _amount; }
            set {
                // Set returns true on a change; completeness is rechecked only then.
                if (Set(() => Amount, ref _amount, value))
                    CheckComplete();
            }
        }

        public DateTime? DateToPay
        {
            get { return _dateToPay; }
            set
            {
                if(Set(() => DateToPay, ref _dateToPay, value))
                    CheckComplete();
            }
        }


        private void CheckComplete()
        {
            // Complete means both filled or both empty: amount 50 with a date, or 0 with no date,
            // is complete; 50 without a date, 0 with a date, or any negative amount is not.
            this.IsComplete = (DateToPay.HasValue && Amount > 0) || (!DateToPay.HasValue && Amount == 0);
        }

        [MethodValidation]
        public bool IsComplete
        {
            get { return _isComplete; }
            set { Set(() => IsComplete, ref _isComplete, value); }
        }

        public override string IsPropertyValid(string propertyName)
        {
            var errorMessage = string.Empty;

            // Only IsComplete has a rule; any other property name returns an empty string, meaning
            // no error.
            switch (propertyName)
            {
                case "IsComplete":
                    {
                        if (!this.IsComplete)
                        {
                            errorMessage = ResourceHelper.GetString("PaymentIncomplete");
                        }
                        break;
                    }
            }

            return errorMessage;
        }
    }
}
