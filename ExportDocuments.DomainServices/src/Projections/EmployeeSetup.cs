/*
 * Carries the employee fields needed for setup as a projection keyed by EmployeeIdentifier over
 * EmployeeEntity. These cover name, pay period, personal email, works number, department and
 * cost-centre links, leaving date, director status and EmployeeUUID. Clone builds a new instance
 * on the same State and copies all ten properties. GetHashCode passes the same ten to the Hash
 * extension from a seed of 37.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using SDK.CrossCutting;

    public class EmployeeSetup : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeeSetup(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeEntity);
            }
        }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string PersonalEmailAddress { get; set; }

        public string WorksNumber { get; set; }

        /// <summary>
        /// Department and CostCentre are held as IIdentifier values rather than names. Getting a
        /// readable name means resolving the identifier elsewhere.
        /// </summary>
        public IIdentifier Department { get; set; }

        public IIdentifier CostCentre { get; set; }

        /// <summary>
        /// WorkEndDate, DirectorStatus and EmployeeUUID are virtual, so a derived type can override
        /// them. A null WorkEndDate means no leaving date is set.
        /// </summary>
        public virtual DateTime? WorkEndDate { get; set; }

        public virtual DirectorStatus DirectorStatus { get; set; }

        public virtual string EmployeeUUID { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // The ten properties are copied in declaration order. A new property must be added
            // both here and in GetHashCode.
            return new EmployeeSetup(this.State)
            {
                Surname = this.Surname,
                Forename = this.Forename,
                PaymentPeriod = this.PaymentPeriod,
                PersonalEmailAddress = this.PersonalEmailAddress,
                WorksNumber = this.WorksNumber,
                Department = this.Department,
                CostCentre = this.CostCentre,
                WorkEndDate = this.WorkEndDate,
                DirectorStatus = this.DirectorStatus,
                EmployeeUUID = this.EmployeeUUID
            };
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the same ten properties, in the same order as Clone.
            int hash = 37;
            hash.Hash(this.Surname);
            hash.Hash(this.Forename);
            hash.Hash(this.PaymentPeriod);
            hash.Hash(this.PersonalEmailAddress);
            hash.Hash(this.WorksNumber);
            hash.Hash(this.Department);
            hash.Hash(this.CostCentre);
            hash.Hash(this.WorkEndDate);
            hash.Hash(this.DirectorStatus);
            hash.Hash(this.EmployeeUUID);
            return hash;
        }
    }
}
