/*
 * Association projection that ties a company entity to a payee id. It reuses the base's hashing
 * and association check, adding only the entity type and a copy that keeps State, identifier and
 * SagePaymentsPayeeID.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using System;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class CompanyPayeeAssociation : PayeeAssociationBase<CompanyIdentifier>
	{
		public CompanyPayeeAssociation(SDK.DomainServices.Interfaces.IState state, IIdentifier id)
			: base(state, id)
		{
		}

		public override Type EntityType
		{
			get
			{
				return typeof(CompanyEntity);
			}
		}

		public override object Clone()
		{
			// Passing TypedUID makes the base constructor set a concurrency token on that
			// identifier.
			return new CompanyPayeeAssociation(State, TypedUID)
			{
				SagePaymentsPayeeID = SagePaymentsPayeeID,
			};
		}
	}
}
