/*
 * Projects an employee down to a reference, surname, forename, NINumber, a non-UK-worker flag and
 * a leave date. It is keyed by the employee identifier and tied to the employee entity type. Clone
 * and GetHashCode both cover all six properties, so a copy hashes the same as its source.
 */
using System;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class EmployeeNonUKWorker : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeeNonUKWorker(IState state) : base(state) {}

        public int Reference { get; set; }

        public string Surname { get; set; }
        public string Forename { get; set; }

        public string NINumber { get; set; }
        public bool NonUKWorker { get; set; }
        public DateTime? LeaveDate { get; set; }

        /// <summary>
        /// Builds a new projection on the same state with all six properties copied.
        /// </summary>
        public override object Clone()
        {
            return new EmployeeNonUKWorker(State)
            {
                Reference = Reference,
                Surname = Surname,
                Forename = Forename,
                NINumber = NINumber,
                NonUKWorker = NonUKWorker,
                LeaveDate = LeaveDate
            };
        }

        public override Type EntityType => typeof(EmployeeEntity);

        /// <summary>
        /// Folds all six properties, in a fixed order, into a seed of 37 through Hash. A change to
        /// any one of them changes the input to the hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            
            Hash(ref hash, Reference);
            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, NINumber);
            Hash(ref hash, NonUKWorker);
            Hash(ref hash, LeaveDate);

            return hash;
        }
    }
}
