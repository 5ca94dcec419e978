/*
 * Holds a flattened view of an employee for auto-enrolment work. The view includes the employee's
 * auto-enrolment status, scheme memberships, pay period, opt-out details and postponement and
 * eligibility dates. It carries its own parent and navigation properties instead of taking them
 * from the base. EntityType and Clone both throw NotSupportedException, Validate reports nothing,
 * and only the two names feed the hash.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class HillValleyEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public HillValleyEmployee(IState state) : base(state) {}

        /// <summary>
        /// Starts with a fresh CompanyIdentifier. The setter casts the value, so assigning any
        /// other IParentIdentifier throws InvalidCastException.
        /// </summary>
        private CompanyIdentifier _parent = new CompanyIdentifier();
        public IParentIdentifier Parent
        {
            get => _parent;
            set => _parent = (CompanyIdentifier) value;
        }

        /// <summary>
        /// Reports no parent even though Parent always holds an identifier.
        /// </summary>
        public bool HasParent => false;
        public Type IdentityType { get; set; }

        public Type ParentIdentityType => typeof (CompanyIdentifier);

        public override Type EntityType => throw new NotSupportedException();

        /// <summary>
        /// A plain settable property that hides the base navigation, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public IEmployeeNavigation Navigation { get; set; }

        public string Surname { get; set; }
        public string Forename { get; set; }

        public string NINumber { get; set; }

        public string Group { get; set; }
        public int Reference { get; set; }

        public AutoEnrolmentStatus AEStatus { get; set; }
        public ICollection<HillValleyEmployeePension> EmployeeQualifyingSchemes { get; set; }
        public DateTime? WorkEndDate { get; set; }

        public EmployeePaymentPeriod PayPeriod { get; set; }

        public DateTime? OptOutRequestReceived { get; set; }
        public PensionScheme PensionSchemeToOptOutOf { get; set; }
        public DateTime? OptedOutSchemeJoinedDate { get; set; }

        public DateTime? PostponementEnd { get; set; }

        public DateTime? EligibleJobholderStatusAchieved { get; set; }

        /// <summary>
        /// Yields an empty sequence, so validating this projection never returns any results.
        /// </summary>
        public IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Only Surname and Forename feed the hash. Two employees with the same names hash alike,
        /// and changing any other property leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            return hash;
        }

        public override object Clone() { throw new NotSupportedException(); }
    }
}
