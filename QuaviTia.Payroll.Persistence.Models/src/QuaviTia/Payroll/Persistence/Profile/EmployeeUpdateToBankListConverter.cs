/*
 * Turns the flat bank fields of an employee update into a one-item BankAccount collection for
 * AutoMapper, putting the bank name inside a new Bank object.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeUpdateToBankListConverter : IValueConverter<EmployeeUpdate, ICollection<BankAccount>>
    {
        public ICollection<BankAccount> Convert(EmployeeUpdate source, ResolutionContext context)
        {
            // Only the two name fields decide the outcome: when both are null or empty the result
            // is null, even if a sort code or account number is set.
            if (string.IsNullOrEmpty(source.BankAccName) && string.IsNullOrEmpty(source.BankName))
            {
                return null;
            }

            return new List<BankAccount>
            {
                new BankAccount
                {
                    Name = source.BankAccName,
                    Bank = new Bank
                    {
                        Name = source.BankName
                    },
                    SortCode = source.BankSortCode,
                    AccountNumber = source.BankAccNumber,
                }
            };
        }
    }
}
