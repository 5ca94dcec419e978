/*
 * Empty IDomainParameters implementation for processing that adds no members of its own.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Processing.Presentation
{
    public class ProcessingDomainParameters : IDomainParameters
    {
    }

}
