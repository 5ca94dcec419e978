/*
 * Pension tier projection: one contribution band with employee, employer and medical-school rates.
 * Tier number, band start, valid-from date and contribution basis are read from the typed
 * identifier and cannot be set, while band end, rates and sequence id are plain properties. Clone
 * and GetHashCode use only the settable five, so two tiers differing only in identifier fields
 * hash alike.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
	public class PensionTier : BaseProjectedDomainEntity<GARRADEXPensionsTierIdentifier>
	{
        public PensionTier(IState state)
            : base(state)
        { }

        #region IProjectedDomainEntity Members

        public override Type EntityType
        {
            get { return typeof(GARRADEXPensionsTierEntity); }
        }

		#endregion

        public double BandTo { get; set; }
        /// <summary>
        /// Nullable, unlike the employer and medical-school rates, so a tier may carry no employee
        /// rate.
        /// </summary>
        public double? EmployeeContributionRate { get; set; }
        public double EmployerContributionRate { get; set; }
        public double MedicalSchoolContributionRate { get; set; }

        public int SequenceId { get; set; }

        /// <summary>
        /// These four change only when the identifier changes, and SettingsNavigation filters and
        /// groups tiers by ValidFrom.
        /// </summary>
        public int TierNumber { get { return TypedUID.TierNumber; } }
        public double BandFrom { get { return TypedUID.BandFrom; } }
        public DateTime ValidFrom { get { return TypedUID.ValidFrom; } }
        public ContributionBasedOn ContributionBasedOn { get { return TypedUID.ContributionBasedOn; } }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            return new PensionTier(State) { BandTo = this.BandTo, EmployeeContributionRate = this.EmployeeContributionRate, EmployerContributionRate = this.EmployerContributionRate, MedicalSchoolContributionRate = this.MedicalSchoolContributionRate, SequenceId = this.SequenceId };
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int result = 37; // prime
                Entity.Hash(ref result, BandTo);
                Entity.Hash(ref result, EmployeeContributionRate);
                Entity.Hash(ref result, EmployerContributionRate);
                Entity.Hash(ref result, MedicalSchoolContributionRate);
                Entity.Hash(ref result, SequenceId);
                return result;
            }
        }

        #endregion
    }
}
