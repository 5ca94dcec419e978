/*
 * Employee projection holding only surname and forename, tied to EmployeeEntity; Clone copies both
 * names and passes on the same State.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices
{
	public class EmployeeNames : BaseProjectedDomainEntity<EmployeeIdentifier>
	{
		public EmployeeNames(IState state)
			: base(state)
		{
		}

		public string Surname { get; set; }

		public string Forename { get; set; }

		public override Type EntityType
		{
			get { return typeof(EmployeeEntity); }
		}

		public override object Clone()
		{
			return new EmployeeNames(State)
			{
				Surname = this.Surname,
				Forename = this.Forename
			};
		}

		/// <summary>
		/// Folds Surname, then Forename, into 37; a null name adds nothing, so with both names null
		/// the hash is 37.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, Surname);
			Entity.Hash(ref hash, Forename);
			return hash;
		}
	}
}
