/*
 * Declares async upload of a file to a URL with retry, returning IResult; one overload adds
 * request headers, and both take an optional cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Common
{
    public interface IUploadFileHelper
    {
        Task<IResult> UploadFileWithRetryAsync(string uploadUrl, string pathToFile, CancellationToken cancellationToken = default(CancellationToken));

        Task<IResult> UploadFileWithRetryAsync(string uploadUrl, string pathToFile, IDictionary<string, string> additionalHeaders, CancellationToken cancellationToken = default(CancellationToken));
    }
}
