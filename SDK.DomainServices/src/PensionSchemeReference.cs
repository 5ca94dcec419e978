/*
 * Pension scheme projection carrying only its reference, tied to PensionSchemeEntity; Clone copies
 * the reference and passes on the same State.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices
{
	public class PensionSchemeReference: BaseProjectedDomainEntity<PensionSchemeIdentifier>
	{
		public PensionSchemeReference(IState state)
			: base(state)
		{
		}

		public string SchemeReference { get; set; }

		public override Type EntityType
		{
			get { return typeof(PensionSchemeEntity); }
		}

		public override object Clone()
		{
			return new PensionSchemeReference(State)
			{
				SchemeReference = this.SchemeReference
			};
		}

		/// <summary>
		/// The hash is 37 when SchemeReference is null, otherwise 37*23 plus its hash, i.e. 851 +
		/// h.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, SchemeReference);
			return hash;
		}
	}
}
