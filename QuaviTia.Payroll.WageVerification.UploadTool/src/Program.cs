using System;
using System.IO;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.WageVerification.Presentation;

namespace QuaviTia.Payroll.WageVerification.UploadTool
{
    /// <summary>
    /// The wage verification upload tool that the payroll starts (InvokeUploadTool) so an upload
    /// runs in a process of its own: it reads the company, user and account from the configuration
    /// file it is given, opens the payroll API on the company as that user, and uploads the wage
    /// verification data of the configuration's process date. Exit code 0 when the upload
    /// succeeded. The configuration holds the user's password and serves one run: the payroll
    /// writes a new one each time it starts the tool, so the tool removes it once it is done.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: QuaviTia.Payroll.WageVerification.UploadTool.exe <configuration file>");
                return 1;
            }

            var configuration = WageVerificationConfiguration.Load(args[0]);
            if (configuration == null)
            {
                Console.Error.WriteLine("The configuration {0} could not be read.", args[0]);
                return 1;
            }

            try
            {
                using (var api = PayrollApiBuilder.CreateBuilder().Build(
                    configuration.AccountInfo?.AccountNumber,
                    configuration.CompanyId,
                    configuration.PayrollMdb,
                    configuration.UserInfo?.Username,
                    configuration.UserInfo?.Password,
                    configuration.SecureMdw,
                    configuration.AccountInfo?.SerialNumber))
                {
                    var result = api.GetController<IWageVerificationController>().UploadAllDataAsync(configuration.ProcessDate).GetAwaiter().GetResult();
                    foreach (var message in result.Messages)
                    {
                        Console.Error.WriteLine(message);
                    }

                    return result.Succeeded ? 0 : 2;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 2;
            }
            finally
            {
                File.Delete(args[0]);
            }
        }
    }
}
