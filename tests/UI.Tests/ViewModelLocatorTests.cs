using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// The locator the modules register their services in: a later instance replaces an earlier one
    /// (as each start of a service command does) and an unregistered service resolves to null, which
    /// the modules test for.
    /// </summary>
    [TestClass]
    public class ViewModelLocatorTests
    {
        private class Settings
        {
        }

        [TestMethod]
        public void Registering_an_instance_again_replaces_it_and_unregistered_services_resolve_to_null()
        {
            using (var locator = new ViewModelLocator())
            {
                var first = new Settings();
                var second = new Settings();

                locator.RegisterInstance(first);
                locator.RegisterInstance(second);

                Assert.AreSame(second, locator.Resolve<Settings>());
                Assert.IsNull(locator.Resolve<IDialogService>());
                Assert.AreSame(locator, locator.Resolve<IViewModelLocator>());
            }
        }
    }
}
