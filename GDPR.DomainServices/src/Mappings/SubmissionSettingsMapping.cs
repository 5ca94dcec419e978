/*
 * Maps submission settings to and from their projection. It carries the main contact's title and
 * names, the agent's name, address, country and contact names, and a user name. ToProjection
 * builds a translatable expression, and FromProjection copies edits back onto the entity.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class SubmissionSettingsMapping : BaseProjectionMapping<SubmissionSettingEntity, Projections.SubmissionSettings>
    {
        /// <summary>
        /// Eleven properties are projected. ContactSurname is listed after the agent fields, not
        /// beside the other contact fields, but the order of member initialisers has no effect on
        /// the result.
        /// </summary>
        public override Expression<Func<SubmissionSettingEntity, SubmissionSettings>> ToProjection(IState state)
            => domainEntity => new SubmissionSettings(state)
            {
                UID = domainEntity.UID,
                Contact = domainEntity.Contact,
                ContactTitle = domainEntity.ContactTitle,
                ContactForenames = domainEntity.ContactForenames,
                AgentName = domainEntity.AgentName,
                AgentCountry = domainEntity.AgentCountry,
                AgentContactSurname = domainEntity.AgentContactSurname,
                AgentAddress = domainEntity.AgentAddress,
                AgentContactForename = domainEntity.AgentContactForename,
                ContactSurname = domainEntity.ContactSurname,
                UserName = domainEntity.UserName
            };

        /// <summary>
        /// Ten of the eleven projected fields come back. UID is the exception, so the entity's
        /// identifier survives while every contact and agent field is overwritten from the
        /// projection.
        /// </summary>
        public override void FromProjection(Projections.SubmissionSettings projectedEntity, ref SubmissionSettingEntity domainEntity)
        {
            domainEntity.Contact = projectedEntity.Contact;
            domainEntity.ContactTitle = projectedEntity.ContactTitle;
            domainEntity.ContactForenames = projectedEntity.ContactForenames;
            domainEntity.AgentName = projectedEntity.AgentName;
            domainEntity.AgentCountry = projectedEntity.AgentCountry;
            domainEntity.AgentContactSurname = projectedEntity.AgentContactSurname;
            domainEntity.AgentAddress = projectedEntity.AgentAddress;
            domainEntity.AgentContactForename = projectedEntity.AgentContactForename;
            domainEntity.ContactSurname = projectedEntity.ContactSurname;
            domainEntity.UserName = projectedEntity.UserName;
        }
    }
}
