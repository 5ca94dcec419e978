/*
 * Describes one employee's membership of a pension scheme. It covers leaving and deferred-leaving
 * dates, employee, employer and salary sacrifice amounts with their advanced counterparts,
 * override amounts, paired PensionContributionType flags and amounts, and the date active
 * membership was achieved. CompanyNavigation returns these for a given notice. Clone and
 * GetHashCode walk the same 18 properties in declaration order. EntityType points at
 * EmployeePensionEntity, which EmployeePensionEntitySpecification filters by employee, scheme and
 * leaving date.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
namespace Reporting.DomainServices.Projections
{
    public class EmployeePension : BaseProjectedDomainEntity<EmployeePensionIdentifier>
    {
        #region "Constructors"
         public EmployeePension(IState state)
            : base(state)
        {
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// On the entity side, EmployeePensionEntitySpecification.WithLeftScheme(null) selects rows
        /// where this date is null.
        /// </summary>
        public DateTime? LeftScheme { get; set; }
        public double? EmployeeAmount { get; set; }
        public double? EmployerAmount { get; set; }
        public double? SalarySacrificeAmount { get; set; }
        public double? EmployeeAmountAdvanced { get; set; }
        public double? EmployerAmountAdvanced { get; set; }
        public double? SalarySacrificeAmountAdvanced { get; set; }
        /// <summary>
        /// Non-nullable, so a row read without this value reports false.
        /// </summary>
        public bool PrimaryScheme { get; set; }
        public string EmployeeSchemeReference { get; set; }
        public bool OverrideCompanyScheme { get; set; }
        /// <summary>
        /// Each PensionContributionType flag is paired with the nullable amount on the next line.
        /// The flag is a non-nullable enum, so an unset one takes the enum's zero value.
        /// </summary>
        public PensionContributionType LocalEmployerPercentageFixFlag { get; set; }
        public double? LocalEmployerPercentageFixAmount { get; set; }
        public PensionContributionType LocalEmployeePercentageFixFlag { get; set; }
        public double? LocalEmployeePercentageFixAmount { get; set; }
        public double? EmployeeOverrideAmount { get; set; }
        public double? EmployerOverrideAmount { get; set; }
        public DateTime? DeferredLeftScheme { get; set; }
        public DateTime? ActiveMembershipAchieved { get; set; }
        #endregion

        #region "Methods"
        /// <summary>
        /// Builds a new instance over the same State. Every property is a value type or a string,
        /// so the copy shares nothing mutable with the original apart from that State.
        /// </summary>
        public override object Clone()
        {
            EmployeePension clone = new EmployeePension(this.State);
            clone.LeftScheme = this.LeftScheme;
            clone.EmployeeAmount = this.EmployeeAmount;
            clone.EmployerAmount = this.EmployerAmount;
            clone.SalarySacrificeAmount = this.SalarySacrificeAmount;
            clone.EmployeeAmountAdvanced = this.EmployeeAmountAdvanced;
            clone.EmployerAmountAdvanced = this.EmployerAmountAdvanced;
            clone.SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced;
            clone.PrimaryScheme = this.PrimaryScheme;
            clone.EmployeeSchemeReference = this.EmployeeSchemeReference;
            clone.OverrideCompanyScheme = this.OverrideCompanyScheme;
            clone.LocalEmployerPercentageFixFlag = this.LocalEmployerPercentageFixFlag;
            clone.LocalEmployerPercentageFixAmount = this.LocalEmployerPercentageFixAmount;
            clone.LocalEmployeePercentageFixFlag = this.LocalEmployeePercentageFixFlag;
            clone.LocalEmployeePercentageFixAmount = this.LocalEmployeePercentageFixAmount;
            clone.EmployeeOverrideAmount = this.EmployeeOverrideAmount;
            clone.EmployerOverrideAmount = this.EmployerOverrideAmount;
            clone.DeferredLeftScheme = this.DeferredLeftScheme;
            clone.ActiveMembershipAchieved = this.ActiveMembershipAchieved;
            return clone;
        }

        /// <summary>
        /// Seeded with 37; all 18 values go through Entity.Hash by ref in the order listed, so a
        /// change to any of them can change the hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.LeftScheme);
            Entity.Hash(ref hash, this.EmployeeAmount);
            Entity.Hash(ref hash, this.EmployerAmount);
            Entity.Hash(ref hash, this.SalarySacrificeAmount);
            Entity.Hash(ref hash, this.EmployeeAmountAdvanced);
            Entity.Hash(ref hash, this.EmployerAmountAdvanced);
            Entity.Hash(ref hash, this.SalarySacrificeAmountAdvanced);
            Entity.Hash(ref hash, this.PrimaryScheme);
            Entity.Hash(ref hash, this.EmployeeSchemeReference);
            Entity.Hash(ref hash, this.OverrideCompanyScheme);
            Entity.Hash(ref hash, this.LocalEmployerPercentageFixFlag);
            Entity.Hash(ref hash, this.LocalEmployerPercentageFixAmount);
            Entity.Hash(ref hash, this.LocalEmployeePercentageFixFlag);
            Entity.Hash(ref hash, this.LocalEmployeePercentageFixAmount);
            Entity.Hash(ref hash, this.EmployeeOverrideAmount);
            Entity.Hash(ref hash, this.EmployerOverrideAmount);
            Entity.Hash(ref hash, this.DeferredLeftScheme);
            Entity.Hash(ref hash, this.ActiveMembershipAchieved);
            return hash;
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeePensionEntity);
            }
        }
        #endregion
    }
}
