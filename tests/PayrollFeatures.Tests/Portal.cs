using Microsoft.VisualStudio.TestTools.UnitTesting;
using TestSupport;

namespace PayrollFeatures.Tests
{
    /// <summary>
    /// The ESS portal stand-in on this machine, and the payroll's settings file pointing the online
    /// services at it (read once per process, so set up once for all the tests).
    /// </summary>
    [TestClass]
    public static class Portal
    {
        private static DesktopPortal _portal;

        public static EssPortal.EssPortal Instance => _portal.Portal;

        public static string Url => _portal.Url;

        [AssemblyInitialize]
        public static void Start(TestContext context)
        {
            _portal = new DesktopPortal();
        }

        [AssemblyCleanup]
        public static void Stop()
        {
            _portal.Dispose();
        }
    }
}
