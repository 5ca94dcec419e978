/*
 * Projects one employee's membership of a pension scheme onto a shared IState, holding its dates,
 * contribution amounts and local override settings as nullable values, and answers the enrolment
 * questions asked of that membership. Whether the membership is an active qualifying scheme
 * combines the linked PensionScheme, reached through Navigation, with the LeftScheme date checked
 * against a process date. RefundEmployeeViaEmployer writes negated override amounts and an
 * automatic override. HasInvalidContributionOverrides tests local percentage overrides against
 * minimums the caller passes in. Clone and GetHashCode work from the same list of values, in the
 * same order.
 */
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Projections
{
#pragma warning disable CS1591 // The DomainModelGenerator does not support xml doc comments.
    public class EmployeePension : BaseProjectedDomainEntity<EmployeePensionIdentifier>, IEmployeePension
    {
        /// <summary>
        /// Clone passes this same State to each copy it makes.
        /// </summary>
        public EmployeePension(IState state) : base(state)
        {
        }

        public override Type EntityType => typeof(EmployeePensionEntity);

        /// <summary>
        /// Narrows the base navigation with an as cast, so this is null when the base object is
        /// some other navigation type, and IsQualifyingScheme then cannot reach the pension scheme.
        /// </summary>
        public new IEmployeePensionNavigation Navigation => base.Navigation as IEmployeePensionNavigation;
        public DateTime? JoinedScheme { get; set; }
        public DateTime? LeftScheme { get; set; }
        public double? EmployeeAmount { get; set; }
        public double? EmployerAmount { get; set; }
        public double? SalarySacrificeAmount { get; set; }
        public double? EmployeeAmountAdvanced { get; set; }
        public double? EmployerAmountAdvanced { get; set; }
        public double? SalarySacrificeAmountAdvanced { get; set; }
        public bool PrimaryScheme { get; set; }
        public string EmployeeSchemeReference { get; set; }
        public bool OverrideCompanyScheme { get; set; }
        public PensionContributionType LocalEmployerPercentageFixFlag { get; set; }
        public double? LocalEmployerPercentageFixAmount { get; set; }
        public PensionContributionType LocalEmployeePercentageFixFlag { get; set; }
        public double? LocalEmployeePercentageFixAmount { get; set; }
        public double? EmployeeOverrideAmount { get; set; }
        public double? EmployerOverrideAmount { get; set; }
        public DateTime? DeferredLeftScheme { get; set; }
        public DateTime? ActiveMembershipAchieved { get; set; }
        public PensionOverrideType Override { get; set; }
        public double? AVCAmount { get; set; }
        public double? AVCAmountAdvanced { get; set; }
        public double? DeferredEmployeeAmount { get; set; }
        public double? DeferredEmployerAmount { get; set; }
        public bool DeductDeferredAmounts { get; set; }
        public bool ProviderNotifiedJoined { get; set; }
        public bool ProviderNotifiedLeft { get; set; }
        public bool ContractuallyEnrolled { get; set; }
        public int Reference { get; set; }
        public string SchemeDescription { get; set; }

        public override object Clone()
        {
            // Builds the copy on the same State with an object initializer; the one string copied,
            // EmployeeSchemeReference, is shared by reference, and .NET strings cannot change in
            // place.
            return new EmployeePension(State)
            {
                LeftScheme = this.LeftScheme,
                EmployeeAmount = this.EmployeeAmount,
                EmployerAmount = this.EmployerAmount,
                SalarySacrificeAmount = this.SalarySacrificeAmount,
                EmployeeAmountAdvanced = this.EmployeeAmountAdvanced,
                EmployerAmountAdvanced = this.EmployerAmountAdvanced,
                SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced,
                PrimaryScheme = this.PrimaryScheme,
                EmployeeSchemeReference = this.EmployeeSchemeReference,
                OverrideCompanyScheme = this.OverrideCompanyScheme,
                LocalEmployerPercentageFixFlag = this.LocalEmployerPercentageFixFlag,
                LocalEmployerPercentageFixAmount = this.LocalEmployerPercentageFixAmount,
                LocalEmployeePercentageFixFlag = this.LocalEmployeePercentageFixFlag,
                LocalEmployeePercentageFixAmount = this.LocalEmployeePercentageFixAmount,
                EmployeeOverrideAmount = this.EmployeeOverrideAmount,
                EmployerOverrideAmount = this.EmployerOverrideAmount,
                DeferredLeftScheme = this.DeferredLeftScheme,
                ActiveMembershipAchieved = this.ActiveMembershipAchieved,
                Override = this.Override,
                AVCAmount = this.AVCAmount,
                AVCAmountAdvanced = this.AVCAmountAdvanced,
                DeferredEmployeeAmount = this.DeferredEmployeeAmount,
                DeferredEmployerAmount = this.DeferredEmployerAmount,
                DeductDeferredAmounts = this.DeductDeferredAmounts,
                ProviderNotifiedJoined = this.ProviderNotifiedJoined,
                ProviderNotifiedLeft = this.ProviderNotifiedLeft,
                ContractuallyEnrolled = this.ContractuallyEnrolled,
            };
        }

        public override int GetHashCode()
        {
            // Starts from 37, and each Entity.Hash call updates the running value in place, taking
            // the values in the order Clone lists them.
            int hash = 37;

            Entity.Hash(ref hash, LeftScheme);
            Entity.Hash(ref hash, EmployeeAmount);
            Entity.Hash(ref hash, EmployerAmount);
            Entity.Hash(ref hash, SalarySacrificeAmount);
            Entity.Hash(ref hash, EmployeeAmountAdvanced);
            Entity.Hash(ref hash, EmployerAmountAdvanced);
            Entity.Hash(ref hash, SalarySacrificeAmountAdvanced);
            Entity.Hash(ref hash, PrimaryScheme);
            Entity.Hash(ref hash, EmployeeSchemeReference);
            Entity.Hash(ref hash, OverrideCompanyScheme);
            Entity.Hash(ref hash, LocalEmployerPercentageFixFlag);
            Entity.Hash(ref hash, LocalEmployerPercentageFixAmount);
            Entity.Hash(ref hash, LocalEmployeePercentageFixFlag);
            Entity.Hash(ref hash, LocalEmployeePercentageFixAmount);
            Entity.Hash(ref hash, EmployeeOverrideAmount);
            Entity.Hash(ref hash, EmployerOverrideAmount);
            Entity.Hash(ref hash, DeferredLeftScheme);
            Entity.Hash(ref hash, ActiveMembershipAchieved);
            Entity.Hash(ref hash, Override);
            Entity.Hash(ref hash, AVCAmount);
            Entity.Hash(ref hash, AVCAmountAdvanced);
            Entity.Hash(ref hash, DeferredEmployeeAmount);
            Entity.Hash(ref hash, DeferredEmployerAmount);
            Entity.Hash(ref hash, DeductDeferredAmounts);
            Entity.Hash(ref hash, ProviderNotifiedJoined);
            Entity.Hash(ref hash, ProviderNotifiedLeft);
            Entity.Hash(ref hash, ContractuallyEnrolled);

            return hash;
        }

        // Derived data
        public DateTime? DateJoinedQualifyingPensionScheme { get => _uid.JoinedScheme; }

        /// <summary>
        /// The answer is the ContractuallyEnrolled flag alone; no date or scheme is checked.
        /// </summary>
        public bool ActiveMembershipOfQPSAchievedThroughContractualEnrolment()
        {
            return ContractuallyEnrolled;
        }

        /// <summary>
        /// Both conditions must hold, and because &amp;&amp; short-circuits, the LeftScheme check
        /// runs only once the scheme is known to qualify.
        /// </summary>
        internal bool IsActiveQualifyingScheme(DateTime? processDate)
        {
            return IsQualifyingScheme() && IsPensionSchemeActive(processDate);
        }


        /// <summary>
        /// Determines whether a given pensions scheme is a 'Qualifying Scheme' as defined in subsection (2) s.322 of the Pensions Act 2004 (c. 35)
        /// </summary>
        /// <returns>true if the pension scheme is a qualifying scheme</returns>
        public bool IsQualifyingScheme()
        {
            PensionScheme pensionScheme = Navigation.PensionScheme();
            // A missing scheme and a scheme whose QualifyingScheme flag is false both give false.
            if (pensionScheme != null && pensionScheme.QualifyingScheme)
            {
                return true;
            }
            return false;
        }
        
        
        /// <summary>
        /// A membership with a leaving date stays active up to and including that date: with
        /// LeftScheme at 31 March, a process date of 31 March gives true and 1 April gives false.
        /// If LeftScheme is set but currentProcessDate is null, the lifted comparison gives false.
        /// </summary>
        internal bool IsPensionSchemeActive(DateTime? currentProcessDate)
        {
            // Inactive if completely wound-up (LeftScheme has passed)
            if (LeftScheme != null)
                return LeftScheme >= currentProcessDate;

            // With no leaving date the membership counts as active for any process date, null
            // included.
            return true;
        }

        /// <summary>
        /// Joining on the last day of the pay reference period counts as started, since the test is
        /// &lt;=. The joining date is read from _uid, not from this object's JoinedScheme property.
        /// </summary>
        internal bool HasPensionSchemeStarted(DateTime endOfPayRefPeriod)
        {
            return _uid.JoinedScheme <= endOfPayRefPeriod;
        }
        
        /// <summary>
        /// Records a refund as negative overrides, overwriting any earlier ones: an employee refund
        /// of 25.50 becomes an EmployeeOverrideAmount of -25.50, and a null refund leaves the
        /// override null rather than zero. Override becomes Automatic and DeferredLeftScheme takes
        /// the date the opt-out notice arrived, while LeftScheme is left as it was.
        /// </summary>
        internal void RefundEmployeeViaEmployer(double? employeeRefundAmount, double? employerRefundAmount, DateTime optOutNoticeReceived)
        {
            EmployeeOverrideAmount = employeeRefundAmount == null ? null : (double?)-(employeeRefundAmount.GetValueOrDefault());
            EmployerOverrideAmount = employerRefundAmount == null ? null : (double?)-(employerRefundAmount.GetValueOrDefault());
            Override = PensionOverrideType.Automatic;
            DeferredLeftScheme = optOutNoticeReceived;
        }

        /// <summary>
        /// Checks the local overrides only when OverrideCompanyScheme is set, and treats a null
        /// amount as 0. Each side is held to its own minimum only when flagged Percentage, and the
        /// total only when both are. With minimums 3, 5 and 8, employer 3 and employee 4 fail on
        /// the employee side; 4 and 5 pass both sides with a total of 9, so the result is false.
        /// </summary>
        public bool HasInvalidContributionOverrides(double minEmployer, double minEmployee, double minTotal)
        {
            if (OverrideCompanyScheme)
            {
                double employerAmount = LocalEmployerPercentageFixAmount.GetValueOrDefault();
                double employeeAmount = LocalEmployeePercentageFixAmount.GetValueOrDefault();
                double totalAmount = employerAmount + employeeAmount;

                if (LocalEmployerPercentageFixFlag == PensionContributionType.Percentage && employerAmount < minEmployer)
                    return true;

                if (LocalEmployeePercentageFixFlag == PensionContributionType.Percentage && employeeAmount < minEmployee)
                    return true;

                if (LocalEmployerPercentageFixFlag == PensionContributionType.Percentage && LocalEmployeePercentageFixFlag == PensionContributionType.Percentage && totalAmount < minTotal)
                    return true;
            }

            // Without a company-scheme override the local values are not checked at all.
            return false;
        }
    }

#pragma warning restore CS1591 // The DomainModelGenerator does not support xml doc comments.
}
