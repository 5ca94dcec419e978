namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Maps employee entities to a non-UK-worker projection that holds name, NI number, the
    /// NonUKWorker flag and a leave date. The Reference is taken from the employee's UID.
    /// FromProjection writes the editable fields back, mapping the projection's LeaveDate onto the
    /// entity's WorkEndDate.
    /// </summary>
    public class EmployeeNonUKWorkerMapping : BaseProjectionMapping<EmployeeEntity, EmployeeNonUKWorker>
    {
        public override Expression<Func<EmployeeEntity, EmployeeNonUKWorker>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeNonUKWorker(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Reference = ((EmployeeIdentifier)domainEntity.UID).Reference,
                Surname = domainEntity.Surname,
                Forename = domainEntity.Forename,
                NINumber = domainEntity.NINumber,
                NonUKWorker = domainEntity.NonUKWorker,
                LeaveDate = domainEntity.WorkEndDate,
            };
        }

        /// <summary>
        /// Writes back surname, forename, NI number, the non-UK flag and the leave date, which goes
        /// into WorkEndDate. UID, Parent and the derived Reference are not written.
        /// </summary>
        public override void FromProjection(EmployeeNonUKWorker projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.NonUKWorker = projectedEntity.NonUKWorker;
            domainEntity.WorkEndDate = projectedEntity.LeaveDate;
        }
    }
}
