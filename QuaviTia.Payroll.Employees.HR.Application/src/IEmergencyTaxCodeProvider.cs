using System;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Chooses the emergency tax code when a tax year has more than one valid-from set of tax
    /// parameters.
    /// </summary>
    public interface IEmergencyTaxCodeProvider
    {
        /// <summary>
        /// Returns the current emergency tax code, according to the following 
        /// business rules:
        /// <list type="number">
        /// <item><description>
        ///     If no tax parameters are present: return null
        /// </description></item>
        /// <item><description>
        ///     If only one set of tax parameters is present: return the emergency 
        ///     tax code from the parameters
        /// </description></item>
        /// <item><description>
        ///     If more than one set of tax parameters is present: retrieve valid-from 
        ///     dates for each of the tax parameters, and then:
        /// </description></item>
        ///     - If currentDate is before all valid-from dates, return the emergency
        ///     tax code from the tax parameters that has the earliest valid-from
        ///     - If currentDate is after or equal to at least one valid-from date,
        ///     return the emergency tax code from the set of tax parameters with
        ///     the most recent valid-from
        /// </list>
        /// </summary>
        /// <param name="processDate">Payroll’s process date</param>
        /// <param name="endOfTaxYear">Last day of the current tax-year</param>
        /// <returns>
        /// The emergency tax code to use, or null if none are defined
        /// </returns>
        string Get(DateTime processDate, DateTime endOfTaxYear);
    }
}
