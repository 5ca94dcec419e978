/*
 * Picks one emergency tax code from the tax parameter sets recorded for a tax year, choosing the
 * set in force on the process date. Any exception from the query or the selection is swallowed and
 * reported as null, the same answer as having no parameters.
 */
using QuaviTia.Payroll.Domain.Logic.UseCases.Legislation.Queries;
using System;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public sealed class EmergencyTaxCodeProvider : IEmergencyTaxCodeProvider
    {
        private readonly GetTaxParametersQuery _getTaxParametersQuery;

        public EmergencyTaxCodeProvider(GetTaxParametersQuery getTaxParametersQuery)
        {
            _getTaxParametersQuery = getTaxParametersQuery;
        }

        public string Get(DateTime processDate, DateTime endOfTaxYear)
        {
            try
            {
                var taxParameters = _getTaxParametersQuery
                    .WithTaxYearEndDate(endOfTaxYear).Execute();

                if (taxParameters == null || !taxParameters.Any())
                {
                    return null;
                }
                else if (taxParameters.Count == 1)
                {
                    return taxParameters[0].EmergencyTaxCode;
                }
                else
                {
                    // Finds the latest ValidFrom on or before processDate; DefaultIfEmpty makes an
                    // empty filter yield DateTime.MinValue instead of Max throwing. For example,
                    // sets valid from day 1 and day 90 with a process date of day 40 give day 1.
                    var latestValidFrom = taxParameters
                        .Where(tp => tp.ValidFrom <= processDate)
                        .Select(tp => tp.ValidFrom)
                        .DefaultIfEmpty()
                        .Max();

                    // The default value means the process date comes before every set, so the
                    // earliest set is used instead.
                    if (latestValidFrom == default(DateTime))
                    {
                        return taxParameters
                            .OrderBy(tp => tp.ValidFrom)
                            .First()
                            .EmergencyTaxCode;
                    }
                    else
                    {
                        // If several sets share that ValidFrom, the first in query order wins.
                        var result = taxParameters
                            .FirstOrDefault(tp => tp.ValidFrom == latestValidFrom);

                        return result?.EmergencyTaxCode;
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
