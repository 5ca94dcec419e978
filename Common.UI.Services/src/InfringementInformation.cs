/*
 * Plain data for one licence infringement: code, user message and shutdown flag.
 */
using Common.UI.Interfaces;

namespace Common.UI.Services
{
    public class InfringementInformation : IInfringementInformation
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public bool Shutdown { get; set; }
    }
}
