/*
 * An IDomainParameters implementation with no members of its own.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class SharedModuleDomainParameters : IDomainParameters
    {

    }
}
