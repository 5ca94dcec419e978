namespace QuaviTia.Payroll.Common
{
    public enum PaymentFrequencyValidationStatus
    {
        /// <summary>
        /// Valid is the zero member, so an unset status reads as valid.
        /// </summary>
        Valid,
        AttemptToImportNonAnnual,
        AttemptToImportAnnual,
        AttemptToImportAnnualAndNonAnnual,

        // The name the leavers import gives the status of a check it does not run.
        None = Valid
    }
}
