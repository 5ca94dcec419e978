/*
 * Compares a leaving person's old and new snapshots on forename, surname and the first
 * employment's end date, packing the three into one PersonDifferences keyed by the given id.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;
    using System.Linq;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <inheritdoc />
    public class LeaverDifferenceGenerator : IDifferenceGenerator<Person, PersonDifferences>
    {
        /// <inheritdoc />
        public PersonDifferences GetDifferences(Guid entityId, Person oldEntity, Person newEntity)
        {
            // Both people and their Employments must be non-null; an empty list yields a null end
            // date, which PropertyFactory reports as New or Deleted against a dated side.
            var oldEmploymentEndDate = oldEntity.Employments.FirstOrDefault()?.EndDate;
            var newEmploymentEndDate = newEntity.Employments.FirstOrDefault()?.EndDate;
            // Address, email, bank and phone differences are not set here.
            var leaverData = new PersonDifferences(entityId)
                             {
                                 Forename = PropertyFactory.Create(oldEntity.Forename, newEntity.Forename),
                                 Surname = PropertyFactory.Create(oldEntity.Surname, newEntity.Surname),
                                 WorkEndDate = PropertyFactory.Create(oldEmploymentEndDate, newEmploymentEndDate)
                             };
            return leaverData;
        }
    }
}
