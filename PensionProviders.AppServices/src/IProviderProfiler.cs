using SDK.CrossCutting;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The profiler the pension providers element binds for its own service, so that it can be
    /// switched on (ProviderProfiler) or off (ProviderNullProfiler) apart from the SDK's.
    /// </summary>
    public interface IProviderProfiler : IProfiler
    {
    }
}
