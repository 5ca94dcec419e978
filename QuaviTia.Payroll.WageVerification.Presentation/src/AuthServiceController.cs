/*
 * Exposes four auth-related operations that each start a unit of work from the injected provider,
 * send one request through that unit of work's mediator, and repackage the mediator's result as a
 * presentation Result. The unit of work is disposed before each method returns, after the response
 * has been read. The controller keeps no state between calls beyond the provider and the mapper.
 */
namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using System;
    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Shared.Presentation;
    using QuaviTia.Payroll.WageVerification.Application;

    public class AuthServiceController : IAuthServiceController, IBaseController
    {
        /// <summary>
        /// Used only by GetWatermarkCompany, to convert the domain watermark company into its DTO.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Supplies a fresh unit of work for each call.
        /// </summary>
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public AuthServiceController(
            IUnitOfWorkProvider unitOfWorkProvider, 
            IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public IResult<Uri> GetSTSCaptchaUrl(string accountNumber, string serialNumber)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetSTSCaptchaUrlRequest();
                // Waits on the mediator task while the unit of work is still open. Success,
                // messages and the URL are copied across unchanged.
                var result = unitOfWork.Mediator.Send(request).Result;
                return new Result<Uri>
                {
                    Succeeded = result.Succeeded,
                    Messages = result.Messages,
                    Data = result.Data
                };
            }
        }

        public async System.Threading.Tasks.Task<IResult> RegisterOrganisationAsync(string pendingOrgId, string accountNumber, string companyUuid)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new RegisterOrganisationRequest
                {
                    PendingOrgId = pendingOrgId,
                    AccountNumber = accountNumber,
                    CompanyUuid = companyUuid
                };
                // Awaited inside the using block, so the unit of work is disposed only after the
                // mediator finishes. Only success and messages are returned.
                var result = await unitOfWork.Mediator.Send(request);
                return new Result { Succeeded = result.Succeeded, Messages = result.Messages };
            }
        }

        public IResult<WatermarkCompanyDto> GetWatermarkCompany()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetWatermarkCompanyRequest();
                var result = unitOfWork.Mediator.Send(request).Result;
                // The domain data goes through the WatermarkCompany to WatermarkCompanyDto map.
                // Success and messages pass through as they are.
                return new Result<WatermarkCompanyDto> { 
                    Succeeded = result.Succeeded,
                    Messages = result.Messages,
                    Data = _mapper.Map<WatermarkCompanyDto>(result.Data)
                };
            }
        }

        public IResult<string> GetToken()
        {
            var result = new Result<string>();

            using (var unitOfWork = _unitOfWorkProvider.Start()) 
            {
                var request = new GetTokenRequest();
                var response = unitOfWork.Mediator.Send(request).Result;

                // On success only the token is set and Messages stays unset. On failure only the
                // messages are copied, and Data keeps its default.
                if (response.Succeeded)
                {
                    result.Data = response.Data;
                    result.Succeeded = true;
                }
                else
                {
                    result.Succeeded = false;
                    result.Messages = response.Messages;
                }

                return result;
            }
        }
    }
}
