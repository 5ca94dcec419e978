/*
 * Holds per-session state: account, current user, startup credentials, licence, company id, and
 * the database, application and workgroup paths; the import cache location is read-only.
 */
namespace QuaviTia.Payroll.Common
{
    public interface ISessionSettings
    {
        IAccountInfo AccountInfo { get; set; }

        IPayrollUser CurrentUser { get; set; }

        ICurrentUserInfo UserStartupInfo { get; set; }

        ILicenceInfo LicenceInfo { get; set; }

        string CompanyId { get; set; }

        string DatabasePath { get; set; }

        string ApplicationPath { get; set; }

        string WorkgroupPath { get; set; }

        string ImportCacheLocation { get; }
    }
}
