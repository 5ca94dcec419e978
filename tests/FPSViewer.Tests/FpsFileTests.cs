/*
 * Checks the FPS viewer's file handling against a sample submission deployed beside the test
 * binaries: reading it through the scrambling handler, writing it scrambled, exporting it back to
 * plain XML, and building a summary table with one row per employee. Each test gets its own
 * temporary folder, which is deleted recursively afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using FPSViewer;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace FPSViewer.Tests
{
    [TestClass]
    public class FpsFileTests
    {
        private string _folder;

        /// <summary>
        /// Resolved from the test's base directory, so the TestData folder must be deployed next to
        /// the test assembly.
        /// </summary>
        private static string SamplePath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", "FPS_sample.xml");

        [TestInitialize]
        public void CreateFolder()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
        }

        [TestCleanup]
        public void DeleteFolder() => Directory.Delete(_folder, true);

        [TestMethod]
        public void TheSampleOpensScramblesAndExportsBackToTheSameSubmission()
        {
            var handler = new XmlFileHandlerScrambled();
            XmlDocument opened = handler.Read<XmlDocument>(SamplePath);
            Assert.IsNotNull(opened);
            Assert.AreEqual(2, opened.GetElementsByTagName("Employee").Count);

            string scrambledPath = Path.Combine(_folder, "FPS_scrambled.xml");
            // Write returns true on success; the written file must hide the NI number, a surname
            // and even element names, and must not load as XML.
            Assert.IsTrue(handler.Write(opened, scrambledPath));
            string scrambled = File.ReadAllText(scrambledPath);
            StringAssert.DoesNotMatch(scrambled, new System.Text.RegularExpressions.Regex("AB123456C|Smith|Employee"));
            Assert.ThrowsException<XmlException>(() => new XmlDocument().LoadXml(scrambled));

            string exportPath = Path.Combine(_folder, "FPS_export.xml");
            // Export reverses the scrambling: the root element's outer XML equals the opened
            // document's, so nothing is lost in the round trip.
            new XmlExportManager().Export(scrambledPath, exportPath);
            var exported = new XmlDocument();
            exported.Load(exportPath);
            Assert.AreEqual(opened.DocumentElement.OuterXml, exported.DocumentElement.OuterXml);
            Assert.AreEqual("AB123456C", exported.GetElementsByTagName("NINO")[0].InnerText);
        }

        [TestMethod]
        public void TheSummaryHasOneAlignedRowPerEmployeeWithRepeatedElementsJoined()
        {
            XmlDocument document = new XmlFileHandlerScrambled().Read<XmlDocument>(SamplePath);
            XmlNode firstTitle = document.GetElementsByTagName("Ttl")[0];
            // Removing the first employee's title checks that a missing element gives an empty
            // cell rather than shifting the columns.
            firstTitle.ParentNode.RemoveChild(firstTitle);

            // Rows are built from each Employee element, and headers are element paths below it.
            var summary = new FpsSummary(document, "Employee");

            var headers = summary.Headers.ToList();
            var rows = summary.ValueRows.ToList();
            Assert.AreEqual(2, rows.Count);
            Assert.IsTrue(rows.All(r => r.Length == headers.Count));
            int title = headers.IndexOf("EmployeeDetails/Name/Ttl");
            Assert.AreEqual("", rows[0][title]);
            Assert.AreEqual("Ms", rows[1][title]);
            // The repeated address lines are joined with ", " into one cell.
            Assert.AreEqual("22 Mill Lane, Oldtown", rows[1][headers.IndexOf("EmployeeDetails/Address/Line")]);
            Assert.AreEqual("CE654321A", rows[1][headers.IndexOf("EmployeeDetails/NINO")]);
        }
    }
}
