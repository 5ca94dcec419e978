/*
 * Lists new starters and flags those that look like existing payroll records. Get sends a starters
 * request, maps the combined employees to DTOs and passes them to ValidateCombinedEmployees, which
 * attaches a duplicate warning and entity validation errors to each one in place.
 * ValidateCacheEmployeeWithPayroll checks a single cached person the same way, looking up a match
 * only when no payroll employee is supplied. Duplicates are reported as warnings, not as a failed
 * result.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using FluentValidation;
    using FluentValidation.Results;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Employees.HR.Application;
    using GetPeopleRequest = QuaviTia.Payroll.Employees.Application.GetPeopleRequest;
    using QuaviTia.Payroll.Shared.Presentation;
    using QuaviTia.Payroll.Validation;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class StarterController : IStarterController
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        /// <summary>
        /// Shared by both duplicate checks as the warning text.
        /// </summary>
        private readonly string _genericErrorMessageForDuplicates =
            "This employee record already exists in Sage 50 Payroll. If you continue, this will create a duplicate employee record.\u200B";

        public StarterController(IMapper mapper, ISessionSettings sessionSettings, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var request = new GetStartersRequest()
            {
                OverrideDate = overrideDate,
                AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo)
            };

            var response = unitOfWork.Mediator.Send(request);

            var combinedResult = _mapper.Map<IList<CombinedEmployeeDto>>(response.Result.CombinedEmployees);

            // Runs before the result is built, so the returned DTOs already carry their
            // ValidationResults; it starts a second unit of work while this one is still open.
            ValidateCombinedEmployees(combinedResult);

            var result = new Result<IList<CombinedEmployeeDto>>()
            {
                Succeeded = response.Result.Succeeded,
                Messages = response.Result.Messages,
                Data = combinedResult
            };

            return result;
        }

        public IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee,
            PersonDto payrollEmployee = null)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var result = new Result<string>();
            var validationResult = new ValidationResult();
            //if it is not passed in , check if person exists
            if (payrollEmployee == null)
            {
                // Every payroll person is fetched and mapped, then the first one for which Matches
                // returns true against the cached person is taken; no match leaves payrollEmployee
                // null.
                var paryollPerson = unitOfWork.Mediator.Send(new GetPeopleRequest()).Result;
                payrollEmployee = _mapper.Map<IList<PersonDto>>(paryollPerson.People).FirstOrDefault(
                    p => p.Matches(cacheEmployee));
            }

            // A supplied or found payroll employee adds one warning, so the messages hold either
            // that text or nothing.
            if (payrollEmployee != null)
            {
                validationResult.Errors.Add(new ValidationFailure("Payroll Employee", _genericErrorMessageForDuplicates)
                {
                    Severity = Severity.Warning
                });
            }

            result.Messages = validationResult.Errors.Select(x => x.ErrorMessage);
            // Succeeded is true in both cases; a duplicate shows only as a message.
            result.Succeeded = true;
            return result;
        }

        public void ValidateCombinedEmployees(IList<CombinedEmployeeDto> combinedEmployees)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            // The payroll people are fetched once and reused for every combined employee.
            var paryollPerson = unitOfWork.Mediator.Send(new GetPeopleRequest()).Result;
            var payrollEmployee = _mapper.Map<IList<PersonDto>>(paryollPerson.People);
            foreach (var combinedEmployee in combinedEmployees)
            {
                var validationResult = new ValidationResult();
                if (payrollEmployee.FirstOrDefault(p => p.Matches(combinedEmployee.CacheEmployee)) != null)
                {
                    validationResult.Errors.Add(new ValidationFailure("Payroll Employee", _genericErrorMessageForDuplicates)
                    {
                        Severity = Severity.Warning
                    });
                }

                // A fresh ValidationResult replaces any earlier one on each pass, so calling this
                // twice does not stack warnings.
                combinedEmployee.ValidationResults = validationResult;
                var personValidationResult = PersonEntityValidator.Validate(_mapper.Map<Person>(combinedEmployee.CacheEmployee));
                if (personValidationResult != null && personValidationResult.Any())
                {
                    foreach (var error in personValidationResult)
                    {
                        // Entity errors without a member name get an empty property name, and
                        // unlike the duplicate warning they keep ValidationFailure's default Error
                        // severity.
                        combinedEmployee.ValidationResults.Errors.Add(new ValidationFailure(error.MemberNames?.FirstOrDefault() ?? string.Empty,
                        error.ErrorMessage));
                    }
                }
            }
        }
    }
}
