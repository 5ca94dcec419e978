/*
 * Maps records of auto-enrolment information given to an employee to and from a projection. The
 * projection holds the date given, the due date, the information type, the scheme used, the scheme
 * start date and the sending user's name. Every one of these is copied back by FromProjection.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeAEInformationGivenMapping : BaseProjectionMapping<EmployeeAEInformationGivenEntity, EmployeeAEInformationGiven>
    {
        public override Expression<Func<EmployeeAEInformationGivenEntity, EmployeeAEInformationGiven>> ToProjection(IState state)
        {
            // DateGiven and DateDue are copied as independent values. The mapping does not compute
            // either date from the other.
            return domainEntity => new EmployeeAEInformationGiven(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    DateGiven = domainEntity.DateGiven,
                    DateDue = domainEntity.DateDue,
                    InformationType = domainEntity.InformationType,
                    SchemeUsed = domainEntity.SchemeUsed,
                    SchemeStartDate = domainEntity.SchemeStartDate,
                    SentByUsername = domainEntity.SentByUsername
                };
        }

        /// <summary>
        /// Copies all six recorded values, including SentByUsername, so whatever the projection
        /// holds replaces the stored sender. UID and Parent are the only properties left unchanged.
        /// </summary>
        public override void FromProjection(EmployeeAEInformationGiven projectedEntity, ref EmployeeAEInformationGivenEntity domainEntity)
        {
            domainEntity.DateGiven = projectedEntity.DateGiven;
            domainEntity.DateDue = projectedEntity.DateDue;
            domainEntity.InformationType = projectedEntity.InformationType;
            domainEntity.SchemeUsed = projectedEntity.SchemeUsed;
            domainEntity.SchemeStartDate = projectedEntity.SchemeStartDate;
            domainEntity.SentByUsername = projectedEntity.SentByUsername;
        }
    }
}
