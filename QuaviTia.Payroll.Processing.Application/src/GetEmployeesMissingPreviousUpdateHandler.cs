/*
 * Lists pay-run employees for one frequency and process date who appear to have missed their
 * previous pay period. It runs the same user, pay-frequency and sensitivity checks as the
 * available-employees handler, then drops anyone HasBeenPaidInPreviousPeriod treats as paid.
 * Errors are caught and returned as an unsuccessful response carrying the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Domain;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.Processing.Application
{
    public class GetEmployeesMissingPreviousUpdateHandler : IRequestHandler<GetEmployeesMissingPreviousUpdateRequest, GetEmployeesMissingPreviousUpdateResponse>
    {
        private readonly IPayRunEmployeeRepository _payRunEmployeeRepository;
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetEmployeesMissingPreviousUpdateHandler(IPayRunEmployeeRepository payRunEmployeeRepository, ILicencingService licencingService, ISessionSettings sessionSettings)
        {
            _payRunEmployeeRepository = payRunEmployeeRepository;
            _licencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetEmployeesMissingPreviousUpdateResponse> Handle(GetEmployeesMissingPreviousUpdateRequest request, CancellationToken cancellationToken)
        {
            var response = new GetEmployeesMissingPreviousUpdateResponse();

            try
            {
                if (_sessionSettings.CurrentUser == null ||
                    !PayRunEmployeeHelper.UserCanAccessEmployeePayPeriod(_sessionSettings.CurrentUser, request.EmployeePaymentPeriod, _licencingService, request.AccountInfo))
                {
                    response.Data = new List<PayRunEmployee>();
                }
                else
                {
                    var startOfPayPeriod = request.ProcessDate.GetStartOfPayPeriod(request.EmployeePaymentPeriod);
                    // An employee counts as unpaid when the end of the pay period holding
                    // LastUpdated falls more than a day before this period's start. For example,
                    // ending on day X with the new period starting on X+2 gives X < X+1, so they
                    // are kept. A null LastUpdated counts as paid and is dropped. A gap is also
                    // forgiven when weekly, fortnightly or four-weekly pay last ended in tax week
                    // 52, the next period skips week 53, and this period starts the tax year.
                    var payRunEmployees = _payRunEmployeeRepository
                        .GetAvailablePayRunEmployees(request.ProcessDate, startOfPayPeriod, request.EmployeePaymentPeriod)
                        .Where(ee => PayRunEmployeeHelper.UserCanAccessEmployeeLevel(_sessionSettings.CurrentUser, ee.Sensitivity))
                        .Where(ee => !PayRunEmployeeHelper.HasBeenPaidInPreviousPeriod(ee.LastUpdated, request.ProcessDate, ee.PaymentFrequency));
                    response.Data = payRunEmployees.ToList();
                }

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
