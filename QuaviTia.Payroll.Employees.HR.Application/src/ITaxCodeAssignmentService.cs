/*
 * Derives a tax code and week-1 basis for the first employment of each person: the starter
 * checklist calculator handles employments started without a P45, and the P45 calculator handles
 * those with one. The derived values are then copied into the first tax code history row. Both
 * paths need a tax year context, so a null context leaves every person unchanged.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public interface ITaxCodeAssignmentService
    {
        /// <summary>
        /// Applies the correct tax code to each person’s primary employment.  
        /// </summary>
        /// <param name="persons">Cache-payload persons</param>
        /// <param name="context">Tax-year context (EMP or null)</param>
        void Apply(IEnumerable<Payroll.Domain.Core.Model.Person> persons,
                   ITaxYearContext context);
    }

    public class TaxCodeAssignmentService : ITaxCodeAssignmentService
    {
        private readonly IStarterChecklistTaxCodeCalculator _starter;
        private readonly IP45TaxCodeCalculator _p45;

        public TaxCodeAssignmentService(
            IStarterChecklistTaxCodeCalculator starter,
            IP45TaxCodeCalculator p45)
        {
            _starter = starter;
            _p45 = p45;
        }

        public void Apply(IEnumerable<Payroll.Domain.Core.Model.Person> persons, ITaxYearContext context)
        {
            if (persons == null || context == null) return;
            foreach (var person in persons)
            {
                // Only the first employment is considered; a null person or a person without
                // employments is skipped.
                var emp = person?.Employments?.FirstOrDefault();
                if (emp == null) continue;
                // 1) Starter checklist
                if (emp.StartingWorkForm == Common.StartingWorkForm.NoP45 && emp.StarterChecklist != null)
                {
                    // A null result leaves the existing tax code and history untouched, and
                    // continue ends the work for this employment either way.
                    var outCtx = _starter.CalculateTaxCode(emp.StarterChecklist.Statement, context);
                    if (outCtx != null)
                    {
                        emp.Tax = outCtx.TaxCode;
                        emp.Week1Basis = outCtx.NonCumulativeBasis;
                        OverwriteTaxCodeHistory(emp);
                    }
                    continue;
                }
                // 2) P45
                if (emp.StartingWorkForm == Common.StartingWorkForm.P45 && emp.P45 != null)
                {
                    // The calculator gets a new object with copied values, so setting its
                    // properties does not alter emp.P45; only the Statement it returns is written
                    // back below.
                    var p45Clone = new Payroll.Domain.Core.Model.P45
                    {
                        PreviousEmploymentEndDate = emp.P45.PreviousEmploymentEndDate,
                        PreviousEmploymentTaxCode = emp.P45.PreviousEmploymentTaxCode,
                        PreviousEmploymentWeek1Basis = emp.P45.PreviousEmploymentWeek1Basis,
                        Statement = emp.P45.Statement
                    };

                    var outCtx = _p45.CalculateTaxCode(
                        p45Clone,
                        emp.StartDate,
                        context);

                    if (outCtx != null)
                    {
                        emp.Tax = outCtx.TaxCode;
                        emp.Week1Basis = outCtx.NonCumulativeBasis;
                        // The statement is replaced only when the calculator supplies one, so a
                        // null keeps the employee's original statement.
                        if (outCtx.Statement.HasValue)
                            emp.P45.Statement = outCtx.Statement.Value;

                        OverwriteTaxCodeHistory(emp);
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the first tax code history row with the freshly derived code/basis.
        /// </summary>
        private static void OverwriteTaxCodeHistory(Payroll.Domain.Core.Model.Employment emp)
        {
            // Skips when there is no history or the derived code is blank, so an empty code never
            // replaces a stored one.
            if (emp?.TaxCodeHistory == null || string.IsNullOrWhiteSpace(emp.Tax))
                return;

            // try to find the first entry
            var first = emp.TaxCodeHistory.FirstOrDefault();
            if (first == null) return;

            // Only the first row changes; later history rows keep their values.
            first.TaxCode = emp.Tax;
            first.Wk1BasisFlag = emp.Week1Basis;
        }
    }
}
