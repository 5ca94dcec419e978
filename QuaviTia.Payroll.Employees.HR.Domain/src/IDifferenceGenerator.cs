/*
 * Compares old and new versions of an entity into a difference result.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IDifferenceGenerator<in TInput, out TDiff>
    {
        TDiff GetDifferences(Guid entityId, TInput oldEntity, TInput newEntity);
    }
}
