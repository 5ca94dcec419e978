/*
 * Reads payments data through the context inherited from BaseDataProxy: the company, settings,
 * payees, bank accounts, employees, payments, batches and update histories. Each query names the
 * projection it wants as a type argument. Most payee and payment collection queries go through
 * FilterPayees or FilterPayments, which run the query and then keep only records whose tags carry
 * the current company's identifier. Reconciliation builds on that: GetAllPayeesForReconcile
 * narrows by status, and GetSuggestedPayeesForReconciliation narrows further by name or bank
 * detail. Single-record lookups, GetPayments by batch, payee or UUID list, and the employee
 * queries apply no company filter.
 */
using System;
using SDK.DomainServices;
using System.Collections.Generic;
using SDK.CrossCutting;
using LinqSpecs;
using System.Linq;
using SDK.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;

namespace Payments.AppServices.DataProxies
{
    public class PaymentsServicesDataProxy : BaseDataProxy, IPaymentsServicesDataProxy
    {
        /// <summary>
        /// The context is held by the base class and is shared by every query below.
        /// </summary>
        public PaymentsServicesDataProxy(ICommonContext context)
            : base(context)
        {
        }
        public Company GetCompany()
        {
            return Context.Company.FindOne<Company>();
        }
        public Settings GetPaymentsSettings()
        {
            return Context.PaymentsSettings.FindOne<Settings>();
        }
        /// <summary>
        /// Gets all payees that have the company guid in sage payments.
        /// </summary>
        private ICollection<Payee> FilterPayees(System.Func<ICollection<Payee>> func)
        {
            // The company identifier is read again on each call, before the query runs, so nothing
            // about the company is cached between calls.
            var companyGuid = this.GetCompany().GetCompanyIdentifier();
            // Filtering happens in memory after func returns, so the query itself still loads
            // payees of every company. ToList turns the result into a concrete list, so the Where
            // is not evaluated again by callers.
            var allData = func.Invoke().Where(p => p.TagsObject.CompanyGuid == companyGuid).ToList();
            return allData;
        }
        /// <summary>
        /// GetAllPayees utilises the FilterPayees function to return the filtered result of all payees using
        /// the first Func function. 
        /// </summary>
        public ICollection<Payee> GetAllPayees()
        {
            return FilterPayees(() => {
                return Context.PaymentsCreditors.Read<Payee>();
            });
        }
        public ICollection<Payee> GetPayees(List<string> uuids)
        {
            // The UUID list is copied to an array for the specification, and a null list throws
            // when this lambda runs.
            return FilterPayees(() => {
                return Context.PaymentsCreditors
                     .Find<Payee>(new PayeeEntityUUIDSpecification().WithUUIDs(uuids.ToArray()));
            });
        }
        /// <summary>
        /// The status or type condition is applied by the specification at query time, and the
        /// company condition is applied afterwards in memory.
        /// </summary>
        public ICollection<Payee> GetPayeesByStatus(List<CreditorStatus> statuses)
        {
            return FilterPayees(() => {
                return Context.PaymentsCreditors
                                  .Find<Payee>(new PayeeEntitySpecification().WithStatuses(statuses));
            });
        }

