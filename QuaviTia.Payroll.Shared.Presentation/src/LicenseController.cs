/*
 * Answers licence questions: the employee limit, whether annual access is held, and the customer
 * type. Each method starts a unit of work, sends a request through its mediator, and copies
 * Succeeded, Messages and the relevant response value into a Result. The first two methods read
 * the account number and serial number from the session settings. The unit of work is disposed
 * when each method returns.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class LicenseController : ILicenseController, IBaseController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        private readonly ISessionSettings _sessionSettings;

        public LicenseController(IUnitOfWorkProvider unitOfWorkProvider, ISessionSettings sessionSettings)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _sessionSettings = sessionSettings;
        }

        /// <inheritdoc />
        public async Task<IResult<int>> GetEmployeeLimitAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            // When the session has no AccountInfo, the null-conditional operators pass null for
            // both values instead of throwing, and the request is still sent.
            var request = new GetEmployeeLimitRequest
            {
                AccountInfo = _sessionSettings.AccountInfo?.AccountNumber, 
                SerialNumber = _sessionSettings.AccountInfo?.SerialNumber
            };

            var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

            // EmployeeLimit is copied into Data whether or not Succeeded is true, so callers
            // should check Succeeded first.
            var result = new Result<int>
            {
                Succeeded = response.Succeeded,
                Messages = response.Messages,
                Data = response.EmployeeLimit
            };

            return result;
        }

        /// <inheritdoc />
        public async Task<IResult<bool>> HasAnnualAccessAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new GetHasAnnualAccessRequest
            {
                AccountInfo = _sessionSettings.AccountInfo?.AccountNumber, 
                SerialNumber = _sessionSettings.AccountInfo?.SerialNumber
            };

            // The request is sent even if both account values are null; any handling of that case
            // is left to the handler.
            var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

            var result = new Result<bool>()
            {
                Succeeded = response.Succeeded,
                Messages = response.Messages,
                Data = response.HasAnnualAccess
            };

            return result;
        }

        /// <inheritdoc />
        public async Task<IResult<CustomerType>> GetCustomerTypeAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            // Unlike the other two requests, this one carries no account data from the session.
            var request = new GetCustomerTypeRequest();

            var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

            var result = new Result<CustomerType>
            {
                Succeeded = response.Succeeded,
                Messages = response.Messages,
                Data = response.CustomerType
            };

            return result;
        }
    }
}
