// Stand-in for the native payroll program's part (the MFC host, not rebuilt here): with a company
// database open, the program creates the payroll bridge (CPayrollApiHost) and makes the calls that
// need no window: the company's wage verification consent, the synchronisation of that consent
// into the company database, and the data consent. This program does that for the company
// database it is given (making a new one from the payroll's model when the file does not exist)
// and prints the results.
using System;
using System.IO;
using System.Linq;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Management.API;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace PayrollHostExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("PayrollHostExample <company database (Payroll.mdb)> <payroll user> <password> [<account number> <serial number>]");
                return 1;
            }

            var databaseFile = Path.GetFullPath(args[0]);
            var username = args[1];
            var password = args[2];
            var accountNumber = args.Length > 3 ? args[3] : string.Empty;
            var serialNumber = args.Length > 4 ? args[4] : string.Empty;
            var companyFolder = Path.GetDirectoryName(databaseFile);
            var workgroupFile = Path.Combine(companyFolder, "SECURE.MDW");

            if (!File.Exists(databaseFile))
            {
                CreateCompany(databaseFile, workgroupFile, username, password);
                Console.WriteLine($"New company database: {databaseFile}");
            }

            // The program passes the company's id in its plain form.
            var companyId = Guid.Parse(Read(databaseFile, workgroupFile, context => context.SgtblCompanyDetails.Select(c => c.Uuid).First())).ToString("D");
            var parameters = new UIParameters(new ApiParameters(accountNumber, companyId, databaseFile, username, password, workgroupFile, serialNumber));

            using (var host = new CPayrollApiHost())
            {
                Console.WriteLine($"Company: {companyId}");
                Console.WriteLine($"Wage verification consent: {host.GetWageVerificationConsentStatus(parameters)}");

                host.SyncWageVerificationDatabase(parameters);
                var status = Read(databaseFile, workgroupFile, context => context.SgtblCompanyDetails.Select(c => c.WageVerificationStatus).First());
                Console.WriteLine($"Wage verification status in the company database after synchronising: {(status.HasValue ? status.Value.ToString() : "not set")}");

                var dataConsent = host.GetDataConsentStatus(new ManagementApiParameters(accountNumber, serialNumber, null, Path.GetDirectoryName(companyFolder), workgroupFile));
                Console.WriteLine(dataConsent == null
                    ? "Data consent: not read (the management API needs the host's WPF application)"
                    : $"Data consent: agreed {dataConsent.Agreed}, necessary {dataConsent.Necessary}, personalised {dataConsent.Personalised}, analytics {dataConsent.Analytics}");
            }

            return 0;
        }

        /// <summary>A company database made from the payroll's model, with the payroll user and the company's details.</summary>
        private static void CreateCompany(string databaseFile, string workgroupFile, string username, string password)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(databaseFile));
            using (var context = new ModelContext(databaseFile, workgroupFile))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = username, Password = password, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    ProcessDate = DateTime.Today,
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Example Company" }
                });
                context.SaveChanges();
            }
        }

        private static T Read<T>(string databaseFile, string workgroupFile, Func<ModelContext, T> read)
        {
            using (var context = new ModelContext(databaseFile, workgroupFile))
            {
                return read(context);
            }
        }
    }
}
