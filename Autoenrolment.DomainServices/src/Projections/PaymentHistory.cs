using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a payment history.
	public class PaymentHistory : BaseProjectedDomainEntity<PaymentHistoryIdentifier>
	{
		//Constructs a projected domain entity for a payment history in the specified state.
		//Param: state	The state of this projected entity.
		public PaymentHistory(IState state)
			: base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(PaymentHistoryEntity);

		/// <summary>
		/// Reference of the payment; it is kept with the process date and total for each history
		/// row.
		/// </summary>
		public Int32 Reference { get; set; }

		/// <summary>
		/// Gets or sets the processing date of the pay.
		/// </summary>
		public DateTime ProcessDate { get; set; }

		/// <summary>
		/// Gets or set the Employer pension Contribution.
		/// </summary>
		public Double? AmtTotal { get; set; }
		
		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies the reference, the process date and the nullable total.
			return new PaymentHistory(State)
			{
				Reference = Reference,
				ProcessDate = ProcessDate,
				AmtTotal = AmtTotal,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash covers all three values, so two rows differing only by date hash
			// differently.
			Int32 hash = 37;
			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, ProcessDate);
			Entity.Hash(ref hash, AmtTotal);
			return hash;
		}
	}
}
