/*
 * Implements IDomainParameters for the absence domain but adds no members.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class AbsenceDomainParameters : IDomainParameters
    {
    }
}
