using System.Collections.Generic;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Persistence.Helpers
{
    /// <summary>
    /// Helper methods for handling EmployeePayload conversions and mappings.
    /// </summary>
    public static class EmployeePayloadHelper
    {
        /// <summary>
        /// Moves salary sacrifice deductions from the Deductions list to the Payments list,
        /// and ensures the Total, RateCurrent, and RateAdvanced values are negative (to return to WV app).
        /// </summary>
        /// <param name="payloads">List of EmployeePayload objects to process.</param>
        public static void MoveSalarySacrificeDeductions(List<EmployeePayload> payloads)
        {
            // Payloads without deductions are left untouched, including a null Payments list.
            foreach (var payload in payloads)
            {
                if (payload.Deductions == null || payload.Deductions.Count == 0)
                    continue;

                // Initialise Payments if needed
                var payments = payload.Payments ?? (payload.Payments = new List<PayloadPaymentDeduction>());

                // Iterate backwards to safely remove items
                for (var i = payload.Deductions.Count - 1; i >= 0; i--)
                {
                    var deduction = payload.Deductions[i];
                    // A null SalarySacrifice counts as false, so only explicitly flagged
                    // deductions move.
                    if (deduction.SalarySacrifice == true)
                    {
                        // Ensure negative values
                        deduction.Total = NegateIfPositive(deduction.Total);
                        deduction.RateCurrent = NegateIfPositive(deduction.RateCurrent);
                        deduction.RateAdvanced = NegateIfPositive(deduction.RateAdvanced);

                        // Move to Payments and remove from Deductions
                        payments.Add(deduction);
                        payload.Deductions.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Negates a decimal if it is positive.
        /// </summary>
        private static decimal? NegateIfPositive(decimal? value)
        {
            // For example 12.50 becomes -12.50, while -3 and null are returned unchanged.
            return value.HasValue && value.Value > 0 ? -value.Value : value;
        }
    }
}
