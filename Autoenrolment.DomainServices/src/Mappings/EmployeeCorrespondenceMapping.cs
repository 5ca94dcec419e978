using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
    /// <summary>
    /// Mapping between the Database stored Entity, the Projection and the Domain Entity for storage in the repository.
    /// </summary>
    public class EmployeeCorrespondenceMapping : BaseProjectionMapping<EmployeeAEInformationGivenEntity, EmployeeCorrespondence>
    {
        /// <summary>
        /// Maps from the domain entity
        /// </summary>
        /// <param name="state">The State of the DomainEntities</param>
        /// <returns>A Lambda expression to define how to get to the projection, the generic from the Mapping information abstraction and the concrete from the mapping itself</returns>
        public override Expression<Func<EmployeeAEInformationGivenEntity, EmployeeCorrespondence>> ToProjection(IState state)
        {
            // The entity's SentByUsername is stored under the projection's SentByEmployeeName, and
            // FromProjection reverses the same pairing. Renaming either side means changing both
            // directions. EmpReference comes from the identifier via an "as" cast, and it throws
            // when the compiled expression runs if the UID is another identifier type.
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
                SentByEmployeeName = domainEntity.SentByUsername,
                
                EmpReference = (domainEntity.UID as EmployeeAEInformationGivenIdentifier).Reference
            };
        }


        /// <summary>
        /// Maps from the mapping abstraction to the entity
        /// </summary>
        /// <param name="projectedEntity">The projection value</param>
        /// <param name="domainEntity">The Domain Entity retrieved from the mapping repository</param>
        public override void FromProjection(EmployeeCorrespondence projectedEntity, ref EmployeeAEInformationGivenEntity domainEntity)
        {
            // Copies the statutory information details back, and SentByEmployeeName returns into
            // SentByUsername to mirror ToProjection. UID, Parent and EmpReference are not written,
            // because the reference lives on the identifier.
            domainEntity.InformationType = projectedEntity.InformationType;
            domainEntity.DateDue = projectedEntity.DateDue;
            domainEntity.DateGiven = projectedEntity.DateGiven;
            domainEntity.SentBy = projectedEntity.SentBy;
            domainEntity.Format = projectedEntity.Format;
            domainEntity.SchemeStartDate = projectedEntity.SchemeStartDate;
            domainEntity.SentByUsername = projectedEntity.SentByEmployeeName;
        }
    }
}
