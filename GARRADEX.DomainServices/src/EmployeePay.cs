/*
 * Projection of one employee's stored pay values record: statutory payments, payment period,
 * pensionable pay and hours, and the current and holiday pension and APC amounts for a process
 * date. Values arrive through EmployeePayMapping, where missing amounts become 0. Clone and
 * GetHashCode cover the same ten properties, which leaves out the eight pension and APC amounts.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class EmployeePay : BaseProjectedDomainEntity<EmployeePayValuesIdentifier>
    {
        public EmployeePay(IState state)
            : base(state)
        {
        }

        public override Type EntityType => typeof(EmployeePayValuesEntity);

        public virtual double SSPPaid { get; set; }

        public virtual double SMPPaid { get; set; }

        public virtual double SAPPaid { get; set; }

        public virtual double SPPPaid { get; set; }

        public virtual double SPPAPaid { get; set; }

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// Kept nullable, unlike the hours and amounts, so a missing pensionable figure stays
        /// distinct from 0.
        /// </summary>
        public virtual double? Pensionable { get; set; }

        public virtual double PensionableHrsCur { get; set; }

        // Add a hol value for hols
        public virtual double PensionableHrsHol { get; set; }

        // pension amounts
        public virtual double EmployeePensCur { get; set; }
        public virtual double EmployeePensHol { get; set; }
        public virtual double EmployerPensCur { get; set; }
        public virtual double EmployerPensHol { get; set; }
        public virtual double APCAmountCur { get; set; }
        public virtual double APCAmountHol { get; set; }
        public virtual double EmployerAPCAmountCur { get; set; }
        public virtual double EmployerAPCAmountHol { get; set; }

        public virtual DateTime? ProcessDate { get; set; }

        /// <summary>
        /// Sums the five statutory payments. For a projection built by the mapping, missing
        /// payments count as 0. Example: SSP 120 and SMP 300 with the rest 0 gives 420.
        /// </summary>
        public double TotalSxP()
        {
            return SSPPaid + SMPPaid + SAPPaid + SPPPaid + SPPAPaid;
        }

        public override object Clone()
        {
            return new EmployeePay(State)
            {
                SSPPaid = SSPPaid,
                SMPPaid = SMPPaid,
                SAPPaid = SAPPaid,
                SPPPaid = SPPPaid,
                SPPAPaid = SPPAPaid,
                PaymentPeriod = PaymentPeriod,
                Pensionable = Pensionable,
                PensionableHrsCur = PensionableHrsCur,
                PensionableHrsHol = PensionableHrsHol,
                ProcessDate = ProcessDate
            };
        }

        /// <summary>
        /// Changing only a pension or APC amount leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash, SSPPaid);
            Hash(ref hash, SMPPaid);
            Hash(ref hash, SAPPaid);
            Hash(ref hash, SPPPaid);
            Hash(ref hash, SPPAPaid);
            Hash(ref hash, PaymentPeriod);
            Hash(ref hash, PensionableHrsCur);
            Hash(ref hash, Pensionable);
            Hash(ref hash, PensionableHrsHol);
            Hash(ref hash, ProcessDate);
            return hash;
        }
    }
}
