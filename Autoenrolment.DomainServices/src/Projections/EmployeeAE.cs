using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a employee Automatic Enrolment
	public class EmployeeAE : BaseProjectedDomainEntity<EmployeeAutoEnrolmentIdentifier>
	{
		//Constructs a projected domain entity for a employee Automatic Enrolment in the specified state.
		//Param: state	The state of this projected entity.
		public EmployeeAE(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(EmployeeAutoEnrolmentEntity);

		/// <summary>
		/// Null means the enrolment has not been completed.
		/// </summary>
		public DateTime? DateCompleted { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies only DateCompleted.
			return new EmployeeAE(State)
			{
				DateCompleted = DateCompleted,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash depends on DateCompleted alone.
			Int32 hash = 37;
			Entity.Hash(ref hash, DateCompleted);
			
			return hash;
		}
	}
}
