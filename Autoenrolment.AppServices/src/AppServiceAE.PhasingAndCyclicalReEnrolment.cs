/*
 * Implements the phasing and cyclical re-enrolment operations of the auto-enrolment app service,
 * and reports problems through the returned result's Validation collection rather than by
 * throwing. Reads run inside Transaction.Query and writes inside Transaction.Command, and a write
 * scope is closed with scope.Completed(). Phasing data flows from GetPhasingState and
 * GetUpdatedPhaseablePensionSchemes to PreviewEmployeePensionChanges, then to ApplyPhaseChanges,
 * which writes the confirmed tax year end that HasUserConfirmed later compares against. Every
 * cyclical re-enrolment method except GetFirstFreeCyclicalDate first fetches the settings nearest
 * the company's CurrentProcessDate. The methods that read the window or date fields call
 * CalculateCyclicReEnrolmentDates before using them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;
using EnumMapper = SDK.AppServices.Mappers.EnumMapper;
using IValidationResult = SDK.API.Interfaces.IValidationResult;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;
using AccessRights = SDK.CrossCutting.AccessRights;
using PensionTypes = SDK.DomainServices.Interfaces.PensionTypes;
using ShowReenrolmentPromptOption = SDK.API.Interfaces.Enumerations.ShowReenrolmentPromptOption;
using CyclicalReEnrolmentPhase = Autoenrolment.AppServices.Interfaces.CyclicalReEnrolmentPhase;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAppServiceAE
    {
        /// <summary>
        /// Builds a PhasingState for one tax year end from three separate checks: whether the
        /// company is still pre-phasing, whether any pension is non-compliant with that year's
        /// legislation, and whether the user already confirmed phasing for that year end or a later
        /// one. The company, the legislation and the settings are loaded before the query scope
        /// opens and are shared by the three checks.
        /// </summary>
        public IResult<PhasingState> GetPhasingState(DateTime taxYearEnd)
        {
            Result<PhasingState> result = new Result<PhasingState>();

            Company company = AEServicesDataProxy.GetCompany();
            Legislation legislation = AEServicesDataProxy.GetLegislation(taxYearEnd);
            AutoEnrolmentSettings settings = company.Navigation.AutoEnrolmentSetting();

            // Only the IPhasingService checks run inside the scope; HasUserConfirmed is a pure
            // date comparison on settings already loaded.
            Transaction.Query<IPhasingService>(result.Validation,
                scope =>
                {
                    result.Data = new PhasingState
                    {
                        TaxYearEnd = taxYearEnd,
                        PrePhase = scope.Service.IsPrePhasingState(company, taxYearEnd),
                        AnyNonCompliantPensions = scope.Service.AnyNonCompliantPensions(company, legislation),
                        UserConfirmed = HasUserConfirmed(taxYearEnd, settings)
                    };
                });

            return result;
        }

        /// <summary>
        /// Maps every qualifying scheme to a phased DTO for the given year end, then fills in how
        /// many employee pensions point at each scheme.
        /// </summary>
        public IResult<ICollection<PhasedPensionSchemeDTO>> GetPhaseablePensionSchemes(DateTime taxYearEnd)
        {
            Result<ICollection<PhasedPensionSchemeDTO>> result = new Result<ICollection<PhasedPensionSchemeDTO>>();

            Transaction.Query(result.Validation, (scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();
                ICollection<PensionScheme> qualifyingPensionSchemeses = company.Navigation.QualifyingPensionSchemes();
                ICollection<PhasedPensionSchemeDTO> data = this.PhasedSchemeMapper.Map(qualifyingPensionSchemeses, taxYearEnd);

                foreach (PhasedPensionSchemeDTO scheme in data)
                {
                    // Finds the source scheme by Reference to get its TypedUID, so each mapped DTO
                    // must carry the Reference of a scheme in qualifyingPensionSchemeses.
                    scheme.EmployeeCount =
                        company.Navigation.EmployeePensions(qualifyingPensionSchemeses.FirstOrDefault(qs => qs.Reference == scheme.Reference).TypedUID).Count();
                }

                result.Data = data;
            }));

            return result;
        }

        /// <summary>
        /// For each qualifying scheme that is not of the Simple type, asks the phasing service to
        /// update the scheme for the year's legislation, then returns the new values alongside the
        /// old contributions, the employee count and whether any employees still need updating.
        /// </summary>
        public IResult<ICollection<PhasedPensionSchemeDTO>> GetUpdatedPhaseablePensionSchemes(DateTime taxYearEnd)
        {
            Result<ICollection<PhasedPensionSchemeDTO>> result = new Result<ICollection<PhasedPensionSchemeDTO>>();
            Transaction.Query<IPhasingService>(result.Validation, (scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();
                ICollection<PensionScheme> pensionSchemes = company.Navigation.QualifyingPensionSchemes();
                Legislation legislation = AEServicesDataProxy.GetLegislation(taxYearEnd);
                List<PhasedPensionSchemeDTO> updatedSchemes = new List<PhasedPensionSchemeDTO>();

                foreach (PensionScheme qs in pensionSchemes.Where(qs => qs.PensionType != PensionTypes.Simple))
                {
                    // The contributions are captured before UpdatePensionSchemeForLegislation
                    // runs, because the mapper at the next step reads qs after that call; a null
                    // original is reported as 0.
                    double? originalEmployeeContribution = qs.EmployeePercentageOrAmountToDeduct;
                    double? originalEmployerContribution = qs.EmployerPercentageOrAmountToDeduct;

                    // isChanged records whether the legislation update altered this scheme, and it
                    // is copied to HasBeenChanged so the caller can pick out the schemes that
                    // actually moved.
                    bool isChanged = scope.Service.UpdatePensionSchemeForLegislation(qs, legislation);
                    PhasedPensionSchemeDTO phasedScheme = this.PhasedSchemeMapper.Map(qs, taxYearEnd);
                    phasedScheme.OriginalEmployeeContribution = originalEmployeeContribution.HasValue ? originalEmployeeContribution.Value : 0;
                    phasedScheme.OriginalEmployerContribution = originalEmployerContribution.HasValue ? originalEmployerContribution.Value : 0;
                    phasedScheme.EmployeeCount = company.Navigation.EmployeePensions(qs.TypedUID).Count;
                    phasedScheme.HasBeenChanged = isChanged;
                    phasedScheme.HasEmployeesNeedingUpdate = scope.Service.HasEmployeesNeedingUpdate(company, qs, legislation);

                    updatedSchemes.Add(phasedScheme);
                }

                result.Data = updatedSchemes;
            }));
            return result;
        }

        /// <summary>
        /// Applies the per-scheme changes first, and records the phasing confirmation only if that
        /// whole step succeeded. The recorded year end is what makes GetPhasingState report
        /// UserConfirmed for this year end and any earlier one.
        /// </summary>
        public IResult ApplyPhaseChanges(CommandOperation operation, ICollection<PhasedPensionSchemeDTO> dtos, DateTime taxYearEnd)
        {
            IResult result = this.UpdatePensionSchemes(operation, dtos);

            if (result.Validation.Succeeded)
            {
                // The confirmation flag and the year end are written in a separate command after
                // the scheme commands, so a failed scheme update leaves the confirmation
                // untouched.
                Transaction.Command(operation, result.Validation, (scope =>
                {
                    AutoEnrolmentSettings settings = AEServicesDataProxy.GetCompany().Navigation.AutoEnrolmentSetting();
                    settings.PhasingUserConfirmed = true;
                    settings.PhasingConfirmationYearEnd = taxYearEnd;
                    State.UnitOfWork.Update(settings);
                    scope.Completed();
                }));
            }

            return result;
        }

        /// <summary>
        /// Previews each scheme's proposed contributions and gathers the affected employees from
        /// every scheme into one list. A scheme whose preview fails adds an error message but does
        /// not stop the others.
        /// </summary>
        public IResult<ICollection<PhasedEmployeeDTO>> PreviewEmployeePensionChanges(ICollection<PhasedPensionSchemeDTO> dtos)
        {
            Result<ICollection<PhasedEmployeeDTO>> result = new Result<ICollection<PhasedEmployeeDTO>>();
            result.Data = new List<PhasedEmployeeDTO>();
            CommandResults commandResults = new CommandResults();
            // A CommandResults replaces the default validation so that per-scheme failures can be
            // appended inside the loop.
            result.Validation = commandResults;

            Company company = AEServicesDataProxy.GetCompany();

            Transaction.Query<IPhasingService>(result.Validation, (scope =>
            {
                foreach (PhasedPensionSchemeDTO dto in dtos)
                {
                    ICollection<PhasedEmployee> phasedEmployees = null;
                    // phasedEmployees is filled only when PreviewPhaseChange returns true, and
                    // only then is it mapped and added.
                    if (scope.Service.PreviewPhaseChange(company, dto.Reference, dto.EmployeeContribution, dto.EmployerContribution, out phasedEmployees))
                    {
                        result.Data.AddRange(DTOMapper.Map<PhasedEmployee, PhasedEmployeeDTO>(phasedEmployees));
                    }
                    else
                    {
                        commandResults.Add(new ValidationResultClientImpl()
                        {
                            Description = "Unable to preview changes for pension scheme:" + dto.Reference.ToString()
                        });
                    }
                }
            }));

            return result;
        }

        /// <summary>
        /// Runs a separate command for each DTO, so each scheme is applied in its own transaction
        /// scope. A scheme that fails never reaches scope.Completed(), adds a failure message and
        /// lets the loop continue with the rest.
        /// </summary>
        private IResult UpdatePensionSchemes(CommandOperation operation, ICollection<PhasedPensionSchemeDTO> dtos)
        {
            var result = new Result();
            var commandResults = new CommandResults();
            result.Validation = commandResults;

            var company = AEServicesDataProxy.GetCompany();
            foreach (var dto in dtos)
            {
                Transaction.Command<IPhasingService>(operation, result.Validation, scope =>
                {
                    if (scope.Service.ApplyPhaseChange(company, dto.Reference, dto.EmployeeContribution, dto.EmployerContribution))
                    {
                        // Marks the caller's own DTO instance, so after the call the caller can
                        // see which schemes were applied.
                        dto.Completed = true;
                        scope.Completed();
                    }
                    else
                    {
                        commandResults.Add(new ValidationResultClientImpl()
                        {
                            Description = "Failed to update pension scheme " + dto.Reference.ToString()
                        });
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Compares the stored confirmation year end with the requested one by date only, ignoring
        /// time of day. For example, a confirmation stored for year end Y returns true when asked
        /// about Y or any earlier year end and false for a later one; no stored value returns
        /// false.
        /// </summary>
        private static bool HasUserConfirmed(DateTime taxYearEnd, Autoenrolment.DomainServices.Projections.AutoEnrolmentSettings settings)
        {
            if (settings.PhasingConfirmationYearEnd.HasValue)
            {
                return settings.PhasingConfirmationYearEnd.Value.Date >= taxYearEnd.Date;
            }

            return false;
        }

        /// <summary>
        /// Returns the cyclical re-enrolment details that apply at the company's current process
        /// date. If no settings exist, an error is added and Data is left unset.
        /// </summary>
        public IResult<CyclicalReEnrolmentDetailsDTO> GetCyclicalReEnrolmentDetails()
        {
            var result = new Result<CyclicalReEnrolmentDetailsDTO>();

            Transaction.Query(result.Validation, (scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var settings = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                if (settings == null)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        ResultType = ValidationResultType.Error,
                        Description = "There are no Cyclical Re-enrolment settings that apply for the date provided"
                    });
                    return;
                }

                // The anniversary, period, window and prompt dates read below are derived values,
                // so they must be calculated against the current process date before the DTO is
                // built.
                settings.CalculateCyclicReEnrolmentDates(company.CurrentProcessDate);

                // InfoPromptShown is stored as a boolean and is exposed as an option: true maps to
                // Always and false maps to OnlyInWindow.
                result.Data = new CyclicalReEnrolmentDetailsDTO
                {
                    AnniversaryDate = settings.AnniversaryDate,
                    CRPeriodStart = settings.CRPeriodStart,
                    CRPeriodEnd = settings.CRPeriodEnd,
                    CyclicalDate = settings.CRDate,
                    ExcludeOptOutEmployeesFromCR = settings.ExcludeOptOutEmployeesFromCR,
                    SettingsConfirmed = settings.CRSettingsConfirmed,
                    ShowReenrolmentPrompt = settings.ShowReenrolmentPrompt,
                    PromptStart = settings.PromptStart,
                    WindowStart = settings.WindowStart,
                    WindowEnd = settings.WindowEnd,
                    PromptOption = settings.InfoPromptShown ? ShowReenrolmentPromptOption.Always : ShowReenrolmentPromptOption.OnlyInWindow
                };
            }));

            return result;
        }

        /// <summary>
        /// Asks the cyclical re-enrolment service for the first free cyclical date for the company,
        /// counting from windowStart.
        /// </summary>
        public IResult<DateTime> GetFirstFreeCyclicalDate(DateTime windowStart)
        {
            var result = new Result<DateTime>();

            Transaction.Query<ICyclicalReEnrolmentService>(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                result.Data = scope.Service.GetFirstFreeCyclicalDate(company, windowStart);
            });

            return result;
        }

        /// <summary>
        /// Stores the prompt option as a boolean: Always gives true and any other option gives
        /// false. When no settings apply, nothing is changed but the scope is still completed.
        /// </summary>
        public IResult SavePromptOption(CommandOperation operation, ShowReenrolmentPromptOption option)
        {
            var result = new Result();

            Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, scope =>
            {
                var uow = State.UnitOfWork;
                var company = AEServicesDataProxy.GetCompany();
                var settings = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                if (settings != null)
                {
                    settings.InfoPromptShown = option == ShowReenrolmentPromptOption.Always;
                    uow.Update(settings);
                }

                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Marks the nearest settings as confirmed. On the first confirmation only, it requires a
        /// cyclical date and creates the settings record for the next period. Confirming settings
        /// that are already confirmed just updates them again.
        /// </summary>
        public IResult SaveSettingsConfirmed(CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, scope =>
            {
                var uow = State.UnitOfWork;
                var company = AEServicesDataProxy.GetCompany();
                var settings = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                if (settings != null)
                {
                    // Read before the flag is set to true, because it decides both the
                    // missing-date check and the creation of next-period settings.
                    bool isJustConfirmed = !settings.CRSettingsConfirmed;
                    settings.CalculateCyclicReEnrolmentDates(company.CurrentProcessDate);
                    if (isJustConfirmed && !settings.CRDate.HasValue)
                    {
                        result.Validation.Add(new ValidationResultClientImpl()
                        {
                            ResultType = ValidationResultType.Error,
                            Description = "Cyclical re-enrolment date is missing"
                        });
                        // Returning here skips the update and scope.Completed(), so the settings
                        // stay unconfirmed and the caller sees the error.
                        return;
                    }

                    settings.CRSettingsConfirmed = true;
                    uow.Update(settings);

                    if (isJustConfirmed)
                    {
                        // create settings for next period
                        DateTime nextAnniversary = scope.Service.GetNextCrAnniversaryDate(settings.CRDate.Value);

                        // Looks for a record at the next anniversary first, so repeating the
                        // confirmation flow does not add a second record for the same anniversary.
                        var existing = company.Navigation.ExactCyclicalReenrolmentDetails(nextAnniversary);
                        if (existing == null)
                        {
                            // The next period starts on the day after the current period ends. It
                            // starts unconfirmed, with no cyclical date, the information prompt
                            // unset and opted-out employees included; its end comes from the
                            // service, based on the current cyclical date.
                            var next = new CyclicalReenrolmentDetailsHistory(State)
                            {
                                CRPeriodStart = settings.CRPeriodEnd.Value.AddDays(1),
                                CRDate = null,
                                CRSettingsConfirmed = false,
                                InfoPromptShown = false,
                                ExcludeOptOutEmployeesFromCR = false,
                                ShowReenrolmentPrompt = 6,
                                CRPeriodEnd = scope.Service.GetCrPeriodEnd(settings.CRDate.Value)
                            };

                            // The anniversary is set on TypedUID, the same date that
                            // ExactCyclicalReenrolmentDetails was queried with above.
                            next.TypedUID.AnniversaryDate = nextAnniversary;
                            uow.Add(next);
                        }
                    }
                }

                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Copies the edited fields from the DTO onto the nearest settings, recalculates the
        /// derived dates, and then accepts the user's cyclical date only if it lies inside the
        /// recalculated window.
        /// </summary>
        public IResult SaveExistingCyclicalEnrolmentDetails(CommandOperation operation, CyclicalReEnrolmentDetailsDTO dto)
        {
            var result = new Result();

            Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, scope =>
            {
                var uow = State.UnitOfWork;
                var company = AEServicesDataProxy.GetCompany();
                var settings = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                if (settings != null)
                {
                    settings.CRPeriodStart = dto.CRPeriodStart;
                    settings.CRSettingsConfirmed = dto.SettingsConfirmed;
                    settings.InfoPromptShown = dto.PromptOption == ShowReenrolmentPromptOption.Always;
                    settings.ExcludeOptOutEmployeesFromCR = dto.ExcludeOptOutEmployeesFromCR;
                    settings.ShowReenrolmentPrompt = dto.ShowReenrolmentPrompt;
                    settings.CRPeriodEnd = dto.CRPeriodEnd;

                    // Recalculation must come after the copy, because the window checked below
                    // depends on the new period start and end.
                    settings.CalculateCyclicReEnrolmentDates(company.CurrentProcessDate);

                    if (settings.AreCyclicalReenrolmentSettingsPopulated)
                    {
                        // user may have edited the crdate
                        if (dto.CyclicalDate == null ||
                            dto.CyclicalDate < settings.WindowStart ||
                            dto.CyclicalDate > settings.WindowEnd)
                        {
                            string message = string.Format("Cyclical re-enrolment date is either missing or does not fall in the cyclical re-enrolment window {0} to {1}", settings.WindowStart.Value, settings.WindowEnd.Value);

                            result.Validation.Add(new ValidationResultClientImpl()
                            {
                                ResultType = ValidationResultType.Error,
                                Description = message
                            });
                        }
                        else
                        {
                            settings.CRDate = dto.CyclicalDate;
                        }
                    }

                    uow.Update(settings);
                }

                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Works out which cyclical re-enrolment prompt phase applies, optionally limited to the
        /// given employees. Data starts as None and stays None whenever an error is added.
        /// </summary>
        public IResult<CyclicalReEnrolmentPhase> CyclicalReEnrolmentPromptPhase(List<int> employeeIds = null)
        {
            var result = new Result<CyclicalReEnrolmentPhase>
            {
                Data = CyclicalReEnrolmentPhase.None
            };

            Transaction.Query<ICyclicalReEnrolmentService>(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();

                var settings = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);

                if (settings == null)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        ResultType = ValidationResultType.Error,
                        Description = "There are no Cyclical Re-enrolment settings in the Payroll data"
                    });
                    return;
                }

                settings.CalculateCyclicReEnrolmentDates(company.CurrentProcessDate);

                // Populated settings are required before WindowStart.Value is read for the
                // first-free-date lookup.
                if (settings.AreCyclicalReenrolmentSettingsPopulated == false)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        ResultType = ValidationResultType.Error,
                        Description = "Unable to calculate the cyclical re-enrolment phase as essential data is missing."
                    });
                    return;
                }

                // The first free date is searched from the start of the current window and passed
                // to GetPhase, so the phase reflects the dates still available in this window.
                var firstFree = scope.Service.GetFirstFreeCyclicalDate(company, settings.WindowStart.Value);

                var phase = scope.Service.GetPhase(company, settings, firstFree, employeeIds);

                // GetPhase returns the domain enum, which is mapped to the interface enum of the
                // same name for the caller.
                result.Data = EnumMapper.Map<Autoenrolment.DomainServices.CyclicalReEnrolmentPhase, CyclicalReEnrolmentPhase>(phase);
            });

            return result;
        }

        /// <summary>
        /// Instant callers are granted access without a lookup. Otherwise the current user has
        /// access only if at least one access right record exists for EmployeeEnrolmentExclusions;
        /// in every other case Data keeps its default of false.
        /// </summary>
        public IResult<bool> CanAccessEmployeeEnrolmentExclusions(bool IsInstant)
        {
            var result = new Result<bool>();

            if (IsInstant)
            {
                result.Data = true;
            }
            else
            {
                Transaction.Query(result.Validation, (scope =>
                {
                    // Only the current token's user is checked, and only for the single right
                    // below.
                    int[] userIds = { Token.UserId };
                    AccessRights[] accessRights = { AccessRights.EmployeeEnrolmentExclusions };

                    ICollection<AccessRight> accessRightsForUserIdsResult =
                        AEServicesDataProxy.GetAccessRights(userIds, accessRights);

                    if (accessRightsForUserIdsResult != null && accessRightsForUserIdsResult.Any())
                    {
                        result.Data = true;
                    }
                }));
            }

            return result;
        }
    }
}
