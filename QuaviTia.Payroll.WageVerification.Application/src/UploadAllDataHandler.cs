/*
 * Handles upload-all requests by awaiting UploadAllDataCommand for the request's process date and
 * copying the command result's Succeeded flag into the response. Exceptions from the command are
 * caught, so the caller receives a failed response with the exception message instead of a thrown
 * error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadAllDataHandler : MediatR.IRequestHandler<UploadAllDataRequest, UploadAllDataResponse>
    {
        private readonly UploadAllDataCommand _uploadAllDataCommand;

        public UploadAllDataHandler(UploadAllDataCommand uploadAllDataCommand)
        {
            _uploadAllDataCommand = uploadAllDataCommand;
        }

        public async Task<UploadAllDataResponse> Handle(UploadAllDataRequest request, CancellationToken cancellationToken)
        {
            UploadAllDataResponse response = new UploadAllDataResponse();

            try
            {
                var testResult = await _uploadAllDataCommand.Execute(request.ProcessDate);
                response.Succeeded = testResult.Succeeded;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
