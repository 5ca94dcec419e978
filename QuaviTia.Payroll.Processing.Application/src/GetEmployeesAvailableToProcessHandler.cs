/*
 * Answers a MediatR request for the pay-run employees the session user may process for one pay
 * frequency and process date. It first checks, through PayRunEmployeeHelper, that a user exists
 * and may run that frequency; annual pay also needs a licensing check with both the licensing
 * service and account info present. It then asks the repository for available employees, passing
 * the process date and the start of its pay period. It keeps only those whose sensitivity the user
 * may see: employees with no sensitivity are dropped, AccessLower allows levels up to the user's
 * clearance, and otherwise only the exact level passes.
 */
using MediatR;
using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Domain;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Processing.Application
{
    public class GetEmployeesAvailableToProcessHandler : IRequestHandler<GetEmployeesAvailableToProcessRequest, GetEmployeesAvailableToProcessResponse>
    {
        private readonly IPayRunEmployeeRepository _payRunEmployeeRepository;
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetEmployeesAvailableToProcessHandler(IPayRunEmployeeRepository payRunEmployeeRepository, ILicencingService licencingService, ISessionSettings sessionSettings)
        {
            _payRunEmployeeRepository = payRunEmployeeRepository;
            _licencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetEmployeesAvailableToProcessResponse> Handle(GetEmployeesAvailableToProcessRequest request, CancellationToken cancellationToken)
        {
            var response = new GetEmployeesAvailableToProcessResponse();

            try
            {
                if (_sessionSettings.CurrentUser == null ||
                    !PayRunEmployeeHelper.UserCanAccessEmployeePayPeriod(_sessionSettings.CurrentUser, request.EmployeePaymentPeriod, _licencingService, request.AccountInfo))
                {
                    // A missing user or a barred frequency is not an error: the response still
                    // reports success, just with no employees.
                    response.Data = new List<PayRunEmployee>();
                }
                else
                {
                    var startOfPayPeriod = request.ProcessDate.GetStartOfPayPeriod(request.EmployeePaymentPeriod);
                    var payRunEmployees = _payRunEmployeeRepository
                        .GetAvailablePayRunEmployees(request.ProcessDate, startOfPayPeriod, request.EmployeePaymentPeriod)
                        .Where(ee => PayRunEmployeeHelper.UserCanAccessEmployeeLevel(_sessionSettings.CurrentUser, ee.Sensitivity));
                    response.Data = payRunEmployees.ToList();
                }

                response.Succeeded = true;
            }
            catch (Exception e)
            {
                // If the failure comes before Data is assigned, Data keeps the empty list from the
                // response constructor.
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return response;
        }
    }
}
