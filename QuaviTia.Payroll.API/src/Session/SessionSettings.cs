using System;
using System.IO;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.API.Session
{
    /// <summary>
    /// The company, database and user of one payroll API. CurrentUser is set once the user has
    /// signed in; LicenceInfo once the licence service has been asked.
    /// </summary>
    public class SessionSettings : ISessionSettings
    {
        private const string ImportCacheFileName = "ImportCache.sqlite";

        public SessionSettings(IApiParameters apiParameters)
        {
            AccountInfo = new AccountInfo
            {
                AccountNumber = apiParameters.AccountNumber,
                SerialNumber = apiParameters.SerialNumber
            };
            UserStartupInfo = new UserInfo { Username = apiParameters.PayrollUsername, Password = apiParameters.PayrollUserPassword };
            CompanyId = apiParameters.CompanyId;
            DatabasePath = apiParameters.PayrollMdbPath;
            WorkgroupPath = apiParameters.SecureMdwPath;
            ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        public IAccountInfo AccountInfo { get; set; }

        public IPayrollUser CurrentUser { get; set; }

        public ICurrentUserInfo UserStartupInfo { get; set; }

        public ILicenceInfo LicenceInfo { get; set; }

        public string CompanyId { get; set; }

        public string DatabasePath { get; set; }

        public string ApplicationPath { get; set; }

        public string WorkgroupPath { get; set; }

        /// <summary>
        /// The import cache sits in the company database's folder.
        /// </summary>
        public string ImportCacheLocation =>
            Path.Combine(Path.GetDirectoryName(DatabasePath) ?? string.Empty, ImportCacheFileName);
    }
}
