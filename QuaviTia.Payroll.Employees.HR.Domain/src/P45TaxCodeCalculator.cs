/*
 * Picks a new employee's starting tax code, cumulative or non-cumulative basis, and statement from
 * their P45. CalculateTaxCode drops any time of day, then compares the previous employment's end
 * date with the tax-year start taken from ITaxYearContext. It routes to one of three helpers: end
 * date in the current tax year, within the year before it, or earlier. The first two helpers use
 * SpecialTaxCodes to choose statement C over B. The result is null when an input is missing or the
 * statement is unrecognised.
 */
using System;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    ///     Responsible for calculating the adjusted tax code. 
    /// </summary>
    public class P45TaxCodeCalculator : IP45TaxCodeCalculator
    {
        /// <summary>
        /// Enumerable.Contains on strings compares ordinally and case-sensitively, which is why the
        /// helpers upper-case the P45 code first. A null code never matches.
        /// </summary>
        private static readonly string[] SpecialTaxCodes 
            = { "BR", "0T", "D0", "D1", "SBR", "S0T", "SD0", "SD1", "CBR", "C0T", "CD0", "CD1" };

        /// <summary>
        /// Calculates the tax code.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="employmentStartDate">The employment start date.</param>
        /// <param name="context">The context.</param>
        /// <returns>The initial tax code context, or null.</returns>
        public InitialTaxCodeContext CalculateTaxCode(P45 form, DateTime? employmentStartDate, ITaxYearContext context)
        {
            // A P45 with no previous end date gives null rather than a default code, so callers
            // must handle a null result.
            if (form is null || context == null || !form.PreviousEmploymentEndDate.HasValue)
            {
                return null;
            }

            // Taking .Date on both sides means an end date at any time on the tax year's first day
            // still counts as the current year.
            DateTime startOfTaxYear = context.StartOfTaxYear.Date;
            DateTime employmentEndDate = form.PreviousEmploymentEndDate.Value.Date;

            if (employmentEndDate >= startOfTaxYear)
            {
                return P45LeaveDateInCurrentTaxYear(form);
            }

            // The previous-year window runs back one calendar year from the tax-year start and
            // includes both ends.
            if (employmentEndDate >= startOfTaxYear.AddYears(-1))
            {
                return P45LeaveDateInPreviousTaxYear(form, employmentStartDate, context);
            }

            return P45LeaveDateBeforePreviousTaxYear(form, context);
        }

        private InitialTaxCodeContext P45LeaveDateInCurrentTaxYear(P45 form)
        {
            // The upper-cased copy is only used for matching. The returned TaxCode keeps the
            // form's original casing.
            string previousEmploymentTaxCode = form.PreviousEmploymentTaxCode?.ToUpperInvariant();
            // The P45's Week1 flag becomes NonCumulativeBasis unchanged, whichever statement is
            // chosen.
            bool nonCumulativeBasis = form.PreviousEmploymentWeek1Basis;
            Statements statement;

            // A special code yields statement C; any other code, including null, yields statement
            // B.
            if (SpecialTaxCodes.Contains(previousEmploymentTaxCode))
            {
                statement = Statements.C;
            }
            else
            {
                statement = Statements.B;
            }

            return new InitialTaxCodeContext
            {
                TaxCode = form.PreviousEmploymentTaxCode,
                NonCumulativeBasis = nonCumulativeBasis,
                Statement = statement
            };
        }

        private InitialTaxCodeContext P45LeaveDateInPreviousTaxYear(P45 form, 
            DateTime? employmentStartDate, ITaxYearContext context)
        {
            // Is the employee coded BR, 0T, D0, D1 or variants containing "S", "C" as a prefix?
            // If so use tax code on P45.
            // Did the employee start before 25th May of the tax year? If so, use tax code on P45
            // else use the emergency tax code.
            string previousEmploymentTaxCode = form.PreviousEmploymentTaxCode?.ToUpperInvariant();
            // Here the returned TaxCode is the upper-cased copy, unlike the current-year path.
            bool nonCumulativeBasis = form.PreviousEmploymentWeek1Basis;

            // A special code wins over the start-date rule: the code and the Week1 flag from the
            // P45 are kept.
            if (SpecialTaxCodes.Contains(previousEmploymentTaxCode))
            {
                return new InitialTaxCodeContext
                {
                    TaxCode = previousEmploymentTaxCode,
                    NonCumulativeBasis = nonCumulativeBasis,
                    Statement = Statements.C
                };
            }

            // The cutoff is day 25 of month 5 in the calendar year of StartOfTaxYear. A missing
            // start date skips this branch and keeps the P45 code.
            if (employmentStartDate.HasValue && employmentStartDate.Value.Date >= new DateTime(context.StartOfTaxYear.Year, 5, 25))
            {
                return new InitialTaxCodeContext
                {
                    TaxCode = context.EmergencyTaxCode,
                    NonCumulativeBasis = true,
                    Statement = Statements.B
                };
            }

            return new InitialTaxCodeContext
            {
                TaxCode = previousEmploymentTaxCode,
                NonCumulativeBasis = nonCumulativeBasis,
                Statement = Statements.B
            };
        }

        private InitialTaxCodeContext P45LeaveDateBeforePreviousTaxYear(P45 form, ITaxYearContext context)
        {
            // Only form.Statement matters here; the P45's tax code and Week1 flag are ignored.
            switch (form.Statement)
            {
                // Statement A gives the emergency code on a cumulative basis.
                case Statements.A:
                    return new InitialTaxCodeContext
                    {
                        TaxCode = context.EmergencyTaxCode,
                        NonCumulativeBasis = false,
                        Statement = Statements.A
                    };
                // Statement B gives the emergency code on a non-cumulative basis.
                case Statements.B:
                    return new InitialTaxCodeContext
                    {
                        TaxCode = context.EmergencyTaxCode,
                        NonCumulativeBasis = true,
                        Statement = Statements.B
                    };
                // Statement C gives "BR" on a cumulative basis.
                case Statements.C:
                    return new InitialTaxCodeContext
                    {
                        TaxCode = "BR",
                        NonCumulativeBasis = false,
                        Statement = Statements.C
                    };
                // No statement gives "0T" on a non-cumulative basis, reported as statement C.
                case Statements.None:
                    return new InitialTaxCodeContext
                    {
                        TaxCode = "0T",
                        NonCumulativeBasis = true,
                        Statement = Statements.C
                    };
                // Any other Statements value gives null.
                default:
                    return null;
            }
        }
    }    
}
