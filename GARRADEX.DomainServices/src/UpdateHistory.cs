using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Copy of the UpdateHistory entity, it is a historic effect log of a previous payroll update showing the period start and end dates
    /// and payment period, this is used to re-calc the number of weeks for the pension period used for calculation.
    /// </summary>
	public class UpdateHistory : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        public UpdateHistory(IState state)
            : base(state)
        { }

        #region IProjectedDomainEntity Members

        /// <summary>
        /// Gets the entity type.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(UpdateHistoryEntity); }
        }

        #endregion

		/// <summary>
		/// PeriodStart and PeriodEnd are taken as stored; nothing here checks that start precedes
		/// end.
		/// </summary>
		public DateTime PeriodStart { get; set; }
		public DateTime PeriodEnd { get; set; }
        public DateTime ProcessDate { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            return new UpdateHistory(State) { PaymentPeriod = PaymentPeriod, PeriodStart = PeriodStart, PeriodEnd = PeriodEnd, ProcessDate = ProcessDate };
        }

        /// <summary>
        /// Hash uses the period dates, process date and payment period, the same fields that Clone
        /// copies.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = 37; // prime
                Entity.Hash(ref result, PaymentPeriod);
                Entity.Hash(ref result, PeriodStart);
                Entity.Hash(ref result, PeriodEnd);
                Entity.Hash(ref result, ProcessDate);
                return result;
            }
        }

        #endregion
    }
}
