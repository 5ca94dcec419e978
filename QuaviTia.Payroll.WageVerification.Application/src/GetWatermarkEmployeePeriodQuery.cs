/*
 * Returns watermark employee periods from the repository, either for one employee identifier
 * within a start and end date or with no filter. Each overload opens the repository, runs one
 * query and closes it in a finally block, so the close runs even when the query throws. Any
 * exception yields an empty list instead of propagating.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetWatermarkEmployeePeriodQuery : WatermarkUseCase, IBaseQuery
    {
        public GetWatermarkEmployeePeriodQuery(ISessionSettings settings, IWageVerificationWatermarkRepository repository) : base(settings, repository) { }

        public virtual List<WatermarkEmployeePeriod> Execute(string employeeUuid, DateTime startDate, DateTime endDate)
        {
            try
            {
                return OpenWatermarkRepository().GetEmployeePeriods(employeeUuid, startDate, endDate);
            }
            catch (System.Exception)
            {
                // An empty list here cannot be told apart from a query that found no periods.
                return new List<WatermarkEmployeePeriod>();
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }

        public virtual List<WatermarkEmployeePeriod> Execute()
        {
            try
            {
                return OpenWatermarkRepository().GetEmployeePeriods();
            }
            catch (System.Exception)
            {
                // As in the filtered overload, a failure returns an empty list rather than null.
                return new List<WatermarkEmployeePeriod>();
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
