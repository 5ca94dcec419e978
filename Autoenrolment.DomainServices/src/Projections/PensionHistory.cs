/*
 * Holds one pension history record for a process date: employee, employer, voluntary, salary
 * sacrifice, advanced and deferred amounts, pensionable earnings, a description and an employee
 * reference. Clone builds a property-by-property copy, and GetHashCode folds the same set of
 * properties, so a clone hashes the same as its source. Navigation exposes the base navigation
 * through IPensionHistoryNavigation.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using System;

namespace Autoenrolment.DomainServices.Projections
{
	[EntityDefinition("AE_PensionHistory")]
	public class PensionHistory : BaseProjectedDomainEntity<PensionHistoryIdentifier> 
	{

        public PensionHistory(IState state) : base(state)
            {
            }

        /// <summary>
        /// Reports PensionHistoryEntity as the entity type for this projection.
        /// </summary>
        public override Type EntityType { get { return typeof(PensionHistoryEntity); } }

        /// <summary>
        /// Uses an as cast, so it yields null rather than throwing when the base navigation does
        /// not implement IPensionHistoryNavigation.
        /// </summary>
        public IPensionHistoryNavigation Navigation { get { return base.Navigation as IPensionHistoryNavigation; } }

        /// <summary>
        /// A non-nullable DateTime, so a record whose date was never set carries DateTime.MinValue
        /// and still contributes it to the hash.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        public double? EmployeeContributionAmount { get; set; }

        public double? EmployerContributionAmount { get; set; }

        public double? EmployeeAdditionalVoluntaryContributionAmount { get; set; }

        public double? SalarySacrificeAmount { get; set; }

        public double? EmployeeAdvancedAmount { get; set; }

        public double? EmployerAdvancedAmount { get; set; }

        public double? AdditionalVoluntaryContributionAdvancedamount { get; set; }

        public double? SalarySacrificeAdvancedAmount { get; set; }

        public string Description { get; set; }

        public bool DeductDeferredAmounts { get; set; }

        public double? DeferredEmployeeAmount { get; set; }

        public double? DeferredEmployerAmount { get; set; }

        public int EmployeeReference { get; set; }

        public double? EmployeePensionableEarnings { get; set; }

        public double? EmployerPensionableEarnings { get; set; }

        public double? EmployeePensionableEarningsAdvanced { get; set; }

        public double? EmployerPensionableEarningsAdvanced { get; set; }

        public override object Clone()
        {
            // A new instance on the same State receives each property by assignment. All are
            // strings or value types, so source and copy share no mutable property values, unlike
            // the memberwise copy in EmployeeAssessment.
            return new PensionHistory(State)
            {
                ProcessDate = this.ProcessDate,
                EmployeeContributionAmount = this.EmployeeContributionAmount,
                EmployerContributionAmount = this.EmployerContributionAmount,
                EmployeeAdditionalVoluntaryContributionAmount = this.EmployeeAdditionalVoluntaryContributionAmount,
                SalarySacrificeAmount = this.SalarySacrificeAmount,
                EmployeeAdvancedAmount = this.EmployeeAdvancedAmount,
                EmployerAdvancedAmount = this.EmployerAdvancedAmount,
                AdditionalVoluntaryContributionAdvancedamount = this.AdditionalVoluntaryContributionAdvancedamount,
                SalarySacrificeAdvancedAmount = this.SalarySacrificeAdvancedAmount,
                Description = this.Description,
                DeductDeferredAmounts = this.DeductDeferredAmounts,
                DeferredEmployeeAmount = this.DeferredEmployeeAmount,
                DeferredEmployerAmount = this.DeferredEmployerAmount,
                EmployeeReference = this.EmployeeReference,
                EmployeePensionableEarnings = this.EmployeePensionableEarnings,
                EmployerPensionableEarnings = this.EmployerPensionableEarnings,
                EmployeePensionableEarningsAdvanced = this.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarningsAdvanced = this.EmployerPensionableEarningsAdvanced,
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37 and folding all eighteen properties that Clone copies; adding a
            // property to one method but not the other breaks the match between a copy's hash and
            // its source's.
            var hash = 37;
            Entity.Hash(ref hash, ProcessDate);
            Entity.Hash(ref hash, EmployeeContributionAmount);
            Entity.Hash(ref hash, EmployerContributionAmount);
            Entity.Hash(ref hash, EmployeeAdditionalVoluntaryContributionAmount);
            Entity.Hash(ref hash, SalarySacrificeAmount);
            Entity.Hash(ref hash, EmployeeAdvancedAmount);
            Entity.Hash(ref hash, EmployerAdvancedAmount);
            Entity.Hash(ref hash, AdditionalVoluntaryContributionAdvancedamount);
            Entity.Hash(ref hash, SalarySacrificeAdvancedAmount);
            Entity.Hash(ref hash, Description);
            Entity.Hash(ref hash, DeductDeferredAmounts);
            Entity.Hash(ref hash, DeferredEmployeeAmount);
            Entity.Hash(ref hash, DeferredEmployerAmount);
            Entity.Hash(ref hash, EmployeeReference);
            Entity.Hash(ref hash, EmployeePensionableEarnings);
            Entity.Hash(ref hash, EmployerPensionableEarnings);
            Entity.Hash(ref hash, EmployeePensionableEarningsAdvanced);
            Entity.Hash(ref hash, EmployerPensionableEarningsAdvanced);
            return hash;
        }
        	
	}
}
