/*
 * Chooses a new starter's tax code, basis and statement from their P45 by comparing the previous
 * employment's end date with the current tax-year start given at construction. CalculateTaxCode
 * sends the form to one of three helpers: left in the current tax year, in the tax year before it,
 * or earlier. The first two normally carry the P45 code forward, with a late start in the
 * previous-year case switching to the emergency code. The last ignores the P45 code and maps the
 * form's statement to the emergency code, BR or 0T. A null result means no code could be chosen.
 */
using System;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class P45TaxCodeCalculator : IP45TaxCodeCalculator
    {
        /// <summary>
        /// Code used whenever the P45 code is not carried forward; stored exactly as passed in.
        /// </summary>
        private readonly string _emergencyTaxCode;
        /// <summary>
        /// Current tax-year start; with no value, CalculateTaxCode returns null for every form.
        /// </summary>
        private readonly DateTime? _startOfTaxYear;

        public P45TaxCodeCalculator(string emergencyTaxCode, DateTime? startOfTaxYear)
        {
            _emergencyTaxCode = emergencyTaxCode;
            _startOfTaxYear = startOfTaxYear;
        }

        /// <summary>
        /// Matched against the upper-cased P45 code, so the comparison ignores case; a match gives
        /// statement C while keeping the P45 code. A new array is built on every read.
        /// </summary>
        private string[] SpecialTaxCodes
        {
            get
            {
                return new[]
                {
                    // Main employment
                    "BR", "0T", "D0", "D1",
                    // Secondary employment
                    "SBR", "S0T", "SD0", "SD1",
                    // Casual employment
                    "CBR", "C0T", "CD0", "CD1"
                };
            }
        }

        /// <summary>
        /// Null form, tax-year start or previous end date gives null. Example with a tax year
        /// starting 6 April 2024: an end date of 1 May 2024 takes the current-year branch, 1 June
        /// 2023 the previous-year branch, and 1 March 2023 the earliest branch.
        /// </summary>
        public TaxCodeDto CalculateTaxCode(P45Dto form, DateTime? startDate)
        {
            if (form == null || !_startOfTaxYear.HasValue || !form.PreviousEmploymentEndDate.HasValue)
                return null;

            if (form.PreviousEmploymentEndDate >= _startOfTaxYear)
            {
                return P45LeaveDateInCurrentTaxYear(form);
            }

            if (form.PreviousEmploymentEndDate >= _startOfTaxYear.Value.AddYears(-1))
            {
                return P45LeaveDateInPreviousTaxYear(form, startDate);
            }

            return P45LeaveDateBeforePreviousTaxYear(form);
        }

        private TaxCodeDto P45LeaveDateInCurrentTaxYear(P45Dto form)
        {
            // The P45 code and Week 1 basis pass straight through; only the statement depends on
            // whether the code is special.
            var dto = new TaxCodeDto { TaxCode = form.PreviousEmploymentTaxCode, NonCumulativeBasis = form.PreviousEmploymentWeek1Basis };

            if (SpecialTaxCodes.Contains(form.PreviousEmploymentTaxCode.ToUpper()))
            {
                dto.Statement = Statements.C;
            }
            else
            {
                dto.Statement = Statements.B;
            }

            return dto;
        }

        private TaxCodeDto P45LeaveDateInPreviousTaxYear(P45Dto form, DateTime? startDate)
        {
            if (SpecialTaxCodes.Contains(form.PreviousEmploymentTaxCode.ToUpper()))
            {
                return new TaxCodeDto
                {
                    TaxCode = form.PreviousEmploymentTaxCode,
                    NonCumulativeBasis = form.PreviousEmploymentWeek1Basis,
                    Statement = Statements.C
                };
            }

            // A non-special code with no start date cannot be placed against the cutoff below, so
            // null is returned.
            if (startDate.HasValue)
            {
                // The cutoff is 25 May in the calendar year the current tax year starts: for a
                // 2024 start, a starter on or after 25 May 2024 gets the emergency code
                // non-cumulatively, while an earlier starter keeps the P45 code and basis.
                if (startDate >= new DateTime(_startOfTaxYear.Value.Year, 5, 25))
                {
                    return new TaxCodeDto
                    {
                        TaxCode = _emergencyTaxCode,
                        NonCumulativeBasis = true,
                        Statement = Statements.B
                    };
                }

                return new TaxCodeDto
                {
                    TaxCode = form.PreviousEmploymentTaxCode,
                    NonCumulativeBasis = form.PreviousEmploymentWeek1Basis,
                    Statement = Statements.B
                };
            }

            return null;
        }

        private TaxCodeDto P45LeaveDateBeforePreviousTaxYear(P45Dto form)
        {
            // The P45 code and Week 1 flag are ignored here; only the form's statement picks the
            // code and basis.
            if (form.Statement == Statements.A)
            {
                return new TaxCodeDto
                {
                    TaxCode = _emergencyTaxCode,
                    NonCumulativeBasis = false, // Cumulative, regardless of Week 1 button value
                    Statement = Statements.A
                };
            }

            if (form.Statement == Statements.B)
            {
                return new TaxCodeDto
                {
                    TaxCode = _emergencyTaxCode,
                    NonCumulativeBasis = true, // Non-Cumulative, regardless of Week 1 button value
                    Statement = Statements.B
                };
            }

            if (form.Statement == Statements.C)
            {
                return new TaxCodeDto
                {
                    TaxCode = "BR",
                    NonCumulativeBasis = false, // Cumulative, regardless of Week 1 button value
                    Statement = Statements.C
                };
            }

            // A form with no statement still gets 0T non-cumulative, but the result is marked
            // statement C.
            if (form.Statement == Statements.None)
            {
                return new TaxCodeDto
                {
                    TaxCode = "0T",
                    NonCumulativeBasis = true, // Non-Cumulative, regardless of Week 1 button value
                    Statement = Statements.C
                };
            }

            // Any other statement value yields null.
            return null;
        }
    }
}
