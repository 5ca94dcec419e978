/*
 * Represents a projection tied to ViewOnlinepayslipsHistoricalPensionDataEntity, made only of
 * nullable double properties, with its IState passed to the base class. Clone copies all eight
 * properties onto a new instance built on the same State. GetHashCode passes the same eight to
 * Entity.Hash, in declaration order.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewOnlinepayslipsHistoricalPensionDataProjection : BaseProjectedDomainEntity<ViewOnlinepayslipsHistoricalPensionDataIdentifier>
	{
		public ViewOnlinepayslipsHistoricalPensionDataProjection(IState state) : base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				// The entity type, not this projection's type, is what this property reports.
				return typeof(ViewOnlinepayslipsHistoricalPensionDataEntity);
			}
		}

		public override object Clone()
		{
			// Every property is a Nullable<Double>, so plain assignment copies each value and
			// leaves the clone unaffected by later changes to the original's properties.
			return new ViewOnlinepayslipsHistoricalPensionDataProjection(this.State)
			{
				PensionIncPerPeriod = this.PensionIncPerPeriod,
				EmployerPensionPerPeriod = this.EmployerPensionPerPeriod,
				EmployeePensionAPCPerPeriod = this.EmployeePensionAPCPerPeriod,
				EmployerPensionAPCPerPeriod = this.EmployerPensionAPCPerPeriod,
				EmployerPensionTD = this.EmployerPensionTD,
				EmployeePensionTD = this.EmployeePensionTD,
				EmployerAPCTD = this.EmployerAPCTD,
				EmployeeAPCTD = this.EmployeeAPCTD
			};
		}

		public override int GetHashCode()
		{
			// Starts at 37 and threads rt by reference through one Entity.Hash call per property.
			// A property added to the class needs a call here too, or it will not reach the hash.
			int rt = 37;

			Entity.Hash(ref rt, this.PensionIncPerPeriod);
			Entity.Hash(ref rt, this.EmployerPensionPerPeriod);
			Entity.Hash(ref rt, this.EmployeePensionAPCPerPeriod);
			Entity.Hash(ref rt, this.EmployerPensionAPCPerPeriod);
			Entity.Hash(ref rt, this.EmployerPensionTD);
			Entity.Hash(ref rt, this.EmployeePensionTD);
			Entity.Hash(ref rt, this.EmployerAPCTD);
			Entity.Hash(ref rt, this.EmployeeAPCTD);

			return rt;
		}

		#region Properties

		public virtual Nullable<Double> PensionIncPerPeriod { get; set; }

		public virtual Nullable<Double> EmployerPensionPerPeriod { get; set; }

		public virtual Nullable<Double> EmployeePensionAPCPerPeriod { get; set; }

		public virtual Nullable<Double> EmployerPensionAPCPerPeriod { get; set; }

		public virtual Nullable<Double> EmployerPensionTD { get; set; }

		public virtual Nullable<Double> EmployeePensionTD { get; set; }

		public virtual Nullable<Double> EmployerAPCTD { get; set; }

		public virtual Nullable<Double> EmployeeAPCTD { get; set; }

		#endregion

	}
}