        public ICollection<Payee> GetPayeesByType(SDK.DomainServices.Interfaces.CreditorType payeeType)
        {
            return FilterPayees(() => {
                return Context.PaymentsCreditors
                                  .Find<Payee>(new PayeeEntitySpecification().OfType(payeeType));
            });
        }
        /// <summary>
        /// This starts from GetAllPayees, so the company filter has already been applied before the
        /// status check.
        /// </summary>
        public ICollection<Payee> GetAllPayeesForReconcile()
        {
            // Only approved and not-submitted payees are offered for reconciliation; every other status
            // is excluded.
            return GetAllPayees().Where(p => p.CreditorStatus == CreditorStatus.Approved || p.CreditorStatus == CreditorStatus.NotSubmittedToSIPS).ToList();
        }
        /// <summary>
        /// A payee is suggested if either name matches or any of its bank accounts matches any
        /// supplied detail pair. Only reconcilable payees are considered.
        /// </summary>
        public ICollection<Payee> GetSuggestedPayeesForReconciliation(string firstName, string lastName, List<Tuple<string, string>> bankDetails)
        {
            return GetAllPayeesForReconcile().Where(e => {
                // This becomes true once any bank account matches any detail. Despite the name, it
                // concerns bank details only.
                var nameCheck = false;
                {
                    foreach (var bankAccount in e.BankAccounts)
                    {
                        foreach (var bankDetail in bankDetails)
                        {
                            // One field is enough for a match: the sort code against Item1, or the
                            // account number against Item2, both compared case-insensitively. For
                            // example, an account with sort code 112233 matches the detail
                            // (112233, 00000001) even if its account number differs.
                            if ((bankAccount.SortCode != null && string.Compare(bankAccount.SortCode, bankDetail.Item1, true) == 0) || (bankAccount.AccountNumber != null && string.Compare(bankAccount.AccountNumber, bankDetail.Item2, true) == 0))
                            {
                                nameCheck = true;
                                break;
                            }
                        }
                        // The inner break only leaves the detail loop, so this check stops
                        // scanning the remaining accounts once a match is found.
                        if (nameCheck) { break; }
                    }
                }
                // One matching name suffices, first or last, compared case-insensitively.
                // string.Compare treats two nulls as equal, so a null lastName argument matches
                // every payee whose last name is null.
                return ((string.Compare(e.FirstName, firstName, true) == 0 || string.Compare(e.LastName, lastName, true) == 0)) || nameCheck;
            }).ToList();
        }
        /// <summary>
        /// Single-payee lookups, by identifier or by UUID, skip the company filter.
        /// </summary>
        public Payee GetPayee(PaymentsCreditorIdentifier id)
        {
            return Context.PaymentsCreditors.FindOne<Payee>(new IDSpecification<PaymentsCreditorEntity>(id));
        }
        public Payee GetPayee(string UUID)
        {
            return Context.PaymentsCreditors
                                    .FindOne<Payee>(new PayeeEntityUUIDSpecification().WithUUID(UUID));
        }
        public ICollection<PayeeBankAccount> GetPayeeBankAccounts(PaymentsCreditorIdentifier id)
        {
            return Context.PaymentsBankAccounts
                                    .Find<PayeeBankAccount>(new PayeeBankAccountEntitySpecification().ForPayee(id));
        }
        /// <summary>
        /// Each integer reference is wrapped in an EmployeeIdentifier and cast to IIdentifier for
        /// the specification, so refs 3 and 8 give two identifiers.
        /// </summary>
        public ICollection<EmployeePayee> GetEmployeePayeeData(params int[] refs)
        {
            var ids = new List<EmployeeIdentifier>();
            foreach (var item in refs)
            {
                ids.Add(new EmployeeIdentifier() { Reference = item });
            }
            return Context.Employees
            .Find<EmployeePayee>(new IDSpecification<EmployeeEntity>(ids.Select(i => (IIdentifier)i).ToList()));
        }

        public CompanyPayee GetCompanyPayeeData()
        {
            return Context.Company.FindOne<CompanyPayee>();
        }
        public ICollection<EmployeeBankAccount> GetEmployeeBankAccounts(EmployeeIdentifier id)
        {
            // Reads the one bank-accounts record that is a child of the given employee and returns
            // its account collection.
            var bankAccounts = Context.EmployeeBankAccounts.FindOne<EmployeeBankAccounts>(new ChildOfSpecification<EmployeeEntity, EmployeeBankAccountEntity>(id));

            return bankAccounts.BankAccounts;
        }

        public CompanyPayeeAssociation GetCompanyPayeeAssociation()
        {
            var company = Context.Company.FindOne<CompanyPayeeAssociation>();
            //If payments has not yet been used, then the field will be null or empty, 
            //so just return null to say this is a new payee
            if (string.IsNullOrEmpty(company.SagePaymentsPayeeID))
            {
                return null;
            }
            return company;
        }

        public EmployeePayeeAssociation GetEmployeePayeeAssociation(PaymentsCreditorIdentifier id)
        {
            return this.Context.Employees.FindOne<EmployeePayeeAssociation>(new EmployeePayeeAssociationSpecification().HavingEmployeePayeeAssociation(id));
        }

        /// <summary>
        /// Same lookup as the overload above, but keyed by the payee ID string and returned as the
        /// interface.
        /// </summary>
        public IEmployeePayeeAssociation GetEmployeePayeeAssociation(string sagePaymentsPayeeId)
        {
            var emp = this.Context.Employees.FindOne<EmployeePayeeAssociation>(new EmployeePayeeAssociationSpecification().HavingSagePaymentsPayeeID(sagePaymentsPayeeId));
            return emp;
        }

        public ICollection<Payment> GetPayments(Batch batch)
        {
            // A null batch, or one without a reference ID, gets an empty collection and no query
            // is run.
            if (batch != null && batch.BatchReferenceId.HasValue)
            {
                var referenceId = batch.BatchReferenceId.Value;
                return Context.PaymentsTransactions.Find<Payment>(new PaymentSpecification().WithBatchId(referenceId));
            }
            return new System.Collections.ObjectModel.Collection<Payment>();
        }

