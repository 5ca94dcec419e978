/*
 * Converts stored notice entities into EmployeeAEInformationGiven projections and back.
 * EmployeeCorrespondenceMapping also maps this entity type, so the two mappings expose different
 * views of one record.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class EmployeeAEInformationGivenMapping : BaseProjectionMapping<EmployeeAEInformationGivenEntity, EmployeeAEInformationGiven>
    {
        public override Expression<Func<EmployeeAEInformationGivenEntity, EmployeeAEInformationGiven>> ToProjection(IState state)
        {
            // DateDue on the entity is not read here; only the correspondence mapping carries it.
            return domainEntity => new EmployeeAEInformationGiven(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                InformationType = domainEntity.InformationType,
                DateGiven = domainEntity.DateGiven,
                SchemeUsed = domainEntity.SchemeUsed,
                Format = domainEntity.Format,
                SentBy = domainEntity.SentBy,
                SchemeStartDate = domainEntity.SchemeStartDate,


                SentByUsername = domainEntity.SentByUsername
                
            };
        }

        /// <summary>
        /// Writes back every mapped field except UID and Parent, which stay unchanged on the
        /// entity; DateDue is left untouched too.
        /// </summary>
        public override void FromProjection(EmployeeAEInformationGiven projectedEntity, ref EmployeeAEInformationGivenEntity domainEntity)
        {
            domainEntity.InformationType = projectedEntity.InformationType;
            domainEntity.DateGiven = projectedEntity.DateGiven;
            domainEntity.SchemeUsed = projectedEntity.SchemeUsed;
            domainEntity.Format = projectedEntity.Format;
            domainEntity.SentBy = projectedEntity.SentBy;
            domainEntity.SchemeStartDate = projectedEntity.SchemeStartDate;


            // SentByUsername keeps the same name on both sides here, unlike in the correspondence
            // mapping.
            domainEntity.SentByUsername = projectedEntity.SentByUsername;
        }
    }
}
