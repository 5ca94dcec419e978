/*
 * Projects the employee entity down to its payment period and last processed date, keyed by
 * EmployeeIdentifier. Clone copies both values into a new instance that shares the same IState,
 * and GetHashCode hashes both, so a clone hashes equal to its source.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;


namespace Autoenrolment.DomainServices.Projections
{
    public class EmployeeLastUpdated : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeeLastUpdated(IState state) : base(state) { }
        public override Type EntityType
        {
            get { return typeof(EmployeeEntity); }
        }
            
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        public DateTime? LastProcessedDate {get;set;}

        public override object Clone()
        {
            return new EmployeeLastUpdated(State)
			{
                LastProcessedDate = LastProcessedDate,
				PaymentPeriod = PaymentPeriod
            };
        }

        public override int GetHashCode()
        {
            // unchecked lets the combined hash wrap on overflow rather than throw.
            unchecked
            {
                var result = 37; // prime

                Hash(ref result, PaymentPeriod);
                Hash(ref result, LastProcessedDate);

                return result;
            }
        }       
    }
}
