/*
 * Satisfies IDomainParameters for the wage verification domain but holds no values.
 */
namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using QuaviTia.Payroll.Common.Interfaces;

    public class WageVerificationDomainParameters : IDomainParameters
    {
        public WageVerificationDomainParameters()
        {
        }
    }
}
