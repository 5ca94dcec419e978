/*
 * Projects an employee's auto-enrolment postponement as a domain entity with a postponement type
 * and an optional expiry date. Clone builds a new instance on the same state carrying both values,
 * and GetHashCode folds both into a seed of 37, so the two methods must stay in step.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	public class EmployeePostponement : BaseProjectedDomainEntity<EmployeeAEPostponementIdentifier>
	{
		public EmployeePostponement(IState state)
			 : base(state)
		{
		}

		public override Type EntityType => typeof(EmployeeAEPostponementEntity);
		public AEPostponementType PostponementType { get; set; }
		public DateTime? PostponementExpiry { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			return new EmployeePostponement(State)
			{
				PostponementType = PostponementType,
				PostponementExpiry = PostponementExpiry,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			Int32 hash = 37;
			Entity.Hash(ref hash, PostponementType);
			Entity.Hash(ref hash, PostponementExpiry);
			return hash;
		}
	}
}
