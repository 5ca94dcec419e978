/*
 * Contract for one pay line, holding a description, nullable current and advanced rates and hours,
 * and a nullable total.
 */
namespace QuaviTia.Payroll.WageVerification.Application
{
    public interface IPayElement
    {
        string Description { get; set; }
        decimal? RateCurrent { get; set; }
        decimal? RateAdvanced { get; set; }
        decimal? HoursCurrent { get; set; }
        decimal? HoursAdvanced { get; set; }
        decimal? Total { get; set; }
    }
}
