/*
 * Helper methods for an AutoMapper profile that convert between payroll persistence rows (the
 * Sgtbl types) and the domain Person model. The build methods turn flat contact strings into named
 * EmailAddress and TelephoneNumber arrays and skip blank inputs. The loan helpers choose where
 * loan data comes from. For a starter it comes from the first employment's starting form, either
 * the P45 or the starter checklist; otherwise it comes from the person's own fields. Other helpers
 * pick a tax-year cumulative row, decode director status codes, derive online services from
 * hosting flags and build up to two bank accounts. MapTaxCodeHistory merges history into a details
 * entity in place.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public partial class PersonProfile : AutoMapper.Profile
    {
        #region Build methods

        /// <summary>
        /// Entries come out in a fixed order: online service, then electronic payslips, then
        /// personal, whatever the parameter order. Null or empty strings are skipped, but
        /// whitespace-only strings are kept because this uses IsNullOrEmpty, unlike the telephone
        /// builder. For example, ("a", "", null) yields a single PersonalEmail entry. Emails get no
        /// Id here. With all three inputs blank the result is an empty array, not null.
        /// </summary>
        public EmailAddress[] BuildEmailList(string personal, string electronicPayslips, string onlineService)
        {
            var emailList = new List<EmailAddress>();

            if (!string.IsNullOrEmpty(onlineService))
            {
                emailList.Add(new EmailAddress
                {
                    Name = CommonNames.OnlineServiceEmail,
                    Value = onlineService,
                });
            }

            if (!string.IsNullOrEmpty(electronicPayslips))
            {
                emailList.Add(new EmailAddress
                {
                    Name = CommonNames.ElectronicPayslipsEmail,
                    Value = electronicPayslips,
                });
            }

            if (!string.IsNullOrEmpty(personal))
            {
                emailList.Add(new EmailAddress
                {
                    Name = CommonNames.PersonalEmail,
                    Value = personal,
                });
            }
            
            return emailList.ToArray();
        }

        /// <summary>
        /// Null, empty or whitespace-only numbers are skipped, personal first and then mobile. Each
        /// entry gets a fresh Guid, so calling this twice with the same input gives different ids.
        /// </summary>
        public TelephoneNumber[] BuildTelephoneNumberList(string personal, string mobile)
        {
            var telephoneNumbers = new List<TelephoneNumber>();

            if (!string.IsNullOrWhiteSpace(personal))
            {
                telephoneNumbers.Add(new TelephoneNumber
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.PersonalTelephone,
                    Value = personal,
                });
            }

            if (!string.IsNullOrWhiteSpace(mobile))
            {
                telephoneNumbers.Add(new TelephoneNumber
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.MobileTelephone,
                    Value = mobile,
                });
            }

            return telephoneNumbers.ToArray();
        }
        /// <summary>
        /// Returns a one-element array holding item only when both source and item are non-null,
        /// and an empty array otherwise, never null. The source argument only serves as a presence
        /// check; its value is not copied. If TD or T is a non-nullable value type, its null check
        /// always passes.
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

        #endregion
        #region Mapping methods

        /// <summary>
        /// For a starter the answer comes only from the first employment's starting form, and the
        /// person's own HasStudentLoan flag is ignored. A StarterDeclaration reads the P45 and a
        /// StarterChecklist reads the checklist. For a non-starter the person flag is returned
        /// directly.
        /// </summary>
        private static bool HasStudentLoan(Person person, bool isStarter)
        {
            if (isStarter)
            {
                var employment = person.Employments?.FirstOrDefault();
                if (employment != null)
                {
                    // If starter declaration
                    if (employment.StartingWorkForm == StartingWorkForm.StarterDeclaration
                        && employment.P45 != null)
                    {
                        return employment.P45.HasStudentLoan;
                    }
                    // If starter checklist
                    else if (employment.StartingWorkForm == StartingWorkForm.StarterChecklist
                        && employment.StarterChecklist != null)
                    {
                        return employment.StarterChecklist.HasStudentLoan;
                    }
                }
            }
            else
            {
                return person.HasStudentLoan;
            }

            // Reached only for a starter with no employment, with an unmatched form type, or with
            // a missing P45 or checklist.
            return false;
        }
        /// <summary>
        /// Same selection rules as HasStudentLoan, but reads the postgraduate loan flags. A starter
        /// whose form data is missing also gets false.
        /// </summary>
        private static bool HasPostgraduateLoan(Person person, bool isStarter)
        {
            if (isStarter)
            {
                var employment = person.Employments?.FirstOrDefault();
                if (employment != null)
                {
                    // If starter declaration
                    if (employment.StartingWorkForm == StartingWorkForm.StarterDeclaration
                        && employment.P45 != null)
                    {
                        return employment.P45.HasPostgraduateLoan;
                    }
                    // If starter checklist
                    else if (employment.StartingWorkForm == StartingWorkForm.StarterChecklist
                        && employment.StarterChecklist != null)
                    {
                        return employment.StarterChecklist.HasPostgraduateLoan;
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
        /// Always builds a new StudentLoan rather than returning person.StudentLoan itself. For a
        /// starter, the plan types come from the P45 or checklist, and only if that form says the
        /// person has a loan. The remaining fields come from person.StudentLoan and are null when
        /// that object is null. A non-starter needs both the HasStudentLoan flag and a StudentLoan
        /// object, and all fields are then copied from it. Any other case returns null.
        /// </summary>
        private static StudentLoan GetStudentLoan(Person person, bool isStarter)
        {
            StudentLoan studentLoan = null;

            if (isStarter)
            {
                var employment = person.Employments?.FirstOrDefault();
                if (employment != null)
                {
                    // If starter declaration
                    if (employment.StartingWorkForm == StartingWorkForm.StarterDeclaration
                        && employment.P45 != null
                        && employment.P45.HasStudentLoan)
                    {
                        studentLoan = new StudentLoan
                        {
                            PlanTypes = employment.P45.StudentLoanPlanType,
                            ProtectedEarnings = person.StudentLoan?.ProtectedEarnings,
                            Priority = person.StudentLoan?.Priority,
                            StartDate = person.StudentLoan?.StartDate,
                            EndDate = person.StudentLoan?.EndDate,
                        };
                    }
                    // If starter checklist
                    else if (employment.StartingWorkForm == StartingWorkForm.StarterChecklist
                        && employment.StarterChecklist != null
                        && employment.StarterChecklist.HasStudentLoan)
                    {
                        studentLoan = new StudentLoan
                        {
                            PlanTypes = employment.StarterChecklist.StudentLoanPlanType,
                            ProtectedEarnings = person.StudentLoan?.ProtectedEarnings,
                            Priority = person.StudentLoan?.Priority,
                            StartDate = person.StudentLoan?.StartDate,
                            EndDate = person.StudentLoan?.EndDate,
                        };
                    }
                }
            }
            else
            {
                if (person.HasStudentLoan && person.StudentLoan != null)
                {
                    studentLoan = new StudentLoan
                    {
                        PlanTypes = person.StudentLoan.PlanTypes,
                        ProtectedEarnings = person.StudentLoan.ProtectedEarnings,
                        Priority = person.StudentLoan.Priority,
                        StartDate = person.StudentLoan.StartDate,
                        EndDate = person.StudentLoan.EndDate,
                    };
                }
            }

            return studentLoan;
        }
        /// <summary>
        /// Walks back one day at a time to the Sunday on or before the start date, keeping the time
        /// of day. For example, a Wednesday start moves back three days to the preceding Sunday. A
        /// Sunday start is returned unchanged, so the loop runs at most six times. No start date
        /// gives null.
        /// </summary>
        private static DateTime? GetStartOfWorkPattern(DateTime? employmentStartDate)
        {
            if (!employmentStartDate.HasValue)
            {
                return null;
            }

            var startDate = employmentStartDate.Value;
            while(startDate.DayOfWeek != DayOfWeek.Sunday)
            {
                startDate = startDate.AddDays(-1);
            }

            return startDate;
        }
        /// <summary>
        /// Returns the first row whose EndOfTaxYear equals the requested date. DateTime equality
        /// includes the time part, so the times must match too. A null or empty collection, a
        /// missing date, or no matching row each give null.
        /// </summary>
        private SgtblEmployeeCumulative GetCumulativeValuesForTaxYear(ICollection<SgtblEmployeeCumulative> cumulativeValues, DateTime? endOfTaxYear)
        {
            if (cumulativeValues == null || cumulativeValues.Count == 0 || !endOfTaxYear.HasValue)
            {
                return null;
            }

            return cumulativeValues.FirstOrDefault(cv => cv.EndOfTaxYear == endOfTaxYear);
        }
        /// <summary>
        /// Code 1 maps to FullyActive and code 2 to ActiveSignProxy. Null, 0 and any other number
        /// all give None.
        /// </summary>
        private DirectorStatus GetDirectorStatus(short? value)
        {
            if (!value.HasValue)
            {
                return DirectorStatus.None;
            }
            else if (value.HasValue)
            {
                switch (value)
                {
                    // Breaks out of the switch so that 0 falls through to the final None, the same
                    // as an unknown code.
                    case 0:
                        break;
                    case 1:
                        return DirectorStatus.FullyActive;
                    case 2:
                        return DirectorStatus.ActiveSignProxy;
                }
            }
            
            return DirectorStatus.None;
        }
        /// <summary>
        /// Merges the first employment's tax code history into the details entity in place. Rows
        /// are matched on the pair (Reference, TaxCodeDate). Nothing is removed, so rows already in
        /// details with no source counterpart are kept. Nothing happens if there is no employment,
        /// no details or no source history.
        /// </summary>
        private void MapTaxCodeHistory(Person person, SgtblEmployeeDetails details)
        {
            var firstEmployment = person.Employments?.FirstOrDefault();
            if (firstEmployment == null || details == null || firstEmployment.TaxCodeHistory == null)
            {
                return;
            }
            foreach (var entity in firstEmployment.TaxCodeHistory)
            {
                // The target list is created only when there is at least one source entry, so an
                // empty source history leaves a null collection as it was.
                if (details.SgtblTaxCodeHistory == null)
                {
                    details.SgtblTaxCodeHistory = new List<SgtblTaxCodeHistory>();
                }
                #region Add or update to Taxcode History
                var existingTaxCodeHistoryItem = details.SgtblTaxCodeHistory.FirstOrDefault(
                    x => x.Reference == entity.Reference &&
                         x.TaxCodeDate == entity.TaxCodeDate
                        );
                // For a matching row only TaxCode and Wk1BasisFlag are refreshed, and each is
                // assigned only when it differs. Reference and date are the key and stay as they
                // are.
                if (existingTaxCodeHistoryItem != null)
                {
                    if (existingTaxCodeHistoryItem.TaxCode != entity.TaxCode)
                        existingTaxCodeHistoryItem.TaxCode = entity.TaxCode;
                    if (existingTaxCodeHistoryItem.Wk1BasisFlag != entity.Wk1BasisFlag)
                        existingTaxCodeHistoryItem.Wk1BasisFlag = entity.Wk1BasisFlag;
                }
                else
                {
                    #region Add taxCodeItem to Details TaxCodeHistory collection
                    // New rows are appended to the same list that later iterations search. A later
                    // source entry with the same Reference and date then updates this row instead
                    // of adding a duplicate. ReferenceNavigation links the row back to its parent
                    // details.
                    details.SgtblTaxCodeHistory.Add(new SgtblTaxCodeHistory
                    {
                        Reference = entity.Reference,
                        ReferenceNavigation = details,
                        TaxCode = entity.TaxCode,
                        TaxCodeDate = entity.TaxCodeDate,
                        Wk1BasisFlag = entity.Wk1BasisFlag,
                    });
                    #endregion
                }
                #endregion
            }
        }
        /// <summary>
        /// A null hosting row gives null rather than an empty list. The nullable flags count only
        /// when they are true, so null is treated as false. For example, Upload true with
        /// EnableTimesheets null yields [DocumentHosting, OnlineSubmission]. A row with neither
        /// flag set gives an empty list.
        /// </summary>
        private ICollection<ServiceType> GetOnlineServices(SgtblEmployeeDocumentHosting docHosting)
        {
            if (docHosting != null)
            {
                var hostingServices = new List<ServiceType>();
                if (docHosting.Upload == true)
                {
                    hostingServices.Add(ServiceType.DocumentHosting);
                    hostingServices.Add(ServiceType.OnlineSubmission);
                }
                if (docHosting.EnableTimesheets == true)
                {
                    hostingServices.Add(ServiceType.PortalTimesheets);
                }
                return hostingServices;
            }
            return null;
        }
        /// <summary>
        /// One persistence row holds two sets of bank columns, and each set becomes a BankAccount
        /// only if IsValidBankAccount accepts its sort code and account number. Because the two
        /// checks are independent, the second account can appear alone and then sits at index 0.
        /// All ids are fresh Guids on every call.
        /// </summary>
        private BankAccount[] BuildEmployeeBankAccounts(SgtblEmployeeBankAccount payrollBankAccounts)
        {
            ICollection<BankAccount> employeeBankAccounts = null;
            if (payrollBankAccounts != null)
            {
                if(IsValidBankAccount(payrollBankAccounts.SortCode, payrollBankAccounts.BankAcctNumber))
                {
                    if (employeeBankAccounts == null)
                    {
                        employeeBankAccounts = new List<BankAccount>();
                    }
                    // The bank name, telephone and address are copied even when blank, so every
                    // account carries exactly one bank telephone entry. The account type is
                    // converted from the stored description text by EnumHelper.
                    employeeBankAccounts.Add(
                        new BankAccount
                        {
                            Id = Guid.NewGuid(),
                            SortCode = payrollBankAccounts.SortCode,
                            AccountNumber = payrollBankAccounts.BankAcctNumber,
                            Name = payrollBankAccounts.BankAcctName,
                            BacsReference = payrollBankAccounts.Bacsreference,
                            AccountType = EnumHelper.GetValueFromDescription<BankAccountType>(payrollBankAccounts.BankAcctType),
                            RollNumber = payrollBankAccounts.BldSocNumber,
                            InternationalBankAccountNumber = payrollBankAccounts.Iban,
                            Bank = new Bank
                            {
                                Id = Guid.NewGuid(),
                                Name = payrollBankAccounts.BankName,
                                BankIdentifierCode = payrollBankAccounts.Iban,
                                TelephoneNumbers =
                                    new List<TelephoneNumber>
                                    {
                                        new TelephoneNumber
                                        {
                                            Id = Guid.NewGuid(),
                                            Name = CommonNames.FirstBankAccountTelephone,
                                            Value = payrollBankAccounts.BankTelephone,
                                        },
                                    },
                                Address = new Address
                                {
                                    Id = Guid.NewGuid(),
                                    Line1 = payrollBankAccounts.BankAddress1,
                                    Line2 = payrollBankAccounts.BankAddress2,
                                    Line3 = payrollBankAccounts.BankAddress3,
                                    Line4 = payrollBankAccounts.BankAddress4,
                                    Line5 = payrollBankAccounts.BankAddress5,
                                    Postcode = payrollBankAccounts.BankPostcode,
                                },
                            },
                        }
                    );
                }
                // Checked separately from the first set, so an invalid first account does not
                // prevent the second from being added.
                if(IsValidBankAccount(payrollBankAccounts.SecondSortCode, payrollBankAccounts.SecondBankAcctNumber))
                {
                    if (employeeBankAccounts == null)
                    {
                        employeeBankAccounts = new List<BankAccount>();
                    }
                    employeeBankAccounts.Add(
                        new BankAccount
                        {
                            Id = Guid.NewGuid(),
                            SortCode = payrollBankAccounts.SecondSortCode,
                            AccountNumber = payrollBankAccounts.SecondBankAcctNumber,
                            Name = payrollBankAccounts.SecondBankAcctName,
                            BacsReference = payrollBankAccounts.SecondBacsreference,
                            AccountType = EnumHelper.GetValueFromDescription<BankAccountType>(payrollBankAccounts.SecondBankAcctType),
                            RollNumber = payrollBankAccounts.SecondBldSocNumber,
                            InternationalBankAccountNumber = payrollBankAccounts.SecondAcctIban,
                            Bank = new Bank
                            {
                                Id = Guid.NewGuid(),
                                Name = payrollBankAccounts.SecondBankName,
                                BankIdentifierCode = payrollBankAccounts.SecondAcctIban,
                                TelephoneNumbers =
                                    new List<TelephoneNumber>
                                    {
                                        new TelephoneNumber
                                        {
                                            Id = Guid.NewGuid(),
                                            Name = CommonNames.SecondBankAccountTelephone,
                                            Value = payrollBankAccounts.SecondBankTelephone,
                                        },
                                    },
                                Address = new Address
                                {
                                    Id = Guid.NewGuid(),
                                    Line1 = payrollBankAccounts.SecondBankAddress1,
                                    Line2 = payrollBankAccounts.SecondBankAddress2,
                                    Line3 = payrollBankAccounts.SecondBankAddress3,
                                    Line4 = payrollBankAccounts.SecondBankAddress4,
                                    Line5 = payrollBankAccounts.SecondBankAddress5,
                                    Postcode = payrollBankAccounts.SecondBankPostcode,
                                },
                            },
                        }
                    );
                }
            }

            // Null when the row is null or neither account passes validation; never an empty
            // array.
            return employeeBankAccounts?.ToArray();
        }
        /// <summary>
        /// An account counts only when the sort code is neither blank nor one of the two
        /// placeholder values, an unfilled mask or all zeros, and the account number is not blank.
        /// For example, sort code "00-00-00" with account number "12345678" is rejected.
        /// </summary>
        private bool IsValidBankAccount(string sortCode, string accountNumber)
        {
            return
                !string.IsNullOrWhiteSpace(sortCode)
                && sortCode != "  -  -  "
                && sortCode != "00-00-00"
                && !string.IsNullOrWhiteSpace(accountNumber);
        }
        #endregion
    }
}
