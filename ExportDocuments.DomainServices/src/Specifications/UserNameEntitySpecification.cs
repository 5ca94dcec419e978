/*
 * Selects user name rows by including or excluding user ids and by dropping rows created by the
 * bureau manager, ANDing each condition in turn.
 */
using System;
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
	public class UserNameEntitySpecification : CompositeSpecification<UserNameEntity>
	{
		public UserNameEntitySpecification WithUserIds( int[] userIds )
		{
			AndExpression( arg => userIds.Contains( ( arg.UID as UserNameIdentifier ).Reference ), "WithUserIds", userIds );

			return this;
		}

		/// <summary>
		/// An empty array excludes nothing, so every row passes this condition.
		/// </summary>
		public UserNameEntitySpecification WithoutUserIds( int[] userIds )
		{
			AndExpression( arg => !userIds.Contains( ( arg.UID as UserNameIdentifier ).Reference ), "WithUserIds", userIds );

			return this;
		}

		public UserNameEntitySpecification ExcludeBureauManagerUsers()
		{
			AndExpression( arg => arg.BureauManagerCreated == false, "ExcludeBureauManagerUsers", null );

			return this;
		}
	}
}
