/*
 * Maps auto-enrolment settings between entity and projection. The mapping covers UID plus the
 * contact person's surname, forename, job title, five address lines, postcode, email and
 * telephone, which makes twelve values. ToProjection is an expression that produces projections
 * carrying the given state. FromProjection is its inverse and copies the same twelve values back
 * onto an existing entity.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public class AutoEnrolmentSettingsMapping : BaseProjectionMapping<AutoEnrolmentSettingEntity, AutoEnrolmentSettings>
    {
        /// <summary>
        /// Kept as an expression tree so it can be composed into a query. The captured state is
        /// given to each projection the expression creates.
        /// </summary>
        public override Expression<Func<AutoEnrolmentSettingEntity, AutoEnrolmentSettings>> ToProjection(IState state) => domainEntity => new AutoEnrolmentSettings(state)
        {
            UID = domainEntity.UID,
            ContactSurname = domainEntity.ContactSurname,
            ContactForename = domainEntity.ContactForename,
            ContactJobTitle = domainEntity.ContactJobTitle,
            ContactAddress1 = domainEntity.ContactAddress1,
            ContactAddress2 = domainEntity.ContactAddress2,
            ContactAddress3 = domainEntity.ContactAddress3,
            ContactAddress4 = domainEntity.ContactAddress4,
            ContactAddress5 = domainEntity.ContactAddress5,
            ContactPostcode = domainEntity.ContactPostcode,
            ContactEmailAddress = domainEntity.ContactEmailAddress,
            ContactTelephone = domainEntity.ContactTelephone
        };

        /// <summary>
        /// The field list must stay in step with ToProjection. A value mapped there but not here
        /// would appear in the projection yet never be written back to the entity.
        /// </summary>
        public override void FromProjection(AutoEnrolmentSettings projectedEntity, ref AutoEnrolmentSettingEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.ContactSurname = projectedEntity.ContactSurname;
            domainEntity.ContactForename = projectedEntity.ContactForename;
            domainEntity.ContactJobTitle = projectedEntity.ContactJobTitle;
            domainEntity.ContactAddress1 = projectedEntity.ContactAddress1;
            domainEntity.ContactAddress2 = projectedEntity.ContactAddress2;
            domainEntity.ContactAddress3 = projectedEntity.ContactAddress3;
            domainEntity.ContactAddress4 = projectedEntity.ContactAddress4;
            domainEntity.ContactAddress5 = projectedEntity.ContactAddress5;
            domainEntity.ContactPostcode = projectedEntity.ContactPostcode;
            domainEntity.ContactEmailAddress = projectedEntity.ContactEmailAddress;
            domainEntity.ContactTelephone = projectedEntity.ContactTelephone;
        }
    }
}
