// Part of the stand-in pension provider plug-in (see OtherPensionProvider.cs): the layouts of its
// CSV files, one line per member under a line of column names (Autoenrolment.DataProvision's field
// names where it has them), dates as yyyy-MM-dd.
using System.Text;
using Autoenrolment.DataProvision;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.CSV;
using SDK.DataProvision.Interfaces;

namespace PensionProviderPlugin
{
    /// <summary>
    /// Maps pension member records to and from CSV files with a line of column names. The abstract
    /// base uses UTF-8 as both the primary and the secondary encoding and has no file header or
    /// footer record. Each subclass names the record fields for one kind of file, with dates in
    /// yyyy-MM-dd. The opt-out map also marks every record it reads as a pension opt-out import.
    /// </summary>
    internal abstract class MemberFileMap : PensionFileMap
    {
        protected const string DateFormat = "yyyy-MM-dd";

        protected MemberFileMap()
        {
            HasFieldHeaders = true;
        }

        public override ImportEncoding ImportEncoding => new ImportEncoding { Primary = Encoding.UTF8, Secondary = Encoding.UTF8 };

        public override FileCustomRowMap<PensionHeaderFooterRecord> FileHeaderMap => null;

        public override FileCustomRowMap<PensionHeaderFooterRecord> FileFooterMap => null;

        // Autoenrolment.DataProvision's map logs the failed row; the reader then throws, failing
        // the import.
        protected override void DoHandleReadException(ReadException ex)
        {
        }
    }

    internal class EnrolmentFileMap : MemberFileMap
    {
        protected override void DoCreateMap()
        {
            Map(r => r.EmployerReference).Name(FieldNames.ProviderRef);
            Map(r => r.AlternativeUniqueId).Name(FieldNames.EmployeeId);
            Map(r => r.Title).Name(FieldNames.EmployeeTitle);
            Map(r => r.Forename).Name(FieldNames.Forename);
            Map(r => r.Surname).Name(FieldNames.Surname);
            Map(r => r.Gender).Name("Gender");
            Map(r => r.DateOfBirth).Name(FieldNames.EmployeeDateOfBirth).DateConverter(DateFormat);
            Map(r => r.NiNumber).Name(FieldNames.NiNumber);
            Map(r => r.AddressLine1).Name(FieldNames.AddressLine1);
            Map(r => r.AddressLine2).Name(FieldNames.AddressLine2);
            Map(r => r.AddressLine3).Name(FieldNames.AddressLine + " 3");
            Map(r => r.AddressLine4).Name(FieldNames.AddressLine + " 4");
            Map(r => r.PostCode).Name(FieldNames.PostCode);
            Map(r => r.WorkEmail).Name(FieldNames.WorkEmail);
            Map(r => r.PersonalEmail).Name(FieldNames.PersonalEmail);
            Map(r => r.EnrolmentType).Name(FieldNames.EnrolmentType);
            Map(r => r.SchemeJoinDate).Name(FieldNames.EnrolmentDate).DateConverter(DateFormat);
            Map(r => r.PayFrequency).Name(FieldNames.PaymentFrequency);
            Map(r => r.GroupName).Name(FieldNames.EmployeeGroup);
            Map(r => r.PaymentSource).Name(FieldNames.PaySource);
        }
    }

    internal class ContributionFileMap : MemberFileMap
    {
        protected override void DoCreateMap()
        {
            Map(r => r.EmployerReference).Name(FieldNames.ProviderRef);
            Map(r => r.AlternativeUniqueId).Name(FieldNames.EmployeeId);
            Map(r => r.Forename).Name(FieldNames.Forename);
            Map(r => r.Surname).Name(FieldNames.Surname);
            Map(r => r.NiNumber).Name(FieldNames.NiNumber);
            Map(r => r.PayPeriodStart).Name("Pay Period Start").DateConverter(DateFormat);
            Map(r => r.PayPeriodEnd).Name("Pay Period End").DateConverter(DateFormat);
            Map(r => r.PayFrequency).Name(FieldNames.PaymentFrequency);
            Map(r => r.PensionableEarnings).Name("Pensionable Earnings");
            Map(r => r.EmployerContribution).Name(FieldNames.EmployerContribution);
            Map(r => r.MemberContribution).Name(FieldNames.MemberContribution);
            Map(r => r.ReducedPaymentReason).Name("Reduced Payment Reason");
            Map(r => r.GroupName).Name(FieldNames.EmployeeGroup);
            Map(r => r.PaymentSource).Name(FieldNames.PaySource);
        }
    }

    /// <summary>
    /// Every row of an opt-out file is a member's opt-out.
    /// </summary>
    internal class OptOutFileMap : MemberFileMap
    {
        protected override void DoCreateMap()
        {
            Map(r => r.AlternativeUniqueId).Name(FieldNames.EmployeeId);
            Map(r => r.Forename).Name(FieldNames.Forename);
            Map(r => r.Surname).Name(FieldNames.Surname);
            Map(r => r.NiNumber).Name(FieldNames.NiNumber);
            Map(r => r.OptOutDate).Name(FieldNames.OptOutDate).DateConverter(DateFormat);
            Map(r => r.OptOutReferenceNumber).Name(FieldNames.OptOutRefNumber);
            Map(r => r.MemberContributionRefund).Name(FieldNames.MemberContributionRefund);
            Map(r => r.EmployerContributionRefund).Name(FieldNames.EmployerContributionRefund);
        }

        public override void PostRecordRead(PensionDataRecord recordData)
        {
            recordData.ImportType = ImportType.PensionOptOuts;
        }
    }
}
