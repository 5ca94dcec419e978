/*
 * Computes an employee's HMRC funded figure by adding employer NI and employer pension to a base
 * amount. The base is the employee's own HmrcFunded value, or their furlough earnings when that is
 * missing or zero. Each other input is taken from the employee first, then the stored claim, then
 * 0.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Domain
{
    /// <summary>
    /// Calculates the HMRC Funded value for an employee given several rules that we have to respect
    /// </summary>
    public static class HmrcFundedCalculator
    {
        public static double CalculateHmrcFunded(IFurloughEmployee employee, IStoredClaim storedClaim)
        {
            // Zero counts the same as null here, so a zero HmrcFunded switches the base to
            // furlough earnings.
            if (employee.HmrcFunded == null || employee.HmrcFunded == 0)
            {
                return (employee.FurloughEarnings ?? storedClaim.FurloughEarnings ?? 0) +
                       (employee.EmployersNI ?? storedClaim.EmployersNI ?? 0) +
                       Math.Round((employee.EmployersPension ?? storedClaim.EmployersPension ?? 0), 2,
                           MidpointRounding.AwayFromZero);
            }

            // HmrcFunded has no stored-claim fallback, and null was already handled above.
            return (employee.HmrcFunded ?? 0) +
                   (employee.EmployersNI ?? storedClaim.EmployersNI ?? 0) +
                   Math.Round((employee.EmployersPension ?? storedClaim.EmployersPension ?? 0), 2,
                       MidpointRounding.AwayFromZero);
        }
    }
}
