/*
 * Projection of one logged auto-enrolment for an employee and scheme, with its type and an
 * optional completion date. Clone and GetHashCode both cover the same five data fields.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;


namespace PensionProviders.DomainServices.Projections
{
    public class EmployeeAutoEnrolment : SDK.DomainServices.Projections.BaseProjectedDomainEntity<SDK.DomainServices.EmployeeAutoEnrolmentIdentifier>
    {

        public EmployeeAutoEnrolment(IState state) : base(state)
        {
        }

        public int EmployeeReference { get; set; }
        public int PensionSchemeReference { get; set; }
        public DateTime DateLogged { get; set; }
        public EmployeeAutoEnrolmentType EnrolmentType { get; set; }
        /// <summary>
        /// Nullable, so an enrolment can exist with no completion date, unlike DateLogged, which
        /// always holds a value.
        /// </summary>
        public DateTime? DateCompleted { get; set; }
        public override Type EntityType => typeof(EmployeeAutoEnrolmentEntity);

        /// <summary>
        /// Builds a new instance on the same State and copies the five data fields; no other field
        /// is set here.
        /// </summary>
        public override object Clone()
        {
            return new EmployeeAutoEnrolment(this.State)
            {
                EmployeeReference = this.EmployeeReference,
                PensionSchemeReference = this.PensionSchemeReference,
                DateLogged = this.DateLogged,
                EnrolmentType = this.EnrolmentType,
                DateCompleted = this.DateCompleted
            };
        }

        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash,EmployeeReference);
            Hash(ref hash,PensionSchemeReference);
            Hash(ref hash,DateLogged);
            Hash(ref hash,EnrolmentType);
            Hash(ref hash,DateCompleted);
            return hash;
        }
    }
}
