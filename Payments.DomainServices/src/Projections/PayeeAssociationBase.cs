/*
 * Base for projections that link an entity to a payee id. It stores the identifier it is given and
 * hashes on SagePaymentsPayeeID alone. HasAssociation reports whether that id is non-empty.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices.Projections;
using System;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public abstract class PayeeAssociationBase<T> : BaseProjectedDomainEntity<T>, IPayeeAssociation
		where T : class, IIdentifier, new()
	{
		public PayeeAssociationBase(SDK.DomainServices.Interfaces.IState state, IIdentifier id)
			: base(state)
		{
			UID = id;
			// Runs while SagePaymentsPayeeID is still null, because object initialisers run after
			// the constructor. The token is therefore the hash of an unset id, and it is written
			// onto the identifier object the caller passed in.
			id.ConcurrencyToken = GetHashCode();
		}

		public string SagePaymentsPayeeID { get; set; }

		/// <summary>
		/// Does the payee have a SagePaymentsPayeeID?
		/// </summary>
		/// <returns></returns>
		public bool HasAssociation()
		{
			return !string.IsNullOrEmpty(SagePaymentsPayeeID);
		}

		public override int GetHashCode()
		{
			int hash = 37;
			// Only the payee id is hashed, so two associations with the same id hash alike
			// whatever their entity.
			Hash(ref hash, SagePaymentsPayeeID);
			return hash;
		}
	}
}
