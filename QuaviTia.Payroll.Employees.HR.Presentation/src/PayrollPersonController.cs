/*
 * Passes person checks and an active head count from the presentation layer to application
 * handlers. Each method starts its own unit of work, maps any DTOs to domain persons, sends one
 * request through that unit's mediator and repackages the response's success flag, messages and
 * payload as a result. CountActiveEmployeesAsync awaits its request, while the two validation
 * methods block on the task's Result instead.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Application;
    using QuaviTia.Payroll.Employees.Application;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class PayrollPersonController : IPayrollPersonController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public PayrollPersonController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public IResult<PaymentFrequencyValidationStatus> ValidatePaymentFrequencies(IList<Shared.Presentation.PersonDto> employeesToImport)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var query = new ValidatePaymentFrequenciesRequest()
            {
                People = _mapper.Map<IList<QuaviTia.Payroll.Domain.Core.Model.Person>>(employeesToImport)
            };
            var result = unitOfWork.Mediator.Send(query);
            return new Result<PaymentFrequencyValidationStatus>()
            {
                Succeeded = result.Result.Succeeded,
                Messages = result.Result.Messages,
                Data = result.Result.Data
            };
        }

        public async Task<IResult<int>> CountActiveEmployeesAsync(System.DateTime? processDate)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var query = new CountActiveEmployeesRequest()
            {
                ProcessDate = processDate
            };
            var result = await unitOfWork.Mediator.Send(query);
            return new Result<int>()
            {
                Succeeded = result.Succeeded,
                Messages = result.Messages,
                Data = result.EmployeeCount
            };
        }

        public IResult<ICollection<IValidationResultHolder>> ValidatePerson(Shared.Presentation.PersonDto personDto)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var query = new ValidatePersonRequest()
            {
                PersonToValidate = _mapper.Map<QuaviTia.Payroll.Domain.Core.Model.Person>(personDto)
            };
            var response = unitOfWork.Mediator.Send(query);
            var result = new Result<ICollection<IValidationResultHolder>>()
            {
                Succeeded = response.Result.Succeeded,
                Messages = response.Result.Messages,
                Data = response.Result.ValidationResults
            };
            return result;
        }
    }
}
