/*
 * Holds a projected view of ViewP38AEmployeesEntity, keyed by ViewP38AEmployeesIdentifier: names,
 * five address lines, an NI number, a role, work dates, total pay and a few integer counters.
 * Clone and GetHashCode both cover all sixteen properties, so they must change together when a
 * property is added or removed.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	
	public class ViewP38AEmployeesProjection 
		: BaseProjectedDomainEntity<ViewP38AEmployeesIdentifier>
	{
		public ViewP38AEmployeesProjection(IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get { return typeof(ViewP38AEmployeesEntity); }
		}

        public virtual System.Nullable<DateTime> EndOfTaxYear { get; set; }
        
        public virtual string Forename { get; set; }
        
        public virtual string Surname { get; set; }
        
        /// <summary>
        /// The five address lines are independent strings, and any of them may be null; none is
        /// trimmed or validated here.
        /// </summary>
        public virtual string Address1 { get; set; }
        
        public virtual string Address2 { get; set; }
        
        public virtual string Address3 { get; set; }
        
        public virtual string Address4 { get; set; }
        
        public virtual string Address5 { get; set; }
        
        public virtual string NINumber { get; set; }
        
        public virtual string EmployedAs { get; set; }
        
        /// <summary>
        /// Start and end dates are both optional, and nothing here checks that the end falls after
        /// the start.
        /// </summary>
        public virtual System.Nullable<DateTime> WorkStartDate { get; set; }
        
        public virtual System.Nullable<DateTime> WorkEndDate { get; set; }
        
        public virtual System.Nullable<double> TotalPay { get; set; }
        
        public virtual System.Nullable<int> P38ASectionID { get; set; }
        
        /// <summary>
        /// ViewInP38AMailbox is stored as a nullable int rather than a bool, so it is copied and
        /// hashed as a number.
        /// </summary>
        public virtual System.Nullable<int> ViewInP38AMailbox { get; set; }
        
        public virtual System.Nullable<int> NumberOfSubmissions { get; set; }

		public override object Clone()
		{
			// The copy is built from this instance's State with every property carried over, and
			// strings are shared by reference, which is harmless since they are immutable.
			return new ViewP38AEmployeesProjection(this.State)
			{
                EndOfTaxYear = EndOfTaxYear,
                Forename = Forename,
                Surname = Surname,
                Address1 = Address1,
                Address2 = Address2,
                Address3 = Address3,
                Address4 = Address4,
                Address5 = Address5,
                NINumber = NINumber,
                EmployedAs = EmployedAs,
                WorkStartDate = WorkStartDate,
                WorkEndDate = WorkEndDate,
                TotalPay = TotalPay,
                P38ASectionID = P38ASectionID,
                ViewInP38AMailbox = ViewInP38AMailbox,
                NumberOfSubmissions = NumberOfSubmissions,
			};
		}

		public override int GetHashCode()
		{
			// Uses the same scheme as the other projections: seed 37 and one Entity.Hash call per
			// property in declaration order, with nothing from the base class included.
			var hash = 37;
            	Entity.Hash(ref hash, EndOfTaxYear);
            	Entity.Hash(ref hash, Forename);
            	Entity.Hash(ref hash, Surname);
            	Entity.Hash(ref hash, Address1);
            	Entity.Hash(ref hash, Address2);
            	Entity.Hash(ref hash, Address3);
            	Entity.Hash(ref hash, Address4);
            	Entity.Hash(ref hash, Address5);
            	Entity.Hash(ref hash, NINumber);
            	Entity.Hash(ref hash, EmployedAs);
            	Entity.Hash(ref hash, WorkStartDate);
            	Entity.Hash(ref hash, WorkEndDate);
            	Entity.Hash(ref hash, TotalPay);
            	Entity.Hash(ref hash, P38ASectionID);
            	Entity.Hash(ref hash, ViewInP38AMailbox);
            	Entity.Hash(ref hash, NumberOfSubmissions);
			return hash;
		}
	}
}
