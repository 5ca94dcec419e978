/*
 * Groups requester settings: preview hook, logger, auditor, signing key and key storage. The
 * preview hook takes the data by ref, so it can replace it.
 */
using Microsoft.Extensions.Logging;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public delegate void PreviewAction(ref ApiPreviewData data);

    public interface IRequesterParams
    {
        PreviewAction PreviewAction { get; set; }
        Microsoft.Extensions.Logging.ILogger Logger { get; set; }
        IRequestAuditor RequestAuditor { get; set; }
        string ApiSigningKey { get; set; }
        IKeyStorage KeyStorage { get; set; }
    }
}
