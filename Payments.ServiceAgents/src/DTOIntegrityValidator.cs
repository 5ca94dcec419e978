/*
 * Walks payees and records structural gaps as text in a Log passed by reference: a null
 * collection, a null payee, a null bank account list and a null status each add one message. A
 * null collection ends the walk at once, while a bad payee does not stop the remaining payees from
 * being checked.
 */
using System.Collections.Generic;
using Payments.AppServices.Interfaces;

namespace Payments.ServiceAgents
{
    internal class DTOIntegrityValidator
    {
        internal void Validate(ICollection<PayeeDTO> values, ref Log log)
        {
            if (values == null)
            {
                log.Add("Null Payees");
                return;
            }
            foreach (var value in values)
            {
                Validate(value, ref log);
            }
        }

        internal void Validate(PayeeDTO value, ref Log log)
        {
            if (value == null)
            {
                log.Add("Null Payee");
                return;
            }
            if (value.BankAccounts == null)
            {
                log.Add("Null BankAccounts");
            }
            else
            {
                foreach (var item in value.BankAccounts)
                {
                    Validate(item, ref log);
                }
            }
            // Checked after the bank accounts, so a payee missing both gets two messages.
            if (value.PayeeStatus == null)
            {
                log.Add("Null Payee Status");
                return;
            }
            Validate(value.PayeeStatus, ref log);
        }

        internal void Validate(BankAccountDTO value, ref Log log)
        {
        }

        internal void Validate(PayeeStatusDTO value, ref Log log)
        {
        }
    }
}
