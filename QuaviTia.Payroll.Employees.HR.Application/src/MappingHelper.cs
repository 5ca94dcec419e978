/*
 * Static helpers that turn payroll data into the forms the HR side works with: payslips split into
 * new and update sets by a cache lookup, a company display name prefixed by its id, and a
 * payment-period number within the tax year.
 */
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    internal class MappingHelper
    {
        public static Domain.UploadPayslipState MapPayslipStates(Infrastructure.Interfaces.IIdCacheOperations idcache, IReadOnlyCollection<Domain.OnlinePayslip> payslips)
        {
            if (payslips is null)
            {
                throw new ArgumentNullException(nameof(payslips));
            }

            var uploadStates = new Domain.UploadPayslipState();

            foreach (var payslip in payslips)
            {
                // A payslip whose id the cache does not hold goes to New, and every other one goes
                // to Update, so each payslip lands in exactly one list.
                if (!idcache.IsPayslipInCache(payslip.Id))
                {
                    uploadStates.New.Add(payslip);
                }
                else
                {
                    uploadStates.Update.Add(payslip);
                }
            }

            return uploadStates;
        }

        public static string MapCompanyName(string CompanyName, string CompanyUuid)
        {
            // A string that is not a GUID throws instead of producing a name.
            if (Guid.TryParse(CompanyUuid, out var CoRef))
            {
                return MapCompanyName(CompanyName, CoRef);
            }
            else
            {
                throw new ArgumentException("CompanyUuid is not a valid GUID", nameof(CompanyUuid));
            }
        }

        public static string MapCompanyName(string CompanyName, Guid CompanyUuid)
        {
            // Format N writes the GUID as 32 hex digits without hyphens, so the result is those
            // digits, a spaced hyphen, then the name.
            return $"{CompanyUuid:N} - {CompanyName}";
        }

        public static int MapProcessPeriod(DateTime? ProcessDate, EmployeePaymentPeriod PaymentPeriod)
        {
            var processDatePeriod = 0;
            switch (PaymentPeriod)
            {
                case EmployeePaymentPeriod.Monthly:
                    processDatePeriod = DateHelper.GetTaxMonth(ProcessDate);
                    break;
                // Annual pay has a single period, so it is always period 1; monthly uses the tax
                // month, and every other payment period falls through to the tax week.
                case EmployeePaymentPeriod.Annually:
                    processDatePeriod = 1;
                    break;
                default:
                    processDatePeriod = DateHelper.GetTaxWeek(ProcessDate);
                    break;
            }
            return processDatePeriod;
        }
    }
}
