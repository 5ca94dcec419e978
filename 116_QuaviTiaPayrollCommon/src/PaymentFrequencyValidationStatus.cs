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
        AttemptToImportAnnualAndNonAnnual
    }
}
