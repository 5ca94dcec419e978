/*
 * Enrols an employee in a company pension scheme by building an employee pension record plus
 * zeroed year-to-date totals rows, and queuing them on the unit of work held in State. The
 * identifier overload looks the scheme up through the company and hands it to the scheme overload,
 * which does all checks and record building. Failures are logged as validation results instead of
 * thrown, and both methods return void, so a caller cannot tell whether anything was added.
 * Nothing is saved here; the rows wait on the unit of work until it is committed elsewhere.
 */
using System;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Keeps no fields of its own; the logger and unit of work both come from State supplied by
    /// BaseDomainService.
    /// </summary>
    public class EmployeePensionService : 
        BaseDomainService,
        IEmployeePensionService
    {
        /// <summary>
        /// A null identifier is logged and ignored; otherwise the looked-up scheme goes to the
        /// other overload, which also logs and stops if the lookup gives null.
        /// </summary>
        public 
            void AddPension(IEmployee employee, PensionSchemeIdentifier pensionSchemeUid,Company company, bool isAutoenrolment, DateTime? joinedScheme = null)
        {
            if (pensionSchemeUid == null)
            {
                State.Logger.Log(new SDK.DomainServices.ValidationResult("Tried to add a pension to an employee when the pension does not exist"));
                return;
            }

            var pension = company.Navigation.PensionScheme(pensionSchemeUid);
            AddPension(employee,pension, company,isAutoenrolment,joinedScheme);
            return;
        }
        public 
            void AddPension(IEmployee employee, PensionScheme pensionScheme, Company company, bool isAutoenrolment, DateTime? joinedScheme = null)
        {

            var unitOfWork = State.UnitOfWork;

            // Read before any check, so employee must be non-null or this line throws.
            var employeeUid = employee.TypedUID;

            if (pensionScheme == null)
            {
                State.Logger.Log(new SDK.DomainServices.ValidationResult("Tried to add a pension to an employee when the pension scheme does not exist"));
                return;
            }

            var pensionSchemeUid = pensionScheme.TypedUID;

            // The scheme's typed identifier supplies the scheme reference in every new row's key,
            // so a scheme without one is rejected like a missing scheme.
            if (pensionSchemeUid == null)
            {
                State.Logger.Log(new SDK.DomainServices.ValidationResult("Tried to add a pension to an employee when the pension scheme does not exist"));
                return;
            }
            // Defaults to today's date with the time stripped; from here joinedScheme always has a
            // value, which the joinedScheme.Value call further down relies on.
            if (joinedScheme == null)
                joinedScheme = DateTime.Now.Date;

            // Duplicates are judged by scheme plus join date: rejoining the same scheme on another
            // date is allowed, but a second row with the same date is logged at Information level
            // and skipped.
            var existingEmployeePension = employee.Navigation.EmployeePension(pensionSchemeUid, joinedScheme);
            if (existingEmployeePension != null)
            {
                State.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Tried to add a pension to an employee when the employee already has one of the same type with the same date joined", SDK.DomainServices.Interfaces.ValidationResultType.Information));
                return;
            }


            // The new pension starts unnotified, with no leave date and all running amounts zero,
            // copying the scheme's contribution rates; a scheme flag of 0 means Percentage and any
            // other value means Amount, so IsEmployeeDeductionPercentageOrAmount = 1 gives Amount.
            // Deferred amounts are deducted only when the scheme is qualifying and the caller
            // passed isAutoenrolment true.
            var employeePension = new EmployeePension(State)
                                      {
                                          UID = new EmployeePensionIdentifier
                                                    {
                                                        EmployeeReference = employeeUid.Reference,
                                                        SchemeReference = pensionSchemeUid.PensionReference,
                                                        JoinedScheme = (joinedScheme ?? DateTime.Now.Date)
                                                    },
                                          ProviderNotifiedJoined = false,
                                          ProviderNotifiedLeft = false,
                                          LeftScheme = null,
                                          LocalEmployeePercentageFixAmount = pensionScheme.EmployeePercentageOrAmountToDeduct,
                                          LocalEmployeePercentageFixFlag =
                                              pensionScheme.IsEmployeeDeductionPercentageOrAmount == 0
                                                  ? PensionContributionType.Percentage
                                                  : PensionContributionType.Amount,
                                          LocalEmployerPercentageFixAmount = pensionScheme.EmployerPercentageOrAmountToDeduct,
                                          LocalEmployerPercentageFixFlag =
                                              pensionScheme.IsEmployerDeductionPercentageOrAmount == 0
                                                  ? PensionContributionType.Percentage
                                                  : PensionContributionType.Amount,
                                          OverrideCompanyScheme = false,
                                          DeductDeferredAmounts = pensionScheme.QualifyingScheme && isAutoenrolment,
                                          Override = PensionOverrideType.None,
                                          EmployeeAmount = 0.0,
                                          EmployerAmount = 0.0,
                                          AVCAmount = 0.0,
                                          SalarySacrificeAmount = 0.0,
                                          EmployeeAmountAdvanced = 0.0,
                                          EmployerAmountAdvanced = 0.0,
                                          AVCAmountAdvanced = 0.0,
                                          SalarySacrificeAmountAdvanced = 0.0,
                                          EmployeeOverrideAmount = 0.0,
                                          EmployerOverrideAmount = 0.0,
                                          DeferredEmployeeAmount = 0.0,
                                          DeferredEmployerAmount = 0.0
                                      };
            // SetPensionDefaults has an empty body, so this call leaves the pension unchanged.
            SetPensionDefaults(ref employeePension);
            // Becomes primary only if the employee has no primary pension yet, so an existing
            // primary scheme keeps that role.
            employeePension.PrimaryScheme = employee.Navigation.PrimaryPension() == null;
            unitOfWork.Add(employeePension);

            // Totals rows are keyed by the end of the tax year that contains the join date, as
            // worked out by AEDateCalculator.
            var endOfTaxYearUid = AEDateCalculator.GetEndOfTaxYear(joinedScheme ?? DateTime.Now.Date);
            var ytd = new EmployeePensionYTD(State)
                                          {
                                              UID = new EmployeePensionYTDIdentifier()
                                                        {
                                                            SchemeReference = pensionScheme.TypedUID.PensionReference, 
                                                            EmployeeReference = employeeUid.Reference,
                                                            JoinedScheme = (joinedScheme ?? DateTime.Now.Date),
                                                            EndOfTaxYear = endOfTaxYearUid
                                                        },
                                              EmployeeContributionToDate = 0,
                                              EmployerContributionToDate = 0,
                                              AVCToDate = 0,
                                              SalarySacrificeToDate = 0
                                          };
            unitOfWork.Add(ytd);

            var currentProcessDate = company.CurrentProcessDate;
            // CurrentProcessDate is nullable; when a company has no current process date the join
            // date stands in for it, so only the first totals row is added.
            var currentProcessEndOfTaxYearUid = AEDateCalculator.GetEndOfTaxYear(currentProcessDate ?? joinedScheme.Value);
            // A second zeroed totals row is added only when the company's process date falls in a
            // different tax year from the join date, e.g. joining late in one tax year while the
            // company processes the next gives two rows with different EndOfTaxYear values. At
            // most these two years get rows; years between them get none.
            if (currentProcessEndOfTaxYearUid != endOfTaxYearUid)
            {
                var ytd2 = new EmployeePensionYTD(State)
                               {
                                   UID = new EmployeePensionYTDIdentifier()
                                             {
                                                 SchemeReference = pensionScheme.TypedUID.PensionReference, 
                                                 EmployeeReference = employeeUid.Reference,
                                                 JoinedScheme = (joinedScheme ?? DateTime.Now.Date),
                                                 EndOfTaxYear = currentProcessEndOfTaxYearUid
                                             },
                                   EmployeeContributionToDate = 0,
                                   EmployerContributionToDate = 0,
                                   AVCToDate = 0,
                                   SalarySacrificeToDate = 0
                               };
                unitOfWork.Add(ytd2);
            }
        }

        /// <summary>
        /// Has no body, so calling it has no effect on the pension passed by ref.
        /// </summary>
        public void SetPensionDefaults(ref EmployeePension employeePension)
        {
        }


    }
}
