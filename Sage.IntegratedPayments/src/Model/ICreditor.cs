/*
 * Read-only view of a creditor: its name, registered postal address and bank accounts.
 */
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Model {

    public interface ICreditor {
        string Name { get; }

        IPostalAddress RegisteredAddress { get; }

        IBankAccount[] BankAccounts { get; }
    }
}
