/*
 * Asks the licencing service whether the account and serial number have annual access. The
 * synchronous service call runs inside Task.Run. An exception from it is rethrown at the await and
 * turned into a failed response.
 */
using MediatR;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetHasAnnualAccessHandler : IRequestHandler<GetHasAnnualAccessRequest, GetHasAnnualAccessResponse>
    {
        private readonly ILicencingService _licencingService;

        public GetHasAnnualAccessHandler(ILicencingService licencingService)
        {
            _licencingService = licencingService;
        }

        public async Task<GetHasAnnualAccessResponse> Handle(GetHasAnnualAccessRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // Task.Run moves the blocking licence call onto the thread pool, and an exception
                // inside it surfaces at this await, where the catch below handles it.
                var hasAnnualAccess = await Task.Run(()=> {

                       return _licencingService.HasAnnualAccess(request.AccountInfo, request.SerialNumber);

                   });

                return new GetHasAnnualAccessResponse { Succeeded = true, HasAnnualAccess = hasAnnualAccess };
            }
            catch (Exception ex)
            {
                // HasAnnualAccess stays false in a failed response.
                var response = new GetHasAnnualAccessResponse { Succeeded = false };
                response.Messages?.Add(ex.Message);
                return response;
            }
        }
    }
}
