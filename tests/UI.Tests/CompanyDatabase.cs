using System;
using System.IO;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.AppServices;
using SDK.Launcher;

namespace UI.Tests
{
    /// <summary>
    /// A company database made from QuaviTia.Payroll.Persistence.Models' model in a folder of its
    /// own, which a user can log in to through SDK.API; the session loads the elements deployed
    /// beside it.
    /// </summary>
    internal sealed class CompanyDatabase : IDisposable
    {
        public CompanyDatabase(Action<ModelContext> fill)
        {
            DataFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(DataFolder, "PAYDATA"));
            DatabaseFile = Path.Combine(DataFolder, "PAYDATA", "PAYROLL.MDB");
            // The workgroup file the payroll installs beside its writable files.
            File.WriteAllText(Path.Combine(DataFolder, "secure.mdw"), string.Empty);

            using (var context = Open())
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = "MANAGER", Password = "letmein", SecurityClearance = 0, AccessMonthly = 1, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyAddress.Add(new SgtblCompanyAddress { Id = 1, Name = "Test Company", Addr1 = "1 High Street", Postcode = "NE1 1AA" });
                fill(context);
                context.SaveChanges();
            }
        }

        public string DataFolder { get; }

        public string DatabaseFile { get; }

        public ModelContext Open()
        {
            return new ModelContext(DatabaseFile, Path.Combine(DataFolder, "secure.mdw"));
        }

        public Api Login()
        {
            var company = new ClientCompany { DataFolder = DataFolder + Path.DirectorySeparatorChar, Path = DatabaseFile, Name = "Test Company" };
            return Api.GetOrCreateApi(new ClientLogin { Company = company, UserName = "MANAGER", Password = "letmein", PayrollMdwPath = DataFolder });
        }

        public void Dispose()
        {
            Directory.Delete(DataFolder, true);
        }
    }
}
