/*
 * Maps each ViewP38AEmployeesEntity row to a ViewP38AEmployeesProjection through an expression
 * tree. The tree constructs the projection with the IState captured from ToProjection and copies
 * every listed member by name without conversion logic. FromProjection always throws
 * NotSupportedException, so the mapping works in one direction only.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP38AEmployeesProjectionMapping : BaseProjectionMapping<ViewP38AEmployeesEntity, ViewP38AEmployeesProjection>
    {
        public override Expression<Func<ViewP38AEmployeesEntity, ViewP38AEmployeesProjection>> ToProjection(IState state)
        {
            // The five address lines, name parts and work start and end dates pass through as
            // stored, as do P38ASectionID, ViewInP38AMailbox and NumberOfSubmissions. Nothing here
            // filters rows or counts submissions, and members left out keep the projection's
            // initial values.
            return domainEntity => new ViewP38AEmployeesProjection(state)
            {
                UID = domainEntity.UID,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                Forename = domainEntity.Forename,
                Surname = domainEntity.Surname,
                Address1 = domainEntity.Address1,
                Address2 = domainEntity.Address2,
                Address3 = domainEntity.Address3,
                Address4 = domainEntity.Address4,
                Address5 = domainEntity.Address5,
                NINumber = domainEntity.NINumber,
                EmployedAs = domainEntity.EmployedAs,
                WorkStartDate = domainEntity.WorkStartDate,
                WorkEndDate = domainEntity.WorkEndDate,
                TotalPay = domainEntity.TotalPay,
                P38ASectionID = domainEntity.P38ASectionID,
                ViewInP38AMailbox = domainEntity.ViewInP38AMailbox,
                NumberOfSubmissions = domainEntity.NumberOfSubmissions
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP38AEmployeesProjection projectedEntity, ref ViewP38AEmployeesEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
