/*
 * Serves payee reads by delegating to the data proxy, and sends payee writes to the state's unit
 * of work. The merge path runs from UpdatePayee(payee, other) through UpdatePayeeDetails and
 * UpdateBankAccounts to UpdateBankAccountDetails. Along it, name, address and bank details are
 * copied from another payee, and the creditor status records significant changes. Association
 * updates build a fresh company or employee association keyed by the payee's UID and queue it as
 * an update. GetAssociation reads one back by creditor type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public class PayeeService : BaseDomainService, IPayeeService
    {
        private IPaymentsServicesDataProxy _dataProxy = null;

        public PayeeService(IPaymentsServicesDataProxy dataProxy)
        {
            _dataProxy = dataProxy;
        }

        public ICollection<Payee> GetAllPayees()
        {
            return _dataProxy.GetAllPayees();
        }

        public ICollection<Payee> GetPayeesByType(CreditorType payeeType)
        {
            return _dataProxy.GetPayeesByType(payeeType);
        }

        public Payee GetPayee(PaymentsCreditorIdentifier id)
        {
            return _dataProxy.GetPayee(id);
        }

        public Payee CreatePayee(Payee payee)
        {
            // The result of Add is cast back to Payee, so any other returned type throws
            // InvalidCastException.
            return (Payee)State.UnitOfWork.Add<Payee>(payee);
        }

        public void DeletePayee(Payee payee)
        {
            State.UnitOfWork.Delete<Payee>(payee);
        }

        public void UpdatePayee(Payee payee)
        {
            State.UnitOfWork.Update<Payee>(payee);
        }

        public PayeeBankAccount CreatePayeeBankAccount(PayeeBankAccount bankAccount)
        {
            return (PayeeBankAccount)State.UnitOfWork.Add<PayeeBankAccount>(bankAccount);
        }

        /// <summary>
        /// Does nothing when either payee is null or when Matches reports them alike. The
        /// significance flag is computed as an argument, before UpdatePayeeDetails overwrites any
        /// field, so it compares the old values with the new ones.
        /// </summary>
        public void UpdatePayee(Payee payee, IPayee other)
        {
            if (payee != null && other != null && !payee.Matches(other))
            {
                UpdatePayeeDetails(payee, other, payee.HasChangedSignificantly(other));
            }
        }

        public ICollection<EmployeePayee> GetEmployeePayeeData(params int[] refs)
        {
            return _dataProxy.GetEmployeePayeeData(refs);
        }

        public CompanyPayee GetCompanyPayeeData()
        {
            return _dataProxy.GetCompanyPayeeData();
        }

        /// <summary>
        /// A payee that is not an IBaseDomainEntity is skipped silently. A creditor type not listed
        /// in the switch is ignored as well, while a pension provider payee throws.
        /// </summary>
        public void UpdatePayeeAssociation(IPayee payee, string oldSagePaymentsPayeeID = null)
        {
            // The payee must also implement IPayeeAssociation. If this cast yields null, reading
            // its payee ID in either case below throws NullReferenceException.
            var associationEntity = payee as IPayeeAssociation;

            if (payee is IBaseDomainEntity baseDomainEntity)
            {
                switch (payee.CreditorType)
                {
                    case CreditorType.CollectorOfTaxes:

                        CompanyPayeeAssociation companyPayeeAssociation = null;
                        // With an old ID, the association is first built holding the old ID, and
                        // its hash code is stored as the concurrency token. The new ID is written
                        // only after that, so the token is captured while the object still
                        // reflects the old value.
                        if (!string.IsNullOrEmpty(oldSagePaymentsPayeeID))
                        {
                            companyPayeeAssociation = new CompanyPayeeAssociation(State, baseDomainEntity.UID)
                            {
                                SagePaymentsPayeeID = oldSagePaymentsPayeeID
                            };
                            // Specify concurrnecy token.
                            companyPayeeAssociation.UID.ConcurrencyToken = companyPayeeAssociation.GetHashCode();
                            companyPayeeAssociation.SagePaymentsPayeeID = associationEntity.SagePaymentsPayeeID;
                        }
                        else
                        {
                            // Without an old ID, the association carries only the new ID and gets
                            // no explicit concurrency token.
                            companyPayeeAssociation = new CompanyPayeeAssociation(State, baseDomainEntity.UID)
                            {
                                SagePaymentsPayeeID = associationEntity.SagePaymentsPayeeID
                            };
                        }
                        // Both branches queue an update rather than an add, keyed by the payee's
                        // existing UID.
                        State.UnitOfWork.Update<CompanyPayeeAssociation>(companyPayeeAssociation);
                        break;
                    // Mirrors the tax collector case step for step, but uses the employee
                    // association type.
                    case CreditorType.Employee:
                        EmployeePayeeAssociation employeePayeeAssociation = null;
                        if (!string.IsNullOrEmpty(oldSagePaymentsPayeeID))
                        {
                            employeePayeeAssociation = new EmployeePayeeAssociation(State, baseDomainEntity.UID)
                            {
                                SagePaymentsPayeeID = oldSagePaymentsPayeeID
                            };
                            // Specify concurrnecy token.
                            employeePayeeAssociation.UID.ConcurrencyToken = employeePayeeAssociation.GetHashCode();
                            employeePayeeAssociation.SagePaymentsPayeeID = associationEntity.SagePaymentsPayeeID;
                        }
                        else
                        {
                            employeePayeeAssociation = new EmployeePayeeAssociation(State, baseDomainEntity.UID)
                            {
                                SagePaymentsPayeeID = associationEntity.SagePaymentsPayeeID
                            };
                        }
                        State.UnitOfWork.Update<EmployeePayeeAssociation>(employeePayeeAssociation);
                        break;
                    case CreditorType.PensionProvider:
                        throw new NotImplementedException();
                }
            }
        }

        public IPayeeAssociation GetAssociation(Payee payee)
        {
            // A company association is fetched with no arguments, while an employee association is
            // looked up by the payee's UUID. Pension providers and every other creditor type
            // throw, so callers need a supported type.
            switch(payee.CreditorType)
            {
                case CreditorType.CollectorOfTaxes:
                    return _dataProxy.GetCompanyPayeeAssociation();
                case CreditorType.Employee:
                    return _dataProxy.GetEmployeePayeeAssociation(payee.TypedUID.UUID);
                case CreditorType.PensionProvider:
                    throw new NotImplementedException();
                default:
                    throw new InvalidOperationException();
            }
        }

        private void UpdatePayeeDetails(Payee payee, IPayee other, bool hasSignificantlyChanged)
        {
            // Re-checks for null because it is private but could be reached from new callers. The
            // copied fields are name, four address lines, postcode, city and country.
            if (payee != null && other != null)
            {
                payee.FirstName = other.FirstName;
                payee.LastName = other.LastName;
                payee.Address1 = other.Address1;
                payee.Address2 = other.Address2;
                payee.Address3 = other.Address3;
                payee.Address4 = other.Address4;
                payee.PostalCode = other.PostalCode;
                payee.City = other.City;
                payee.Country = other.Country;
                if (hasSignificantlyChanged)
                {
                    // A payee still at NotSubmittedToSIPS keeps that status, and any other status
                    // becomes PayeeDetailsChanged. For example, a payee at PayeeDetailsChanged
                    // stays there. This runs only when the change is significant, so minor edits
                    // leave the status alone.
                    payee.CreditorStatus = payee.CreditorStatus == CreditorStatus.NotSubmittedToSIPS ? CreditorStatus.NotSubmittedToSIPS : CreditorStatus.PayeeDetailsChanged;
                }
                // The payee update is queued before the bank accounts are processed. An exception
                // thrown in UpdateBankAccounts therefore comes after this update is already in the
                // unit of work.
                State.UnitOfWork.Update<Payee>(payee);

                UpdateBankAccounts(payee, other);
            }
        }

        private void UpdateBankAccounts(Payee payee, IPayee other)
        {
            // Single requires exactly one primary account on the other payee and throws
            // InvalidOperationException for none or several. SingleOrDefault allows zero
            // secondaries but throws for two or more.
            IPayeeBankAccount primaryAccount = other.BankAccounts.Single(ba => ba.AccountPriority == SDK.DomainServices.Interfaces.BankAccountPriority.Primary);
            IPayeeBankAccount secondaryAccount = other.BankAccounts.SingleOrDefault(ba => ba.AccountPriority == SDK.DomainServices.Interfaces.BankAccountPriority.Secondary);
            // If this payee has no primary account, UpdateBankAccountDetails skips it silently
            // rather than creating one.
            UpdateBankAccountDetails(payee.PrimaryBankAccount, primaryAccount);
            // When the other payee has no secondary account, the existing secondary is kept, not
            // removed. When it has one and this payee has none, a new account is built from it
            // under this payee's identifier and added.
            if (secondaryAccount != null)
            {
                if (payee.SecondaryBankAccount != null)
                {
                    UpdateBankAccountDetails(payee.SecondaryBankAccount, secondaryAccount);
                }
                else
                {
                    State.UnitOfWork.Add<PayeeBankAccount>(new PayeeBankAccount(State, payee.TypedUID, secondaryAccount, null));
                }
            }
        }

        /// <summary>
        /// Copies name, number, sort code, BIC, IBAN, country, roll number and bank type. Priority,
        /// status, account type and currency keep their current values. The method skips silently
        /// if either account is null.
        /// </summary>
        private void UpdateBankAccountDetails(PayeeBankAccount account, IPayeeBankAccount other)
        {
            if (account != null && other != null)
            {
                account.AccountName = other.AccountName;
                account.AccountNumber = other.AccountNumber;
                account.SortCode = other.SortCode;
                account.BIC = other.BIC;
                account.IBAN = other.IBAN;
                account.CountryCode = other.CountryCode;
                account.RollNumber = other.RollNumber;
                account.BankAccountType = other.BankAccountType;
                State.UnitOfWork.Update<PayeeBankAccount>(account);
            }
        }
    }
}
