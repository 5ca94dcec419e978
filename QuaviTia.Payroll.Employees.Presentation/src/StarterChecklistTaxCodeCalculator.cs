/*
 * Maps the statement on a starter checklist to a tax code and basis: A gives the emergency code
 * cumulatively, B the emergency code non-cumulatively, C gives BR cumulatively, and any other
 * value 0T non-cumulatively. The emergency code is fixed at construction, and a null checklist
 * returns null.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class StarterChecklistTaxCodeCalculator : IStarterChecklistTaxCodeCalculator
    {
        private readonly string _emergencyTaxCode;

        public StarterChecklistTaxCodeCalculator(string emergencyTaxCode)
        {
            _emergencyTaxCode = emergencyTaxCode;
        }

        public TaxCodeDto CalculateTaxCode(StarterChecklistDto starterChecklist)
        {
            if (starterChecklist == null)
                return null;

            // Unlike the P45 calculator, the returned object leaves Statement unset, and every
            // statement value, including ones not listed here, produces a code.
            switch (starterChecklist.Statement)
            {
                case Statements.A:
                    return new TaxCodeDto
                    {
                        TaxCode = _emergencyTaxCode,
                        NonCumulativeBasis = false // Cumulative, regardless of Week 1 button value 
                    };

                case Statements.B:
                    return new TaxCodeDto
                    {
                        TaxCode = _emergencyTaxCode,
                        NonCumulativeBasis = true // Non-Cumulative, regardless of Week 1 button value 
                    };

                case Statements.C:
                    return new TaxCodeDto
                    {
                        TaxCode = "BR",
                        NonCumulativeBasis = false
                    };

                default:
                    // None of the above
                    return new TaxCodeDto
                    {
                        TaxCode = "0T",
                        NonCumulativeBasis = true
                    };
            }
        }
    }
}
