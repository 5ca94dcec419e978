/*
 * Projects an employee entity onto surname, forenames and national insurance number, and none of
 * these properties carry IncludeInSearch. Clone copies all three onto a new projection over the
 * same State, and GetHashCode folds the same three into a seed of 37.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class GDPRStandardRequestEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public GDPRStandardRequestEmployee(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(EmployeeEntity); } }

        public string Surname { get; set; }
        public string Forenames { get; set; }
        public string NINumber { get; set; }

        public override object Clone() =>
            new GDPRStandardRequestEmployee(base.State)
            {
                Surname = this.Surname,
                Forenames = this.Forenames,
                NINumber = this.NINumber
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Surname);
            Hash(ref hc, Forenames);
            Hash(ref hc, NINumber);

            return hc;
        }
    }
}
