using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a employee payment.
	public class EmployeePayment : BaseProjectedDomainEntity<EmployeePaymentIdentifier>
	{
		//Constructs a projected domain entity for a employee payment in the specified state.
		//Param: state	The state of this projected entity.
		public EmployeePayment(IState state)
			: base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(EmployeePaymentEntity);

		/// <summary>
		/// Gets or set the Employer pension Contribution.
		/// </summary>
		public Double? AmtTotal { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies the nullable total as it is.
			return new EmployeePayment(State)
			{
				AmtTotal = AmtTotal,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash depends only on AmtTotal, which may be null.
			Int32 hash = 37;
			Entity.Hash(ref hash, AmtTotal);
			return hash;
		}
	}
}
