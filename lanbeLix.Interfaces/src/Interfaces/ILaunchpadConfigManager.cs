/*
 * Produces an ILaunchpadConfig through Load.
 */
namespace lanbeLix.Interfaces
{
    public interface ILaunchpadConfigManager
    {
        ILaunchpadConfig Load();
    }
}
