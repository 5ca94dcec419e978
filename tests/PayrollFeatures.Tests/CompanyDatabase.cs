/*
 * Sets up a throwaway company database in a new random temp folder for each instance. It creates
 * the schema from the model and saves one manager user, one company with a process date, and one
 * monthly BACS employee in a single SaveChanges. Tests then reach the same files either directly
 * through Open or through the payroll API through OpenApi, which signs in with the seeded user's
 * credentials. Dispose deletes the whole folder, so the files cannot be used after it.
 */
using System;
using System.IO;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollFeatures.Tests
{
    /// <summary>
    /// A company database made from QuaviTia.Payroll.Persistence.Models' model with a payroll
    /// manager who sees every employee, and one monthly-paid employee.
    /// </summary>
    public sealed class CompanyDatabase : IDisposable
    {
        /// <summary>
        /// The seeded employee's reference, used for both the details row and the personal row. It
        /// is public so tests can look that employee up.
        /// </summary>
        public const int Employee = 1;
        private const string Username = "MANAGER";
        private const string Password = "secret";

        public CompanyDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // One call creates both the random folder and its PAYDATA subfolder. The database goes
            // in the subfolder, while the workgroup file sits at the folder root.
            Directory.CreateDirectory(Path.Combine(Folder, "PAYDATA"));
            DatabaseFile = Path.Combine(Folder, "PAYDATA", "Payroll.mdb");
            WorkgroupFile = Path.Combine(Folder, "SECURE.MDW");
            EmployeeUuid = Guid.NewGuid();
            // The company's id on the portal, one per test, as the stand-in serves them all.
            CompanyId = Guid.NewGuid().ToString("N");

            using (var context = Open())
            {
                // The folder is always new, so EnsureCreated always builds the schema here.
                context.Database.EnsureCreated();
                // These credentials match the ones OpenApi passes to the builder, so the API signs
                // in as this user.
                context.SgtblUserNames.Add(new SgtblUserNames
                {
                    Reference = 1,
                    UserName = Username,
                    Password = Password,
                    Uuid = Guid.NewGuid().ToString("B"),
                    SecurityClearance = 9,
                    AccessLower = 1,
                    AccessMonthly = 1
                });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    ProcessDate = new DateTime(2024, 5, 31),
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd" }
                });
                // The Uuid is stored upper-case in braced form, so tests compare it against
                // EmployeeUuid formatted the same way.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = Employee,
                    Uuid = EmployeeUuid.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    PaymentMethod = "BACS",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = Employee, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2015, 4, 6) }
                });
                context.SaveChanges();
            }
        }

        public string Folder { get; }

        public string DatabaseFile { get; }

        public string WorkgroupFile { get; }

        public Guid EmployeeUuid { get; }

        public string CompanyId { get; }

        public ModelContext Open() => new ModelContext(DatabaseFile, WorkgroupFile);

        public IPayrollApi OpenApi() =>
            PayrollApiBuilder.CreateBuilder().Build("12345678", CompanyId, DatabaseFile, Username, Password, WorkgroupFile, "ABCD-1234");

        public void Dispose()
        {
            // Deletes recursively, removing the database and workgroup files together with the
            // folder.
            Directory.Delete(Folder, true);
        }
    }
}
