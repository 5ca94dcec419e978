/*
 * Tests the background-updates opt-in handler against an entity XML file written into a new
 * temporary folder for each test. One test reads the file, clears the opt-in, writes it back and
 * rereads it with a second handler to check the saved product id. The other test points a handler
 * at a file that does not exist. The folder is created before every test and deleted recursively
 * after it.
 */
using System.IO;
using BackgroundUpdatesOptInManager;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Platform.Tests
{
    [TestClass]
    public class BackgroundUpdatesOptInTests
    {
        private string _folder;

        [TestInitialize]
        public void CreateFolder()
        {
            // GetRandomFileName gives a fresh name, so each test starts with an empty folder and
            // never sees another test's files.
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
        }

        [TestCleanup]
        public void DeleteFolder() => Directory.Delete(_folder, true);

        private EntityFileHandler HandlerFor(string fileName) =>
            new EntityFileHandler { EntityFileLocation = _folder, EntityFileName = fileName };

        private void WriteEntity(string fileName, string productId) =>
            File.WriteAllText(Path.Combine(_folder, fileName),
                "<Entity><ProductId>" + productId + "</ProductId><Version>2.1</Version><Command>run.exe</Command></Entity>");

        [TestMethod]
        public void OptingOutWritesTheDisabledProductIdAndKeepsTheOtherElements()
        {
            WriteEntity("QuaviTia.SBD.Payroll.Silent.2.1.xml", "QuaviTia.SBD.Payroll.Silent");
            var handler = HandlerFor("QuaviTia.SBD.Payroll.Silent.2.1.xml");
            Assert.IsTrue(handler.ReadEntityFile());
            Assert.IsTrue(handler.OptedIn);

            handler.OptedIn = false;
            Assert.IsTrue(handler.UpdateEntityFile());

            // A second handler reads the file from disk again, so the assertions see what
            // UpdateEntityFile saved. The static Entity holds what this last ReadEntityFile
            // loaded.
            var reread = HandlerFor("QuaviTia.SBD.Payroll.Silent.2.1.xml");
            Assert.IsTrue(reread.ReadEntityFile());
            Assert.IsFalse(reread.OptedIn);
            Assert.AreEqual("QuaviTia.SBD.Payroll.Silent.DISABLED", EntityFileHandler.Entity.ProductId);
            Assert.AreEqual("run.exe", EntityFileHandler.Entity.Command);
        }

        [TestMethod]
        public void AMissingFileIsReportedAndNothingIsRead()
        {
            var handler = HandlerFor("QuaviTia.SBD.Payroll.Silent.9.xml");
            Assert.IsFalse(handler.ReadEntityFile());
            StringAssert.Contains(handler.ErrorMessage, "could not be found");
        }
    }
}
