/*
 * Maps the notice entity type that EmployeeAEInformationGivenMapping also uses onto an
 * EmployeeCorrespondence projection. That projection also carries DateDue and exposes
 * SentByUsername under the name SentByEmployeeName.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class EmployeeCorrespondenceMapping : BaseProjectionMapping<EmployeeAEInformationGivenEntity, EmployeeCorrespondence>
    {
        public override Expression<Func<EmployeeAEInformationGivenEntity, EmployeeCorrespondence>> ToProjection(IState state)
        {
            // Each projection is built with the caller's IState; UID and Parent are copied out
            // only.
            return domainEntity => new EmployeeCorrespondence(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                InformationType = domainEntity.InformationType,
                DateDue = domainEntity.DateDue,
                DateGiven = domainEntity.DateGiven,
                SentBy = domainEntity.SentBy,
                Format = domainEntity.Format,
                SchemeStartDate = domainEntity.SchemeStartDate,


                SentByEmployeeName = domainEntity.SentByUsername
                
            };
        }

        /// <summary>
        /// Unlike the other mapping for this entity, this write-back sets DateDue, so saving
        /// through this projection can change the due date.
        /// </summary>
        public override void FromProjection(EmployeeCorrespondence projectedEntity, ref EmployeeAEInformationGivenEntity domainEntity)
        {
            domainEntity.InformationType = projectedEntity.InformationType;
            domainEntity.DateDue = projectedEntity.DateDue;
            domainEntity.DateGiven = projectedEntity.DateGiven;
            domainEntity.SentBy = projectedEntity.SentBy;
            domainEntity.Format = projectedEntity.Format;
            domainEntity.SchemeStartDate = projectedEntity.SchemeStartDate;


            // Reverses the rename: SentByEmployeeName goes back into SentByUsername.
            domainEntity.SentByUsername = projectedEntity.SentByEmployeeName;
        }
    }
}
