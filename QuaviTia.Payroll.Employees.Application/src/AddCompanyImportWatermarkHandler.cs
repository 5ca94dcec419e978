/*
 * Records a company-level watermark for a bank-accounts import by running the injected command,
 * and reports the outcome in the response instead of throwing. If the command throws, its message
 * goes into Messages and Succeeded is false.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.CompanyWatermark.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddCompanyImportWatermarkHandler : IRequestHandler<AddCompanyImportWatermarkRequest, AddCompanyImportWatermarkResponse>
    {
        private readonly AddCompanyImportWatermarkCommand _command;

        public AddCompanyImportWatermarkHandler(AddCompanyImportWatermarkCommand command)
        {
            _command = command;
        }

        public async Task<AddCompanyImportWatermarkResponse> Handle(AddCompanyImportWatermarkRequest request, CancellationToken cancellationToken)
        {
            var response = new AddCompanyImportWatermarkResponse();

            try
            {
                // Execute is synchronous, so Task.Run moves it onto a thread-pool thread for the
                // await.
                await Task.Run(() => _command.Execute(CompanyWatermarkActionCategory.BankAccounts, WatermarkActionType.Import));
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
