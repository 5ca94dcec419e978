using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a department.
	public class Department : BaseProjectedDomainEntity<DepartmentIdentifier>
	{
		//Constructs a projected domain entity for a department in the specified state.
		//Param: state	The state of this projected entity.
		public Department(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(DepartmentEntity);

		/// <summary>
		/// Name used as the group label when employees are grouped by department.
		/// </summary>
		public String DepartmentName { get; set; }
		
		public String DepartmentReference { get; set; }
		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies DepartmentName.
			return new Department(State)
			{
				DepartmentName = DepartmentName,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash depends on DepartmentName.
			Int32 hash = 37;
			Entity.Hash(ref hash, DepartmentName);
			return hash;
		}
	}
}
