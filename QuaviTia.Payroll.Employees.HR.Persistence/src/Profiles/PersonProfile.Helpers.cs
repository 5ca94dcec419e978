/*
 * Helpers for a partial AutoMapper profile that converts between the domain Person and the
 * persistence employee records. Some helpers turn separate contact strings into named e-mail and
 * telephone arrays. Others resolve student and postgraduate loan data, which for starters comes
 * from the starting work form chosen on the first employment. The rest align dates to the week,
 * pick the cumulative row for a tax year, translate stored director and hosting values into domain
 * enums, and merge tax code history into the employee details, which is the one helper that
 * changes its argument in place.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Profile;
using QuaviTia.Payroll.Employees.HR.Persistence.Constants;
using QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Records.Child;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public partial class PersonProfile : Profile
    {
        /// <summary>
        /// Entries are added in a fixed order: online service, electronic payslips, then personal.
        /// Null or empty values are skipped, so only a personal address gives a one-element array,
        /// and no addresses give an empty array, never null. A whitespace-only string is not empty
        /// here and is kept.
        /// </summary>
        public EmailAddress[] BuildEmailList(string personal, string electronicPayslips, string onlineService)
        {
            var list = new List<EmailAddress>();

            if (!string.IsNullOrEmpty(onlineService))
            {
                list.Add(new EmailAddress()
                {
                    Name = CommonNames.OnlineServiceEmail,
                    Value = onlineService
                });
            }

            if (!string.IsNullOrEmpty(electronicPayslips))
            {
                list.Add(new EmailAddress()
                {
                    Name = CommonNames.ElectronicPayslipsEmail,
                    Value = electronicPayslips
                });
            }

            if (!string.IsNullOrEmpty(personal))
            {
                list.Add(new EmailAddress
                {
                    Name = CommonNames.PersonalEmail,
                    Value = personal
                });
            }



            return list.ToArray();
        }

        /// <summary>
        /// Unlike the e-mail builder, whitespace-only numbers are dropped as well as null or empty
        /// ones. Each entry gets a fresh Guid, so mapping the same person twice yields different
        /// Ids.
        /// </summary>
        public TelephoneNumber[] BuildTelephoneNumberList(string personal, string mobile)
        {
            var list = new List<TelephoneNumber>();

            if (!string.IsNullOrWhiteSpace(personal))
            {
                list.Add(new TelephoneNumber
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.PersonalTelephone,
                    Value = personal
                });
            }

            if (!string.IsNullOrWhiteSpace(mobile))
            {
                list.Add(new TelephoneNumber
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.MobileTelephone,
                    Value = mobile
                });
            }

            return list.ToArray();
        }

        /// <summary>
        /// The source is only checked for null and is never stored. The result is a one-element
        /// array holding the item, or an empty array if either argument is null. For a non-nullable
        /// value type TD the source check always passes.
        /// </summary>
        public T[] MapArrayFromValue<T, TD>(TD source, T item)
        {
            var list = new List<T>();
            if (source != null && item != null)
            {
                list.Add(item);
            }


            return list.ToArray();
        }




        /// <summary>
        /// For a starter the flag comes only from the form chosen as the starting work form on the
        /// first employment. It is false when there is no employment, when the form is neither P45
        /// nor starting checklist, or when the chosen form's record is null. Non-starters use the
        /// flag on the person.
        /// </summary>
        private static bool HasStudentLoan(Person person, bool isStarter)
        {
            if (isStarter)
            {
                var emp = person.Employments?.FirstOrDefault();
                if (emp != null)
                {
                    // only use the p45 value if p45 was selected as the starting work form
                    if (emp.StartingWorkForm == StartingWorkForm.P45 && emp.P45 != null)
                    {
                        return emp.P45.HasStudentLoan;
                    }
                    // otherwise only use the starter checklist value, if that was selected as the starting work form
                    if (emp.StartingWorkForm == StartingWorkForm.StartingChecklist && emp.StarterChecklist != null)
                    {
                        return emp.StarterChecklist.HasStudentLoan;
                    }
                }
            }
            else
            {
                return person.HasStudentLoan;
            }
            return false;
        }


        /// <summary>
        /// Mirrors HasStudentLoan with the same fallbacks, reading the postgraduate loan flag
        /// instead.
        /// </summary>
        private static bool HasPostgraduateLoan(Person person, bool isStarter)
        {
            if (isStarter)
            {
                var emp = person.Employments?.FirstOrDefault();
                if (emp != null)
                {
                    // only use the p45 value if p45 was selected as the starting work form
                    if (emp.StartingWorkForm == StartingWorkForm.P45 && emp.P45 != null)
                    {
                        return emp.P45.HasPostgraduateLoan;
                    }
                    // otherwise only use the starter checklist value, if that was selected as the starting work form
                    if (emp.StartingWorkForm == StartingWorkForm.StartingChecklist && emp.StarterChecklist != null)
                    {
                        return emp.StarterChecklist.HasPostgraduateLoan;
                    }
                }
            }
            else
            {
                return person.HasPostgraduateLoan;
            }
            return false;
        }



        /// <summary>
        /// Returns null unless the relevant flag is set. For starters the plan type comes from the
        /// chosen form, while protected earnings, priority and dates come from the person's own
        /// loan. If the person has no loan, those fields are left null. For non-starters the
        /// person's loan is copied into a new instance, not returned itself.
        /// </summary>
        private static StudentLoan GetStudentLoan(Person person, bool isStarter)
        {
            StudentLoan studentLoan = null;
            if (isStarter)
            {
                var emp = person.Employments?.FirstOrDefault();
                if (emp != null)
                {
                    // only use the p45 value if p45 was selected as the starting work form
                    if (emp.StartingWorkForm == StartingWorkForm.P45 && emp.P45 != null && emp.P45.HasStudentLoan)
                    {
                        studentLoan = new StudentLoan
                        {
                            PlanTypes = emp.P45.StudentLoanPlanType,
                            ProtectedEarnings = person.StudentLoan?.ProtectedEarnings,
                            Priority = person.StudentLoan?.Priority,
                            StartDate = person.StudentLoan?.StartDate,
                            EndDate = person.StudentLoan?.EndDate
                        };
                    }
                    // otherwise only use the starter checklist value, if that was selected as the starting work form
                    else if (emp.StartingWorkForm == StartingWorkForm.StartingChecklist && emp.StarterChecklist != null && emp.StarterChecklist.HasStudentLoan)
                    {
                        studentLoan = new StudentLoan
                        {
                            PlanTypes = emp.StarterChecklist.StudentLoanPlanType,
                            ProtectedEarnings = person.StudentLoan?.ProtectedEarnings,
                            Priority = person.StudentLoan?.Priority,
                            StartDate = person.StudentLoan?.StartDate,
                            EndDate = person.StudentLoan?.EndDate
                        };
                    }
                }
            }
            else if (person.HasStudentLoan && person.StudentLoan != null)
            {
                studentLoan = new StudentLoan
                {
                    PlanTypes = person.StudentLoan.PlanTypes,
                    ProtectedEarnings = person.StudentLoan.ProtectedEarnings,
                    Priority = person.StudentLoan.Priority,
                    StartDate = person.StudentLoan.StartDate,
                    EndDate = person.StudentLoan.EndDate
                };
            }
            return studentLoan;
        }

        private static DateTime? GetStartOfWorkPattern(DateTime? employmentStartDate)
        {
            // the work pattern must start on a sunday, otherwise the work pattern calendar doesn't work properly,
            // so if the employment start date doesn't start on a sunday, get the preceding sunday from the employment start date
            DateTime? startOfWorkPattern = null;
            if (employmentStartDate != null)
            {
                var employmentStart = employmentStartDate.Value;
                // Steps back one day at a time, at most six times, keeping the time of day. For
                // example, a Wednesday start moves back three days to the preceding Sunday, and a
                // Sunday start is unchanged.
                while (employmentStart.DayOfWeek != DayOfWeek.Sunday)
                {
                    employmentStart = employmentStart.AddDays(-1);
                }
                startOfWorkPattern = employmentStart;
            }
            return startOfWorkPattern;
        }


        private SgtblEmployeeCumulative GetCumulativeValuesForTaxYear(ICollection<SgtblEmployeeCumulative> cumulativeValues, DateTime? endOfTaxYear)
        {
            if (cumulativeValues == null || cumulativeValues.Count == 0 || endOfTaxYear == null)
            {
                return null;
            }

            // Matching uses full nullable DateTime equality, including the time part. If several
            // rows share the same end of tax year, the first one in collection order is returned.
            return cumulativeValues.FirstOrDefault(cv => cv.EndOfTaxYear == endOfTaxYear);
        }

        private DirectorStatus GetDirectorStatus(short? value)
        {
            // The Director status has a null value by default but historically has included 'Not director' as a value
            // Return no value for 'Not director' as this is what was used before so that it doesn't become a blank URD field after import. WorkForce-4312
            if (value == null)
            {
                return DirectorStatus.NoValue;
            }

            // Unknown codes such as 5 fall to the default and, like 0 and null, become NoValue.
            // After mapping, these cases cannot be told apart.
            switch (value)
            {
                case 0: // NotADirector = 0
                    return DirectorStatus.NoValue;
                case 1:// ShareholdingDirector = 1
                    return DirectorStatus.ShareholdingDirector;
                case 2: // OtherDirector = 2
                    return DirectorStatus.OtherDirector;
                default:
                    return DirectorStatus.NoValue;
            }
        }

        private void MapTaxCodeHistory(Person person, SgtblEmployeeDetails details)
        {
            var emp = person.Employments?.FirstOrDefault();

            if (emp == null || details == null || emp.TaxCodeHistory == null)
            {
                return;
            }

            // Each history entry on the first employment is matched to the details by Reference
            // plus TaxCodeDate. Matches are updated in place and others are appended. Rows already
            // in the details with no counterpart on the person are left untouched.
            foreach (var personTaxCodeHistory in emp.TaxCodeHistory)
            {
                // The list is created only when there is at least one entry to merge, so an empty
                // history leaves a null collection as null.
                if (details.SgtblTaxCodeHistory == null)
                {
                    details.SgtblTaxCodeHistory = new List<SgtblTaxCodeHistory>();
                }

                // Because new rows are appended to the same list that is searched, a second person
                // entry with the same key updates the row just added instead of adding a
                // duplicate.
                var sgentityTaxCodeHistory = details.SgtblTaxCodeHistory.FirstOrDefault(x => x.Reference == personTaxCodeHistory.Reference && x.TaxCodeDate == personTaxCodeHistory.TaxCodeDate);

                if (sgentityTaxCodeHistory != null)
                {
                    // Update sgentityTaxCodeHistory
                    if (sgentityTaxCodeHistory.TaxCode != personTaxCodeHistory.TaxCode)
                    {
                        sgentityTaxCodeHistory.TaxCode = personTaxCodeHistory.TaxCode;
                    }

                    if (sgentityTaxCodeHistory.Wk1BasisFlag != personTaxCodeHistory.Wk1BasisFlag)
                    {
                        // Only fields that differ are assigned, so unchanged rows receive no
                        // writes.
                        sgentityTaxCodeHistory.Wk1BasisFlag = personTaxCodeHistory.Wk1BasisFlag;
                    }
                }
                else
                {
                    // add new tax code history
                    details.SgtblTaxCodeHistory.Add(new SgtblTaxCodeHistory
                    {
                        Reference = personTaxCodeHistory.Reference,
                        ReferenceNavigation = details,
                        TaxCode = personTaxCodeHistory.TaxCode,
                        TaxCodeDate = personTaxCodeHistory.TaxCodeDate,
                        Wk1BasisFlag = personTaxCodeHistory.Wk1BasisFlag
                    });
                }
            }
        }

        private ICollection<ServiceType> GetOnlineServices(SgtblEmployeeDocumentHosting docHosting)
        {
            // A missing hosting record gives null, while a record with both flags off gives an
            // empty list. Callers can therefore tell "no record" apart from "no services".
            if (docHosting == null)
            {
                return null;
            }

            var hosting = new List<ServiceType>();
            // The flags are nullable, so only an explicit true enables a service. Upload turns on
            // both payslips and pay details.
            if (docHosting.Upload == true)
            {
                hosting.Add(ServiceType.Payslips);
                hosting.Add(ServiceType.PayDetails);
            }
            if (docHosting.EnableTimesheets == true)
            {
                hosting.Add(ServiceType.Timesheets);
            }

            return hosting;
        }

    }
}
