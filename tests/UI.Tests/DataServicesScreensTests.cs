using System.Linq;
using DataServices.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PensionProviders.AppServices.Interfaces;

namespace UI.Tests
{
    /// <summary>
    /// The Data Services screens' view models over the pension providers service of an SDK session,
    /// which fetches its list of providers from the Data Services stand-in (see OnlineServices).
    /// </summary>
    [TestClass]
    public class DataServicesScreensTests
    {
        [TestMethod]
        public void The_set_up_PDX_wizard_opens_on_its_introduction_with_the_providers_of_the_data_services()
        {
            OnlineServices.DataServices.AddProvider("nest", "NEST");
            OnlineServices.DataServices.AddProvider("smart", "Smart Pension");

            using (var company = new CompanyDatabase(context => { }))
            using (var api = company.Login())
            {
                var dialogs = new CountingDialogService();
                var viewModel = new SetupPDXMainViewModel(null, null, null, null, dialogs, api.Get<IAppServiceProviders>());

                viewModel.Initialise(null);

                Assert.AreEqual(0, dialogs.Messages);
                CollectionAssert.AreEqual(new[] { "nest|NEST", "smart|Smart Pension" }, viewModel.Providers.Select(p => p.name + "|" + p.friendlyName).ToArray());
                Assert.AreEqual(SetupPDXStepsEnum.SetupPDXIntro, viewModel.CurrentStep.Value);
                Assert.AreEqual(2, viewModel.Tasks.Count);
                Assert.IsTrue(viewModel.CanMoveNext);
            }
        }
    }
}
