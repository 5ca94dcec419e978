using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Application;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    /// <summary>
    /// Starts the upload tool, which sends the wage verification data of the process date in a
    /// process of its own, so the payroll does not wait for it. The tool reads the company, user
    /// and account from a configuration file written (encrypted for the current user) in the wage
    /// verification folder beside the company folder.
    /// </summary>
    public class InvokeUploadToolHandler : IRequestHandler<InvokeUploadToolRequest, InvokeUploadToolResponse>
    {
        public const string UploadToolFileName = "QuaviTia.Payroll.WageVerification.UploadTool.exe";
        public const string ConfigurationFileName = "UploadTool.config";

        private readonly ISessionSettings _settings;

        public InvokeUploadToolHandler(ISessionSettings settings)
        {
            _settings = settings;
        }

        public Task<InvokeUploadToolResponse> Handle(InvokeUploadToolRequest request, CancellationToken cancellationToken)
        {
            var response = new InvokeUploadToolResponse();
            try
            {
                var cacheLocation = Path.Combine(Directory.GetParent(Path.GetDirectoryName(_settings.DatabasePath)).FullName, "WageVerification");
                Directory.CreateDirectory(cacheLocation);

                var configurationPath = Path.Combine(cacheLocation, ConfigurationFileName);
                new WageVerificationConfiguration
                {
                    PayrollMdb = _settings.DatabasePath,
                    SecureMdw = _settings.WorkgroupPath,
                    ApplicationPath = _settings.ApplicationPath,
                    UserInfo = _settings.UserStartupInfo,
                    AccountInfo = _settings.AccountInfo,
                    CacheLocation = cacheLocation,
                    CompanyId = _settings.CompanyId,
                    ProcessDate = request.ProcessDate
                }.Save(configurationPath);

                var process = Process.Start(new ProcessStartInfo(Path.Combine(_settings.ApplicationPath, UploadToolFileName), "\"" + configurationPath + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                });
                response.Succeeded = process != null;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
