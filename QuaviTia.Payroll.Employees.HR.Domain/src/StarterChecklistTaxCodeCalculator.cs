using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class StarterChecklistTaxCodeCalculator : IStarterChecklistTaxCodeCalculator
    {
        /// <summary>
        /// Returns null when the context is missing or the statement is not one of A, B2, C or D.
        /// </summary>
        public InitialTaxCodeContext CalculateTaxCode(Statements statement, ITaxYearContext context)
        {
            if (context == null)
            {
                return null;
            }

            // A uses the year's emergency code on a cumulative basis, and B the same code on a
            // week-1 basis. C uses BR cumulatively, and no statement 0T non-cumulatively.
            return statement switch
            {
                Statements.A => new InitialTaxCodeContext { TaxCode = context.EmergencyTaxCode, NonCumulativeBasis = false },
                Statements.B => new InitialTaxCodeContext { TaxCode = context.EmergencyTaxCode, NonCumulativeBasis = true },
                Statements.C => new InitialTaxCodeContext { TaxCode = "BR", NonCumulativeBasis = false },
                Statements.None => new InitialTaxCodeContext { TaxCode = "0T", NonCumulativeBasis = true },
                _ => null,
            };
        }
    }
}
