/*
 * Builds a throwaway company database for the compliance tests and gives them ways to add rows to
 * it and open it. The constructor creates the folder tree under a random temp root, builds the
 * schema, and seeds in one save: a user, company details with address and PAYE reference,
 * submission settings and system settings. Tests call AddEmployee before any AddUpdate for the
 * same reference. They open contexts or a signed-in API over the same two files, and Dispose
 * removes the whole root.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollCompliance.Tests
{
    /// <summary>
    /// A company database made from the payroll's own model (QuaviTia.Payroll.Persistence.Models'
    /// ModelContext over the Jet stand-in), in Payroll/Data/Company under a folder of its own: one
    /// payroll user who may run every pay frequency and see every employee, the company's details,
    /// PAYE reference and submission settings, and the employees and pay run history a test adds.
    /// </summary>
    public sealed class CompanyDatabase : IDisposable
    {
        private const string AccountNumber = "12345678";
        private const string SerialNumber = "ABCD-1234";
        private const string Username = "MANAGER";
        private const string Password = "secret";
        public const string GatewayUser = "GW123456";
        public const string GatewayPassword = "gateway-pass";

        public CompanyDatabase()
        {
            Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var dataFolder = Path.Combine(Root, "Payroll", "Data", "Company");
            Directory.CreateDirectory(dataFolder);
            DatabaseFile = Path.Combine(dataFolder, "Payroll.mdb");
            WorkgroupFile = Path.Combine(dataFolder, "SECURE.MDW");

            // Open returns a fresh context over the same files each time; the using closes this
            // one once the seed rows are saved.
            using (var context = Open())
            {
                context.Database.EnsureCreated();
                // These are the user name and password that OpenApi signs in with.
                context.SgtblUserNames.Add(new SgtblUserNames
                {
                    Reference = 1, UserName = Username, Password = Password, Uuid = Guid.NewGuid().ToString("B"),
                    SecurityClearance = 9, AccessLower = 1, AccessWeekly = 1, AccessFort = 1, AccessFour = 1, AccessMonthly = 1,
                    AccessAnnually = true
                });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    ProcessDate = new DateTime(2024, 5, 31),
                    SgtblCompanyAddress = new SgtblCompanyAddress
                    {
                        Id = 1, Name = "Harbour Lights Ltd", TaxDistrict = "123", TaxRef = "AB45678",
                        Irreference2 = "A", Irreference3 = "00045678", Hmrcaddress1 = "1 Quay Street", Hmrcpostcode = "HL1 1AA"
                    }
                });
                context.SgtblSubmissionSettings.Add(new SgtblSubmissionSettings
                {
                    Id = 1, UserName = GatewayUser, Password = GatewayPassword, ContactTitle = "Mrs", ContactForenames = "Ann",
                    ContactSurname = "Pilot", ContactPhone = "01234 567890", ContactEmail = "ann@harbourlights.example"
                });
                context.SgtblSystemSettings.Add(new SgtblSystemSettings { Id = 1, VersionMajor = 28, VersionMinor = 1, VersionBuild = 300, ProgramType = 1 });
                context.SaveChanges();
            }
        }

        public string Root { get; }

        public string DatabaseFile { get; }

        public string WorkgroupFile { get; }

        /// <summary>
        /// Each call returns a new context, which the caller owns and must dispose.
        /// </summary>
        public ModelContext Open() => new ModelContext(DatabaseFile, WorkgroupFile);

        /// <summary>
        /// Signs in with the seeded user's credentials; the caller owns the returned API and
        /// disposes it.
        /// </summary>
        public IPayrollApi OpenApi() => PayrollApiBuilder.CreateBuilder().Build(AccountNumber, "COMPANY1", DatabaseFile, Username, Password, WorkgroupFile, SerialNumber);

        /// <summary>
        /// An employee paid at the given frequency, seen by every user.
        /// </summary>
        public void AddEmployee(int reference, string forename, string surname, string niNumber, string paymentPeriod,
            DateTime startDate, DateTime? endDate = null, bool onHold = false)
        {
            using (var context = Open())
            {
                // The personal record hangs off the details row, so one SaveChanges writes both
                // under the same reference. The payroll id pads the reference to three digits:
                // reference 1 gives "E001" and reference 12 gives "E012".
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = reference,
                    PaymentPeriod = paymentPeriod,
                    Sensitivity = 0,
                    TaxCode = "1257L",
                    Nicat = "A",
                    PayrollId = "E" + reference.ToString("000"),
                    Uuid = Guid.NewGuid().ToString("B"),
                    SgtblEmployeePersonal = new SgtblEmployeePersonal
                    {
                        Reference = reference, Title = "Mr", Forename = forename, Surname = surname, Ninumber = niNumber,
                        DateOfBirth = new DateTime(1980, 2, 14), Gender = "Male", Address1 = reference + " High Street",
                        Postcode = "NT1 1AA", WorksNumber = "W" + reference, WorkStartDate = startDate, WorkEndDate = endDate,
                        OnHoldFlag = onHold, Sensitivity = 0
                    }
                });
                // Each call saves and closes its own context, so the employee is in the files
                // before any later Open or OpenApi.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The pay run's update of an employee for the period, with what it paid (tax year to date
        /// figures twice the period's) and the employee as they were then.
        /// </summary>
        public void AddUpdate(int reference, string paymentPeriod, DateTime periodStart, DateTime periodEnd, DateTime processDate,
            short taxMonth, double taxablePay, double tax, double employeeNic)
        {
            using (var context = Open())
            {
                // The history ref ties the status, pay values and employee history rows together.
                // Reference 7 gives "H7-" followed by the process date as yyyyMMdd, so two updates
                // of one employee on the same process date would share a ref.
                var historyRef = $"H{reference}-{processDate:yyyyMMdd}";
                // Find looks up the personal record by its key, the reference. Without an earlier
                // AddEmployee for that reference it returns null, and copying the name fields
                // below throws.
                var personal = context.SgtblEmployeePersonal.Find(reference);
                // The year-to-date figures are the period's figures multiplied by taxMonth:
                // taxable pay of 2500 at tax month 2 gives 5000, and tax of 290.20 gives 580.40.
                // The employee history copies the personal record as it stands when this runs.
                context.SgtblUpdateStatus.Add(new SgtblUpdateStatus
                {
                    Reference = reference,
                    PeriodStart = periodStart,
                    PeriodEnd = periodEnd,
                    HistoryRef = historyRef,
                    ProcessDate = processDate,
                    TaxMonth = taxMonth,
                    PaymentPeriod = paymentPeriod,
                    SgtblPayValuesHistory = new SgtblPayValuesHistory
                    {
                        HistoryRef = historyRef, Reference = reference, ProcessDate = processDate, TaxCode = "1257L", Nicat = "A",
                        GrossForTax = taxablePay, TaxPaid = tax, GrossForNic = taxablePay, EmployeeNic = employeeNic,
                        GrossForTaxTd = taxablePay * taxMonth, TaxPaidTd = tax * taxMonth
                    },
                    SgtblEmployeeHistory = new SgtblEmployeeHistory
                    {
                        HistoryRef = historyRef, Title = personal.Title, Forename = personal.Forename, Surname = personal.Surname,
                        Ninumber = personal.Ninumber, Gender = personal.Gender, Address1 = personal.Address1,
                        Postcode = personal.Postcode, WorksNumber = personal.WorksNumber
                    }
                });
                // IgnoreQueryFilters stops any global filter on employee details from hiding the
                // row, so Single finds it whatever its state.
                var details = context.SgtblEmployeeDetails.IgnoreQueryFilters().Single(d => d.Reference == reference);
                // The last processed date is stamped on the details row alongside the new status
                // row, recording the employee as processed on this process date.
                details.LastProcessedDate = processDate;
                context.SaveChanges();
            }
        }

        public void Dispose()
        {
            // Deleting Root removes the database, the workgroup file and the whole Payroll folder
            // tree with them.
            Directory.Delete(Root, true);
        }
    }
}
