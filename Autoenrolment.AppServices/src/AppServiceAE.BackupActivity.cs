/*
 * Declares, inside the partial AppServiceAE class, an internal enum naming three backup
 * activities: backup, restore and recover.
 */
namespace Autoenrolment.AppServices
{
    using SDK.AppServices;
    using IAppServiceAE = Interfaces.IAppServiceAE;

    public partial class AppServiceAE : BaseAppServices, IAppServiceAE
    {
        internal enum BackupActivity
        {
            Backup,
            Restore,
            Recover
        }
    }
}
