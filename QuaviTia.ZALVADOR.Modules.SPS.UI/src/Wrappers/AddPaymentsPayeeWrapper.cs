/*
 * Wraps a payee for adding payments, giving one BankPaymentValue per bank account in the DTO and
 * keeping the wrapper's IsValid equal to whether every one of those values is valid. It also gives
 * views flags for several bank accounts and for BIC or IBAN details.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Payments.AppServices.Interfaces;

namespace SPS.UI.Wrappers
{
    public class AddPaymentsPayeeWrapper : PayeeWrapper
    {
        /// <summary>
        /// Filled lazily by Payments; entry i belongs to DTO.BankAccounts[i].
        /// </summary>
        private ObservableCollection<BankPaymentValue> _payments;

        public AddPaymentsPayeeWrapper(PayeeDTO dto) : base(dto)
        {
        }

        /// <summary>
        /// This collection of payment amounts matches 1 to 1 with the collection of bank accounts
        /// </summary>
        public ObservableCollection<BankPaymentValue> Payments
        {
            get
            {
                // Built once from the account count at first read; accounts added to the DTO later
                // get no matching value.
                if (_payments == null)
                {
                    _payments = new ObservableCollection<BankPaymentValue>();
                    for (var i = 0; i < DTO.BankAccounts.Count; i++)
                    {
                        var payment = new BankPaymentValue();
                        // Any value's IsValid change recomputes the payee's IsValid over all
                        // values, so one invalid entry makes the payee invalid; with no accounts
                        // there are no values and IsValid is not set here.
                        payment.PropertyChanged += (sender, args) =>
                        {
                            if (args.PropertyName == "IsValid")
                            {
                                IsValid = _payments.All(p => p.IsValid);
                            }
                        };
                        _payments.Add(payment);
                    }
                }
                return _payments;
            }
        }

        public bool HasMoreThanOneBank
        {
            // False without a DTO or with zero or one account.
            get { return DTO != null && DTO.BankAccounts.Count > 1; }
        }

        public bool HasBicorIban
        {
            get
            {
                // True when at least one account has a non-empty BIC or IBAN.
                return DTO != null && DTO.BankAccounts.Any(b => !string.IsNullOrEmpty(b.BIC) || !string.IsNullOrEmpty(b.IBAN));
            }
        }
    }
}
