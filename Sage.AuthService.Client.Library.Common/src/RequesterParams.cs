/*
 * Holds requester settings. ApiSigningKey has no field of its own and reads and writes through
 * KeyStorage, so KeyStorage must be set first or a NullReferenceException follows.
 */
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    public class RequesterParams : IRequesterParams
    {
        public PreviewAction PreviewAction { get; set; }
        public ILogger Logger { get; set; }
        public IRequestAuditor RequestAuditor { get; set; }
        public string ApiSigningKey { get=> KeyStorage.ReadKey(); set=> KeyStorage.WriteKey(value);}
        public IKeyStorage KeyStorage { get; set; }
    }
}
