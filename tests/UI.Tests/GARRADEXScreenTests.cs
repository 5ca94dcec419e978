using System;
using System.IO;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.AppServices;
using SDK.Launcher;

namespace UI.Tests
{
    /// <summary>
    /// The tiered pensions screens' scheme window over the GARRADEX element of an SDK session on a
    /// test company (made as tests/Pensions.Tests makes it).
    /// </summary>
    [TestClass]
    public class GARRADEXScreenTests
    {
        private string _folder;
        private string _databaseFile;

        [TestInitialize]
        public void CreateCompany()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "PAYROLL.MDB");
            File.WriteAllText(Path.Combine(_folder, "secure.mdw"), string.Empty);

            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = "MANAGER", Password = "letmein", SecurityClearance = 0, AccessMonthly = 1, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyAddress.Add(new SgtblCompanyAddress { Id = 1, Name = "Health Trust", SgtblCompanyDetails = new SgtblCompanyDetails { ProcessDate = new DateTime(2022, 9, 30) } });
                context.SgtblLegislationDetails.Add(new SgtblLegislationDetails { EndOfTaxYear = new DateTime(2023, 4, 5), NhspensionPayFactor = 52, NhsdefaultWtehours = 37.5 });
                context.SgtblNhspensionsCompanySettings.Add(new SgtblNhspensionsCompanySettings { Reference = 1, NhspensionsEnabled = true, NhssconRef = "", NhseconRef = "", NhsscotScon = "", NhsscotEcon = "", EmployerType = 0 });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void The_scheme_window_creates_the_tiered_scheme_under_the_name_given_and_then_renames_it()
        {
            var company = new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Health Trust" };
            using (var api = Api.GetOrCreateApi(new ClientLogin { Company = company, UserName = "MANAGER", Password = "letmein", PayrollMdwPath = _folder }))
            {
                var service = api.Get<IAppServiceGARRADEX>();

                // No scheme yet: the window creates one, and not without a name.
                var create = new GARRADEXCreateNewSchemeViewModel(null, service);
                create.Initialise(null);
                Assert.IsNull(create.PensionSchemeName);
                create.PensionSchemeName = " ";
                Assert.IsFalse(create.SaveCommand.CanExecute(null));
                create.PensionSchemeName = "NHS Pension Scheme";
                create.SaveCommand.Execute(null);
                Assert.IsTrue(service.PensionOperations.GetSetupStatus().Data.CompanyTieredPensionExists);

                // Opened again it shows the scheme's name, and saving renames that scheme.
                var rename = new GARRADEXCreateNewSchemeViewModel(null, service);
                rename.Initialise(null);
                Assert.AreEqual("NHS Pension Scheme", rename.PensionSchemeName);
                rename.PensionSchemeName = "NHS Pensions";
                rename.SaveCommand.Execute(null);
                Assert.AreEqual("NHS Pensions", service.PensionOperations.GetGARRADEXPensionScheme().Data.PensionDescription);
            }
        }
    }
}
