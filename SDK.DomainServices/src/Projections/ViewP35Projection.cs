/*
 * Holds a projected view of ViewP35Entity, keyed by ViewP35Identifier: a section number, a
 * director string, and per-period and cumulative NIC, income tax and rebate amounts. Clone copies
 * and GetHashCode hashes the same twelve properties, so both must be changed together whenever a
 * property is added or removed.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	
	public class ViewP35Projection 
		: BaseProjectedDomainEntity<ViewP35Identifier>
	{
		public ViewP35Projection(IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get { return typeof(ViewP35Entity); }
		}

        /// <summary>
        /// Section is the only non-nullable value here, so on a new instance it is 0 until set, and
        /// that 0 is copied and hashed like any other value.
        /// </summary>
        public virtual short Section { get; set; }
        /// <summary>
        /// Director may be null, and Clone shares the string reference, which is harmless because
        /// strings are immutable.
        /// </summary>
        public virtual string Director { get; set; }
        public virtual System.Nullable<double> NIC { get; set; }
        public virtual System.Nullable<double> IncomeTax { get; set; }
        public virtual System.Nullable<double> NICCumulative { get; set; }
        public virtual System.Nullable<double> IncomeTaxCumulative { get; set; }
        public virtual System.Nullable<short> SectionEnd { get; set; }
        public virtual System.Nullable<short> IndexCount { get; set; }
        public virtual System.Nullable<double> EmployerRebate { get; set; }
        public virtual System.Nullable<double> EmployerRebateCumulative { get; set; }
        public virtual System.Nullable<double> EmployeeRebate { get; set; }
        public virtual System.Nullable<double> EmployeeRebateCumulative { get; set; }

		public override object Clone()
		{
			// The copy is built from this instance's State and keeps every property value, and
			// nullable amounts that are null stay null.
			return new ViewP35Projection(this.State)
			{
                Section = Section,
				Director = Director,
                NIC = NIC,
                IncomeTax = IncomeTax,
                NICCumulative = NICCumulative,
                IncomeTaxCumulative = IncomeTaxCumulative,
                SectionEnd = SectionEnd,
                IndexCount = IndexCount,
                EmployerRebate = EmployerRebate,
                EmployerRebateCumulative = EmployerRebateCumulative,
                EmployeeRebate = EmployeeRebate,
                EmployeeRebateCumulative = EmployeeRebateCumulative,
			};
		}

		public override int GetHashCode()
		{
			// Uses the same scheme as the other projections: seed 37, then one Entity.Hash call
			// per property, Director and Section included.
			var hash = 37;
            	Entity.Hash(ref hash, Section);
                Entity.Hash(ref hash, Director);
            	Entity.Hash(ref hash, NIC);
            	Entity.Hash(ref hash, IncomeTax);
            	Entity.Hash(ref hash, NICCumulative);
            	Entity.Hash(ref hash, IncomeTaxCumulative);
            	Entity.Hash(ref hash, SectionEnd);
            	Entity.Hash(ref hash, IndexCount);
            	Entity.Hash(ref hash, EmployerRebate);
            	Entity.Hash(ref hash, EmployerRebateCumulative);
            	Entity.Hash(ref hash, EmployeeRebate);
            	Entity.Hash(ref hash, EmployeeRebateCumulative);
			return hash;
		}
	}
}
