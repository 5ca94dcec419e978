using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a employee ae information given.
	public class EmployeeAEInformationGiven : BaseProjectedDomainEntity<EmployeeAEInformationGivenIdentifier>
	{
		//Constructs a projected domain entity for a employee ae information given in the specified state.
		//Param: state	The state of this projected entity.
		public EmployeeAEInformationGiven(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(EmployeeAEInformationGivenEntity);

		/// <summary>
		/// Null means the information has not yet been given; DateDue is always set.
		/// </summary>
		public DateTime? DateGiven { get; set; }

		public DateTime DateDue { get; set; }

		public AEInformationGiven InformationType { get; set; }
		public virtual Int32? SchemeUsed { get; set; }
		public DateTime? SchemeStartDate { get; set; }

		public String SentByUsername { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies all six values; SentByUsername is a string, not an identifier.
			return new EmployeeAEInformationGiven(State)
			       {
				       DateGiven = DateGiven,
				       DateDue = DateDue,
				       InformationType = InformationType,
				       SchemeUsed = SchemeUsed,
				       SchemeStartDate = SchemeStartDate,
				       SentByUsername = SentByUsername,
			       };
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash covers the due and given dates, the type, the scheme values and the sender.
			Int32 hash = 37;
			Entity.Hash(ref hash, DateGiven);
			Entity.Hash(ref hash, DateDue);
			Entity.Hash(ref hash, InformationType);
			Entity.Hash(ref hash, SchemeUsed);
			Entity.Hash(ref hash, SchemeStartDate);
			Entity.Hash(ref hash, SentByUsername);


			return hash;
		}
	}
}
