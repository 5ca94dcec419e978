/*
 * Projects an employee to a setup view of names, pay period, contact email, department, cost
 * centre, works number, end date and director status, then copies a subset back. The round trip is
 * lossy: PersonalEmailAddress, Department, CostCentre and WorksNumber are read but never written
 * by FromProjection.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System.Linq.Expressions;
using System;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EmployeeSetupMapping : BaseProjectionMapping<EmployeeEntity, EmployeeSetup>
    {
        public override Expression<Func<EmployeeEntity, EmployeeSetup>> ToProjection(
            IState state)
        {
            // The email is chosen with an explicit null test rather than ?. because expression
            // trees cannot contain the null-propagating operator. An employee with no Contact
            // yields an empty string.
            return domainEntity => new EmployeeSetup(state)
            {
                UID = domainEntity.UID,
                Surname             = domainEntity.Surname,
                Forename            = domainEntity.Forename,
                PaymentPeriod       = domainEntity.PaymentPeriod,
                PersonalEmailAddress= domainEntity.Contact != null
                                    ? domainEntity.Contact.Email
                                    : string.Empty,
                Department          = domainEntity.Department,
                CostCentre          = domainEntity.CostCentre,
                WorksNumber         = domainEntity.WorksNumber,
                WorkEndDate         = domainEntity.WorkEndDate,
                DirectorStatus      = domainEntity.DirectorStatus,
                EmployeeUUID        = domainEntity.EmployeeUUID
            };
        }

        /// <summary>
        /// Overwrites six fields unconditionally, nulls included; UID and the fields named above
        /// keep their stored values.
        /// </summary>
        public override void FromProjection(EmployeeSetup projectedEntity,
                                            ref EmployeeEntity   domainEntity)
        {
            domainEntity.Surname           = projectedEntity.Surname;
            domainEntity.Forename          = projectedEntity.Forename;
            domainEntity.PaymentPeriod     = projectedEntity.PaymentPeriod;
            domainEntity.WorkEndDate       = projectedEntity.WorkEndDate;
            domainEntity.DirectorStatus    = projectedEntity.DirectorStatus;
            domainEntity.EmployeeUUID      = projectedEntity.EmployeeUUID;
        }
    }
}
