/*
 * Exposes leaver operations by mapping DTOs to domain persons, wrapping them in requests and
 * sending them through the mediator of a unit of work started and disposed within each call.
 * Importing is awaited, while listing and both validations read the task's Result, blocking until
 * the handler finishes with the unit of work still open. Each method copies the handler's success
 * flag and, where it builds them, its messages or data into a new result.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Application;
    using QuaviTia.Payroll.Shared.Presentation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class LeaverController : ILeaverController
    {
        /// <summary>
        /// Supplies the account info that Get maps into the leavers request.
        /// </summary>
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public LeaverController(ISessionSettings sessionSettings, IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public async Task<IResult> ImportLeaverAsync(string authenticationToken,
            Shared.Presentation.PersonDto cacheEmployeeDto)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var personToImport = _mapper.Map<QuaviTia.Payroll.Domain.Core.Model.Person>(cacheEmployeeDto);
            var request = new ImportLeaverRequest(authenticationToken, personToImport);
            var response = await unitOfWork.Mediator.Send(request);
            return new Result()
            {
                Succeeded = response.Succeeded,
                Messages = response.Messages
            };
        }

        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            // A null overrideDate is forwarded unchanged to the handler.
            var request = new GetLeaversRequest(overrideDate,
            _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo));
            var response = unitOfWork.Mediator.Send(request);

            var result = new Result<IList<CombinedEmployeeDto>>()
            {
                Succeeded = response.Result.Succeeded,
                Messages = response.Result.Messages,
                Data = _mapper.Map<IList<CombinedEmployeeDto>>(response.Result.CombinedEmployees)
            };

            return result;
        }

        public IResult<string> ValidateCacheEmployeeWithPayroll(Shared.Presentation.PersonDto cacheEmployee,
            Shared.Presentation.PersonDto payrollEmployee = null)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            // payrollEmployee is mapped and sent even when it is left at its null default.
            var query = new ValidateCacheEmployeeWithPayrollRequest(_mapper.Map<QuaviTia.Payroll.Domain.Core.Model.Person>(cacheEmployee), _mapper.Map<QuaviTia.Payroll.Domain.Core.Model.Person>(payrollEmployee));
            var result = unitOfWork.Mediator.Send(query);
            return new Result<string>()
            {
                Messages = result.Result.Data.Errors.Select(x => x.ErrorMessage),
                Succeeded = result.Result.Succeeded
            };
        }

        public IResult<ICollection<IValidationResultHolder>> ValidateLeaver(PersonDto personDto)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var query = new ValidateLeaverRequest(_mapper.Map<QuaviTia.Payroll.Domain.Core.Model.Person>(personDto));
            var response = unitOfWork.Mediator.Send(query);
            // Messages are not copied here, so callers get only the validation holders in Data and
            // the success flag.
            var result = new Result<ICollection<IValidationResultHolder>>()
            {
                Data = response.Result.Data,
                Succeeded = response.Result.Succeeded,
            };
            return result;
        }
    }
}
