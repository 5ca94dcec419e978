/*
 * Employee field rules that EmployeeValidatorInternal.Validate invokes, each yielding errors
 * tagged with field keys. Some keys differ from the property names, such as DateDirshipBegan,
 * NICat and SLRToDate. Format checks for NI number, tax code, NI category, contracted-out flag and
 * pattern start dates delegate to ValidationHelper, and their messages are resource strings with
 * the field name formatted in. Most date-ordering checks compare nullable dates and skip when a
 * needed date is missing; the work end date check is the exception. Wk1Basis has no rule.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeValidator : EmployeeValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateNINumber(EmployeeEntity entity)
        {
            // Validity is judged together with date of birth and gender, and the literal
            // "NINumber" fills the resource message's placeholder.
            if (!ValidationHelper.IsValidNINumber(entity.NINumber, entity.DateOfBirth, entity.Gender))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidNINumber, "NINumber"), new[] {"NINumber"});
        }


        public override IEnumerable<ValidationResult> ValidateWorkStartDate(EmployeeEntity entity)
        {
            if (entity.DateOfBirth != null && entity.WorkStartDate != null)
            {
                // Equal dates pass; only a birth date strictly after the work start date fails,
                // and the error names both fields.
                if (entity.DateOfBirth.Value > entity.WorkStartDate)
                    yield return
                    new ValidationResult(ValidationSeverity.Error,
                        "Work start date cannot be before date of birth", new[] { "DateOfBirth", "WorkStartDate" });
            }
        }

        public override IEnumerable<ValidationResult> ValidateWorkEndDate(EmployeeEntity entity)
        {
            // Without an end date nothing is checked.
            if (entity.WorkEndDate != null)
            {
                // End 1 April with start 1 April passes (>=), while end 31 March fails. A set end
                // date with no start date also reaches the error, because the early exit needs a
                // start date.
                if (entity.WorkStartDate != null && entity.WorkEndDate.Value >= entity.WorkStartDate)
                    yield break;

                yield
                    return new ValidationResult(ValidationSeverity.Error,
                        "Work end date cannot be before work start date", new[] { "WorkStartDate", "WorkEndDate" });
            }
        }

        public override IEnumerable<ValidationResult> ValidateDateDirectorshipBegan(EmployeeEntity entity)
        {
            // The reported key is "DateDirshipBegan", not the property name, and the same key is
            // used by the director checks below.
            if (entity.DirectorStatus == DirectorStatus.NonDirector && entity.DateDirectorshipBegan != null)
            {
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        "Date Directorship Began can only be set if the employee is a director.", new[] {"DateDirshipBegan"});
            }

            // Any status other than NonDirector counts as a director, so the date becomes
            // required.
            if (entity.DirectorStatus != DirectorStatus.NonDirector)
            {
                if (entity.DateDirectorshipBegan == null)
                {
                    yield return
                        new ValidationResult(ValidationSeverity.Error,
                            "Date Directorship Began must be set if the employee is a director.",
                            new[] { "DateDirshipBegan" });
                }
                else
                {
                    if (entity.DateDirectorshipBegan < entity.WorkStartDate)
                        //Due to the fact that the DirectorShipBegan date defaults to the WorkStartDate,
                        //We check for strictly less than in this instance.
                        yield return
                            new ValidationResult(ValidationSeverity.Error,
                                "Date Directorship Began must not be before Work Start Date.",
                                new[] { "DateDirshipBegan", "WorkStartDate" });
                    // A lifted comparison against a null date is false, so a null WorkEndDate
                    // here, or a null WorkStartDate above, raises no error.
                    if (entity.DateDirectorshipBegan > entity.WorkEndDate)
                        yield return
                            new ValidationResult(ValidationSeverity.Error,
                                "Date Directorship Began must not be after Work End Date.",
                                new[] { "DateDirshipBegan", "WorkEndDate" });
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateQualifyingDayPatternStartDate(EmployeeEntity entity)
        {
            // Both pattern start date rules use the same helper and message. They differ only in
            // the name formatted into the message and the key, "QDPatternStartDate" here.
            if (!ValidationHelper.IsValidPatternStartDate(entity.QualifyingDayPatternStartDate))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidPatternStartDate, "QualifyingDayPatternStartDate"),
                        new[] { "QDPatternStartDate" });
        }

        public override IEnumerable<ValidationResult> ValidatePatternStartDate(EmployeeEntity entity)
        {
            if (!ValidationHelper.IsValidPatternStartDate(entity.PatternStartDate))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidPatternStartDate, "PatternStartDate"),
                        new[] { "PatternStartDate" });
        }

        public override IEnumerable<ValidationResult> ValidateStudentLoanToDate(EmployeeEntity entity)
        {
            // DateTime.MinValue is treated like null, so if either loan date is null or MinValue
            // no check runs. From 6 April with to 5 April fails; to 6 April passes.
            if (entity.StudentLoanToDate != null && entity.StudentLoanToDate != System.DateTime.MinValue && entity.StudentLoanFromDate != null)
            {
                if (entity.StudentLoanFromDate != System.DateTime.MinValue)
                {
                    if (entity.StudentLoanToDate < entity.StudentLoanFromDate)
                        yield return
                            new ValidationResult(ValidationSeverity.Error,
                                "SLRToDate should be on or after SLRFromDate.", new[] {"SLRToDate"});
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidatePostgraduateLoanToDate(EmployeeEntity entity)
        {
            // This is the same rule as the student loan dates, applied to the postgraduate loan
            // dates and reported under "PGLRToDate".
            if (entity.PostgraduateLoanToDate != null && entity.PostgraduateLoanToDate != System.DateTime.MinValue && entity.PostgraduateLoanFromDate != null)
            {
                if (entity.PostgraduateLoanFromDate != System.DateTime.MinValue)
                {
                    if (entity.PostgraduateLoanToDate < entity.PostgraduateLoanFromDate)
                        yield return
                            new ValidationResult(ValidationSeverity.Error,
                                "PGLRToDate should be on or after PGLRFromDate.", new[] {"PGLRToDate"});
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateTaxCode(EmployeeEntity entity)
        {
            if (!ValidationHelper.IsValidTaxCode(entity.TaxCode))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidTaxCode, "TaxCode"), new[] {"TaxCode"});
        }

        public override IEnumerable<ValidationResult> ValidateWk1Basis(EmployeeEntity entity)
        {
            // There is no rule for Wk1Basis, so it yields nothing.
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateNICategory(EmployeeEntity entity)
        {
            if (!ValidationHelper.IsValidNICat(entity.NICategory))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidNICategory, "NICategory"), new[] {"NICat"});
        }

        public override IEnumerable<ValidationResult> ValidateNIContractedOut(EmployeeEntity entity)
        {
            // The contracted-out flag is judged together with the NI category, so a change of
            // category alone can change this result.
            if (!ValidationHelper.IsValidNICContractedOutFlag(entity.NIContractedOut, entity.NICategory))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidNIContribution, "NIContractedOutFlag"),
                        new[] {"NICont"});
        }
    }
}
