using System;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;

namespace UI.Tests
{
    /// <summary>
    /// The tiered pensions screens' scheme window over the GARRADEX element of an SDK session on a
    /// test company.
    /// </summary>
    [TestClass]
    public class GARRADEXScreenTests
    {
        [TestMethod]
        public void The_scheme_window_creates_the_tiered_scheme_under_the_name_given_and_then_renames_it()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 9, 30) });
                context.SgtblLegislationDetails.Add(new SgtblLegislationDetails { EndOfTaxYear = new DateTime(2023, 4, 5), NhspensionPayFactor = 52, NhsdefaultWtehours = 37.5 });
                context.SgtblNhspensionsCompanySettings.Add(new SgtblNhspensionsCompanySettings { Reference = 1, NhspensionsEnabled = true, NhssconRef = "", NhseconRef = "", NhsscotScon = "", NhsscotEcon = "", EmployerType = 0 });
            }))
            using (var api = company.Login())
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
