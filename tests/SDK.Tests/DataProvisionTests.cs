/*
 * Plugs a minimal pension provider into the data provision SDK and round-trips two contribution
 * rows through CSV. TestProvider registers ContributionBuilder for the PensionContributions export
 * and ContributionMap for both that export and the PensionOptOuts import. ContributionExport
 * writes the file named by ContributionFilename using that builder and map, and CSVImport reads it
 * back through the same map. The import therefore sees the exact columns the export wrote,
 * NiNumber then Amount. The test's finally block deletes the output folder whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SDK.DataProvision;
using SDK.DataProvision.CSV;
using SDK.DataProvision.Interfaces;

namespace SDK.Tests
{
    /// <summary>
    /// One CSV row: NiNumber in column 0 and Amount in column 1, as set by ContributionMap.
    /// </summary>
    public class Contribution
    {
        public string NiNumber { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Empty header type; the map returns null for both its header and footer row maps.
    /// </summary>
    public class ContributionHeader
    {
    }

    /// <summary>
    /// The data both directions share: the test fills its Rows, and the import returns one with the
    /// rows read back.
    /// </summary>
    public class ContributionFile : FileData<ContributionHeader, Contribution>
    {
    }

    public class ContributionMap : CSVFileMap<ContributionHeader, Contribution>
    {
        protected override void CreateMap()
        {
            // The indices fix the column order for writing and for reading.
            Map(r => r.NiNumber).Index(0);
            Map(r => r.Amount).Index(1);
        }

        /// <summary>
        /// Does nothing with a ReadException it is given.
        /// </summary>
        public override void HandleReadException(ReadException ex)
        {
        }

        /// <summary>
        /// UTF-8 serves as both the primary and the secondary encoding.
        /// </summary>
        public override ImportEncoding ImportEncoding => new ImportEncoding { Primary = Encoding.UTF8, Secondary = Encoding.UTF8 };

        public override FileCustomRowMap<ContributionHeader> FileHeaderMap => null;

        public override FileCustomRowMap<ContributionHeader> FileFooterMap => null;
    }

    public class ContributionBuilder : IDataBuilder<ContributionFile>
    {
        public string LogFolderPath { get; set; }

        public IList<ExportFileInfo> Build(ContributionFile incomingData, ExportFileInfo fileInfo)
        {
            // The incoming data is attached unchanged, and the given fileInfo is returned as the
            // only output file, with no splitting.
            fileInfo.FileData = incomingData;
            return new List<ExportFileInfo> { fileInfo };
        }

        public bool UpdateLogFiles(ContributionFile incomingData, string filename, string description, DateTime createDate)
        {
            // Reports success without writing any log.
            return true;
        }
    }

    public class ContributionFilename : FilenameGenerator
    {
        public override string Description => "Contributions";

        protected override string DoGenerateWithoutExtension(dynamic data, DateTime createDate)
        {
            // Always the same base name; with the export's extension the test expects
            // contributions.csv.
            return "contributions";
        }
    }

    public class ContributionExport : CSVExport<ContributionHeader, Contribution, ContributionFile>
    {
        /// <summary>
        /// Ties this export to PensionContributions, the type the builder and map are registered
        /// for.
        /// </summary>
        public ContributionExport() : base(ExportType.PensionContributions)
        {
        }
    }

    /// <summary>
    /// A pension provider plug-in as a provider assembly would write one: contributions go out and
    /// opt-outs come back in the same CSV layout.
    /// </summary>
    public class TestProvider : Provider
    {
        public override string ProviderName => "TestProvider";
        public override Uri ProviderWebsiteUrl => null;
        public override Uri ProviderUploadUrl => null;
        public override Bitmap ProviderLogoImage => null;
        public override bool SupportsImportFileNameIdentification => false;

        public override IEnumerable<ExportFileInfo> GetSupportedExportFileInfo()
        {
            return new List<ExportFileInfo>();
        }

        protected override void RegisterDataBuilders()
        {
            // The export looks up this builder by the PensionContributions type.
            RegisterDataBuilder(new ContributionBuilder(), ExportType.PensionContributions);
        }

        protected override void RegisterDataValidators()
        {
        }

        protected override void RegisterFileMaps()
        {
            // The same map is registered twice, once with ImportType.None for the export and once
            // with ExportType.None for the PensionOptOuts import.
            RegisterFileMap<ContributionMap>(ImportType.None, ExportType.PensionContributions);
            RegisterFileMap<ContributionMap>(ImportType.PensionOptOuts, ExportType.None);
        }
    }

    [TestClass]
    public class DataProvisionTests
    {
        [TestMethod]
        public void AProviderExportIsWrittenAsCsvAndReadBackByItsImport()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var provider = new TestProvider();
                // Expects exactly one supported export type, the PensionContributions registered
                // above.
                CollectionAssert.AreEqual(new[] { ExportType.PensionContributions }, provider.SupportedExportTypes().ToArray());

                var data = new ContributionFile();
                data.Rows.Add(new Contribution { NiNumber = "AB123456C", Amount = 12.34m });
                data.Rows.Add(new Contribution { NiNumber = "CD654321A", Amount = 5m });
                var info = new ExportFileInfo(new ContributionFilename()) { Types = new List<ExportType> { ExportType.PensionContributions } };

                // The export runs through the provider's registrations and writes into folder.
                var export = new ContributionExport().PerformExport(data, info, provider, ExportOperation.Export, folder);

                Assert.IsTrue(export.Succeeded);
                var file = export.ExportResults.Single().FilePath;
                Assert.AreEqual("contributions.csv", Path.GetFileName(file));
                Assert.IsTrue(File.Exists(file));

                // Reads the written file back under the PensionOptOuts registration.
                var import = new CSVImport<ContributionHeader, Contribution, ContributionFile>(ImportType.PensionOptOuts).PerformImport(provider, file);

                Assert.IsTrue(import.Succeeded);
                var rows = ((ContributionFile)import.Data).Rows;
                CollectionAssert.AreEqual(new[] { "AB123456C", "CD654321A" }, rows.Select(r => r.NiNumber).ToArray());
                // Decimal equality is by value, so 5m matches even if it is read back with a
                // different scale.
                CollectionAssert.AreEqual(new[] { 12.34m, 5m }, rows.Select(r => r.Amount).ToArray());
            }
            finally
            {
                // Runs whether or not the assertions pass, and only when the export created the
                // folder.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
