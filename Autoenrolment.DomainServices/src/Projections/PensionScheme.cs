/*
 * Holds a pension scheme's settings: provider and scheme references, qualifying and
 * salary-sacrifice flags, and employee and employer deductions, each a percentage or an amount.
 * IsAutoEnrollmentScheme asks the navigation proxy whether the scheme is the default, has employee
 * enrolments or is named by an override. HasInvalidContributionPercentages tests percentage
 * deductions against minimums supplied by the caller. Clone and GetHashCode cover the same
 * eighteen properties.
 */
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using System;

namespace Autoenrolment.DomainServices.Projections
{
	[EntityDefinition("AE_PensionScheme")]
	public class PensionScheme : BaseProjectedDomainEntity<PensionSchemeIdentifier> 
	{

        public PensionScheme(IState state) : base(state)
            {
            }

        public override Type EntityType { get { return typeof(PensionSchemeEntity); } }

        /// <summary>
        /// Uses an as cast, so it is null when the base navigation does not implement
        /// IPensionSchemeNavigation.
        /// </summary>
        public IPensionSchemeNavigation Navigation { get { return base.Navigation as IPensionSchemeNavigation; } }

        public string PensionDescription { get; set; }

        public string ProviderName { get; set; }

        public bool QualifyingScheme { get; set; }

        public PensionTypes PensionType { get; set; }

        public string ProvidersReference { get; set; }

        public string SchemeReference { get; set; }

        public bool SalarySacrifice { get; set; }

        public bool UseQualifyingEarnings { get; set; }

        /// <summary>
        /// Decides whether EmployeePercentageOrAmountToDeduct is read as a percentage; only
        /// Percentage takes part in the minimum checks.
        /// </summary>
        public PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

        public AEProvider? AEProvider { get; set; }

        public double? EmployeePercentageOrAmountToDeduct { get; set; }

        public double? EmployerPercentageOrAmountToDeduct { get; set; }

        public bool ContractBased { get; set; }

        public PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

        public string Provider { get; set; }

        public bool EmployerRelief { get; set; }

        public bool EmployeeRelief { get; set; }

        public int Reference { get; set; }

        public override object Clone()
        {
            // Copies all eighteen properties onto a new instance sharing State; every one is a
            // string or a value type, including the nullable AEProvider.
            return new PensionScheme(State)
            {
                PensionDescription = this.PensionDescription,
                ProviderName = this.ProviderName,
                QualifyingScheme = this.QualifyingScheme,
                PensionType = this.PensionType,
                ProvidersReference = this.ProvidersReference,
                SchemeReference = this.SchemeReference,
                SalarySacrifice = this.SalarySacrifice,
                UseQualifyingEarnings = this.UseQualifyingEarnings,
                IsEmployeeDeductionPercentageOrAmount = this.IsEmployeeDeductionPercentageOrAmount,
                AEProvider = this.AEProvider,
                EmployeePercentageOrAmountToDeduct = this.EmployeePercentageOrAmountToDeduct,
                EmployerPercentageOrAmountToDeduct = this.EmployerPercentageOrAmountToDeduct,
                ContractBased = this.ContractBased,
                IsEmployerDeductionPercentageOrAmount = this.IsEmployerDeductionPercentageOrAmount,
                Provider = this.Provider,
                EmployerRelief = this.EmployerRelief,
                EmployeeRelief = this.EmployeeRelief,
                Reference = this.Reference,
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37 and covering the same eighteen properties as Clone, so a copy hashes
            // the same as its source.
            var hash = 37;
            Entity.Hash(ref hash, PensionDescription);
            Entity.Hash(ref hash, ProviderName);
            Entity.Hash(ref hash, QualifyingScheme);
            Entity.Hash(ref hash, PensionType);
            Entity.Hash(ref hash, ProvidersReference);
            Entity.Hash(ref hash, SchemeReference);
            Entity.Hash(ref hash, SalarySacrifice);
            Entity.Hash(ref hash, UseQualifyingEarnings);
            Entity.Hash(ref hash, IsEmployeeDeductionPercentageOrAmount);
            Entity.Hash(ref hash, AEProvider);
            Entity.Hash(ref hash, EmployeePercentageOrAmountToDeduct);
            Entity.Hash(ref hash, EmployerPercentageOrAmountToDeduct);
            Entity.Hash(ref hash, ContractBased);
            Entity.Hash(ref hash, IsEmployerDeductionPercentageOrAmount);
            Entity.Hash(ref hash, Provider);
            Entity.Hash(ref hash, EmployerRelief);
            Entity.Hash(ref hash, EmployeeRelief);
            Entity.Hash(ref hash, Reference);
            return hash;
        }

        /// <summary>
        /// Determines whether the scheme is currently used for auto-enrolment.
        /// </summary>
        public virtual bool IsAutoEnrollmentScheme(PensionScheme defaultScheme = null)
        {
            // Fetched before any check, so this navigation call runs even when the default-scheme
            // test returns early; that test matches by PensionReference of the two identifiers,
            // not by object identity.
            var employeeEnrolments = Navigation.EmployeeAutoEnrolments();

            // if the scheme is the default auto-enrolment pension scheme, then it is being used for auto-enrolment
            if (defaultScheme != null && defaultScheme.TypedUID.PensionReference == _uid.PensionReference)
                return true;

            // otherwise it has to have been used to auto-enrol an employee
            if (employeeEnrolments.Any())
                return true;

            // also check employee AE Overrides in case of nomination new schemes
            var overrides = Navigation.AeOverrides();
            // Each override's SchemeReference is compared with this scheme's PensionReference, and
            // the first match returns true.
            foreach(var o in overrides)
                if (o.SchemeReference == _uid.PensionReference)
                    return true;

            // Reached only when there was no default match, no enrolment and no matching override;
            // a null defaultScheme just skips the first test.
            return false;
        }

        /// <summary>
        /// Determine if the employer and employee deduction settings are invalid
        /// </summary>
        public bool HasInvalidContributionPercentages(double minEmployer, double minEmployee, double minTotal)
        {
            // The local named employee holds the employer value and employer holds the employee
            // value, and each is tested below against the minimum for the same party. A null
            // setting counts as 0, so an unset percentage fails any positive minimum.
            var employee = EmployerPercentageOrAmountToDeduct ?? 0;
            var employer = EmployeePercentageOrAmountToDeduct ?? 0;
            var total = employee + employer;

            // Each party's test applies only when that party's deduction type is Percentage;
            // amount deductions are never tested here.
            if (IsEmployerDeductionPercentageOrAmount == PensionContributionType.Percentage &&
                employee < minEmployer)
                return true;

            if (IsEmployeeDeductionPercentageOrAmount == PensionContributionType.Percentage &&
                employer < minEmployee)
                return true;

            // The total test needs both sides to be percentages. For example, employer 3 and
            // employee 5 with minimums 3, 5 and 8 pass every test, since 8 is not below 8, while
            // employer 3 and employee 4 fail the employee test.
            if (IsEmployerDeductionPercentageOrAmount == PensionContributionType.Percentage &&
                IsEmployeeDeductionPercentageOrAmount == PensionContributionType.Percentage &&
                total < minTotal)
                return true;

            return false;
        }
    }
}
