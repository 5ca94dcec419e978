/*
 * Extends the pay element contract with a nullable Multiplier value.
 */
namespace QuaviTia.Payroll.WageVerification.Application
{
    public interface IFactoredPayElement: IPayElement
    {
        decimal? Multiplier { get; set; }
    }
}
