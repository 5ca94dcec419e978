/*
 * Lists the stored update statuses of one employee within a pay range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetEmployeeUpdateStatusQuery : IBaseQuery
    {
        private readonly IWageVerificationUpdateStatusRepository _payrollUpdateStatusRespository;

        public GetEmployeeUpdateStatusQuery(IWageVerificationUpdateStatusRepository payrollUpdateStatusRespository)
        {
            _payrollUpdateStatusRespository = payrollUpdateStatusRespository;
        }

        public virtual List<EmployeeUpdateStatus> Execute(int reference, DateTime startDate, DateTime endDate)
        {
            // The repository is narrowed by employee reference, then by pay range, before GetAll
            // reads the matches; ToList gives the caller a new list of them.
            return _payrollUpdateStatusRespository.WithEmployeeReference(reference).WithinPayRange(startDate, endDate)
                .GetAll().ToList();
        }
    }
}
