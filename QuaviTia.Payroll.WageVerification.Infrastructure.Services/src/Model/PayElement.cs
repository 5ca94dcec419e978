using QuaviTia.Payroll.WageVerification.Application;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// One payment or deduction line of a payroll record sent to the service.
    /// </summary>
    public class PayElement : IPayElement
    {
        public string Description { get; set; }
        public decimal? RateCurrent { get; set; }
        public decimal? RateAdvanced { get; set; }
        public decimal? HoursCurrent { get; set; }
        public decimal? HoursAdvanced { get; set; }
        public decimal? Total { get; set; }
        public bool? Tax { get; set; }
        public bool? Ni { get; set; }
        public bool? IsNotional { get; set; }
    }

    /// <summary>
    /// A payment line worked out from another by a multiplier.
    /// </summary>
    public class FactoredPayElement : PayElement, IFactoredPayElement
    {
        public decimal? Multiplier { get; set; }
    }
}
