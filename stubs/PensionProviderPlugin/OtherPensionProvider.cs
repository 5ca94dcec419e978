// Stand-in for a pension provider plug-in (outside code: each provider ships its own, and none is
// in any folder). The auto-enrolment element (Autoenrolment.DataProvision's PensionProviderManager)
// loads every IProvider exported to MEF from the plugins folder beside it. This one serves the
// company's schemes whose auto-enrolment provider is "Other": it writes the member enrolments and
// the contribution schedules that Autoenrolment.DataProvision builds from the company as
// column-headed CSV files, and reads the provider's opt-out files (OptOuts*.csv) back in the same
// way.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;

namespace PensionProviderPlugin
{
    [Export(typeof(IProvider))]
    public class OtherPensionProvider : Provider
    {
        /// <summary>
        /// The description of the auto-enrolment provider whose schemes the exports take.
        /// </summary>
        public const string Name = "Other";

        public override string ProviderName => Name;

        // The stand-in has no web site, upload page or logo.
        public override Uri ProviderWebsiteUrl => null;

        public override Uri ProviderUploadUrl => null;

        public override Bitmap ProviderLogoImage => null;

        public override bool SupportsImportFileNameIdentification => true;

        /// <summary>
        /// One enrolments file and one contributions file; new objects each time, as an export
        /// fills in their data.
        /// </summary>
        public override IEnumerable<ExportFileInfo> GetSupportedExportFileInfo()
        {
            return new List<ExportFileInfo>
            {
                new ExportFileInfo(new MemberFilenameGenerator(ExportType.PensionEnrolments.GetDescription())) { Types = new List<ExportType> { ExportType.PensionEnrolments } },
                new ExportFileInfo(new MemberFilenameGenerator(ExportType.PensionContributions.GetDescription())) { Types = new List<ExportType> { ExportType.PensionContributions } }
            };
        }

        /// <summary>
        /// The provider's opt-out files are named OptOuts….csv.
        /// </summary>
        public override IList<ImportType> GetImportTypes(string fileName)
        {
            var types = new List<ImportType>();
            if (fileName.StartsWith("OptOuts", StringComparison.OrdinalIgnoreCase))
                types.Add(ImportType.PensionOptOuts);
            return types;
        }

        protected override void RegisterDataBuilders()
        {
            RegisterDataBuilder(new MemberDataBuilder(), ExportType.PensionEnrolments);
            RegisterDataBuilder(new MemberDataBuilder(), ExportType.PensionContributions);
        }

        // No checks of its own: the export and import take the provider base's null validator.
        protected override void RegisterDataValidators()
        {
        }

        protected override void RegisterFileMaps()
        {
            RegisterFileMap<EnrolmentFileMap>(ImportType.None, ExportType.PensionEnrolments);
            RegisterFileMap<ContributionFileMap>(ImportType.None, ExportType.PensionContributions);
            RegisterFileMap<OptOutFileMap>(ImportType.PensionOptOuts, ExportType.None);
        }
    }
}
