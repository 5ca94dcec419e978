/*
 * Holds one nullable date projected from ViewEmployeeEnrolmentDateEntity; Clone copies it and
 * GetHashCode folds it into a seed of 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewEmployeeEnrolmentDateProjection : BaseProjectedDomainEntity<ViewEmployeeEnrolmentDateIdentifier>
	{
		public ViewEmployeeEnrolmentDateProjection(IState state) : base(state)
		{
		}
		public override Type EntityType { get { return typeof(ViewEmployeeEnrolmentDateEntity); } }

		public override object Clone()
		{
			return new ViewEmployeeEnrolmentDateProjection(State)
			{
				
				EnrolmentDate = EnrolmentDate
			};
		}

		public override int GetHashCode()
		{
			// State is left out, so two instances with equal dates, both null included, hash
			// alike.
			var hash = 37;
			Entity.Hash(ref hash, EnrolmentDate);
			return hash;
		}
		/// <summary>
		/// EnrolmentDate property
		///</summary>
		public virtual Nullable<DateTime> EnrolmentDate { get; set; }
	
	}
}
