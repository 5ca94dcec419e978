/*
 * Loads the employees eligible for a pay run. The requested period enum is turned into its
 * description text to match the stored column. Employees whose update status already covers this
 * period are dropped. The rest are projected through the AutoMapper profile, then filtered on
 * hold, end and start dates.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Processing.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Processing.Persistence
{
    public class PayRunEmployeeRepository : IPayRunEmployeeRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public PayRunEmployeeRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public IEnumerable<PayRunEmployee> GetAvailablePayRunEmployees(DateTime processDate, DateTime startOfPayPeriod,
            EmployeePaymentPeriod paymentPeriod)
        {
            var convertedPaymentPeriod = GetConvertedPayPeriod(paymentPeriod);

            // An employee is excluded if any update status has PeriodEnd on or after
            // startOfPayPeriod; a status ending the day before the period starts does not exclude
            // them.
            return _dbContext.SgtblEmployeeDetails
                .Where(x => x.SgtblUpdateStatus.FirstOrDefault(y => y.PeriodEnd >= startOfPayPeriod) == null)
                .Include(x => x.SgtblEmployeePersonal)
                .Include(x => x.SgtblEmployeeDocumentHosting)
                .Include(x => x.SgtblUpdateStatus)
                .Where(x => x.PaymentPeriod == convertedPaymentPeriod)
                .ProjectTo<PayRunEmployee>(_mapper.ConfigurationProvider)
                .Where(x => x.IsOnHold == false)
                .Where(x => x.EndDate == null)
                .Where(x => x.StartDate <= processDate)
                .ToList();
        }

        /// <summary>
        /// PaymentPeriod is stored as text, so the enum's description string is what the query
        /// compares.
        /// </summary>
        private static string GetConvertedPayPeriod(EmployeePaymentPeriod paymentPeriod) 
            => paymentPeriod.GetDescriptionFromValue();
    }
}
