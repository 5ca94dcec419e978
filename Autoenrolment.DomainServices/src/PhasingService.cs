/*
 * Moves pension contribution rates to new phase levels and checks schemes against legislated
 * minimums. ApplyPhaseChange and PreviewPhaseChange share one routine. It writes the new
 * percentages onto the company's scheme, lifts each employee override up to the new employer rate
 * and combined total, and clears employees' last-calculated dates. In preview the same values are
 * assigned to the loaded objects, but nothing is passed to the unit of work's Update. Instead, a
 * PhasedEmployee record is collected for each employee in the scheme. The compliance checks read
 * the company's qualifying schemes and their employee pensions. A missing minimum is treated as 0
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class PhasingService : BaseDomainService, IPhasingService
    {
        /// <summary>
        /// Passes no report list, so no PhasedEmployee records are built. Changed entities are sent
        /// to the unit of work.
        /// </summary>
        public bool ApplyPhaseChange(Company company, int schemeReference, double employeeContribution, double employerContribution)
        {
            return InternalApplyPhaseChange(company, schemeReference, employeeContribution, employerContribution, true);
        }

        /// <summary>
        /// The list is created here and filled by the shared routine. The false flag skips every
        /// Update call, but the in-memory scheme and override values are still changed.
        /// </summary>
        public bool PreviewPhaseChange(Company company, int schemeReference, double employeeContribution, double employerContribution,
            out ICollection<PhasedEmployee> employees)
        {
            employees = new List<PhasedEmployee>();
            return InternalApplyPhaseChange(company, schemeReference, employeeContribution, employerContribution, false, employees);
        }

        /// <summary>
        /// Compares only the year parts of the tax-year end for the current process date and the
        /// program's tax-year end. A null process date gives false.
        /// </summary>
        public bool IsPrePhasingState(Company company, DateTime programTaxYearEnd)
        {
            if (company.CurrentProcessDate != null)
            {
                var endOfTaxYear = AEDateCalculator.GetEndOfTaxYear(company.CurrentProcessDate.Value);
                return endOfTaxYear.Year < programTaxYearEnd.Year;
            }
            return false;
        }

        /// <summary>
        /// True if a qualifying scheme breaks the minimums, or if any employee override on one of
        /// those schemes does. The second check runs only when the first finds nothing.
        /// </summary>
        public bool AnyNonCompliantPensions(Company company, Legislation legislation)
        {
            if (AnyNonCompliantCompanySchemes(company, legislation) || AnyNonCompliantEmployeeSchemes(company, legislation))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only schemes whose employee and employer contributions are both percentages are changed.
        /// A null scheme value or a null legislated minimum skips that step.
        /// </summary>
        public bool UpdatePensionSchemeForLegislation(PensionScheme scheme, Legislation legislation)
        {
            var hasChanged = false;
            if (scheme.IsEmployeeDeductionPercentageOrAmount == PensionContributionType.Percentage &&
                scheme.IsEmployerDeductionPercentageOrAmount == PensionContributionType.Percentage)
            {
                if (scheme.EmployeePercentageOrAmountToDeduct != null && legislation.AeMinimumEeContribution != null)
                {
                    if (scheme.EmployeePercentageOrAmountToDeduct < legislation.AeMinimumEeContribution)
                    {
                        scheme.EmployeePercentageOrAmountToDeduct = legislation.AeMinimumEeContribution;
                        hasChanged = true;
                    }
                }

                if (scheme.EmployerPercentageOrAmountToDeduct != null && legislation.AeMinimumErContribution != null)
                {
                    if (scheme.EmployerPercentageOrAmountToDeduct < legislation.AeMinimumErContribution)
                    {
                        scheme.EmployerPercentageOrAmountToDeduct = legislation.AeMinimumErContribution;
                        hasChanged = true;
                    }
                }
                // This runs after the employer was raised, so the total uses the new employer
                // rate. Example: employee 4, employer 3, minimum total 8. Since 7 < 8, the
                // employee rate becomes 8 - 3 = 5.
                if (scheme.EmployeePercentageOrAmountToDeduct != null
                    && scheme.EmployerPercentageOrAmountToDeduct != null
                    && legislation.AeMinimumTotalContribution != null)
                {
                    if (scheme.EmployeePercentageOrAmountToDeduct + scheme.EmployerPercentageOrAmountToDeduct < legislation.AeMinimumTotalContribution)
                    {
                        scheme.EmployeePercentageOrAmountToDeduct = legislation.AeMinimumTotalContribution - scheme.EmployerPercentageOrAmountToDeduct;
                        hasChanged = true;
                    }
                }
            }
            return hasChanged;
        }

        /// <summary>
        /// Only reads data and never changes it. Looks for overriding, all-percentage employee
        /// pensions whose employer rate is below the minimum, or whose employee rate is short of
        /// the total minus employer. A null on either side of a comparison makes it false.
        /// </summary>
        public bool HasEmployeesNeedingUpdate(Company company, PensionScheme scheme, Legislation legislation)
        {
            if (company.Navigation.EmployeePensions(scheme.TypedUID).Any(x =>
                x.OverrideCompanyScheme &&
                x.LocalEmployeePercentageFixFlag == PensionContributionType.Percentage &&
                x.LocalEmployerPercentageFixFlag == PensionContributionType.Percentage &&
                (x.LocalEmployerPercentageFixAmount < legislation.AeMinimumErContribution ||
                 x.LocalEmployeePercentageFixAmount <
                 legislation.AeMinimumTotalContribution - x.LocalEmployerPercentageFixAmount)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GetValueOrDefault turns a missing legislated minimum into 0 before the scheme checks
        /// itself.
        /// </summary>
        private bool AnyNonCompliantCompanySchemes(Company company, Legislation legislation)
        {
            return company.Navigation.QualifyingPensionSchemes().Any(scheme =>
                scheme.HasInvalidContributionPercentages(legislation.AeMinimumErContribution.GetValueOrDefault(),
                    legislation.AeMinimumEeContribution.GetValueOrDefault(),
                    legislation.AeMinimumTotalContribution.GetValueOrDefault()));
        }

        private bool AnyNonCompliantEmployeeSchemes(Company company, Legislation legislation)
        {
            return company.Navigation.QualifyingPensionSchemes().Any(scheme =>
                HasInvalidContributionOverrides(scheme, company, legislation));
        }

        /// <summary>
        /// Checks each employee pension of the scheme against the same three minimums, with missing
        /// ones read as 0.
        /// </summary>
        private bool HasInvalidContributionOverrides(PensionScheme scheme, Company company, Legislation legislation)
        {
            return company.Navigation.EmployeePensions(scheme.TypedUID).Any(eeScheme =>
                eeScheme.HasInvalidContributionOverrides(legislation.AeMinimumErContribution.GetValueOrDefault(),
                    legislation.AeMinimumEeContribution.GetValueOrDefault(),
                    legislation.AeMinimumTotalContribution.GetValueOrDefault()));
        }

        /// <summary>
        /// Returns false only when the scheme reference is not found. Every other path returns
        /// true, including when nothing was changed.
        /// </summary>
        private bool InternalApplyPhaseChange(Company company, int schemeReference, double employeeContribution, double employerContribution,
            bool applyChanges = true, ICollection<PhasedEmployee> phasedEmployees = null)
        {
            var uom = State.UnitOfWork;
            var hasAnyChanged = false;

            var schemeInPhasing = company.Navigation.PensionScheme(schemeReference);

            if (schemeInPhasing == null)
            {
                Log(new ValidationResult(-1, "Pension Scheme requested does not exist."));
                return false;
            }

            // A copy of the values taken before any change. The preview rows for employees who
            // follow the scheme defaults use it for their original rates.
            var originalScheme = schemeInPhasing.Clone() as PensionScheme;

            if (schemeInPhasing.IsEmployeeDeductionPercentageOrAmount == PensionContributionType.Percentage)
            {
                schemeInPhasing.EmployeePercentageOrAmountToDeduct = employeeContribution;
                hasAnyChanged = true;
            }
            if (schemeInPhasing.IsEmployerDeductionPercentageOrAmount == PensionContributionType.Percentage)
            {
                schemeInPhasing.EmployerPercentageOrAmountToDeduct = employerContribution;
                hasAnyChanged = true;
            }

            // If neither side is a percentage, nothing is updated and no employees are reported,
            // even in preview.
            if (!hasAnyChanged)
            {
                return true;
            }

            if (applyChanges)
            {
                uom.Update(schemeInPhasing);
            }

            // Check the employee overrides
            var employeesInScheme = company.Navigation.EmployeePensions(schemeInPhasing.TypedUID);


            if (!employeesInScheme.Any())
            {
                // no point in processing any further
                return true;
            }

            // Loads the employee records for every pension in the scheme. They are needed to reset
            // calculation dates and to fill report names.
            var employees = company.Navigation.Employees(employeesInScheme.Select(e => e.TypedUID.EmployeeReference).ToArray());

            if (applyChanges)
            {
                // Mark as needing recalculation
                foreach (var employee in employees)
                {
                    // Only Employee instances carry LastCalculatedDate. Setting it to null marks
                    // the employee for recalculation under the new rates, and the Update is queued
                    // only when the date was set.
                    if (employee is Employee)
                    {
                        var calcEmployee = employee as Employee;
                        if (calcEmployee.LastCalculatedDate != null)
                        {
                            calcEmployee.LastCalculatedDate = null;
                            uom.Update(calcEmployee);
                        }
                    }
                }
            }
            foreach (var eeScheme in employeesInScheme)
            {
                PhasedEmployee phasedEmployee = null;
                // Employees who override the company scheme keep their own rates, so those rates
                // are adjusted here. The others simply take the scheme's new values.
                if (eeScheme.OverrideCompanyScheme)
                {
                    // stash for reporting
                    if (phasedEmployees != null)
                    {
                        phasedEmployee = new PhasedEmployee
                        {
                            OriginalEmployeeContribution =
                                eeScheme.LocalEmployeePercentageFixAmount.GetValueOrDefault(),
                            OriginalEmployerContribution = eeScheme.LocalEmployerPercentageFixAmount.GetValueOrDefault()
                        };
                        var employeeEntry = employees.FirstOrDefault(e => e.TypedUID.Reference == eeScheme.TypedUID.EmployeeReference);
                        if (employeeEntry != null)
                        {
                            phasedEmployee.Name = employeeEntry.Forename + " " + employeeEntry.Surname;
                        }

                    }

                    if (
                        eeScheme.LocalEmployeePercentageFixFlag == PensionContributionType.Percentage &&
                        eeScheme.LocalEmployerPercentageFixFlag == PensionContributionType.Percentage
                        )
                    {
                        // The employer rate is raised first, so that the employee top-up is
                        // measured against it. Example: new rates 5 and 3, override 4 and 2. The
                        // employer becomes 3, then 3 + 4 = 7 < 8, so the employee becomes 5. A
                        // null amount makes these comparisons false and is left as is.
                        var combined = employeeContribution + employerContribution;
                        if (eeScheme.LocalEmployerPercentageFixAmount < employerContribution)
                        {
                            eeScheme.LocalEmployerPercentageFixAmount = employerContribution;
                        }
                        // do the employer first as its more valuable
                        if (eeScheme.LocalEmployerPercentageFixAmount + eeScheme.LocalEmployeePercentageFixAmount < combined)
                        {
                            eeScheme.LocalEmployeePercentageFixAmount =
                                combined - eeScheme.LocalEmployerPercentageFixAmount;
                        }
                        if (applyChanges)
                        {
                            uom.Update(eeScheme);
                        }
                    }
                    if (phasedEmployees != null)
                    {
                        // An override that uses a fixed amount on either side is not adjusted
                        // above. It is flagged here, and its unchanged values are reported.
                        phasedEmployee.UnableToUpdate =
                            eeScheme.LocalEmployeePercentageFixFlag != PensionContributionType.Percentage ||
                            eeScheme.LocalEmployerPercentageFixFlag != PensionContributionType.Percentage;
                        phasedEmployee.EmployeeContribution = eeScheme.LocalEmployeePercentageFixAmount.GetValueOrDefault();
                        phasedEmployee.EmployerContribution = eeScheme.LocalEmployerPercentageFixAmount.GetValueOrDefault();
                        phasedEmployee.SchemeDescription = schemeInPhasing.PensionDescription;
                        phasedEmployee.Reference = eeScheme.TypedUID.EmployeeReference;
                        phasedEmployee.OverridesDefaults = true;
                        phasedEmployees.Add(phasedEmployee);
                    }
                }
                else
                {
                    if (phasedEmployees != null)
                    {
                        // Non-overriding employees report the scheme's rates from before and after
                        // the change, taken from the clone and the updated scheme.
                        phasedEmployee = new PhasedEmployee()
                        {
                            OriginalEmployeeContribution = originalScheme.EmployeePercentageOrAmountToDeduct.GetValueOrDefault(),
                            OriginalEmployerContribution = originalScheme.EmployerPercentageOrAmountToDeduct.GetValueOrDefault(),
                            EmployeeContribution = schemeInPhasing.EmployeePercentageOrAmountToDeduct.GetValueOrDefault(),
                            EmployerContribution = schemeInPhasing.EmployerPercentageOrAmountToDeduct.GetValueOrDefault(),
                            Reference = eeScheme.TypedUID.EmployeeReference,
                            SchemeDescription = schemeInPhasing.PensionDescription,
                            OverridesDefaults = false
                        };
                        var employeeEntry = employees.FirstOrDefault(e => e.TypedUID.Reference == eeScheme.TypedUID.EmployeeReference);
                        if (employeeEntry != null)
                        {
                            phasedEmployee.Name = employeeEntry.Forename + " " + employeeEntry.Surname;
                        }
                        phasedEmployees.Add(phasedEmployee);
                    }
                }
            }

            return true;
        }
    }
}