        public ICollection<Payment> GetPayments(Payee payee)
        {
            // A null payee, or one whose UID is not a PaymentsCreditorIdentifier, gets an empty
            // collection and no query is run.
            if (payee != null && payee.UID is PaymentsCreditorIdentifier)
            {
                var uuid = (payee.UID as PaymentsCreditorIdentifier).UUID;
                return Context.PaymentsTransactions.Find<Payment>(new PaymentSpecification().WithPayeeId(uuid));
            }
            return new System.Collections.ObjectModel.Collection<Payment>();
        }
        /// <summary>
        /// Same pattern as FilterPayees, applied to payments.
        /// </summary>
        private ICollection<Payment> FilterPayments(System.Func<ICollection<Payment>> func)
        {
            var companyGuid = this.GetCompany().GetCompanyIdentifier();
            var allData = func.Invoke().Where(p => p.TagsObject.CompanyGuid == companyGuid).ToList();
            return allData;
        }
        public ICollection<Payment> GetPayments()
        {
            return FilterPayments(() => {
                return Context.PaymentsTransactions.Read<Payment>();
            });
        }

        public ICollection<Payment> GetPayments(List<TransactionStatus> states)
        {

            return FilterPayments(() => {
                return Context.PaymentsTransactions
                                    .Find<Payment>(new PaymentSpecification().WithStates(states.ToArray()));
            });
        }

        /// <summary>
        /// Unlike the state and overdue queries, this one applies no company filter.
        /// </summary>
        public ICollection<Payment> GetPayments(List<string> uuids)
        {
            return Context.PaymentsTransactions
                                    .Find<Payment>(new PaymentSpecification().WithUUIDs(uuids.ToArray()));
        }
        public ICollection<Payment> GetOverduePayments()
        {
            return FilterPayments(() => {
                return Context.PaymentsTransactions
                                    .Find<Payment>(new PaymentSpecification().IsOverdue());
            });
        }
        public ICollection<Batch> GetAllBatches()
        {
            // Batch IDs come from the company-filtered payments. References 5, 5, 7 and one null
            // give [5, 7], so only batches holding this company's payments are fetched.
            var batchReferences = GetPayments().Where(p => p.BatchReferenceID.HasValue).Select(p => p.BatchReferenceID.Value).Distinct().ToArray();
            return Context.PaymentsBatchReferences.Find<Batch>(new BatchSpecification().WithId(batchReferences));
        }
        /// <summary>
        /// Looks up by batch ID alone, without the company filter.
        /// </summary>
        public Batch GetBatch(int id)
        {
            return Context.PaymentsBatchReferences.FindOne<Batch>(new BatchSpecification().WithId(id));
        }

        /// <summary>
        /// None of the employee queries is filtered by company.
        /// </summary>
        public ICollection<EmployeePayee> GetEmployees(DateTime updatedOnOrAfter)
        {
            return Context.Employees.Find<EmployeePayee>(new EmployeePayeeSpecification().UpdatedOnOrAfter(updatedOnOrAfter));
        }
        public ICollection<EmployeePayee> GetEmployees(int[] references)
        {
            return Context.Employees.Find<EmployeePayee>(new EmployeePayeeSpecification().WithReference(references));
        }
        public ICollection<EmployeePayee> GetEmployees(string[] creditorIds)
        {
            return Context.Employees.Find<EmployeePayee>(new EmployeePayeeSpecification().WithPaymentsIds(creditorIds));
        }
        public ICollection<EmployeePayee> GetEmployees()
        {
            // Only employees paid by direct credit (BACS) are returned; the filter runs after every
            // employee is read.
            return Context.Employees.Read<EmployeePayee>()
                          .Where(e => e.PaymentMethod == EmployeePaymentMethod.BACS).ToList();
        }
        /// <summary>
        /// The record must match both the employee reference and the process date.
        /// </summary>
        public UpdateHistory UpdateHistory(EmployeeIdentifier uid, DateTime processDate)
        {
            return Context.UpdateHistories.FindOne<UpdateHistory>(new UpdateHistoryEntitySpecification().WithEmployeeReference(uid).WithProcessDate(processDate));
        }

        /// <summary>
        /// Reads the same settings store as GetPaymentsSettings, projected as
        /// SettingsDateLastRefreshed.
        /// </summary>
        public SettingsDateLastRefreshed GetDateDataWasLastRefreshed()
        {
            return Context.PaymentsSettings.FindOne<SettingsDateLastRefreshed>();
        }

    }
}
