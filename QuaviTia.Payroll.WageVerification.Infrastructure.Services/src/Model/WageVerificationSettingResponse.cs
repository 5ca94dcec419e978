namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// A company's wage verification setting as the service holds it.
    /// </summary>
    public class WageVerificationSettingResponse
    {
        /// <summary>
        /// True when the company has opted out of wage verification.
        /// </summary>
        public bool? WvOptOut { get; set; }
    }
}
