// Part of the stand-in pension provider plug-in (see OtherPensionProvider.cs): the checks of its
// files. A finding about a member is located by the member's unique identifier (the payroll id),
// which is how the export and import report it against the employee.
using Autoenrolment.DataProvision;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;

namespace PensionProviderPlugin
{
    /// <summary>
    /// The enrolments and contributions written for the provider.
    /// </summary>
    internal class MemberDataValidator : PensionDataValidator
    {
        private const decimal MaximumAmount = 9999999.99m;

        private readonly ExportType _exportType;

        public MemberDataValidator(ExportType exportType) : base(new FieldValidator())
        {
            _exportType = exportType;
        }

        // The findings go through the field validator, which the base points at each pass's results.
        protected override void SetValidationResults(IValidationResults validationResults)
        {
        }

        protected override void CleanseAdditionalData(PensionFileData data)
        {
        }

        protected override void CleanseRow(PensionDataRecord row, PensionHeaderFooterRecord additionalData)
        {
            row.Forename = row.Forename?.Trim();
            row.Surname = row.Surname?.Trim();
        }

        protected override void ValidateAdditionalData(PensionFileData data)
        {
            FieldValidator.ValidateLengthMinMax(data.AdditionalData.ReferenceNumber, 1, 40, FieldNames.ProviderRef, "OTH01", string.Empty);
        }

        protected override void ValidateRow(PensionDataRecord row, PensionHeaderFooterRecord additionalData)
        {
            var location = GetRecordLocation(row);
            FieldValidator.ValidateLengthMinMax(row.AlternativeUniqueId, 1, 30, FieldNames.EmployeeId, "OTH02", location);
            FieldValidator.ValidateLengthMinMax(row.Forename, 1, 40, FieldNames.Forename, "OTH03", location);
            FieldValidator.ValidateLengthMinMax(row.Surname, 1, 40, FieldNames.Surname, "OTH04", location);
            // The builder blanks a temporary number and marks it unavailable.
            if (row.IsNinoUnavailable != true)
                FieldValidator.ValidateFormat(row.NiNumber, ValidationConstants.NiNumberRegex, FieldNames.NiNumber, "OTH05", location);

            if (_exportType == ExportType.PensionEnrolments)
            {
                FieldValidator.ValidateHasValue(row.DateOfBirth, FieldNames.EmployeeDateOfBirth, "OTH06", location);
                FieldValidator.ValidateHasValue(row.SchemeJoinDate, FieldNames.EnrolmentDate, "OTH07", location);
            }
            else
            {
                FieldValidator.ValidateHasValue(row.PayPeriodStart, "pay period start", "OTH08", location);
                FieldValidator.ValidateValueRange(row.EmployerContribution, 0, MaximumAmount, FieldNames.EmployerContribution, "OTH09", location);
                FieldValidator.ValidateValueRange(row.MemberContribution, 0, MaximumAmount, FieldNames.MemberContribution, "OTH10", location);
            }
        }
    }

    /// <summary>
    /// The provider's opt-out files: each member by identifier, with the date the opt-out notice was
    /// given.
    /// </summary>
    internal class OptOutDataValidator : PensionDataValidator
    {
        public OptOutDataValidator() : base(new FieldValidator())
        {
        }

        protected override void SetValidationResults(IValidationResults validationResults)
        {
        }

        protected override void CleanseAdditionalData(PensionFileData data)
        {
        }

        protected override void CleanseRow(PensionDataRecord row, PensionHeaderFooterRecord additionalData)
        {
        }

        protected override void ValidateAdditionalData(PensionFileData data)
        {
        }

        protected override void ValidateRow(PensionDataRecord row, PensionHeaderFooterRecord additionalData)
        {
            var location = GetRecordLocation(row);
            FieldValidator.ValidateLengthMinMax(row.AlternativeUniqueId, 1, 30, FieldNames.EmployeeId, "OTH20", location);
            FieldValidator.ValidateHasValue(row.OptOutDate, FieldNames.OptOutDate, "OTH21", location);
            if (row.MemberContributionRefund.HasValue)
                FieldValidator.ValidateValueRange(row.MemberContributionRefund, 0, 9999999.99m, FieldNames.MemberContributionRefund, "OTH22", location);
            if (row.EmployerContributionRefund.HasValue)
                FieldValidator.ValidateValueRange(row.EmployerContributionRefund, 0, 9999999.99m, FieldNames.EmployerContributionRefund, "OTH23", location);
        }
    }
}
