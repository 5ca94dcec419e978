/*
 * Returns the import-cache people the current user may see, judged by pay frequency. It builds the
 * descriptions of the pay frequencies the user has access to and adds the Unknown description. It
 * then keeps each person who has at least one employment whose frequency description is in that
 * list, or whose frequency is null. Any exception is caught and reported in the response with
 * Succeeded false.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetAllImportCachePersonHandler : IRequestHandler<GetAllImportCachePersonRequest, GetAllImportCachePersonResponse>
    {
        private readonly GetEmployeesListQuery _query;
        private readonly IAccountInfo _accountInfo;
        private readonly ILicencingService _iLicencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetAllImportCachePersonHandler(GetEmployeesListQuery query, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _query = query;
            _sessionSettings = sessionSettings;
            _accountInfo = sessionSettings.AccountInfo;
            _iLicencingService = licencingService;
        }

        public async Task<GetAllImportCachePersonResponse> Handle(GetAllImportCachePersonRequest request, CancellationToken cancellationToken)
        {
            var response = new GetAllImportCachePersonResponse();
            try
            {
                var frequencies = Helper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _accountInfo, _iLicencingService);
                // Adding Unknown keeps employments with an Unknown frequency visible whatever
                // access flags the user has.
                frequencies.Add(Helper.GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));

                // Descriptions on both sides come from the same helper, so they match. Any over an
                // empty Employments list is false, so people with no employments are dropped.
                var people = _query.Execute().Where(x => x.Employments.Any(e => frequencies.Contains(Helper.GetDescriptionFromEnumValue(e.PaymentFrequency)) || e.PaymentFrequency == null));

                response.Data = people.ToList();
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return response;
        }
    }
}
