using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a NI rate.
	public class NatInsRate : BaseProjectedDomainEntity<NatInsRateIdentifier>
	{
		//Constructs a projected domain entity for a NI rate in the specified state.
		//Param: state	The state of this projected entity.
		public NatInsRate(IState state)
			: base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(NatInsRateEntity);

		/// <summary>
		/// Gets or sets the rate as defined by the Employer.
		/// </summary>
		public Double EmployerRate { get; set; }

		/// <summary>
		/// Gets or sets the rate as defined by the Employee.
		/// </summary>
		public Double EmployeeRate { get; set; }

		/// <summary>
		/// Gets or sets the to, which defines the end of the band
		/// </summary>
		public DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies both rates and the tax-year end that they apply to.
			return new NatInsRate(State)
			       {
				       EmployerRate = EmployerRate, 
				       EmployeeRate = EmployeeRate, 
				       EndOfTaxYear = EndOfTaxYear,
			       };
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash covers the employer rate, the employee rate and the tax-year end.
			Int32 hash = 37;
			Entity.Hash(ref hash, EmployerRate);
			Entity.Hash(ref hash, EmployeeRate);
			Entity.Hash(ref hash, EndOfTaxYear);
			return hash;
		}
	}
}
