/*
 * Reads, counts, adds and checks new-starter employee records for the presentation layer. Each
 * public method opens its own unit of work, sends one or more mediator requests through it and
 * copies the response's success flag and messages into a result object, using AutoMapper to
 * convert between DTOs and domain people. The synchronous methods wait on each mediator task
 * through its Result property. Loading starters from the web service is asynchronous and runs in
 * two steps: first it reads the payroll dates and the emergency tax code, then it fetches the
 * starters and stores them. Each listed starter is checked both for a matching payroll employee
 * and against the domain person rules.
 */
using AutoMapper;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.TaxParameters;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class StarterController : IStarterController, IBaseController
    {
        #region Fields
        /// <summary>
        /// Supplies the account info used when reading starters and the company id sent to the
        /// starters web service.
        /// </summary>
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        private readonly ILogger _logger;
        /// <summary>
        /// Warning text added by both duplicate checks whenever a matching payroll employee is
        /// found.
        /// </summary>
        private readonly string _genericErrorMessageForDuplicates = "This employee record already exists in Sage 50 Payroll. If you continue, this will create a duplicate employee record." + (char)0x200B;
        #endregion

        #region Constructors
        public StarterController(IMapper mapper, ISessionSettings sessionSettings, IUnitOfWorkProvider unitOfWorkProvider, ILogger logger)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
            // Only the logger is null-checked here; the other dependencies are stored as given.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Waits on the count request, and the starter count from the response becomes Data.
        /// </summary>
        public IResult<int> Count()
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                CountStartersRequest query = new CountStartersRequest();
                Task<CountStartersResponse> task = unitOfWork.Mediator.Send(query);
                return new Result<int> { Succeeded = task.Result.Succeeded, Messages = task.Result.Messages, Data = task.Result.Starters };
            }
        }

        /// <summary>
        /// The optional override date and the session's mapped account info go into the request.
        /// Each mapped record then gets its validation results before being returned, so callers
        /// receive the warnings with the data.
        /// </summary>
        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                GetStartersRequest request = new GetStartersRequest
                {
                    OverrideDate = overrideDate,
                    AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo)
                };
                Task<GetStartersResponse> task = unitOfWork.Mediator.Send(request);
                var combinedEmployees = _mapper.Map<IList<CombinedEmployeeDto>>(task.Result.CombinedEmployees);
                // Fills in ValidationResults on each DTO in place and opens a separate unit of
                // work to load the payroll people.
                ValidateCombinedEmployees(combinedEmployees);

                return new Result<IList<CombinedEmployeeDto>>
                {
                    Succeeded = task.Result.Succeeded,
                    Messages = task.Result.Messages,
                    Data = combinedEmployees
                };
            }
        }

        /// <summary>
        /// Maps the DTOs to domain people and adds them in one request, and Data repeats the
        /// success flag.
        /// </summary>
        public IResult<bool> Add(IEnumerable<PersonDto> personDtos)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new AddStartersRequest
                {
                    People = _mapper.Map<List<Person>>(personDtos)
                };
                Task<AddStartersResponse> task = unitOfWork.Mediator.Send(request);

                return new Result<bool>
                {
                    Succeeded = task.Result.Succeeded,
                    Messages = task.Result.Messages,
                    Data = task.Result.Succeeded
                };
            }
        }


        /// <summary>
        /// Uses two units of work in sequence. The first reads the payroll dates and the emergency
        /// tax code. The second fetches the starters, maps them and adds them. The emergency tax
        /// code stays empty if its request reports failure, and the people are still mapped with
        /// that empty code.
        /// </summary>
        public async Task<IResult> GetAndCacheStartersFromServiceAsync(string authenticationToken)
        {
            DateTime? endOfTaxYear = null, processDate = null;
            string emergencyTaxCode = string.Empty;
            DateTime? startOfTaxYear = null;

            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                GetPayrollDatesRequest getPayrollDatesRequest = new GetPayrollDatesRequest();
                GetPayrollDatesResponse getPayrollDatesResponse = await unitOfWork.Mediator.Send(getPayrollDatesRequest);
                // A failed dates request ends the method with a failure result that carries no
                // messages.
                if (!getPayrollDatesResponse.Succeeded)
                    return new Result<string> { Succeeded = false, };

                processDate = getPayrollDatesResponse.ProcessDate;
                endOfTaxYear = getPayrollDatesResponse.EndOfTaxYear;
                // The start of the tax year is kept for the per-starter mapper built in the second
                // unit of work.
                startOfTaxYear = getPayrollDatesResponse.StartOfTaxYear;

                try
                {
                    // Assumes both dates are set once the dates request succeeded; a null here
                    // throws InvalidOperationException, which is logged and returned as a failure.
                    var request = new GetEmergencyTaxCodeRequest
                    {
                        ProcessDate = processDate.Value,
                        EndOfTaxYear = endOfTaxYear.Value,
                    };

                    var response = await unitOfWork.Mediator.Send(request);
                    if (response.Succeeded)
                    {
                        emergencyTaxCode = response.EmergencyTaxCode;
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error occurred while getting and caching starters from service.");
                    // Any exception from the tax-code lookup, including a missing date, is logged
                    // and turned into a failure result, so the second unit of work never starts.
                    return ex.ToFailure<string>();
                }
            }

            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    var request = new GetStartersFromServiceRequest(_sessionSettings.CompanyId, authenticationToken);
                    var response = await unitOfWork.Mediator.Send(request);
                    // Builds every person from the emergency tax code and the start of the tax
                    // year read earlier.
                    var mapper = new MapPersonDtoFromEssStarterDto(emergencyTaxCode, startOfTaxYear);

                    // If the web service call failed, return.
                    if (!response.Succeeded)
                    {
                        // A failed service call still sends the company import watermark request.
                        // The failure result then merges both responses' messages through Union,
                        // which drops any repeated message.
                        AddCompanyImportWatermarkRequest addCIRequest = new AddCompanyImportWatermarkRequest();
                        AddCompanyImportWatermarkResponse addCIResponse = await unitOfWork.Mediator.Send(addCIRequest);

                        return new Result { Succeeded = false, Messages = response.Messages.Union(addCIResponse.Messages) };
                    }
                    // Select is lazy, so CreatePerson runs only when AutoMapper enumerates the
                    // sequence during the Map call below.
                    var people = response.Starters?.Select(starter => mapper.CreatePerson(starter));

                    var addStartersRequest = new AddStartersRequest
                    {
                        People = _mapper.Map<List<Person>>(people)
                    };
                    var addStartersResponse = await unitOfWork.Mediator.Send(addStartersRequest);

                    return new Result { Succeeded = addStartersResponse.Succeeded, Messages = addStartersResponse.Messages };
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error occurred while getting and caching starters from service.");
                    return ex.ToFailure<string>();
                }
            }
        }
        /// <summary>
        /// Checks one cache employee for a duplicate. When no payroll employee is passed in, it
        /// loads all people and takes the first one that Matches the cache employee. Succeeded is
        /// always true, so a duplicate shows up only as a message. For example, a match gives one
        /// warning message, and no match gives an empty message list.
        /// </summary>
        public IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                Result<string> result = new Result<string>();

                var validationResults = new ValidationResult();
                if (payrollEmployee == null)
                {
                    Task<GetPeopleResponse> task =
                    unitOfWork.Mediator.Send(new GetPeopleRequest());
                    payrollEmployee = _mapper.Map<IList<PersonDto>>(task.Result.People).FirstOrDefault(p => p.Matches(cacheEmployee));
                }

                if (payrollEmployee != null)
                {
                    validationResults.Errors.Add(new ValidationFailure("Payroll Employee", _genericErrorMessageForDuplicates)
                    {
                        Severity = FluentValidation.Severity.Warning
                    });
                }
                result.Messages = validationResults.Errors.Select(x => x.ErrorMessage);
                result.Succeeded = true;
                return result;
            }
        }

        /// <summary>
        /// Loads the payroll people once and checks each combined employee against that list. Each
        /// record's ValidationResults is replaced, not added to, so rerunning this clears earlier
        /// results.
        /// </summary>
        public void ValidateCombinedEmployees(IList<CombinedEmployeeDto> combinedEmployees)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkProvider.Start())
            {
                Task<GetPeopleResponse> task =
                unitOfWork.Mediator.Send(new GetPeopleRequest());
                var people = _mapper.Map<IList<PersonDto>>(task.Result.People);
                foreach (CombinedEmployeeDto combinedEmployee in combinedEmployees)
                {
                    var payrollVr = new ValidationResult();
                    if (people.FirstOrDefault(p => p.Matches(combinedEmployee.CacheEmployee)) != null)
                    {
                        payrollVr.Errors.Add(new ValidationFailure("Payroll Employee", _genericErrorMessageForDuplicates)
                        {
                            Severity = FluentValidation.Severity.Warning
                        });
                    }

                    // The duplicate warning is set first, and the domain rule failures are then
                    // appended to the same result.
                    combinedEmployee.ValidationResults = payrollVr;
                    // Maps the cache employee to a domain Person and runs the person entity rules.
                    // A null or empty outcome adds nothing.
                    var personDomainValid = PersonEntityValidator.Validate(_mapper.Map<Person>(combinedEmployee.CacheEmployee));

                    if (personDomainValid != null && personDomainValid.Any())
                    {
                        foreach (var invalidModel in personDomainValid)
                        {
                            // Uses the first member name of each rule failure as the property
                            // name, or an empty string when it has none. These failures are
                            // created without a severity, so FluentValidation's default severity
                            // of Error applies, while the duplicate check stays a Warning.
                            combinedEmployee.ValidationResults.Errors.Add(
                                new ValidationFailure(invalidModel.MemberNames?.FirstOrDefault() ?? string.Empty,
                                invalidModel.ErrorMessage));
                        }
                    }
                }
            }
        }
        #endregion
    }
}
