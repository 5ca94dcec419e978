/*
 * Holds one employee's membership of a pension scheme. It records join and leave dates, the date
 * active membership was achieved, a contractual enrolment flag, a reference and the scheme's
 * description. Navigation is narrowed to the employee-pension interface and is used only to reach
 * the scheme. Clone and GetHashCode each cover three of the six properties.
 */
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace Autoenrolment.DomainServices.Projections
{
    public class HillValleyEmployeePension : BaseProjectedDomainEntity<EmployeePensionIdentifier>, IHillValleyEmployeePension
    {
        public HillValleyEmployeePension(IState state) : base(state) {}
        public override Type EntityType => typeof(EmployeePensionEntity);

        public new IEmployeePensionNavigation Navigation
        {
            get => base.Navigation as IEmployeePensionNavigation;
        }

        public DateTime? JoinedScheme { get; set; }
        public DateTime? LeftScheme { get; set; }
        public DateTime? ActiveMembershipAchieved { get; set; }
        public bool ContractuallyEnrolled { get; set; }
        public int Reference { get; set; }
        public string SchemeDescription { get; set; }

        /// <summary>
        /// Returns an EmployeePension rather than this type. The copy carries only LeftScheme,
        /// ActiveMembershipAchieved and ContractuallyEnrolled, so JoinedScheme, Reference and
        /// SchemeDescription are not in it.
        /// </summary>
        public override object Clone()
        {
            return new EmployeePension(this.State)
            {
                LeftScheme=this.LeftScheme,
                ActiveMembershipAchieved=this.ActiveMembershipAchieved,
                ContractuallyEnrolled=this.ContractuallyEnrolled
            };
        }

        /// <summary>
        /// Hashes the same three properties as Clone. Memberships that differ only in join date,
        /// reference or description get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, LeftScheme);
            Entity.Hash(ref hash, ActiveMembershipAchieved);
            Entity.Hash(ref hash, ContractuallyEnrolled);

            return hash;
        }

        /// <summary>
        /// Returns true only when navigation yields a PensionScheme whose QualifyingScheme flag is
        /// set. It returns false for a null result or another type. A null narrowed navigation
        /// throws before the check.
        /// </summary>
        public bool IsQualifyingScheme()
        {
            PensionScheme pensionScheme = Navigation.PensionScheme() as PensionScheme;
            if (pensionScheme != null && pensionScheme.QualifyingScheme)
            {
                return true;
            }

            return false;
        }
    }
}
