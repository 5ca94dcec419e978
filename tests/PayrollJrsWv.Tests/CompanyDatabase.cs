/*
 * Builds a throwaway company database in its own temporary folder, seeds one payroll user and the
 * company's details and address, and opens the payroll API on it with fixed credentials. Tests
 * change rows through Change, which opens and saves its own context on each call, and Dispose
 * deletes the whole folder.
 */
using System;
using System.IO;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollJrsWv.Tests
{
    /// <summary>
    /// A company database made from the payroll's own model, in a company folder of its own under
    /// a data folder (where the JRS and wage verification stores sit beside the company folder),
    /// with one payroll user and the company's details and address.
    /// </summary>
    internal sealed class CompanyDatabase : IDisposable
    {
        internal const string AccountNumber = "12345678";
        internal const string SerialNumber = "ABCD-1234";
        /// <summary>
        /// Seeded as the user row and then used to open the API, so the two always agree.
        /// </summary>
        internal const string Username = "MANAGER";
        internal const string Password = "secret";

        internal CompanyDatabase()
        {
            // A random folder name under the temp path keeps each instance apart from every other
            // one.
            DataFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(DataFolder, "Company"));
            DatabaseFile = Path.Combine(DataFolder, "Company", "Payroll.mdb");
            WorkgroupFile = Path.Combine(DataFolder, "Company", "SECURE.MDW");
            CompanyUuid = Guid.NewGuid();

            Change(context =>
            {
                // EnsureCreated builds the schema from the payroll's model before the first rows
                // are added.
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames
                {
                    Reference = 1,
                    UserName = Username,
                    Password = Password,
                    Uuid = Guid.NewGuid().ToString("B")
                });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = CompanyUuid.ToString("B").ToUpperInvariant(),
                    ProcessDate = DateTime.Today,
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd", Addr1 = "1 Quay Street", Postcode = "BS1 4DJ" }
                });
            });
        }

        internal string DataFolder { get; }

        internal string DatabaseFile { get; }

        internal string WorkgroupFile { get; }

        internal Guid CompanyUuid { get; }

        internal void Change(Action<ModelContext> change)
        {
            // Each call gets a fresh context, which is disposed once its changes are saved.
            using (var context = new ModelContext(DatabaseFile, WorkgroupFile))
            {
                change(context);
                context.SaveChanges();
            }
        }

        internal IPayrollApi OpenApi() =>
            PayrollApiBuilder.CreateBuilder().Build(AccountNumber, CompanyUuid.ToString("B").ToUpperInvariant(), DatabaseFile, Username, Password, WorkgroupFile, SerialNumber);

        public void Dispose()
        {
            // Recursive, so it also removes any stores created under the data folder.
            Directory.Delete(DataFolder, true);
        }
    }
}
