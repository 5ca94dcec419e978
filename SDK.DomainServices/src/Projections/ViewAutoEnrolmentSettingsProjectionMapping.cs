/*
 * Maps an auto-enrolment settings view entity to its projection as an expression tree. It copies a
 * staging date, a letter code and a contact's name, job title, five address lines, postcode, email
 * and telephone, with the caller's state passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAutoEnrolmentSettingsProjectionMapping : BaseProjectionMapping<ViewAutoEnrolmentSettingsEntity, ViewAutoEnrolmentSettingsProjection>
	{
		public override Expression<Func<ViewAutoEnrolmentSettingsEntity, ViewAutoEnrolmentSettingsProjection>> ToProjection(IState state)
		{
			// The five address lines are copied by position, so the projection keeps the entity's
			// line layout, empty lines included.
			return domainEntity => new ViewAutoEnrolmentSettingsProjection(state)
			{
				UID = domainEntity.UID,
				TPRStagingDate = domainEntity.TPRStagingDate,
				LetterCode = domainEntity.LetterCode,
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
		}

		public override void FromProjection(ViewAutoEnrolmentSettingsProjection projectedEntity, ref ViewAutoEnrolmentSettingsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
