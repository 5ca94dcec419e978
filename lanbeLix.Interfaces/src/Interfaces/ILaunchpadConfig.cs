/*
 * Holds the base URI, a test-in-live flag and a test harness URL.
 */
namespace lanbeLix.Interfaces
{
    public interface ILaunchpadConfig
    {
        string BaseUri { get; }
        bool TestInLive { get; }
        string TestHarnessUrl { get; }
    }
}
