/*
 * Employee projection for data services holding name, reference, payroll ID and pay period. It
 * exposes the payroll ID capped at 30 characters and clones onto the same state.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace PensionProviders.DomainServices.Projections
{
    public class DataServicesEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public DataServicesEmployee(IState state)
            : base(state)
        {
        }

        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Title { get; set; }
        public string Initials { get; set; }
        public string PayrollId { get; set; }
        /// <summary>
        /// Cuts the payroll ID to its first 30 characters; for example, a 35-character ID yields
        /// characters 0 to 29. PayrollId must be set before this is read, because its Length is
        /// read directly.
        /// </summary>
        public string TruncatedPayrollId
        {
            get
            {
                if (PayrollId.Length <= 30)
                    return PayrollId;
                return PayrollId.Substring(0, 30);
            }
        }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public override Type EntityType
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Folds only the name fields and the pay period into a seed of 37. Reference and PayrollId
        /// are left out, so employees who differ only in those share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, Title);
            Hash(ref hash, Initials);
            Hash(ref hash, PaymentPeriod);

            return hash;
        }


        public override object Clone()
        {
            return new DataServicesEmployee(this.State)
            {
                Reference = this.Reference,
                Surname = this.Surname,
                Forename = this.Forename,
                Title = this.Title,
                Initials = this.Initials,
                PayrollId = this.PayrollId,
                PaymentPeriod = this.PaymentPeriod
            };
        }
    }
}
