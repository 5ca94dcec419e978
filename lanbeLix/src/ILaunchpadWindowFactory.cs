/*
 * Declares a factory that builds a launchpad window for a given client proxy.
 */
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public interface ILaunchpadWindowFactory
    {
        object CreateLaunchpadWindow(IClientProxy clientProxy);
    }
}
