/*
 * Deletes one file by delegating to IDeleteFileHelper.DeleteFileWithRetry, after rejecting a null
 * request or a blank path. The helper's Succeeded flag and messages are copied into the response,
 * and any exception becomes a failed response instead of propagating.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class DeleteFileHandler : IRequestHandler<DeleteFileRequest, DeleteFileResponse>
    {
        private readonly IDeleteFileHelper _deleteFileHelper;

        public DeleteFileHandler(IDeleteFileHelper deleteFileHelper)
        {
            // The null check makes a missing helper fail at construction rather than on the first
            // request.
            _deleteFileHelper = deleteFileHelper
                ?? throw new ArgumentNullException(nameof(deleteFileHelper));
        }

        public async Task<DeleteFileResponse> Handle(DeleteFileRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                return new DeleteFileResponse
                {
                    Succeeded = false,
                    Messages = { "Request is null." }
                };
            }

            // Whitespace-only paths are rejected as well, so the helper only ever receives
            // non-blank paths.
            if (string.IsNullOrWhiteSpace(request.PathToFile))
            {
                return new DeleteFileResponse
                {
                    Succeeded = false,
                    Messages = { "Path to file is null or empty." }
                };
            }

            try
            {
                var deleteResult = await _deleteFileHelper.DeleteFileWithRetry(request.PathToFile);
                // Messages is set to a new list built by ToList, so the response does not hold the
                // helper's own collection.
                var response = new DeleteFileResponse
                {
                    Succeeded = deleteResult.Succeeded,
                    Messages = deleteResult.Messages.ToList()
                };
                return response;
            }
            catch (Exception ex)
            {
                // The inner exception's message is used when there is one; otherwise the outer
                // message is used.
                var response = new DeleteFileResponse
                {
                    Succeeded = false,
                    Messages = { $"An error occurred while deleting the file: {ex.InnerException?.Message ?? ex.Message}" }
                };
                return response;
            }
        }
    }
}
