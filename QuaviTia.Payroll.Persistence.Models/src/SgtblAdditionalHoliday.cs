/*
 * Holds AdditionalUnits for one ServicePeriod under a holiday scheme, which HolReferenceNavigation
 * reaches from HolReference.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAdditionalHoliday
{
    public short HolReference { get; set; }

    public short ServicePeriod { get; set; }

    public double? AdditionalUnits { get; set; }

    public virtual SgtblHolidayScheme HolReferenceNavigation { get; set; }
}
