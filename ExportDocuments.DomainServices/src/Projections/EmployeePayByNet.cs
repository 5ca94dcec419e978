/*
 * Reports whether an employee is paid by net, together with their work start date, as a projection
 * keyed by EmployeeIdentifier over EmployeeEntity. Clone and GetHashCode cover the same two
 * values.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace ExportDocuments.DomainServices.Projections
{
    public class EmployeePayByNet : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeePayByNet(IState state)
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

        /// <summary>
        /// Three states: true, false, or null when no choice is recorded. Callers must handle null
        /// as well as false.
        /// </summary>
        public bool? PayByNet { get; set; }

        public DateTime? WorkStartDate { get; set; }

        public override object Clone()
        {
            // The new instance shares this one's State and copies both values. A null PayByNet or
            // WorkStartDate stays null in the copy.
            return new EmployeePayByNet(this.State)
            {
                PayByNet = this.PayByNet,
                WorkStartDate = this.WorkStartDate,
            };
        }

        /// <summary>
        /// Seeded with 37 and built from PayByNet and WorkStartDate.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            hash.Hash(this.PayByNet);
            hash.Hash(this.WorkStartDate);
            return hash;
        }
    }
}
