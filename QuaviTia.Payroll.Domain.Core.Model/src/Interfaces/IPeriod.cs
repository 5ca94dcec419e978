using System;

namespace QuaviTia.Payroll.Domain.Core.Model.Interfaces
{
    /// <summary>
    /// A pay period given by its first and last day, so periods from different stores can be
    /// matched by their dates.
    /// </summary>
    public interface IPeriod
    {
        DateTime? PeriodStart { get; }

        DateTime? PeriodEnd { get; }
    }
}
