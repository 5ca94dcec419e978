// Part of the stand-in pension provider plug-in (see OtherPensionProvider.cs): the data builder and
// the file names of its exports. Autoenrolment.DataProvision's PensionDataBuilder does the building
// (rows of the file's export types, merged with the processed log, addresses, NI numbers, e-mail
// addresses, the employer reference and record count, the export log); this adds the provider's
// part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autoenrolment.DataProvision;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;

namespace PensionProviderPlugin
{
    internal class MemberDataBuilder : PensionDataBuilder
    {
        public MemberDataBuilder() : base(new PensionLogManager())
        {
        }

        protected override string ProviderName => OtherPensionProvider.Name;

        /// <summary>
        /// Each row's amounts: an enrolment carries none, so the export log records its earnings
        /// and contributions as 0.
        /// </summary>
        protected override void BuildRows(IList<PensionDataRecord> rows)
        {
            foreach (var row in rows)
            {
                row.PensionableEarnings = row.PensionableEarnings ?? 0;
                row.EmployerContribution = row.EmployerContribution ?? 0;
                row.MemberContribution = row.MemberContribution ?? 0;
            }
        }

        /// <summary>
        /// The earnings period of the file runs from the first pay period's start to the last
        /// one's end (the export log is kept by it); the files have no header record.
        /// </summary>
        protected override void BuildAdditionalData(PensionFileData data)
        {
            if (data.Rows.Count == 0)
                return;

            data.AdditionalData.EarningsPeriodStartDate = data.Rows.Min(r => r.PayPeriodStart);
            data.AdditionalData.EarningsPeriodEndDate = data.Rows.Max(r => r.PayPeriodEnd);
        }
    }

    /// <summary>
    /// "Member Enrolments_EMP1_2021_05_05_10_30_00.csv": the file's description, the employer
    /// reference and the time it is written.
    /// </summary>
    internal class MemberFilenameGenerator : FilenameGenerator
    {
        private readonly string _description;

        public MemberFilenameGenerator(string description)
        {
            _description = description;
        }

        public override string Description => _description;

        public override char[] InvalidChars => Path.GetInvalidFileNameChars();

        protected override string DoGenerateWithoutExtension(dynamic data, DateTime createDate)
        {
            PensionFileData file = data;
            return string.Format("{0}_{1}_{2}", _description, file.AdditionalData.ReferenceNumber, GetDateString(createDate));
        }
    }
}
