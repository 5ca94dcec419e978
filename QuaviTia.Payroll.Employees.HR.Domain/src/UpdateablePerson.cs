/*
 * Carries a subset of person fields: id, names, optional marital status, and collections of email
 * addresses, addresses, bank accounts and telephone numbers. The collections have no initializer,
 * so they stay null until assigned.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class UpdateablePerson
    {
        public Guid Id { get; set; }
        public MaritalStatus? MaritalStatus { get; set; }
        public ICollection<EmailAddress> EmailAddresses { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public ICollection<Address> Addresses { get; set; }
        public ICollection<BankAccount> BankAccounts { get; set; }
        public ICollection<TelephoneNumber> TelephoneNumbers { get; set; }
    }
}
