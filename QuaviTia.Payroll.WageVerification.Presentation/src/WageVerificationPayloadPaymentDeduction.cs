/*
 * Describes one payment or deduction line with current and advanced rates and hours, a multiplier,
 * a total, and nullable Tax, Ni and IsNotional flags. AutoMapper builds it from the domain
 * PayloadPaymentDeduction.
 */
namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.WageVerification.Domain;

    [AutoMap(typeof(PayloadPaymentDeduction))]
    public class WageVerificationPayloadPaymentDeduction
    {
		public string Description { get; set; }
		public decimal? RateCurrent { get; set; }
		public decimal? RateAdvanced { get; set; }
		public decimal? HoursCurrent { get; set; }
		public decimal? HoursAdvanced { get; set; }
		public decimal? Multiplier { get; set; }
		public decimal? Total { get; set; }
		public bool? Tax { get; set; }
		public bool? Ni { get; set; }
		public bool? IsNotional { get; set; }
    }
}
