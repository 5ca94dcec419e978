/*
 * Projects an EmployeeEntity down to the four fields a GDPR standard request needs: UID, surname,
 * forenames and NI number.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class StandardRequestEmployeeMapping : BaseProjectionMapping<EmployeeEntity, GDPRStandardRequestEmployee>
    {
        /// <summary>
        /// The entity's singular Forename feeds the projection's Forenames. FromProjection reverses
        /// exactly that pairing, so renaming either side means updating both directions.
        /// </summary>
        public override Expression<Func<EmployeeEntity, GDPRStandardRequestEmployee>> ToProjection(IState state)
            => domainEntity => new GDPRStandardRequestEmployee(state)
            {
                UID = domainEntity.UID,
                Surname = domainEntity.Surname,
                Forenames = domainEntity.Forename,
                NINumber = domainEntity.NINumber
            };

        /// <summary>
        /// UID and every other employee field are left untouched here. Only the surname, forename
        /// and NI number change.
        /// </summary>
        public override void FromProjection(GDPRStandardRequestEmployee projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Forename = projectedEntity.Forenames;
            domainEntity.NINumber = projectedEntity.NINumber;
        }
    }
}
